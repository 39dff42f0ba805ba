/*
 * Beam obstacle that stays kinematic until a ball or sweeper touches it, then becomes a physics
 * body that can be knocked about. It removes itself once it is 50 units behind the camera in z.
 */
using UnityEngine;
 
[System.Serializable]
public class Beams : MonoBehaviour
{

	public bool hit = false;
	public Transform maincamera;
	public float cameraDistance;
	
	public virtual void Start () 
	{
		hit = false;
		maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}


	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;

        // The -50 margin, wider than the -10 used by the other objects, keeps beams in the scene
        // longer after they pass the camera.
        if (cameraDistance < -50) 
			
				DestroyCrystal(); 


	}


	
	public virtual void OnCollisionEnter (Collision collision)

	{
		
		
		
		// Hit Ball
		if (collision.gameObject.tag == "Ball")
		{
			// Turning off isKinematic lets collisions move the beam from now on.
			GetComponent<Rigidbody>().isKinematic = false;
			hit = true;
		}

		
		// Hit Sweeper
		if (collision.gameObject.tag == "Sweeper")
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
