/*
 * Pinch gestures change the attached camera's field of view, clamped between maxZoomIn and
 * maxZoomOut, with the handler subscribed only while enabled.
 */
using UnityEngine;

public class ZoomViaFOV : MonoBehaviour {

	[SerializeField] float zoomSpeedModifier =0.04f;
	[SerializeField] float maxZoomIn = 10f;
	[SerializeField] float maxZoomOut = 60;

	void Start () {
	
	}

    void OnEnable()
    {
        IT_Gesture.onPinchE += OnPinch;
    }

    void OnDisable()
    {
        IT_Gesture.onPinchE -= OnPinch;
    }

    void OnPinch(PinchInfo pinfo)
	{
		Camera cam = transform.GetComponent<Camera>();
		// Adds magnitude times the modifier divided by the DPI factor, so FOV 40, magnitude 100
		// and factor 1 give 44.
		float newFOV = cam.fieldOfView - pinfo.magnitude * -zoomSpeedModifier / IT_Gesture.GetDPIFactor();
		cam.fieldOfView = Mathf.Clamp (newFOV, maxZoomIn, maxZoomOut);
        
    }
}
