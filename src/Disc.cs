/*
 * Disc obstacle that removes itself 10 units behind the camera, turns dynamic when a ball hits it,
 * and is destroyed by a sweeper. Copies named "Disc(Clone)" are made dynamic in Start and given an
 * explosion force centred on their own position.
 */
using UnityEngine;
 
[System.Serializable]
public class Disc : MonoBehaviour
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
		
		if (transform.name == "Disc(Clone)")
		{
			
			// Kinematic bodies ignore forces, so this must come before the explosion force.
			GetComponent<Rigidbody>().isKinematic = false;
			gameObject.GetComponent<Rigidbody>().AddExplosionForce (explodePower, transform.position, explodeRadius, upModifier);
			


			
		}	

	}


	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;
		
		// Unlike the crystal and diamond, a disc passing the camera leaves crystalCount unchanged.
		if (cameraDistance < -10) 
 
			DestroyCrystal(); 
				

		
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
