using UnityEngine;

public class Cloud : MonoBehaviour {

	//Filled by script
	float y; 
	
	float x;
	
	float z;	// Position values
	
	float startAngle;
	
	float speed;
	
	Vector3 v;		
	
	// Use this for initialization
	void Start () 
	{	
		y = transform.position.y;
		
		x = transform.position.x;
		
		z = transform.position.z;
		
		v = transform.position;
				
		// Horizontal distance from the world centre becomes the orbit radius, e.g. x=30, z=40
		// gives 50.
		z = z*z + x*x;
		
		z = Mathf.Sqrt(z);
			
		// In level 4, clouds closer than 70 are pushed out to radius 100.
		if( Application.loadedLevel == 4 && z < 70)
			z=100;
		
		// Starting orientation
		Vector3 initial = new Vector3(  	Mathf.Cos( 0.1f*Time.time + x) * z, 
											y, 
											Mathf.Sin( 0.1f*(Time.time + x) ) * z); 
		
		// Speed is 0.25 to about 0.92, then doubled to 0.5 to about 1.83.
		speed = 0.25f + Random.value/1.5f;
		
		speed*=2;
		
		startAngle = Mathf.Atan2(initial.x, initial.z) * Mathf.Rad2Deg;
	}
	
	// Update is called once per frame
	void Update () {
		
		// center position				  
		float angle1 = Mathf.Atan2(v.x, v.z) * Mathf.Rad2Deg;
				
		Vector3 relative = transform.position;
		
		float angle2 = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
		
		// Rotate
		transform.Rotate(0, 0, angle2 - angle1 );
		
		// position
		transform.position = v;
		
		// Calcuate new position		     
		v = new Vector3(  	Mathf.Cos( speed*0.05f*Time.time + x) * z, 
											y, 
											Mathf.Sin( speed*0.05f*Time.time + x) * z); 
		
	}	
}
