/*
 * Ends the run when this object hits one tagged "traffic", loading the GameOver scene 1.5 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Die : MonoBehaviour
{



    void Start()
    {

    }


    void Update()
    {

    }

    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "traffic")
        {
            Invoke("GameOver", 1.5f);

        }

    }

    private void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
}
