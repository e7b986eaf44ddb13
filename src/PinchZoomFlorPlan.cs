/*
 * Zooms this object uniformly from pinch gestures, clamped between maxZoomOut and maxZoomIn. It
 * turns off drag scrolling while two fingers touch, so a pinch does not also pan. ResetSize and
 * ResetFloorPlan restore scale and scroll position, and ResetFloorPlan also hides the scroll view.
 */
using UnityEngine;
using UnityEngine.UI;


public class PinchZoomFlorPlan : MonoBehaviour {

	private float scale;

	[SerializeField]
	private GameObject zoomableScrollview;

	[SerializeField]
	private float zoomSpeedModifier = 0.04f;

	[SerializeField]
	private float maxZoomIn = 1.5f;

	[SerializeField]
	private float maxZoomOut = 1f;

	private void Start(){
		ResetSize ();
	}

	void OnEnable(){
		IT_Gesture.onPinchE += OnPinch;
	}

	void OnDisable(){
		IT_Gesture.onPinchE -= OnPinch;
	}

	void OnPinch(PinchInfo pinfo){
		// A positive pinch magnitude shrinks the object. With magnitude 10, modifier 0.04 and DPI
		// factor 1, scale drops by 0.4, so 1.5 becomes 1.1.
		scale -= pinfo.magnitude * zoomSpeedModifier / IT_Gesture.GetDPIFactor ();
		scale = Mathf.Clamp (scale, maxZoomOut, maxZoomIn);
		transform.localScale = new Vector3 (scale, scale, scale);
	}

	public void ResetFloorPlan()
	{

		transform.localScale = new Vector3(maxZoomOut,maxZoomOut,maxZoomOut);

		zoomableScrollview.transform.localPosition = new Vector3 (0, 0, 0);

		zoomableScrollview.GetComponent<UIPanel> ().clipOffset = new Vector2(0, 0);

		scale = 1f;

		zoomableScrollview.SetActive (false);
		
	}

	void Update()
	{
		if (Input.touchCount == 2)
		{
			transform.GetComponent<UIDragScrollView> ().enabled = false;
		}
		else
		{
			transform.GetComponent<UIDragScrollView> ().enabled = true;

		}

	}

	public void ResetSize()
	{
		scale = 1f;
		transform.localScale = new Vector3(maxZoomOut,maxZoomOut,maxZoomOut);

		zoomableScrollview.transform.localPosition = new Vector3 (0, 0, 0);

		zoomableScrollview.GetComponent<UIPanel> ().clipOffset = new Vector2(0, 0);

	}
}
