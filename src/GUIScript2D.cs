using UnityEngine;
using UnityEngine.UI;

 
 
[System.Serializable]
public class GUIScript2D : MonoBehaviour

{

	public tk2dSprite scoreImage;
	
	public Text scoreText;
	public Text TapText;
	
	public Text gameOverText;
	public Text bestScoreText;


	
	public virtual void Start() 

	{
		// getting rid of the old messages
		gameOverText.text = string.Empty;
		
		// The score sprite stays hidden until Scoring.gameStart turns true in Update.
		scoreImage.GetComponent<Renderer>().enabled = false;
		
		scoreText.text = string.Empty; 
		
		// Read once at start; GetInt gives 0 when "PlayerScore" has never been saved.
		bestScoreText.text = "Best: " + PlayerPrefs.GetInt("PlayerScore") + " m";
	}
		

	
	public virtual void Update() 

	{


		if(Scoring.gameStart)
		{
			// getting rid of the old messages
			TapText.text = string.Empty;
			
			// strings together the text 
	    	scoreImage.GetComponent<Renderer>().enabled = true;
			// Shows the balls left, not the distance, refreshed every frame while the game runs.
			scoreText.text = string.Empty + Scoring.ballCounter;
		
	    }
		
		
		
		
		// Game Over!  
		if (Scoring.gameOverText)
			// strings together the text 
			gameOverText.text = "All out! You travelled " + Scoring.distance + " metres";	   
		else
			// getting rid of the text
			gameOverText.text = string.Empty;
		
		
		

	}	


	
	public virtual void Retry() 

	{ 

		// Reloading the current scene restarts the run.
		Application.LoadLevel(Application.loadedLevel); 

	}

	
	public virtual void Quit() 

	{ 

		Application.LoadLevel(0); 

	}


}
