/*
 * Diamond target with the same life cycle as the crystal: removed 10 units behind the camera, made
 * dynamic by a ball hit, and destroyed by a sweeper. Spawned copies named "Diamond1(Clone)" are
 * made dynamic, pushed by an explosion force centred on themselves, and freed from their rigidbody
 * constraints.
 */
using UnityEngine;
 
[System.Serializable]
public class Diamond : MonoBehaviour
{
	
	public bool hit = false;
	
	public Transform maincamera;
	public float cameraDistance;
	
	public float explodeRadius;
	public float explodePower;
    public float upModifier;
	
		
	
	public virtual void Start () 
	{
		hit = false;
		maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		
		if (transform.name == "Diamond1(Clone)")
		{
			
			
        	
			GetComponent<Rigidbody>().isKinematic = false;
        	gameObject.GetComponent<Rigidbody>().AddExplosionForce (explodePower, transform.position, explodeRadius, upModifier);
			
			// Clearing the constraints lets the burst move and rotate the copy on every axis.
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			
		}	
		
		
		
		
	}


	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;
		
		if (cameraDistance < -10) 
        {
				
				// Only the scene-placed Diamond1 resets crystalCount to 0 when it passes the
				// camera; clones are just removed.
				if (transform.name == "Diamond1")
			
				 Scoring.crystalCount = 0; 
				
				 DestroyCrystal(); 
				

		}
				
	}


	
	public virtual void OnCollisionEnter (Collision collision)

	{
		
		
		// Hit Sweeper
		if (collision.gameObject.tag == "Sweeper")
			Destroy (gameObject); 


		
		// Hit Ball
		if (collision.gameObject.tag == "Ball")
		{
			GetComponent<Rigidbody>().isKinematic = false;
			hit = true;
		}
			
		
	}


	
	public virtual void DestroyCrystal () 
	{ 
		Destroy (gameObject); 
	
	
	}	
	
	
}
