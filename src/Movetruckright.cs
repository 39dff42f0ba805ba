using UnityEngine;

[System.Serializable]
public class Movetruckright : MonoBehaviour {

	// Default of 2 units per second; a value set in the inspector replaces it.
	public int speed = 2;
	
	// Update is called once per frame
	public virtual void Update () {
	// Moves along its own forward axis, independent of frame rate.
	transform.Translate(Vector3.forward *speed * Time.deltaTime);
	}
}
