/*
 * Trigger target: when a Ball-tagged collider enters it, it spawns the Explode prefab at its own
 * position and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class HitShip : MonoBehaviour {

	public GameObject Explode;
	
	public virtual void OnTriggerEnter(Collider thing){
		if(thing.tag == "Ball"){
			Instantiate(Explode, gameObject.transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
