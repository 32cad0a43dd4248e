using UnityEngine;

public class Text : MonoBehaviour {
	
	Color ccolor = Color.black;
	// Use this for initialization
	void Start () {
		
		// Black is applied once, at start.
		renderer.material.color = ccolor;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
