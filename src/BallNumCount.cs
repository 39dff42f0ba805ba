/*
 * Each frame picks a tk2d sprite tier from Scoring.crystalCount: below 7 shows Balls1, 8–12 shows
 * Balls2, and 16 and up shows Balls3. Counts 7 and 13–15 keep the previous sprite.
 */
using UnityEngine;

[System.Serializable]
public class BallNumCount : MonoBehaviour
{

	public tk2dSprite spriteCount;
	
	
	public virtual void Start () {
	}



	public virtual void Update () 
	{
		if (Scoring.crystalCount < 7)
		{
			spriteCount.SetSprite ("Balls1");
		}
		else if (Scoring.crystalCount >= 8 && Scoring.crystalCount < 13)
		{
			spriteCount.SetSprite ("Balls2");
		}
		else if (Scoring.crystalCount >= 16)
		{
			spriteCount.SetSprite ("Balls3");
		}


	}

	
}
