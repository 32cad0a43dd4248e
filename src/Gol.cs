using UnityEngine;

public class Gol : MonoBehaviour {
	
	public GameObject player;
	
	public GUIText guiTextt;
	
	bool reached = false;
	
	Color color = Color.yellow;
			
	// Use this for initialization
	void Start () {
	
	}
	
	
	// Update is called once per frame
	void Update () {
	
		transform.Rotate(0, 0, Mathf.Sin(Time.time)*400*Time.deltaTime);
		
		// The trigger box is narrow on x and z (0.5) but tall on y (2.5).
		if( Mathf.Abs(player.transform.position.x - transform.position.x) < 0.5f 
			&& Mathf.Abs(player.transform.position.y - transform.position.y) < 2.5f 	
			&& Mathf.Abs(player.transform.position.z - transform.position.z) < 0.5f 
			)
			{
				reached = true;
				guiTextt.text = "Press Enter for next level ...";
				if(Application.loadedLevel == 4)
					guiTextt.text = "The End";
			}
		
		
		// Fading at 10 per second clears the colour in about 0.1 seconds.
		if(		reached== true &&		color.a > 0 ){
			color.a -= Time.deltaTime*10;
			renderer.material.SetColor("_Color", color);
		}			
		
		// reached is never reset, so Enter works on any later frame.
		if(  reached == true && Input.GetKeyDown(KeyCode.Return) )
		{
			Application.LoadLevel(Application.loadedLevel+1);
		}
	}
}
