/*
 * Moves the camera between rooms when a marker is multi-tapped, hiding each jump behind a fading
 * black object. OnMultiTapE raycasts from the tap, maps the hit collider's tag to an imageIndex of
 * 1 to 9 and starts RoomChanging, which blocks taps and waits secondsOfChange. Unfade then raises
 * blacken's alpha, moves and turns the camera's parent to match imageIndex, and starts Fade. Fade
 * lowers the alpha and lets taps through again. The StartUp methods are inspector shortcuts that
 * jump straight to the first end, mid or pair marker.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class QuasanixTouchSwipe : MonoBehaviour {

	[SerializeField]
	private Camera myCamera;

	//All Tags//

	[SerializeField]
	private string end1;

	[SerializeField]
	private string end2;

	[SerializeField]
	private string mid1;

	[SerializeField]
	private string mid2;

	[SerializeField]
	private string mid3;

	[SerializeField]
	private string pair1;

	[SerializeField]
	private string pair2;

	[SerializeField]
	private string pair3;

	[SerializeField]
	private string pair4;

	//All GameObject Markers//

	[SerializeField]
	private GameObject end1Object;

	[SerializeField]
	private GameObject end2Object;

	[SerializeField]
	private GameObject mid1Object;

	[SerializeField]
	private GameObject mid2Object;

	[SerializeField]
	private GameObject mid3Object;

	[SerializeField]
	private GameObject pair1Object;

	[SerializeField]
	private GameObject pair2Object;

	[SerializeField]
	private GameObject pair3Object;

	[SerializeField]
	private GameObject pair4Object;
	 
	//All Camera Positions//

	[SerializeField]
	private Vector3 end1StartPos;

	[SerializeField]
	private Vector3 end2StartPos;

	[SerializeField]
	private Vector3 mid1StartPos;

	[SerializeField]
	private Vector3 mid2StartPos;

	[SerializeField]
	private Vector3 mid3StartPos;

	[SerializeField]
	private Vector3 pair1StartPos;

	[SerializeField]
	private Vector3 pair2StartPos;

	[SerializeField]
	private Vector3 pair3StartPos;

	[SerializeField]
	private Vector3 pair4StartPos;

	//All Close Buttons Reference//

	[SerializeField]
	private GameObject closeBTN;

	[SerializeField]
	private GameObject menuBTN;

	//Fade RecDimensional Object//

	[SerializeField]
	private GameObject blacken;

	//Float settings//
	[SerializeField]
	private float secondsOfChange = 3;

	//Booleans//

	private int imageIndex;

	/// <summary>
	/// While true, new taps are ignored. It is set when RoomChanging starts, before its delay, and
	/// cleared when Fade ends.
	/// </summary>
	private bool isBlackeningActivate = false;

	//Function is added to shortcut position in Event Trigger in Inspector, connects to UI Buttons.
	public void StartUpEndPosition() 
	{
		// Moves the camera's parent, as room changes do, and zeroes the camera's rotation.
		// closeBTN and menuBTN swap so only one of them shows.
		myCamera.transform.parent.position = end1Object.transform.position;
		myCamera.transform.eulerAngles = new Vector3 (0, 0, 0);
		closeBTN.SetActive (true);
		menuBTN.SetActive (false);
	}

	//Function is added to shortcut position in Event Trigger in Inspector, connects to UI Buttons.
	public void StartUpMidPosition() 
	{
		// Unlike a tapped room change, these shortcuts jump at once with no fade and leave
		// isBlackeningActivate alone.
		myCamera.transform.parent.position = mid1Object.transform.position;
		myCamera.transform.eulerAngles = new Vector3 (0, 0, 0);
		closeBTN.SetActive (true);
		menuBTN.SetActive (false);
	}

	//Function is added to shortcut position in Event Trigger in Inspector, connects to UI Buttons.
	public void StartUpPairPosition() 
	{
		myCamera.transform.parent.position = pair1Object.transform.position;
		myCamera.transform.eulerAngles = new Vector3 (0, 0, 0);
		closeBTN.SetActive (true);
		menuBTN.SetActive (false);
	}
		
	private void OnEnable()
	{
		// Subscribing only while enabled keeps the static gesture event from calling this
		// component when it is disabled.
		IT_Gesture.onMultiTapE += OnMultiTapE;
	}
	
	private void OnDisable()
	{
		IT_Gesture.onMultiTapE -= OnMultiTapE;
	}
	
	//This function is useed for Room change -> Press New Trigger -> Room Change
	private void OnMultiTapE( Tap tap )
	{
		// Taps that arrive during a room change are dropped, not queued.
		if (!isBlackeningActivate) 
		{
			Ray ray = myCamera.ScreenPointToRay(tap.pos);
			RaycastHit hit;

			// The ray reaches 50 units. A miss, or a hit with none of the nine tags, leaves
			// imageIndex unchanged and starts nothing.
			if ( Physics.Raycast(ray, out hit, 50) )
			{
				// Tags are checked in this order and the first match wins, so if two tag fields
				// hold the same tag the earlier one decides. A hit tagged with mid2's value gives
				// imageIndex 4.
				if (hit.collider.tag == end1) 
				{
					imageIndex = 1;
					// The coroutine is started by name, with secondsOfChange passed as its delay.
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == end2) 
				{
					imageIndex = 2;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == mid1) 
				{
					imageIndex = 3;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == mid2) 
				{
					imageIndex = 4;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == mid3) 
				{
					imageIndex = 5;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == pair1) 
				{
					imageIndex = 6;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == pair2) 
				{
					imageIndex = 7;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == pair3) 
				{
					imageIndex = 8;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
				else if (hit.collider.tag == pair4) 
				{
					imageIndex = 9;
					StartCoroutine ("RoomChanging", secondsOfChange);

				}
			}
		}
	}

	IEnumerator RoomChanging(float sec)
	{
		isBlackeningActivate = true;
		yield return new WaitForSeconds (sec);
		StartCoroutine ("Unfade");
	}

	IEnumerator Unfade()
	{
		// Alpha rises in 0.05 steps, one per frame, so the fade-in lasts about 20 frames whatever
		// the frame rate.
		for (float f = 0.0f; f <= 1f; f += 0.05f) {
			Color temp = blacken.GetComponent<Renderer>().material.color;
			temp.a = f;
			blacken.GetComponent<Renderer>().material.color=temp;

			yield return null;
		}

		// The move happens only after the loop, when blacken is at its darkest, so the jump is
		// hidden.
		if (imageIndex == 1) 
		{
			// The parent takes the marker's position and uses the StartPos vector as its Euler
			// rotation in degrees. The camera's own local rotation is not changed here.
			myCamera.transform.parent.position = end1Object.transform.position;
			myCamera.transform.parent.eulerAngles = end1StartPos;
		}

		if (imageIndex == 2) 
		{
			myCamera.transform.parent.position = end2Object.transform.position;
			myCamera.transform.parent.eulerAngles = end2StartPos;
		}

		if (imageIndex == 3) 
		{
			myCamera.transform.parent.position = mid1Object.transform.position;
			myCamera.transform.parent.eulerAngles = mid1StartPos;
		}

		if (imageIndex == 4) 
		{
			myCamera.transform.parent.position = mid2Object.transform.position;
			myCamera.transform.parent.eulerAngles = mid2StartPos;
		}

		if (imageIndex == 5) 
		{
			myCamera.transform.parent.position = mid3Object.transform.position;
			myCamera.transform.parent.eulerAngles = mid3StartPos;
		}

		if (imageIndex == 6) 
		{
			myCamera.transform.parent.position = pair1Object.transform.position;
			myCamera.transform.parent.eulerAngles = pair1StartPos;
		}

		if (imageIndex == 7) 
		{
			myCamera.transform.parent.position = pair2Object.transform.position;
			myCamera.transform.parent.eulerAngles = pair2StartPos;
		}

		if (imageIndex == 8) 
		{
			myCamera.transform.parent.position = pair3Object.transform.position;
			myCamera.transform.parent.eulerAngles = pair3StartPos;
		}

		if (imageIndex == 9) 
		{
			myCamera.transform.parent.position = pair4Object.transform.position;
			myCamera.transform.parent.eulerAngles = pair4StartPos;
		}

		StartCoroutine ("Fade");
	}

	IEnumerator Fade()
	{
		// The reverse ramp lowers alpha by 0.05 per frame and stops once it drops below zero.
		for (float f = 1f; f >= 0; f -= 0.05f) {
			Color temp = blacken.GetComponent<Renderer>().material.color;
			temp.a = f;
			blacken.GetComponent<Renderer>().material.color=temp;

			yield return null;
		}
		// Only here is the tap block lifted, so a new room change can start only after the full
		// fade-out.
		isBlackeningActivate = false;
	}
}
