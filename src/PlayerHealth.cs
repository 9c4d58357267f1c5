/*
 * Tracks health lost to collisions with objects tagged "bars" and shows it by scaling a health bar
 * image; at zero or below, the GameOver scene loads half a second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;  
public class PlayerHealth : MonoBehaviour
{
    public int Playerhealth = 100;
    public Image currentHealthbar;
   
    float maxHitpoint = 100f;

    private int health;
    private bool GameOver;
    private float cachedY;
    private float minXValue;
    private float maxXValue;

    int currenthealth;
    int maxHealth;
    bool onCD;


    /// <summary>
    /// Assigning through this property redraws the bar; writing the field directly does not.
    /// </summary>
    int Currenthealth
    {
        get { return currenthealth; }
        set
        {
            currenthealth = value;
            showhealth();
        }
    }


    // Start is called before the first frame update
    void Start()
    {
        showhealth();
        currenthealth = maxHealth;
        onCD = false;

    }

    // Update is called once per frame
    void Update()
    {

        // The GameOver flag makes this fire once, so Gameover is invoked only once while Update
        // keeps seeing low health.
        if (!GameOver && Playerhealth <= 0)
        {
            GameOver = true;
            Invoke("Gameover", 0.5f);
        }

        if (!GameOver && Playerhealth <= 30)
        {
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "bars")
        {
            if (!onCD && currenthealth > 0)
            {
                currenthealth--;
            }
            // Each hit costs 10 of the starting 100, so the tenth hit reaches zero.
            Playerhealth -= 10;
            showhealth();
            Debug.Log("health");
        }
    }
    void Gameover()
    {
        SceneManager.LoadScene("GameOver");
    }
    void showhealth()
    {
        float xval = MapValues(currenthealth, 0, maxHealth, minXValue, maxXValue);

        // Bar width follows Playerhealth over 100; e.g. 70 gives a 0.7 horizontal scale.
        currentHealthbar.rectTransform.localScale = new Vector3(Playerhealth / maxHitpoint, 1, 1);

    }
    float MapValues(float x, float inMin, float inMax, float outMin, float outMax)
    {

        return (x - inMin) * (outMax - outMin) / (inMax - inMin) + outMin;
    }

}
