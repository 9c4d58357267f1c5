/*
 * Main menu buttons that open external pages, show or hide the sound popup, set global volume,
 * quit, and load the Mission scene after a 1.5 s loading screen.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
    public GameObject Sound_popup, Loading;
    public GameObject Ontick, Offtick;
    public void Mission()
	{
        Loading.SetActive(true);
        // Invoke finds Missions by name, so renaming that method stops the scene load without a
        // compile error.
        Invoke("Missions", 1.5f);
    }

    public void Facebook()
    {
        Application.OpenURL("https://web.facebook.com/ExampleGameStudio/");
    }

    public void Promotion()
	{
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.driftgame&hl=en");
    }
    public void Promotion2()
	{
    }
    public void Options()
    {
        Sound_popup.SetActive(true);
    }
	public void Back()
	{
		Sound_popup.gameObject.SetActive(false);
	}
    public void Exit()
    {
        Application.Quit();
    }
    public void SoundOn()
    {
        // AudioListener.volume is global, so this mutes or restores all sound; the ticks only
        // mirror it.
        AudioListener.volume = 1;
        Ontick.SetActive(true);
        Offtick.SetActive(false);
    }

    public void SoundOff()
    {
        AudioListener.volume = 0;
        Ontick.SetActive(false);
        Offtick.SetActive(true);

    }
    public void Missions()
    {
        SceneManager.LoadScene("Mission");
    }
}
