using UnityEngine;

public class Text : MonoBehaviour {
	
	Color color = Color.black;
	// Use this for initialization
	void Start () {
		
		// Black is applied once, at start.
		renderer.material.color = color;
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
