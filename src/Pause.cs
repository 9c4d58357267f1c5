/*
 * Pausing sets Time.timeScale to 0, shows the pause panel and hides each LevelOff object; Resume
 * reverses this, while Restart and Home restore the scale before changing scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;


public class Pause : MonoBehaviour
{
    public GameObject pause;
    public GameObject[] LevelOff;
	public GameObject Loading;
    
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
		
    }
    public void Pausebtn()
    {
        UnityAdsHelper.ShowAd();
        Time.timeScale = 0f;
        pause.gameObject.SetActive(true);
        for (int i = 0; i < LevelOff.Length; i++) {
            LevelOff[i].SetActive(false);

        }
	}
   public void Resume()
    {
        Time.timeScale = 1f;
        pause.gameObject.SetActive(false);
        for (int i = 0; i < LevelOff.Length; i++) {
            LevelOff[i].SetActive(true);

        }
    }
    public void Restart()
    {
        Time.timeScale = 1f;
        // timeScale carries over across scene loads, so it is reset before reloading the current
        // scene by build index.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
    public void Home()
    {
		Loading.SetActive(true);
		Invoke ("MainMenu", 1.5f);
		// Invoke counts scaled time, so MainMenu would never fire at scale 0; restoring it in the
		// same frame lets the 1.5 s delay run.
		Time.timeScale = 1f;
    }

    public void Facebook()
    {
        Application.OpenURL("https://web.facebook.com/ExampleGameStudio/");
    }
	private IEnumerator ShowAdd()
	{
		while (!Advertisement.isReady())
		{
			yield return null;
		}
		Advertisement.Show();
	}
    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
