using UnityEngine;




[System.Serializable]
public class Restart : MonoBehaviour

{	
	


	//  Restart game
	public virtual void OnTouchBegin () 

	{
		
		Application.LoadLevel(Application.loadedLevel);
		
	}


	
	
	public virtual void Update () 
	{
		
	   // GetKey holds true every frame the key is down, so the scene reloads again each frame.
	   if (Input.GetKey(KeyCode.Escape))  
 
			Application.LoadLevel(Application.loadedLevel);  


	}
	
	  

	

}
