/*
 * Static state shared across scenes. Selection screens write Levelid and read MaxLevels as their
 * button count. Reset clears the per-run flags and PointValue but leaves targetTime,
 * CoinCollected, Levelid, CoinCheck and MissionCheck unchanged.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {


	 public static float targetTime;
	 public static bool isLevelCompleted;
	 public static bool gameOver;
	 public static bool RotateAroundCheck;
	public static bool isAnimation;
	 public static int PointValue;
	public static int CoinCollected;




	 public static int Levelid = 1;
	 public static bool CoinCheck = true;
	public static bool MissionCheck=true;

	public static int MaxLevels = 5;




	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	
	}

	public static void Reset(){

		StaticVariables.isLevelCompleted = false;
		StaticVariables.gameOver = false;
		StaticVariables.RotateAroundCheck = false;
		StaticVariables.isAnimation = false;

		StaticVariables.PointValue = 0;
		
									
	}

}
