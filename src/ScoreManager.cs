using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {

	/// <summary>
	/// Static, so all instances share the value and it is kept across scene loads.
	/// </summary>
	public static int scoreValue;
	Text score;
	// Use this for initialization
	void Start () {
		// Needs a Text on the same object.
		score = GetComponent<Text> ();
	}
	
	// Update is called once per frame
	void Update () {
		score.text = "" + scoreValue;
	}
}
