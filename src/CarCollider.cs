using UnityEngine;
using UnityEngine.SceneManagement;

public class CarCollider : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnCollisionEnter(Collision col)
    {
        // Only objects tagged "collide" end the run. Other collisions are ignored.
        if (col.gameObject.tag == "collide")
        {
            // The scene change waits 1.5 seconds, so the crash stays on screen first.
            Invoke("GameOver", 1.5f);

        }
    }
    public void GameOver()
    {
        SceneManager.LoadScene("GameOver");
    }
}
