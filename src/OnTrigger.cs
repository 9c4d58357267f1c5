/*
 * When an object tagged "truck" enters this trigger, the effect is hidden at once and one second
 * later the truck stage hands over to the red limo: moving and static models, cameras and
 * waypoints swap, and every Level2 to Level8 truck and camera is turned off.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OnTrigger : MonoBehaviour {

	public GameObject LimoRed;
	public GameObject LimoRedStatic;
	public GameObject Truck;
	public GameObject Camera;
	public GameObject Camera2;
	public GameObject TruckStatic;
	public GameObject Waypoint2;
	public GameObject Waypoint1;
	public GameObject Effect;
	public GameObject Level2Truck,Level2Cam,Level3Truck,Level3Cam,Level4Truck,Level4Cam,Level5Truck,Level5Cam,Level6Truck,Level6Cam,Level7Truck,Level7Cam,Level8Truck,Level8Cam;
	void OnTriggerEnter(Collider collision)
	{
		if (collision.gameObject.tag == "truck") {
			
			// StartCoroutine with a string looks up Example by name, so renaming the coroutine
			// breaks this handoff without a compile error.
			StartCoroutine("Example");
			Effect.SetActive(false);
		}
	}
		IEnumerator Example() {
			
		yield return new WaitForSeconds(1);
		LimoRed.SetActive(true);
		LimoRedStatic.SetActive(false);
		Truck.SetActive(false);
		Camera.SetActive(false);
		Camera2.SetActive(true);
		TruckStatic.SetActive(true);
		Waypoint2.SetActive(true);
		Waypoint1.SetActive(false);
		Level2Truck.SetActive(false);
		Level2Cam.SetActive(false);
		Level3Truck.SetActive(false);
		Level3Cam.SetActive(false);
		Level4Truck.SetActive(false);
		Level4Cam.SetActive(false);
		Level5Truck.SetActive(false);
		Level5Cam.SetActive(false);
		Level6Truck.SetActive(false);
		Level6Cam.SetActive(false);
		Level7Truck.SetActive(false);
		Level7Cam.SetActive(false);
		Level8Truck.SetActive(false);
		Level8Cam.SetActive(false);
	}
}
