/*
 * Crystal target that removes itself 10 units behind the camera, becomes a physics body when a
 * ball hits it, and is destroyed by a sweeper. Spawned copies, recognised by the name
 * "Crystal2(Clone)", are burst outward in Start by an explosion force centred on their own
 * position.
 */
using UnityEngine;
 
[System.Serializable]
public class Crystal : MonoBehaviour
{
	
	public bool hit = false;
	
	public Transform maincamera;
	public float cameraDistance;
	
	public Transform exploderPrefab;
	
	public float explodeRadius;
	public float explodePower;
    public float upModifier;
	
		
	
	public virtual void Start () 
	{
		hit = false;
		maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
		
		if (transform.name == "Crystal2(Clone)")
		{
			
			// isKinematic must be off before the explosion force, because forces do not move a
			// kinematic body.
			GetComponent<Rigidbody>().isKinematic = false;		
			
			gameObject.GetComponent<Rigidbody>().AddExplosionForce (explodePower, transform.position, explodeRadius, upModifier);
			
		}	
		
		
		
		
	}


	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;
		
		if (cameraDistance < -10) 
        {
				
				// When the scene-placed Crystal2 passes the camera, the shared crystalCount resets
				// to 0, which the count sprite shows as empty; clones are only removed.
				if (transform.name == "Crystal2")
			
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
