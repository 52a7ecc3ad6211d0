/*
 * Second level-selection screen, driven by the saved count under UnlockedLevel2. Start hides that
 * many lock overlays and enables that many buttons. Each level handler re-reads the count and
 * returns if its level is locked. Otherwise it plays the click, writes an id from 6 to 10 into
 * StaticVariables.Levelid, shows the loading image and loads scene 6. Every level loads that same
 * scene, so Levelid tells it which level to build.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection2 : MonoBehaviour {
	
	public GameObject[] LevelButtons;
	public GameObject[] Locks;
	private int unlockedLevels;
	public GameObject loadingIMG;
	public AudioClip buttonSound;
	
	
	public static bool Check2=true;
	
	void Awake(){
		
		
		
	}
	
	
	void Start(){
		
		
		
		
		
		// Time.timeScale is global and survives scene loads, so this restores normal speed on this
		// screen.
		Time.timeScale =1f;
		
		unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		
		
		
		
		Debug.Log ("UnlockedLevels"+unlockedLevels);
		
		
		// Locks needs at least as many entries as the saved count; a missing key reads as 0 and
		// hides none.
		for(int i=0; i<unlockedLevels;i++){
			
			if(i<unlockedLevels){
				Locks[i].SetActive(false);
			}
		}
		
		
		// Runs MaxLevels times, so LevelButtons needs that many entries; with a count of 3,
		// buttons 0 to 2 are enabled and 3 and 4 disabled.
		for(int i=0; i<StaticVariables.MaxLevels;i++){
			
			if(i<unlockedLevels){
				LevelButtons[i].GetComponent<Button>().enabled=true;
			}else {
				LevelButtons[i].GetComponent<Button>().enabled=false;
			}
		}
		
		
		
	}
	
	IEnumerator Loading ()
	{
		
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel (6);
	}
	
	
	
	public void LevelOne(){
		
		// Read again here rather than from the field, so the guard uses the current saved value.
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		if(unlockedLevels < 1){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 6	;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
		
	}
	
	public void LevelTwo(){
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		if(unlockedLevels < 2){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 7;
		loadingIMG.SetActive(true);
		StartCoroutine (Loading ());
		
	}
	
	public void LevelThree(){
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		if(unlockedLevels < 3){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 8;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
		
	}
	
	public void LevelFour(){
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		if(unlockedLevels < 4){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid =9;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
	}
	
	public void LevelFive(){
		
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel2");
		
		
		if(unlockedLevels < 4){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid =10;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
	}
	
	public void backbtnfun(){
		
		Application.LoadLevel (1);
	}
}
