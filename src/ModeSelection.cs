/*
 * Shows exactly one of three mode panels per button; Back shows the loading panel, then loads
 * MainMenu 1.5 s later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ModeSelection : MonoBehaviour
{
    public GameObject Desert, City, Highway, Loading;
    public void Des()
    {
        Desert.SetActive(true);
        City.SetActive(false);
        Highway.SetActive(false);
    }
    public void Cit()
    {
        City.SetActive(true);
        Desert.SetActive(false);
        Highway.SetActive(false);
    }
    
    public void High()
    {
        Highway.SetActive(true);
        City.SetActive(false);
        Desert.SetActive(false);
        
    }
    public void Back()
    {
        Loading.SetActive(true);
        // Invoke calls Menu by name, so the string and method must stay in step.
        Invoke("Menu", 1.5f);
    }
    public void Menu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
