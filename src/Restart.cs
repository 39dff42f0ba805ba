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
		
	   // GetKeyDown is true only on the frame Escape is pressed, so a held key reloads once.
	   if (Input.GetKeyDown(KeyCode.Escape))  
 
			Application.LoadLevel(Application.loadedLevel);  


	}
	
	  

	

}
