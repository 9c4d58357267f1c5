/*
 * On any trigger entry, hides the effect and one second later shows the second green limo and
 * static red limo, switches to waypoint 6 and camera 6, and lowers the ramp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnTrigger5 : MonoBehaviour {
	public int score = 500;
	public GameObject LimoGreen2;
	public GameObject LimoRed2;
	public GameObject LimoStaticRed2;
	public GameObject LimoStaticGreen2;
	public GameObject Waypoint6;
	public GameObject Waypoint5;
	public GameObject Camera6;
	public GameObject Camera5;
	public GameObject RampUp;
	public GameObject RampDown;
	public GameObject Effect;

	/// <summary>
	/// Takes no Collider, so any object fires it, and each entry starts another coroutine.
	/// </summary>
	void OnTriggerEnter()
	{
		StartCoroutine("Example");
		Effect.SetActive(false);
	}
	IEnumerator Example() {
		yield return new WaitForSeconds(1);
		LimoGreen2.SetActive(true);
		LimoRed2.SetActive(false);
		LimoStaticRed2.SetActive(true);
		LimoStaticGreen2.SetActive(false);
		Waypoint6.SetActive(true);
		Waypoint5.SetActive(false);
		Camera6.SetActive(true);
		Camera5.SetActive(false);
		RampUp.SetActive(false);
		RampDown.SetActive(true);
	}
}
