using UnityEngine;
using UnityEngine.SceneManagement;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke ("Menu", 3.5f);
		// bannerView must already be set when this Start runs, or this line throws.
		AdmobAddsCalling.bannerView.Show();

	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void Menu()
	{
		SceneManager.LoadScene ("MainMenu");
	}
}
