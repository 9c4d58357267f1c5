/*
 * Drives the game-over screen: an ad request on start, and Home or Mission handlers that show the
 * loading panel before a delayed scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GameOver : MonoBehaviour
{
    public GameObject Loading;
    void Start()
    {
        UnityAdsHelper.ShowAd();
    }
    public void Home()
    {
        Loading.SetActive(true);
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
        // Polls once per frame until an ad is ready, then shows it.
        while (!Advertisement.isReady())
            yield return null;
        Advertisement.Show();
    }
}
