/*
 * Loads the GameOver scene two seconds after a collider leaves this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Exit : MonoBehaviour
{
    public void OnTriggerExit()
    {
        Invoke("GameOver", 2f);
    }
    private void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
}
