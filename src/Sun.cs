using UnityEngine;

public class Sun : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		transform.Rotate(0, -25f, 0);
				
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		// The sway follows sin(2t), about 25 degrees either way, once every pi seconds.
		transform.Rotate(0, Mathf.Sin(Time.time*2)*Time.deltaTime*50, 0);
		
		
	}
}
