/*
 * Keeps a single music object across scene loads except in the Race scene, where the object is
 * destroyed. Each frame it sets the volume from the Music PlayerPrefs string.
 */
using UnityEngine;

[System.Serializable]
public class MusicLooper : MonoBehaviour

{
	

	public virtual void Awake () 

	{
		// More than one tagged object means another music object already exists, so this copy
		// removes itself.
		if (GameObject.FindGameObjectsWithTag("Music").Length > 1)

		{

			Destroy (gameObject);

		}

		
		
		if (Application.loadedLevelName != "Race")

		{

			DontDestroyOnLoad (transform.gameObject);

		}


	}
	
	
	public virtual void Update()
	
	{
		
		// Any value other than "Off" or "On" leaves the volume unchanged.
		if (PlayerPrefs.GetString("Music") == "Off")
		{
			GetComponent<AudioSource>().volume = 0;
		}

		if (PlayerPrefs.GetString("Music") == "On")
		{
			GetComponent<AudioSource>().volume = 0.6f;
		}
		
		if (Application.loadedLevelName == "Race")
		{

			Destroy(gameObject); 

		}
		
	}

	
}
