/*
 * Calls AdmobAddsCalling.showInterstitail in Awake, before any Start runs.
 */
using UnityEngine;

public class Load : MonoBehaviour {
	void Awake(){
		AdmobAddsCalling.showInterstitail ();
	}
}
