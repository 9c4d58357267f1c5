/*
 * Adds 500 when the object named "Limo Green2" reaches a checkpoint, publishes the score each
 * frame to PlayerPrefs "ScoreValue" and ScoreManager, then loads GameComplete one second later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;  

public class UpdateScore : MonoBehaviour {

	public int score;
	public Text scoretext;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		PlayerPrefs.SetInt ("ScoreValue", score);
		ScoreManager.scoreValue = score;
	}

	void OnTriggerEnter(Collider scoring)
	{
		if ( scoring.gameObject.tag == "checkpoint"  && transform.name == "Limo Green2")
		{
			 score += 500;
			 scoring.gameObject.SetActive(false);
			 Invoke("delay",1);
			
		}
	}
	void delay()
	{
		
		 SceneManager.LoadScene("GameComplete");
	}
}
