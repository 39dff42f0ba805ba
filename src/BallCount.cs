/*
 * Each frame picks a tk2d sprite from Scoring.crystalCount to show progress through a set of nine
 * crystals. Counts 0–8 and 9–17 map to the same nine images; for example, 11 shows BallCount2.
 */
using UnityEngine;

[System.Serializable]
public class BallCount : MonoBehaviour
{

	public tk2dSprite spriteCount;



	public virtual void Start () {


	}



	public virtual void Update () 
	{
		// Counts below 0 or above 17 match no branch, so the last sprite stays in place.
		if (Scoring.crystalCount == 0 || Scoring.crystalCount == 9)
		{
			spriteCount.SetSprite ("BallCountEmpty");
		}
		
		else if (Scoring.crystalCount == 1 || Scoring.crystalCount == 10)
		{
			spriteCount.SetSprite ("BallCount1");
		}
		
		else if (Scoring.crystalCount == 2 || Scoring.crystalCount == 11)
		{
			spriteCount.SetSprite ("BallCount2");
		}
		
		else if (Scoring.crystalCount == 3 || Scoring.crystalCount == 12)
		{
			spriteCount.SetSprite ("BallCount3");
		}
		
		else if (Scoring.crystalCount == 4 || Scoring.crystalCount == 13)
		{
			spriteCount.SetSprite ("BallCount4");
		}
		
		else if (Scoring.crystalCount == 5 || Scoring.crystalCount == 14)
		{
			spriteCount.SetSprite ("BallCount5");
		}

		else if (Scoring.crystalCount == 6 || Scoring.crystalCount == 15)
		{
			spriteCount.SetSprite ("BallCount6");
		}

		else if (Scoring.crystalCount == 7 || Scoring.crystalCount == 16)
		{
			spriteCount.SetSprite ("BallCount7");
		}

		else if (Scoring.crystalCount == 8 || Scoring.crystalCount == 17)
		{
			spriteCount.SetSprite ("BallCount8");
		}


	}

	
}
