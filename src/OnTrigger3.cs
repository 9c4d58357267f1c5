/*
 * On an object tagged "limogreen", hides the effect and one second later brings in the moving
 * second truck, switches to camera 3 and waypoint 4, and removes the green limo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnTrigger3 : MonoBehaviour {

	public GameObject TruckStatic;
	public GameObject Truck2;
	public GameObject Camera3;
	public GameObject Waypoint3;
	public GameObject Waypoint4;
	public GameObject LimoGreen;
	public GameObject Camera4;
	public GameObject Effect;
	
	void OnTriggerEnter(Collider collision)
	{
		// The tag match is exact and case-sensitive.
		if (collision.gameObject.tag == "limogreen") {
			StartCoroutine("Example");
			Effect.SetActive(false);
		}
	}
	IEnumerator Example() {
		yield return new WaitForSeconds(1);
		TruckStatic.SetActive(false);
		Truck2.SetActive(true);
		Camera3.SetActive(true);
		Camera4.SetActive(false);
		Waypoint3.SetActive(false);
		Waypoint4.SetActive(true);
		LimoGreen.SetActive(false);


	}
}
