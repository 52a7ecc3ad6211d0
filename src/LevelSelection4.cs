/*
 * Fourth level-selection screen, keyed on UnlockedLevel4 and storing Levelid values 16 to 20
 * before loading scene 6. It also shows the interstitial ad. Awake requests the ad keyed by
 * _interstitialOnSelectionId, and Start shows it. Start then hides that many locks and enables
 * that many of the MaxLevels buttons. Each handler re-reads the count, returns if its level is
 * locked, and otherwise plays the click and shows the loading image.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection4 : MonoBehaviour {
	
	public GameObject[] LevelButtons;
	public GameObject[] Locks;
	private int unlockedLevels;
	public GameObject loadingIMG;
	public AudioClip buttonSound;
	
	public static bool Check2=true;
	
	void Awake(){
		

		// Awake runs before Start, so this request for the interstitial is issued before Start
		// shows the same id.
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);




		
	}
	
	
	void Start(){
		
		
		
		
		MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);

		// Time.timeScale is global, so it is reset to 1 here in case an earlier scene changed it.
		Time.timeScale =1f;
		
		unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		
		Debug.Log ("UnlockedLevels"+unlockedLevels);
		
		
		// A saved count of 0 or a missing key hides no locks; Locks needs at least as many entries
		// as the count.
		for(int i=0; i<unlockedLevels;i++){
			
			if(i<unlockedLevels){
				Locks[i].SetActive(false);
			}
		}
		
		
		// Runs MaxLevels times; e.g. a count of 4 enables buttons 0 to 3 and disables button 4.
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
		
		
		// The saved value is read afresh, so the check matches what is stored at click time.
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		if(unlockedLevels < 1){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 16;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
		
	}
	
	public void LevelTwo(){
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		if(unlockedLevels < 2){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 17;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
	}
	
	public void LevelThree(){
		
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		if(unlockedLevels < 3){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid = 18;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
		
		
	}
	
	public void LevelFour(){
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		if(unlockedLevels < 4){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid =19;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
	}
	
	public void LevelFive(){
		
		
		int unlockedLevels=PlayerPrefs.GetInt ("UnlockedLevel4");
		
		
		if(unlockedLevels < 4){
			return;
		}
		
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		StaticVariables.Levelid =20;
		loadingIMG.SetActive (true);
		StartCoroutine (Loading ());
	}
	
	public void backbtnfun(){
		
		Application.LoadLevel (1);
	}
}
