/*
 * Drives level progress from the player's trigger and collision contacts by setting shared
 * StaticVariables flags. Reaching the finish disables the audio source, calls BikeHandBrake(true),
 * starts the camera orbit after 0.1 seconds and sets isLevelCompleted after 7.5 seconds.
 * Checkpoints under the current level's LevelPoints entry are shown one at a time, using
 * PointValue as the index. Hitting an object tagged Floor sets gameOver one second later.
 */
using UnityEngine;
using UnityEngine.UI;

public class CollisionManager : MonoBehaviour {

	public GameObject Fireworks;
	public Transform FireWorkPosition;
	public BikeCamera bikeCam;
	public GameObject[] LevelPoints;
	public AudioClip CheckPointSound;
	bool PointCheck = true;
	// Use this for initialization
	void Start () {
		// Levelid starts at 1, so level 1 uses LevelPoints[0]; the child at PointValue is the next
		// checkpoint to reach.
		LevelPoints[(StaticVariables.Levelid-1)].transform.GetChild(StaticVariables.PointValue).gameObject.SetActive(true);
		GetComponent<AudioSource>().enabled=true;
	}
	
	// Update is called once per frame
	void Update () {
	       
	}
	//handles animation when level completed
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="FinishPoint")
		{
			GetComponent<AudioSource>().enabled=false;
			StaticVariables.isAnimation = true;
			gameObject.transform.GetChild(1).gameObject.SetActive(false);
			other.gameObject.transform.GetChild(0).gameObject.SetActive(true);
			other.gameObject.GetComponent<BoxCollider>().enabled =false;
			bikeCam.BikeHandBrake(true);
			Invoke("RoateCamera",0.1f);
			Invoke("LevelCompleted",7.5f);
		}
		if(other.gameObject.tag=="destPoints")
		{
			GetComponent<AudioSource>().PlayOneShot(CheckPointSound);
			// PointCheck stays false for 0.5 seconds, so a burst of trigger entries advances only
			// one checkpoint.
			if(PointCheck)
			{
				PointCheck = false;
			LevelPoints[(StaticVariables.Levelid-1)].transform.GetChild(StaticVariables.PointValue).gameObject.SetActive(false);
			StaticVariables.PointValue++;
			if(StaticVariables.PointValue<LevelPoints[(StaticVariables.Levelid-1)].transform.childCount)
				LevelPoints[(StaticVariables.Levelid-1)].transform.GetChild(StaticVariables.PointValue).gameObject.SetActive(true);

			Invoke("PointCheckToggle",0.5f);
			}
		}
	}

	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag=="Floor")
		{
			Invoke("gameOver",1f);
		}
	}

	public void RoateCamera()
	{
		StaticVariables.RotateAroundCheck = true;
	}
	public void LevelCompleted()
	{
		StaticVariables.isLevelCompleted = true;
		StaticVariables.RotateAroundCheck = false;
		bikeCam.enabled = true;
	}
	public void gameOver()
	{
		StaticVariables.gameOver = true;
	}
	void PointCheckToggle()
	{ 
		PointCheck=true;
	}
}
