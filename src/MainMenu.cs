/*
 * Main menu. Awake sets up the top-left banner and requests three interstitials. Start shows the
 * banner. Once Play has set the static isBackToMainMenu flag, Start also shows the end-of-gameplay
 * interstitial on later visits. Play loads scene 1. The exit flow hides the menu buttons and shows
 * the exit interstitial and dialog; Yes quits and No restores the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour {
	public GameObject play, exit,fb;
	public GameObject moreapps;
	public GameObject dialogexit, LoadingImg;
	public AudioClip buttonSound;
	public static bool isBackToMainMenu=false;

	/// <summary>
	/// Set while the exit dialog is open, so Escape does not reopen it or show the exit ad again;
	/// No clears it.
	/// </summary>
	private bool Exitadd=false;
	void Awake(){
		

		MoPubAds.initBanner(MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpEndId);
		MoPubAds.loadAd(MoPubAds._interstitialOnSelectionId);
		MoPubAds.loadAd(MoPubAds._interstitialOnGpExitId);
	
	}
	void Start(){
		this.Exitadd = false;


		// Static, so it keeps its value across scene loads; it stays false only until Play first
		// runs in this session.
		if(isBackToMainMenu)
		{
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
		}
		
	
		MoPubAds.showBanner();

	

	
	}



	void Update(){
		if (Input.GetKeyDown (KeyCode.Escape) && !Exitadd) {
			
			
			MoPubAds.showAd(MoPubAds._interstitialOnGpExitId);
			dialogexit.SetActive (true);
			fb.SetActive (false);
			play.SetActive (false);
			moreapps.SetActive (false);
			Exitadd=true;
		}
	}

	public void Play(){

		isBackToMainMenu = true;
		
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		
		
		
		LoadingImg.SetActive(true);
		
		Application.LoadLevel (1);
	}

	public void MoreApps(){
		
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
	
		
		
		
	}
	
	public void FeedBack(){

		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
	}
	
	public void Exit(){
		
		
		MoPubAds.showAd(MoPubAds._interstitialOnGpExitId);
		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		
		play.SetActive (false);
		exit.SetActive (false);
		fb.SetActive (false);
		moreapps.SetActive (false);
		dialogexit.SetActive (true);
		Exitadd=true;
	}
	
	public void Yes(){

		GetComponent<AudioSource> ().PlayOneShot (buttonSound);
		Application.Quit ();
	}
	
	public void No(){
		this.Exitadd = false;
		dialogexit.SetActive (false);
		fb.SetActive (true);
		exit.SetActive (true);
		play.SetActive (true);
		
		moreapps.SetActive (true);
	}

}
