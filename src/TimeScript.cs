/*
 * Counts a level timer down by frame time from timeLeft (200 s by default), shows a warning below
 * 20 s and the time-up panel below 5 s, and loads GameOver once it passes zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class TimeScript : MonoBehaviour
{
    public GameObject timeup;
    public Text text;
    public GameObject Warning;
    public float timeLeft = 200.0f;
    void Start()
    {

    }
    void Update()
    {
        timeLeft -= Time.deltaTime;
        text.text = "" + Mathf.Round(timeLeft);


        if (timeLeft < 5)
        {
            timeup.SetActive(true);
        }
        if (timeLeft < 20)
        {
            Warning.SetActive(true);
        }
        if (timeLeft < 0)

        {
            SceneManager.LoadScene("GameOver");

        }
    }
}
