/*
 * Shows the menu button, hides the close button, and puts the camera's parent back at the position
 * and Euler rotation set in the inspector.
 */
using UnityEngine;

public class Close360BTNSc : MonoBehaviour {

	//Game Objects
	[SerializeField]
	private GameObject closeBTNRoot;

	[SerializeField]
	private GameObject menuBTNRoot;

	//Vector3 (y axis)
	[SerializeField]
	private Vector3 CameraRot;

	//Vector3 (Pos)
	[SerializeField]
	private Vector3 CameraPos;

	//Main Camera
	[SerializeField]
	private Camera myCamera;


	public void CloseBTNPressed()
	{
		menuBTNRoot.SetActive (true);
		closeBTNRoot.SetActive (false);
		myCamera.transform.parent.position = CameraPos;
		myCamera.transform.parent.eulerAngles = CameraRot;
	}
}
