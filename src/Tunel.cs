/*
 * When the player presses X near the span between two marker points, this object and two paintings
 * drop 9 units, then this object's material fades in over about a second while three paintings
 * fade out. Show is never reset, so this runs once.
 */
using UnityEngine;

public class Tunel : MonoBehaviour {
	
	public GameObject painting;
	
	public GameObject painting2;	
	
	public GameObject painting3;
	
	public GameObject painting4;
	
	public GameObject painting5;
	
	public GameObject Point;
	
	public GameObject Point2;
	
	public GameObject Player;
	
	bool Show = false;
	
	Color color = Color.white;
			
	Color color2 = Color.white;
	
	Color color3 = Color.white;
	
	Color color4 = Color.white;

	// Use this for initialization
	void Start () {
		color = this.renderer.material.GetColor("_Color");
		color.a = 0;
		
		color2 = painting.renderer.material.GetColor("_Color");
		
		color3 = painting2.renderer.material.GetColor("_Color");
		
		color4 = painting3.renderer.material.GetColor("_Color");
	}
	
	// Update is called once per frame
	void Update () {
	
	
		// Summed distances stay under 4 only near the span between the points: points at x 0 and 3
		// with the player at x 1 give 1 + 2 = 3.
		if( !Show && Input.GetKeyDown(KeyCode.X) )
		  if( Mathf.Abs(Point.transform.position.x - Player.transform.position.x)  + Mathf.Abs(Point2.transform.position.x - Player.transform.position.x)  < 4
			  && Mathf.Abs(Point.transform.position.z - Player.transform.position.z) +  Mathf.Abs(Point2.transform.position.z - Player.transform.position.z) < 4 )
				{
					Show = true;
					// The first qualifying press drops these objects 9 units.
					this.transform.position -= new Vector3(0,9f,0);
					painting2.transform.position -= new Vector3(0,9f,0);
					painting5.transform.position -= new Vector3(0,9f,0);
				}
		
		if( Show == true && color.a <= 1)
			{
				color.a += 1*Time.deltaTime;
				if( color.a > 0.1f)
				{
					// Alpha is flipped so the paintings get the complement, e.g. 0.3 becomes 0.7,
					// then flipped back before this object uses it.
					color.a = 1- color.a;
					color2.a  = color.a;
					color3.a = color.a;
					color4.a = color.a;
					painting.renderer.material.SetColor("_Color", color2);
					painting2.renderer.material.SetColor("_Color", color3);
					painting3.renderer.material.SetColor("_Color", color4);
					color.a = 1 - color.a;
					renderer.material.SetColor("_Color", color);
				}
			}
	}
}
