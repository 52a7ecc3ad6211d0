/*
 * Mission-selection screen built on the saved UnlockedMissions count. Start raises the count to at
 * least 1 once per session, then hides that many locks and enables that many buttons. Each mission
 * handler re-reads the count and returns if the mission is still locked. Otherwise it seeds that
 * mission's UnlockedLevelN key once per session and records the choice under the Mission key. It
 * then shows the loading image and starts a coroutine that loads LevelSelectionN by scene name.
 * The static one-time flags return to true only when the app restarts, since nothing here sets
 * them back.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MissionSelection : MonoBehaviour {
	
	
	public static bool oneTime = true;
	public static bool oneTimeMission2 = true;
	public static bool oneTimeMission3 = true;
	public static bool oneTimeMission4 = true;
	public static bool oneTimeMission5 = true;
	public static bool check= true;
	
	public static bool oneTimeMission1 = true;
	
	
	
	public GameObject[] LevelButtons;
	public GameObject[] Locks;
	private int unlockedLevels;
	private int unlockedMissions;
	
	public GameObject loadingIMG;
	public AudioClip buttonSound;
	
	
	
	
	void Start () {

		Time.timeScale =1f;

		// MissionCheck is static, so on the first visit per app session this seeds the saved
		// mission count with at least 1, keeping missions unlocked before.
		if (StaticVariables.MissionCheck == true) {
			
			PlayerPrefs.SetInt ("UnlockedMissions", Mathf.Max (1, PlayerPrefs.GetInt ("UnlockedMissions")));
			StaticVariables.MissionCheck=false;
		}

		unlockedMissions = PlayerPrefs.GetInt ("UnlockedMissions");
		
		Debug.Log ("MissionUnlocked" + unlockedMissions);


		// On a fresh install the count is raised to 1 above, so lock 0 is hidden and button 0
		// enabled. Locks and LevelButtons need as many entries as the count.
		for (int i=0; i<unlockedMissions; i++) {
		

			if (i < unlockedMissions) {
				Locks [i].SetActive (false);
			}
		}
		
		// Runs only up to the mission count, so buttons past it keep whatever enabled state the
		// scene gives them.
		for (int i = 0; i <unlockedMissions; i++) {
			
			if (i < unlockedMissions) {
				LevelButtons [i].GetComponent<Button> ().enabled = true;
			} else {
				LevelButtons [i].GetComponent<Button> ().enabled = false;
			}
			
		}


		
		
	}
	
	/// <summary>
	/// Each LoadingN coroutine yields once through a zero-second wait, then loads its selection
	/// scene by name.
	/// </summary>
	IEnumerator Loading ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel ("LevelSelection1");
	}
	IEnumerator Loading2 ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel ("LevelSelection2");
	}
	
	IEnumerator Loading3 ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel ("LevelSelection3");
	}
	IEnumerator Loading4 ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel ("LevelSelection4");
	}
	IEnumerator Loading5 ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel ("LevelSelection5");
	}




	public void MissionOne(){
		
		
		// Here the click sound plays before the lock check, so picking a locked mission still
		// sounds.
		int unlockedMissions=PlayerPrefs.GetInt ("UnlockedMissions");
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
	
		
		if(unlockedMissions < 1){
			return;
		}
		
		// Seeds UnlockedLevel1 with at least 1 only on the first pick per app session; saved
		// progress is kept.
		if (oneTimeMission1 == true) {
			oneTimeMission1=false;
			PlayerPrefs.SetInt ("UnlockedLevel1", Mathf.Max (1, PlayerPrefs.GetInt ("UnlockedLevel1")));
		}
		
		
		
		// Stored for the scene loaded next; each handler writes its own mission number from 1 to 4
		// here.
		PlayerPrefs.SetInt ("Mission",1);
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
		
	}
	
	
	public void MissionTwo(){
		
		
		int unlockedMissions=PlayerPrefs.GetInt ("UnlockedMissions");
		this.unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevels");
		
		if(unlockedMissions < 2){
			return;
		}

		// Seeds UnlockedLevel2 with at least 1 only on the first pick per app session.
		if (oneTimeMission2 == true) {
			oneTimeMission2=false;
			PlayerPrefs.SetInt ("UnlockedLevel2", Mathf.Max (1, PlayerPrefs.GetInt ("UnlockedLevel2")));
		}
		

		
		PlayerPrefs.SetInt ("Mission",2);
		loadingIMG.SetActive (true);
		StartCoroutine (Loading2 ());
		
	}
	
	
	public void MissionThree(){
		
		
		int unlockedMissions=PlayerPrefs.GetInt ("UnlockedMissions");
		this.unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevels");
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		
		if(unlockedMissions < 3){
			return;
		}
		
		// Seeds UnlockedLevel3 with at least 1 only on the first pick per app session.
		if (oneTimeMission3 == true) {
			oneTimeMission3=false;
			PlayerPrefs.SetInt ("UnlockedLevel3", Mathf.Max (1, PlayerPrefs.GetInt ("UnlockedLevel3")));
		}
		
		
		
		
		
		PlayerPrefs.SetInt ("Mission",3);
		loadingIMG.SetActive (true);
		StartCoroutine (Loading3 ());
		
		
	}
	
	
	public void MissionFour(){
		
		
		int unlockedMissions=PlayerPrefs.GetInt ("UnlockedMissions");
		this.unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevels");
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		
		if(unlockedMissions < 4){
			return;
		}
		
		// Seeds UnlockedLevel4 with at least 1 only on the first pick per app session.
		if (oneTimeMission4 == true) {
			oneTimeMission4=false;
			PlayerPrefs.SetInt ("UnlockedLevel4", Mathf.Max (1, PlayerPrefs.GetInt ("UnlockedLevel4")));
		}
		
		
		
		
		
		PlayerPrefs.SetInt ("Mission",4);
		loadingIMG.SetActive (true);
		StartCoroutine (Loading4 ());
		
		
	}
	
	
	public void backbtnfun(){
		
		// Returns to scene index 0, unlike the mission loaders, which load by scene name.
		Application.LoadLevel (0);
	}
}
