/*
 * Runs one level scene from start to result. At Start it resets shared state in StaticVariables,
 * pauses play behind the mission dialog and activates the objects of the level chosen by
 * StaticVariables.Levelid. Each frame Update redraws the coin total from PlayerPrefs and checks
 * shared flags for an animation, a completed level or a failure. A completion or failure freezes
 * time with Time.timeScale = 0 and swaps the HUD for a result dialog. On success it adds 50 coins
 * and advances the persisted unlock counters "UnlockedLevel1" to "UnlockedLevel4" and
 * "UnlockedMissions". The public handlers Play, Pause, Resume, Restart, BacktoMainMenu and Next
 * serve the dialog buttons and reuse the HUD objects and the audio source taken in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by Levelid - 1, so level 1 uses Levels[0] and level 7 uses Levels[6]. The array
    /// needs an entry for every level id that can be started.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Spawn points only for levels 2 and up, indexed by Levelid - 2, so level 2 uses
    /// LevelPositions[0]. Level 1 has no entry here, and the player keeps the position the scene
    /// gives it.
    /// </summary>
    public GameObject[] LevelPositions;
    //Active Objects
    public GameObject[] Level1;
    /// <summary>
    /// Level1 to Level20 list the objects that the matching LevelNIntialize switches on. Entries
    /// may be empty arrays.
    /// </summary>
    public GameObject[] Level2;
    public GameObject[] Level3;
    public GameObject[] Level4;
    public GameObject[] Level5;
    public GameObject[] Level6;
    public GameObject[] Level7;
    public GameObject[] Level8;
    public GameObject[] Level9;
    public GameObject[] Level10;
    public GameObject[] Level11;
    public GameObject[] Level12;
    public GameObject[] Level13;
    public GameObject[] Level14;
    public GameObject[] Level15;
    public GameObject[] Level16;
    public GameObject[] Level17;
    public GameObject[] Level18;
    public GameObject[] Level19;
    public GameObject[] Level20;
    
    //Inactive Objects
    public GameObject[] Level1Inactive;
    /// <summary>
    /// Level1Inactive to Level20Inactive list the objects that the matching LevelNIntialize
    /// switches off. This runs after the active list, so it decides the final state.
    /// </summary>
    public GameObject[] Level2Inactive;
    public GameObject[] Level3Inactive;
    public GameObject[] Level4Inactive;
    public GameObject[] Level5Inactive;
    public GameObject[] Level6Inactive;
    public GameObject[] Level7Inactive;
    public GameObject[] Level8Inactive;
    public GameObject[] Level9Inactive;
    public GameObject[] Level10Inactive;
    public GameObject[] Level11Inactive;
    public GameObject[] Level12Inactive;
    public GameObject[] Level13Inactive;
    public GameObject[] Level14Inactive;
    public GameObject[] Level15Inactive;
    public GameObject[] Level16Inactive;
    public GameObject[] Level17Inactive;
    public GameObject[] Level18Inactive;
    public GameObject[] Level19Inactive;
    public GameObject[] Level20Inactive;
	
    /// <summary>
    /// Controls, Pausebtn, Timebar and CoinBar are always toggled as a group. Every dialog in this
    /// class hides all four, and only Play and Resume show them again.
    /// </summary>
    public GameObject Controls;
    public GameObject Pausebtn;
    public GameObject Timebar;
    public GameObject CoinBar;
    public GameObject MissionDialouge;
    public GameObject PauseDialouge;
    public GameObject SuccessDialouge;
    public GameObject FailDialouge;
    public Text TextMission;
    public Text TextCoin;
    public GameObject Player;
    public GameObject MainCamera;
    public AudioClip SuccessClip;
    public AudioClip FailClip;
    public AudioClip ButtonSound; 
    /// <summary>
    /// Taken from MainCamera in Start. All button clicks and the success and fail clips play
    /// through this one source.
    /// </summary>
    AudioSource audio; 
    /// <summary>
    /// Set by the success branch in Update when the finished level's mission counter was already at
    /// StaticVariables.MaxLevels. Next reads it to choose between mission selection and level
    /// selection.
    /// </summary>
    public bool Missionincrement = false;
    public bool Missionincrement2 = false;
    public bool Missionincrement3 = false;
    public bool Missionincrement4 = false;
    public bool Missionincrement5 = false;
    /// <summary>
    /// Latch for the fail branch in Update. It is only ever cleared, so the fail dialog, clip and
    /// ad happen once per scene load. A reload creates a fresh component with the latch set again.
    /// </summary>
    bool gameOverCheck = true;
	
    // Use this for initialization
    void Start()
    {
        // Play starts with the banner hidden. Only Pause shows it, and Resume hides it again.
        MoPubAds.hideBanner();
        audio = MainCamera.GetComponent<AudioSource>();
        // CoinCheck is set outside this class. When it is true, the stored coin total is zeroed
        // once and the flag is cleared, so later loads keep their coins.
        if (StaticVariables.CoinCheck)
        {
            StaticVariables.CoinCheck = false;
            PlayerPrefs.SetInt("Coins", 0);
        }
		
        // Reset runs before the two setup calls. IntializeLevels then writes targetTime after it,
        // so the 150 set there is the value the level starts with.
        StaticVariables.Reset();
        // Called before IntializeLevels, so time is already frozen while the level objects and
        // player position are set up.
        MissionStatementLevels();
        IntializeLevels();
    }
	
    // Update is called once per frame
    void Update()
    {
		
        // Update keeps running when Time.timeScale is 0, so this label also refreshes behind the
        // dialogs. For example, a stored 120 shows "120$". The +50 award below appears on the next
        // frame because it is written after this line.
        TextCoin.text = PlayerPrefs.GetInt("Coins") + "$";
		
        // isAnimation is a one-shot request that is cleared as soon as it is seen. It only hides
        // the HUD and never shows it again.
        if (StaticVariables.isAnimation)
        {
            StaticVariables.isAnimation = false;
            Controls.SetActive(false);
            Pausebtn.SetActive(false);
            Timebar.SetActive(false);
            CoinBar.SetActive(false);
        }
		
		
        // Success needs time left above zero and the completion flag. The flag is cleared at once
        // so the reward, sound and unlocks happen on one frame only. If targetTime is not above
        // zero, the flag stays set and this branch is skipped.
        if (StaticVariables.targetTime > 0 && StaticVariables.isLevelCompleted)
        {
            MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
			
            StaticVariables.isLevelCompleted = false;
			
            // Freezing time stops physics and scaled-time updates while the success dialog is up.
            // Update itself still runs.
            Time.timeScale = 0;
            Controls.SetActive(false);
            Pausebtn.SetActive(false);
            Timebar.SetActive(false);
            CoinBar.SetActive(false);
            SuccessDialouge.SetActive(true);
            // Adds to the persisted total, for example 200 becomes 250. This happens on every
            // success, including replays of earlier levels.
            PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + 50);
            audio.clip = SuccessClip;
            audio.Play();
            // The "Mission" pref picks which counter to update. Subtracting 0, 5, 10 or 15 from
            // Levelid gives the level's position within its mission. A counter only grows when the
            // finished level is at or beyond the furthest unlocked one. For example, in mission 2
            // with UnlockedLevel2 = 3, finishing Levelid 8 gives 8 - 5 = 3 >= 3, so the counter
            // becomes 4. Replaying Levelid 7 gives 2 < 3 and nothing changes.
            if (PlayerPrefs.GetInt("Mission") == 1)
            {
                // When the counter already equals MaxLevels, the mission's flag is set instead.
                // UnlockedMissions only grows when it equals this mission's number, so replaying
                // an earlier mission never unlocks another one.
                if(PlayerPrefs.GetInt("UnlockedLevel1") == StaticVariables.MaxLevels)
                {
                    Missionincrement = true;
                    if(PlayerPrefs.GetInt("UnlockedMissions") == 1)
                    {
                        PlayerPrefs.SetInt("UnlockedMissions", PlayerPrefs.GetInt("UnlockedMissions") + 1 );
                    }
                }
                else if (PlayerPrefs.GetInt("UnlockedLevel1") < StaticVariables.MaxLevels && StaticVariables.Levelid >= PlayerPrefs.GetInt("UnlockedLevel1"))
                {
                    // Raising the counter to MaxLevels on the last level does not set the flag
                    // here. The flag and the mission unlock come on a later success that starts
                    // with the counter already at MaxLevels.
                    PlayerPrefs.SetInt("UnlockedLevel1", PlayerPrefs.GetInt("UnlockedLevel1") + 1);
                }
            }
            if (PlayerPrefs.GetInt("Mission") == 2)
            {
                if(PlayerPrefs.GetInt("UnlockedLevel2") == StaticVariables.MaxLevels)
                {
                    Missionincrement2 = true;
                    if(PlayerPrefs.GetInt("UnlockedMissions") == 2)
                    {
                        PlayerPrefs.SetInt("UnlockedMissions", PlayerPrefs.GetInt("UnlockedMissions") + 1 );
                    }
                }
                else if (PlayerPrefs.GetInt("UnlockedLevel2") < StaticVariables.MaxLevels && StaticVariables.Levelid-5 >= PlayerPrefs.GetInt("UnlockedLevel2"))
                {
                    PlayerPrefs.SetInt("UnlockedLevel2", PlayerPrefs.GetInt("UnlockedLevel2") + 1);
                }
            }
            if (PlayerPrefs.GetInt("Mission") == 3)
            {
                if(PlayerPrefs.GetInt("UnlockedLevel3") == StaticVariables.MaxLevels)
                {
                    Missionincrement3 = true;
                    if(PlayerPrefs.GetInt("UnlockedMissions") == 3)
                    {
                        PlayerPrefs.SetInt("UnlockedMissions", PlayerPrefs.GetInt("UnlockedMissions") + 1 );
                    }
                }
                else if (PlayerPrefs.GetInt("UnlockedLevel3") < StaticVariables.MaxLevels && StaticVariables.Levelid-10 >= PlayerPrefs.GetInt("UnlockedLevel3"))
                {
                    PlayerPrefs.SetInt("UnlockedLevel3", PlayerPrefs.GetInt("UnlockedLevel3") + 1);
                }
            }
            if (PlayerPrefs.GetInt("Mission") == 4)
            {
                // Mission 4 sets its flag the same way; this counter uses an offset of 15.
                if(PlayerPrefs.GetInt("UnlockedLevel4") == StaticVariables.MaxLevels)
                {
                    Missionincrement4 = true;
                    if(PlayerPrefs.GetInt("UnlockedMissions") == 4)
                    {
                    }
                }
                else if (PlayerPrefs.GetInt("UnlockedLevel4") < StaticVariables.MaxLevels && StaticVariables.Levelid-15 >= PlayerPrefs.GetInt("UnlockedLevel4"))
                {
                    PlayerPrefs.SetInt("UnlockedLevel4", PlayerPrefs.GetInt("UnlockedLevel4") + 1);
                }
            }
        }
		
		
        // Failure needs time strictly below zero or the shared gameOver flag. Both stay true on
        // later frames, so the latch below keeps this from repeating.
        if (StaticVariables.targetTime < 0 || StaticVariables.gameOver)
        {
            // Without the latch, the clip would restart and the ad call would repeat on every
            // frame while the condition holds.
            if(gameOverCheck)
            {
                gameOverCheck = false;
                Time.timeScale = 0;
                Controls.SetActive(false);
                Pausebtn.SetActive(false);
                Timebar.SetActive(false);
                CoinBar.SetActive(false);
                FailDialouge.SetActive(true);
                audio.clip = FailClip;
                audio.Play();

                // The same ad id is also requested on success and on Restart.
                MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
            }
        }
		
    }
	
    /// <summary>
    /// Activates the level root Levels[Levelid - 1] before the switch. A Levelid outside 1 to
    /// Levels.Length fails on this indexing. An id above 20 that is still within the array
    /// activates the root but matches no case, so targetTime keeps its value from Reset. For
    /// example, Levelid 7 activates Levels[6], gives 150 time units, places the player at
    /// LevelPositions[5] and calls Level7Intialize.
    /// </summary>
    public void IntializeLevels()
    {
        Levels[StaticVariables.Levelid - 1].SetActive(true);
        switch (StaticVariables.Levelid)
        {
					
            // Level 1 sets the time and objects but skips repositioning, because LevelPositions
            // has no slot for it.
            case 1:
                StaticVariables.targetTime = 150; Level1Intialize();
                break;
            case 2:
                StaticVariables.targetTime = 150;
                // Levelid - 2 maps level 2 to slot 0. The player is placed before the level's
                // object lists are toggled.
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level2Intialize();
                break;
            case 3:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level3Intialize();
                break;
            case 4:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level4Intialize();
                break;
            case 5:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level5Intialize();
                break;
            case 6:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level6Intialize();
                break;
            case 7:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level7Intialize();
                break;
            case 8:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level8Intialize();
                break;
            case 9:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level9Intialize();
                break;
            case 10:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level10Intialize();
                break;
            case 11:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level11Intialize();
                break;
            case 12:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level12Intialize();
                break;
            case 13:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level13Intialize();
                break;
            case 14:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level14Intialize();
                break;
            case 15:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level15Intialize();
                break;
            case 16:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level16Intialize();
                break;
            case 17:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level17Intialize();
                break;
            case 18:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level18Intialize();
                break;
            case 19:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level19Intialize();
                break;
            case 20:
                StaticVariables.targetTime = 150;
                Player.transform.position = LevelPositions[StaticVariables.Levelid - 2].transform.position;
                Player.transform.rotation = LevelPositions[StaticVariables.Levelid - 2].transform.rotation;
                Level20Intialize();
                break;
		
        }	
    }
	
    /// <summary>
    /// Freezes time and hides the HUD behind the mission dialog. Play is the handler that reverses
    /// this. Cases 1 to 20 all assign the same text, and any other id leaves TextMission with the
    /// text set in the scene.
    /// </summary>
    public void MissionStatementLevels()
    {
		
        Time.timeScale = 0;
        Controls.SetActive(false);
        Pausebtn.SetActive(false);
        Timebar.SetActive(false);
        CoinBar.SetActive(false);
        MissionDialouge.SetActive(true);
        // A new level id needs its own case here to get mission text.
        switch (StaticVariables.Levelid)
        {
            case 1:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 2:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 3:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 4:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 5:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 6:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 7:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 8:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 9:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 10:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 11:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 12:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 13:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 14:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 15:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 16:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 17:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 18:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 19:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
            case 20:
                TextMission.text = " Cross Narrow Paths on Roof Tops\n Save MotorBike From Falling\n Reach Finish Point \n";
                break;
				
            default:
                break;
			
        }
    }
	
    /// <summary>
    /// Switches on every object in Level1, then switches off every object in Level1Inactive. An
    /// object listed in both arrays ends up inactive because the second loop runs last. Empty
    /// arrays simply skip their loop.
    /// </summary>
    public void Level1Intialize()
    {
        for (int i = 0; i < Level1.Length; i++)
        {
            Level1[i].SetActive(true);

        }

        for (int j = 0; j < Level1Inactive.Length; j++)
        {
            Level1Inactive[j].SetActive(false);            
        }
    }
    /// <summary>
    /// Level2Intialize to Level20Intialize repeat the same two-loop pattern, each with its own pair
    /// of arrays.
    /// </summary>
    public void Level2Intialize()
    {
        for (int i = 0; i < Level2.Length; i++)
        {
            Level2[i].SetActive(true);
        }

        for (int j = 0; j < Level2Inactive.Length; j++)
        {
            Level2Inactive[j].SetActive(false);
        }
    }
    public void Level3Intialize()
    {
        for (int i = 0; i < Level3.Length; i++)
        {
            Level3[i].SetActive(true);
        }

        for (int j = 0; j < Level3Inactive.Length; j++)
        {
            Level3Inactive[j].SetActive(false);
        }
    }
    public void Level4Intialize()
    {
        for (int i = 0; i < Level4.Length; i++)
        {
            Level4[i].SetActive(true);
        }

        for (int j = 0; j < Level4Inactive.Length; j++)
        {
            Level4Inactive[j].SetActive(false);
        }
    }
    public void Level5Intialize()
    {
        for (int i = 0; i < Level5.Length; i++)
        {
            Level5[i].SetActive(true);
        }

        for (int j = 0; j < Level5Inactive.Length; j++)
        {
            Level5Inactive[j].SetActive(false);
        }
    }
    public void Level6Intialize()
    {
        for (int i = 0; i < Level6.Length; i++)
        {
            Level6[i].SetActive(true);
        }

        for (int j = 0; j < Level6Inactive.Length; j++)
        {
            Level6Inactive[j].SetActive(false);
        }
    }
    public void Level7Intialize()
    {
        for (int i = 0; i < Level7.Length; i++)
        {
            Level7[i].SetActive(true);
        }

        for (int j = 0; j < Level7Inactive.Length; j++)
        {
            Level7Inactive[j].SetActive(false);
        }
    }
    public void Level8Intialize()
    {
        for (int i = 0; i < Level8.Length; i++)
        {
            Level8[i].SetActive(true);
        }

        for (int j = 0; j < Level8Inactive.Length; j++)
        {
            Level8Inactive[j].SetActive(false);
        }
    }
    public void Level9Intialize()
    {
        for (int i = 0; i < Level9.Length; i++)
        {
            Level9[i].SetActive(true);
        }

        for (int j = 0; j < Level9Inactive.Length; j++)
        {
            Level9Inactive[j].SetActive(false);
        }
    }
    public void Level10Intialize()
    {
        for (int i = 0; i < Level10.Length; i++)
        {
            Level10[i].SetActive(true);
        }

        for (int j = 0; j < Level10Inactive.Length; j++)
        {
            Level10Inactive[j].SetActive(false);
        }
    }
    public void Level11Intialize()
    {
        for (int i = 0; i < Level11.Length; i++)
        {
            Level11[i].SetActive(true);
        }

        for (int j = 0; j < Level11Inactive.Length; j++)
        {
            Level11Inactive[j].SetActive(false);
        }
    }
    public void Level12Intialize()
    {
        for (int i = 0; i < Level12.Length; i++)
        {
            Level12[i].SetActive(true);
        }

        for (int j = 0; j < Level12Inactive.Length; j++)
        {
            Level12Inactive[j].SetActive(false);
        }
    }
    public void Level13Intialize()
    {
        for (int i = 0; i < Level13.Length; i++)
        {
            Level13[i].SetActive(true);
        }

        for (int j = 0; j < Level13Inactive.Length; j++)
        {
            Level13Inactive[j].SetActive(false);
        }
    }
    public void Level14Intialize()
    {
        for (int i = 0; i < Level14.Length; i++)
        {
            Level14[i].SetActive(true);
        }

        for (int j = 0; j < Level14Inactive.Length; j++)
        {
            Level14Inactive[j].SetActive(false);
        }
    }
    public void Level15Intialize()
    {
        for (int i = 0; i < Level15.Length; i++)
        {
            Level15[i].SetActive(true);
        }

        for (int j = 0; j < Level15Inactive.Length; j++)
        {
            Level15Inactive[j].SetActive(false);
        }
    }
    public void Level16Intialize()
    {
        for (int i = 0; i < Level16.Length; i++)
        {
            Level16[i].SetActive(true);
        }

        for (int j = 0; j < Level16Inactive.Length; j++)
        {
            Level16Inactive[j].SetActive(false);
        }
    }
    public void Level17Intialize()
    {
        for (int i = 0; i < Level17.Length; i++)
        {
            Level17[i].SetActive(true);
        }

        for (int j = 0; j < Level17Inactive.Length; j++)
        {
            Level17Inactive[j].SetActive(false);
        }
    }
    public void Level18Intialize()
    {
        for (int i = 0; i < Level18.Length; i++)
        {
            Level18[i].SetActive(true);
        }

        for (int j = 0; j < Level18Inactive.Length; j++)
        {
            Level18Inactive[j].SetActive(false);
        }
    }
    public void Level19Intialize()
    {
        for (int i = 0; i < Level19.Length; i++)
        {
            Level19[i].SetActive(true);
        }

        for (int j = 0; j < Level19Inactive.Length; j++)
        {
            Level19Inactive[j].SetActive(false);
        }
    }
    /// <summary>
    /// IntializeLevels, in case 20, is the only caller of this method in the code shown here.
    /// </summary>
    public void Level20Intialize()
    {
        for (int i = 0; i < Level20.Length; i++)
        {
            Level20[i].SetActive(true);
        }

        for (int j = 0; j < Level20Inactive.Length; j++)
        {
            Level20Inactive[j].SetActive(false);
        }
    }
	
    /// <summary>
    /// Closes the mission dialog and restores normal time, which lets physics and the level timer
    /// run. The HUD group comes back together.
    /// </summary>
    public void Play()
    {
        audio.PlayOneShot(ButtonSound);
        Time.timeScale = 1;
        Controls.SetActive(true);
        Pausebtn.SetActive(true);
        Timebar.SetActive(true);
        CoinBar.SetActive(true);
        MissionDialouge.SetActive(false);
    }
	
    /// <summary>
    /// Freezes time and shows the pause dialog and the banner. The click sound is started before
    /// time is set to 0.
    /// </summary>
    public void Pause()
    {
        MoPubAds.showBanner();
		
        audio.PlayOneShot(ButtonSound);
        Time.timeScale = 0;
        Controls.SetActive(false);
        Pausebtn.SetActive(false);
        Timebar.SetActive(false);
        CoinBar.SetActive(false);
        PauseDialouge.SetActive(true);
    }
	
    /// <summary>
    /// Undoes Pause step by step: it hides the banner, restores time to 1, shows the HUD group and
    /// closes the pause dialog.
    /// </summary>
    public void Resume()
    {
        MoPubAds.hideBanner();
		
        audio.PlayOneShot(ButtonSound);
        Time.timeScale = 1;
        Controls.SetActive(true);
        Pausebtn.SetActive(true);
        Timebar.SetActive(true);
        CoinBar.SetActive(true);
        PauseDialouge.SetActive(false);
    }
	
    /// <summary>
    /// Reloads the current scene by its index, so this component and its latch and flags start
    /// fresh. Static members of StaticVariables, such as Levelid, survive the reload unless Reset
    /// changes them, so the same level restarts. Time.timeScale also carries over, but Start
    /// freezes it again behind the mission dialog.
    /// </summary>
    public void Restart()
    {
		
        MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		
        audio.PlayOneShot(ButtonSound);
        Application.LoadLevel(Application.loadedLevel);
    }
	
    /// <summary>
    /// Time.timeScale is not restored here. LevelSelection1.Start sets it back to 1.
    /// </summary>
    public void BacktoMainMenu()
    {
        audio.PlayOneShot(ButtonSound);
        Application.LoadLevel("MainMenu");
    }
	
    /// <summary>
    /// For each mission, this goes to "MissionSelection" when that mission's flag was set by a
    /// success in this scene and its counter equals MaxLevels. Otherwise it returns to that
    /// mission's level selection scene. The flags are instance fields, so only completions since
    /// this scene loaded count.
    /// </summary>
    public void Next()
    {
        audio.PlayOneShot(ButtonSound);
        if(PlayerPrefs.GetInt("UnlockedLevel1") == StaticVariables.MaxLevels && Missionincrement == true)
        {
            Application.LoadLevel("MissionSelection");
        }
        else if (PlayerPrefs.GetInt("Mission") == 1)
        {
            Application.LoadLevel("LevelSelection1");
        }
        if(PlayerPrefs.GetInt("UnlockedLevel2") == StaticVariables.MaxLevels && Missionincrement2 == true)
        {
            Application.LoadLevel("MissionSelection");
        }
        else if (PlayerPrefs.GetInt("Mission") == 2)
        {
            Application.LoadLevel("LevelSelection2");
        }
        if(PlayerPrefs.GetInt("UnlockedLevel3") == StaticVariables.MaxLevels && Missionincrement3 == true)
        {
            Application.LoadLevel("MissionSelection");
        }
        else if (PlayerPrefs.GetInt("Mission") == 3)
        {
            Application.LoadLevel("LevelSelection3");
        }
        if(PlayerPrefs.GetInt("UnlockedLevel4") == StaticVariables.MaxLevels && Missionincrement4 == true)
        {
            Application.LoadLevel("MissionSelection");
        }
        else if (PlayerPrefs.GetInt("Mission") == 4)
        {
            Application.LoadLevel("LevelSelection4");
        }
    }
}
