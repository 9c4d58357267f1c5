using UnityEngine;
using UnityEngine.SceneManagement;

public class Ingamelevel2 : MonoBehaviour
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
        // "Levelnumber3" comes from Level.level_start2. An unset key gives 0, the first entry.
        levels[PlayerPrefs.GetInt("Levelnumber3")].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
