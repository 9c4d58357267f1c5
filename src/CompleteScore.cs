/*
 * Shows the last level score and the running total kept in PlayerPrefs, and adds the score into
 * the saved total once per scene load.
 */
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine;

public class CompleteScore : MonoBehaviour {

	public Text scoreText;
	public Text totalScore;
	public int totalsum;
	// Use this for initialization
	void Start () {

		
		PlayerPrefs.GetInt ("ScoreValue");
		PlayerPrefs.GetInt("TotalScore");
		
		
		// Computed only once, then written back every frame by the UpdateScore method; e.g.
		// ScoreValue 500 and TotalScore 1000 store 1500.
		totalsum = PlayerPrefs.GetInt ("ScoreValue") + PlayerPrefs.GetInt("TotalScore");
	}
	
	// Update is called once per frame
	void Update () {


		totalScore.text = "Total = $" + PlayerPrefs.GetInt("TotalScore");
		scoreText.text = "Score = $" + PlayerPrefs.GetInt("ScoreValue");
		UpdateScore();

		
	}
	void UpdateScore(){
		PlayerPrefs.SetInt("TotalScore",totalsum);
	}
	public void ShowAdd() {
		if (Advertisement.IsReady()) {
			UnityAdsHelper.ShowAd();
			totalsum += 250;
			PlayerPrefs.SetInt("TotalScore",totalsum);
			scoreText.text = (PlayerPrefs.GetInt("TotalScore")).ToString();
			Advertisement.Show();
		}
		}
	
}
