/*
 * Drives the level-complete screen: it requests an ad on start, and its public button handlers
 * show the loading panel, then switch to the mission or main-menu scene after 1.5 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameComplete : MonoBehaviour
{
    public GameObject Loading;
    // Start is called before the first frame update
    void Start()
    {
        UnityAdsHelper.ShowAd();
    }
    public void Facebook()
    {
        Application.OpenURL("https://web.facebook.com/SampleGamesStudio/");
    }
    public void Home()
    {
        Loading.SetActive(true);
        // Invoke finds HomeBack by its name string, so renaming that method stops this delayed
        // load from happening.
        Invoke("HomeBack", 1.5f);

    }
    public void Mission()
    {
        Loading.SetActive(true);
        Invoke("Missions", 1.5f);
    }

    public void Missions()
    {
        SceneManager.LoadScene("Mission");

    }
    public void HomeBack()
    {
        SceneManager.LoadScene("MainMenu");
    }
    IEnumerator ShowAdd()

    {
        while (!Advertisement.isReady())
            yield return null;
        Advertisement.Show();
    }
}
