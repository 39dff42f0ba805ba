/*
 * Handles a launched ball: Start pushes it upward and spawns a launch sound. Update removes it
 * once it is more than 10 units behind the camera in z. OnCollisionEnter sorts what it struck by
 * tag or by name, listing clone names separately because instantiated copies carry the "(Clone)"
 * suffix.
 */
using UnityEngine;
 
[System.Serializable]
public class Ball : MonoBehaviour
{
	
	/// <summary>
	/// Set on the first crystal, diamond or bird hit. Once true, every later collision is ignored,
	/// so a ball scores at most once.
	/// </summary>
	public bool hit = false;
	
	public Transform maincamera;
	public float cameraDistance;
	
	public Transform exploderPrefab;
	
	public Transform lightPrefab;
	
	public Transform numPrefab;
	public Transform numPrefab5;
	
	public Transform diamondSoundPrefab;
	public Transform ballSoundPrefab;
	
	public Transform doorSoundPrefab;
	public Transform blankSoundPrefab;
	
	
	public virtual void Start () 
	{
		hit = false;
		maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		
		// A single upward push with the default force mode, applied once when the ball starts.
		transform.GetComponent<Rigidbody>().AddForce(0,50000,0);
		
		Instantiate(ballSoundPrefab, transform.position, Quaternion.identity);
	}



	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;
		
		// A negative distance means the ball is behind the camera; for example, ball z 90 and
		// camera z 105 give -15, so the ball is removed.
		if (cameraDistance < -10) 
				
				DestroyCrystal(); 


	}


	
	public virtual void OnCollisionEnter (Collision collision)

	{
		
		
		
		
		if ( !hit )
		{
			
		
			// Hit Sweeper
			if (collision.gameObject.tag == "Sweeper")
			Destroy (gameObject); 
				
			// Beam and door hits only play a sound and leave hit false, so the ball can still
			// score afterwards.
			if (collision.gameObject.name == "Beam1" || collision.gameObject.name == "Beam2" || collision.gameObject.name == "Beam1(Clone)" || collision.gameObject.name == "Beam2(Clone)"
				)
			{
				Instantiate(blankSoundPrefab, transform.position, Quaternion.identity);
			}
			
			
			if (collision.gameObject.name == "Door1"  || collision.gameObject.name == "Door1(Clone)" || collision.gameObject.name == "SlidingDoor" || collision.gameObject.name == "SlidingDoor(Clone)"
			)
			{
				Instantiate(doorSoundPrefab, transform.position, Quaternion.identity);
			}
			
			
			// Hit Crystal
			if (collision.gameObject.name == "Crystal2" || collision.gameObject.name == "Diamond1")
			{
				
				// A crystal or diamond returns three balls and raises the crystal count that the
				// count sprites display.
				Scoring.ballCounter += 3;
				Scoring.crystalCount++;
				hit = true;
				
				
				Instantiate(diamondSoundPrefab, transform.position, Quaternion.identity);
				
				
				// One number popup is spawned per contact point, so a collision with several
				// contacts spawns several.
				foreach (ContactPoint contact in collision.contacts)
				{
					Instantiate(numPrefab, contact.point, Quaternion.identity);
				}
					
			}
			
			// Hit CrystalBird
			if (collision.gameObject.name == "CrystalBird")
			{
				
				// The bird returns five balls but leaves crystalCount unchanged.
				Scoring.ballCounter += 5;
				hit = true;
				
				
				Instantiate(diamondSoundPrefab, transform.position, Quaternion.identity);
				
				
				foreach (ContactPoint contact in collision.contacts)
				{
					Instantiate(numPrefab5, contact.point, Quaternion.identity);
				}
					
			}
			
		}
		
		
	}


	
	public virtual void DestroyCrystal () 
	{ 
		Destroy (gameObject); 
	
	
	}	
	
	
}
