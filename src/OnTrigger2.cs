/*
 * On an object tagged "limored", hides the effect, then after one second swaps the red limo for
 * the green one, exchanges their static copies, moves from camera 2 to 4 and waypoint 2 to 3, and
 * replaces the first ramp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnTrigger2 : MonoBehaviour {

	public GameObject LimoRed;
	public GameObject LimoGreen;
	public GameObject LimoStatic1;
	public GameObject LimoStatic2;
	public GameObject TruckStatic;
	public GameObject Camera4;
	public GameObject Camera2;
	public GameObject Waypoint2;
	public GameObject Waypoint3;
	public GameObject Ramp;
	public GameObject Ramp2;
	public GameObject Effect;

	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "limored") {
			StartCoroutine("Example");
			Effect.SetActive(false);
		}
	}
		IEnumerator Example() {
		// WaitForSeconds uses scaled time, so the swap waits while the game is paused.
		yield return new WaitForSeconds(1);
		LimoRed.SetActive(false);
		LimoGreen.SetActive(true);
		LimoStatic1.SetActive(false);
		LimoStatic2.SetActive(true);
		Camera4.SetActive(true);
		Camera2.SetActive(false);
		TruckStatic.SetActive(true);
		Waypoint2.SetActive(false);
		Waypoint3.SetActive(true);
		Ramp.SetActive(false);
		Ramp2.SetActive(true);



	}
}
