/*
 * Explosion object that, while touching a rigidbody not tagged Ball, pushes it with an explosion
 * force at a contact point. It then asks to destroy itself 0.2 seconds later.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class Explode : MonoBehaviour
{
	
	// Object explode forces
	public float explodeRadius;
	public float explodePower;
    public float upModifier;



	public virtual void Start () {
	}


	// Explode Objects 
	public virtual IEnumerator OnCollisionStay (Collision collision)
	{


		// Ball-tagged objects and objects without a rigidbody are left untouched.
		if (collision.gameObject.GetComponent<Rigidbody>() && collision.gameObject.tag != "Ball" ) 
		{
			foreach (ContactPoint contact in collision.contacts)
			{
	    	    collision.gameObject.GetComponent<Rigidbody>().AddExplosionForce (explodePower, contact.point, explodeRadius, upModifier);
   		     

				yield return new WaitForSeconds(0.2f);
				Destroy (gameObject);



			}

		}



	}
	
}
