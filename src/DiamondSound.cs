/*
 * Removes its own object one second after Start through a coroutine, giving one-shot sound objects
 * a fixed lifetime.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class DiamondSound : MonoBehaviour
{

	public virtual void Start () 
	{
		 StartCoroutine(DestroySound());
	}

	
	
	public virtual void Update () {
	}


	public virtual IEnumerator DestroySound () 

	{

		yield return new WaitForSeconds(1);
		Destroy(gameObject);
	
	}
	
	
}
