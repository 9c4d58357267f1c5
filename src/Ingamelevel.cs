using UnityEngine;
using UnityEngine.SceneManagement;

public class Ingamelevel : MonoBehaviour
{
    public GameObject[] levels;
    // Start is called before the first frame update
    void Start()
    {
        // Every level is hidden first, so only the chosen one stays active.
        for (int i = 0; i < levels.Length; i++)
        {
            levels[i].SetActive(false);
        }
        // "Levelnumber" comes from Level.level_start. An unset key gives 0, the first entry.
        levels[PlayerPrefs.GetInt("Levelnumber")].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
