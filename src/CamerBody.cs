/*
 * Player body that reacts to striking a HitObject-tagged obstacle: it shows a penalty message, and
 * a coroutine throws up to ten copies of the weapon prefab forward from ballPos, each costing one
 * Scoring.ballCounter. The weapon is chosen from the Weapon PlayerPrefs string and falls back to
 * the ball prefab. Update advances a timer that restores the fog after one second and ends the hit
 * after three, and it keeps ballPos 30 ahead of and 10 below the body.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
 
[System.Serializable]
public class CamerBody : MonoBehaviour
{

	public bool hit = false;
	public float cameraTimer;
	public Color normalFog;
	
	public Text hitText;
	
	public float ballFall;
	
	public GameObject ballPrefab;
	public GameObject starPrefab;
	public GameObject weaponPrefab; 


	public Vector3 ballPos;


	
	public virtual void Start () 
	{
		hit = false;
		// Saved so the fog can be restored after a hit.
		normalFog = RenderSettings.fogColor;
		
		
		if (PlayerPrefs.GetString("Weapon") == "Ball")
			weaponPrefab = ballPrefab;
		
		else if (PlayerPrefs.GetString("Weapon") == "Star")
			weaponPrefab = starPrefab;
		
		else
			weaponPrefab = ballPrefab;
		
	}


	
	public virtual void Update () 
	{
		
		
		if(hit)
		{
			cameraTimer += Time.deltaTime;
			hitText.text = "Hit object! Lose 10";
		}	 
		else
			hitText.text = string.Empty;
		
		
		// After 3 seconds the hit ends and the timer resets; the message clears on the next frame,
		// because the text is set before this check.
		if (cameraTimer > 3)
		{
			hit = false;
			cameraTimer = 0;
			

		}
		
		 // Restores the saved fog colour once the hit is more than a second old.
		 if (cameraTimer >1)
            RenderSettings.fogColor = normalFog;		

		
		
		
		
		// Only z and y are written here, so the x of ballPos keeps its serialized value.
		ballPos.z = transform.position.z + 30;
		ballPos.y = transform.position.y - 10;
		
		
	}

	
	/// <summary>
	/// Declared as an IEnumerator so Unity runs it as a coroutine, spacing the throws 0.05 seconds
	/// apart. ballPos is read on each throw, so later throws follow the moving body.
	/// </summary>
	public virtual IEnumerator OnCollisionEnter (Collision collision)

	{

		if ( !hit )
		{

			if (collision.gameObject.tag == "HitObject")
			{
				hit = true;

                for (var i = 0; i < 10; i++) 
				{
                	    	
					 // Once ballCounter reaches 0, the remaining iterations neither throw nor
					 // wait.
					 if (Scoring.ballCounter > 0)

                	{
                    	GameObject newGameObject = Instantiate(weaponPrefab, ballPos, Quaternion.identity);
                    	

						int randomX = Random.Range(-20, 20); 
						int randomY = Random.Range(0, 10);

                    	// x is drawn from -20 to 19 and y from 0 to 9 (the int Range excludes its
                    	// maximum), z is fixed at 20, and all are scaled by ballFall; for example,
                    	// x 5, y 3 and ballFall 2 give (10, 6, 40).
                    	newGameObject.GetComponent<Rigidbody>().velocity = new Vector3(randomX, randomY, 20)*ballFall;
						
						Scoring.ballCounter --;

                    	yield return new WaitForSeconds(0.05f);
                    }
                
            	}

			}


		}

		
	}
	
	
	
}
