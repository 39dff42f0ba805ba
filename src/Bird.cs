/*
 * Bird obstacle that is destroyed on any collision, detaching its children first so they stay in
 * the scene. Only a ball hit also spawns the explosion prefab. It also removes itself 10 units
 * behind the camera.
 */
using UnityEngine;
 
[System.Serializable]
public class Bird : MonoBehaviour
{

	public bool hit = false;
	public Transform maincamera;
	public float cameraDistance;
	public Transform explodePrefab;
	
	
	public virtual void Start () 
	{
		hit = false;
		maincamera = GameObject.FindGameObjectWithTag("MainCamera").transform;
	}


	
	public virtual void Update () 
	{
		
		cameraDistance = transform.position.z - maincamera.transform.position.z;
				
		if (cameraDistance < -10) 	
				
				DestroyCrystal(); 
		
		
	}


	
	public virtual void OnCollisionEnter (Collision collision)

	{
		
		transform.DetachChildren();
		
		
		// Destroy takes effect at the end of the frame, so the tag check and Instantiate below
		// still run.
		DestroyCrystal();


		// Hit Ball
		if (collision.gameObject.tag == "Ball")
		{
			hit = true;

			Instantiate(explodePrefab, transform.position, Quaternion.identity);

		}


	}

	
	public virtual void DestroyCrystal () 
	{ 
		Destroy (gameObject); 
	
	
	}	
	
		
	
	
}
