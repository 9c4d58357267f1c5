/*
 * Runs the level-select screen. Start reads saved scores from PlayerPrefs once and unlocks the
 * level buttons whose threshold has been reached; the three level_start handlers record the picked
 * level index under a scene-specific key and load that scene. The index is later read back from
 * the same key, as Ingamelevel1 does for Levelnumber2 and Ingamelevel2 for Levelnumber3, to switch
 * on that entry of their levels arrays.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level : MonoBehaviour
{
    public GameObject Loading;
    /// <summary>
    /// Level1 is never changed here, so its interactable state is whatever the scene sets; the
    /// other buttons are only ever switched on, never off.
    /// </summary>
    public Button Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, Level10, Level11, Level12, Level13, Level14, Level15, Level16, Level17, Level18, Level19, Level20, Level21, Level22, Level23, Level24;
    public void Update()
    {

    }

    void Start()
    {
        // Level2 alone checks ScoreValue rather than TotalScore; a missing key reads as 0, so with
        // no saved score nothing unlocks.
        if (PlayerPrefs.GetInt("ScoreValue") >= 500)
        {
            Level2.GetComponent<Button>().interactable = true;
        }
        // From Level3 on, level n needs a TotalScore of at least (n − 1) × 500; a total of 2300,
        // for example, passes the 1000, 1500 and 2000 checks and unlocks Levels 3 to 5.
        if (PlayerPrefs.GetInt("TotalScore") >= 1000)
        {
            Level3.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 1500)
        {
            Level4.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 2000)
        {
            Level5.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 2500)
        {
            Level6.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 3000)
        {
            Level7.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 3500)
        {
            Level8.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 4000)
        {
            Level9.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 4500)
        {
            Level10.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 5000)
        {
            Level11.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 5500)
        {
            Level12.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 6000)
        {
            Level13.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 6500)
        {
            Level14.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 7000)
        {
            Level15.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 7500)
        {
            Level16.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 8000)
        {
            Level17.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 8500)
        {
            Level18.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 9000)
        {
            Level19.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 9500)
        {
            Level20.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 10000)
        {
            Level21.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 10500)
        {
            Level22.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 11000)
        {
            Level23.GetComponent<Button>().interactable = true;
        }
        if (PlayerPrefs.GetInt("TotalScore") >= 11500)
        {
            Level24.GetComponent<Button>().interactable = true;
        }
    }
    public void level_start(int a)
    {
        Loading.SetActive(true);
        // Each handler stores a under a different key, so the three scenes keep separate level
        // choices and don't overwrite one another.
        PlayerPrefs.SetInt("Levelnumber", a);
        SceneManager.LoadScene("Scene2");
    }
    public void level_start1(int a)
    {
        Loading.SetActive(true);
        // Ingamelevel1 reads this key and indexes its levels array with it, so a must be a valid
        // index there.
        PlayerPrefs.SetInt("Levelnumber2", a);
        SceneManager.LoadScene("Scene1");
    }
    public void level_start2(int a)
    {
        Loading.SetActive(true);
        PlayerPrefs.SetInt("Levelnumber3", a);
        SceneManager.LoadScene("Scene3");
    }
}
