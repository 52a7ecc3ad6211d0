/*
 * Level picker for the first mission. Start reads "UnlockedLevel1", hides that many locks and
 * enables that many of the first MaxLevels buttons. Each LevelN handler rechecks the pref and
 * returns early when N is above it. Otherwise it sets StaticVariables.Levelid to N, shows the
 * loading image and starts Loading, which loads scene index 6.
 */
using UnityEngine;
using System.Collections;

public class LevelSelection1 : MonoBehaviour
{
    public GameObject[] LevelButtons;
    public GameObject[] Locks;
    public static bool Check2 = true;
    int unlockedLevels;
    public GameObject loadingIMG;
    public AudioClip buttonSound;

    void Awake()
    {
    }

    void Start()
    {
        // Time.timeScale persists across scene loads, and the game scene can leave it at 0.
        // Setting it to 1 lets scaled-time behaviour in this scene run.
        Time.timeScale = 1;
        unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        Debug.Log("UnlockedLevels" + unlockedLevels);
        // Locks needs at least as many entries as the pref value. For example, a value of 3 hides
        // Locks[0] to Locks[2].
        for (int i = 0; i < unlockedLevels; i++)
        {
            if (i < unlockedLevels)
            {
                Locks[i].SetActive(false);
            }

        }

        // LevelButtons needs at least MaxLevels entries. With a pref of 3, buttons 0 to 2 are
        // enabled and the rest are disabled.
        for (int i = 0; i < StaticVariables.MaxLevels; i++)
        {
            if (i < unlockedLevels)
            {
                LevelButtons[i].GetComponent<UnityEngine.UI.Button>().enabled = true;
            }
            else
            {
                LevelButtons[i].GetComponent<UnityEngine.UI.Button>().enabled = false;
            }
        }

    }

    /// <summary>
    /// The wait is zero seconds, so the load follows shortly after the loading image is shown. The
    /// level scene is build index 6.
    /// </summary>
    IEnumerator Loading()
    {
        yield return new WaitForSeconds(0.0f);
        Application.LoadLevel(6);
    }

    public void LevelOne()
    {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        // The pref is read again, so the handler does nothing for a locked level even if it is
        // invoked while its button is disabled.
        if (unlockedLevels < 1) { return; }
        this.GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StaticVariables.Levelid = 1;
        loadingIMG.SetActive(true);
        StartCoroutine(Loading());
    }
    public void LevelTwo()
    {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        if (unlockedLevels < 2) { return; }
        this.GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StaticVariables.Levelid = 2;
        loadingIMG.SetActive(true);
        StartCoroutine(Loading());
    }

    public void LevelThree()
    {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        if (unlockedLevels < 3) { return; }
        this.GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StaticVariables.Levelid = 3;
        loadingIMG.SetActive(true);
        StartCoroutine(Loading());

    }

    public void LevelFour()
    {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        if (unlockedLevels < 4) { return; }
        this.GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StaticVariables.Levelid = 4;
        loadingIMG.SetActive(true);
        StartCoroutine(Loading());
    }

    public void LevelFive()
    {
        int unlockedLevels = PlayerPrefs.GetInt("UnlockedLevel1");
        if (unlockedLevels < 5) { return; }
        this.GetComponent<AudioSource>().PlayOneShot(buttonSound);
        StaticVariables.Levelid = 5;
        loadingIMG.SetActive(true);
        StartCoroutine(Loading());
    }

    public void backbtnfun()
    {
        // Returns to the scene at build index 1.
        Application.LoadLevel(1);
    }
}
