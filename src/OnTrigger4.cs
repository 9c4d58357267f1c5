/*
 * On any trigger entry, hides the effect and one second later shows the second red limo and static
 * truck, removes the moving truck, and switches to waypoint 5 and camera 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnTrigger4 : MonoBehaviour {

	public GameObject LimoRed2;
	public GameObject TruckStatic2;
	public GameObject Truck2;
	public GameObject Waypoint4;
	public GameObject Waypoint5;
	public GameObject Camera3;
	public GameObject Camera5;
	public GameObject Effect;

	/// <summary>
	/// With no Collider parameter, no tag filter applies.
	/// </summary>
	void OnTriggerEnter()
	{
		StartCoroutine("Example");
		Effect.SetActive(false);
	}
	IEnumerator Example() {
		yield return new WaitForSeconds(1);
		LimoRed2.SetActive(true);
		TruckStatic2.SetActive(true);
		Truck2.SetActive(false);
		Waypoint4.SetActive(false);
		Waypoint5.SetActive(true);
		Camera3.SetActive(false);
		Camera5.SetActive(true);

	}
}
