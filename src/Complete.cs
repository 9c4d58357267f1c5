/*
 * Logs a debug message whenever a collider tagged "checkpoint" enters this object's trigger; no
 * game state changes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Complete : MonoBehaviour
{

    void Start()
    {

    }


    void Update()
    {

    }

    void OnTriggerEnter(Collider scoring)
    {
        if (scoring.gameObject.tag == "checkpoint")
        {
            Debug.Log("completecheck123");

        }

    }
}
