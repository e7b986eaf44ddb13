/*
 * Orbits the camera around targetT from drag gestures. Start puts targetT under a new root object,
 * targetP, so pitch lives in targetT's local rotation and yaw in targetP's rotation. OnDragging
 * sets the orbit speeds, and Update applies them each frame and then decays them, so motion eases
 * out after a drag ends.
 */
using UnityEngine;

public class CameraRotate : MonoBehaviour 
{
	//Transforms//
	public Transform targetT;

	Transform targetP;
	
	//FLOATS//
	float dist;
	float orbitSpeedX;
	float orbitSpeedY;
	float zoomSpeed;

	public float rotXSpeedModifier = 0.25f;
	public float rotYSpeedModifier = 0.25f;
	public float zoomSpeedModifier = 5.0f;
	public float minRotX = -60.0f;
	public float maxRotX = 60.0f;

	void Start () 
	{
		dist = transform.localPosition.z;

		GameObject cameraParent = new GameObject();
		cameraParent.transform.position = targetT.position;
		targetT.parent = cameraParent.transform;
		targetP = cameraParent.transform;
	}
	
	void OnEnable()
	{
		IT_Gesture.onDraggingE += OnDragging;
	}
	
	void OnDisable()
	{
		IT_Gesture.onDraggingE -= OnDragging;
	}


	void Update () 
	{
		// Euler x comes back in the 0 to 360 range. Mapping values above 180 down lets the clamp
		// work: 350 becomes -10, which lies inside the default -60 to 60.
		float rotX = targetT.localRotation.eulerAngles.x;
		if(rotX > 180)
		{
			rotX-= 360;
		}
		
		
		Quaternion rotAxisX = Quaternion.Euler(Mathf.Clamp(rotX + orbitSpeedX, minRotX, maxRotX), 0, 0);
		targetT.localRotation = rotAxisX;
		float rotY = targetP.localRotation.eulerAngles.y;
		Quaternion rotAxisY = Quaternion.Euler(0, rotY, 0) * Quaternion.Euler(0, orbitSpeedY, 0);
		targetP.rotation = rotAxisY;
		
		transform.parent.position = targetT.position;
		
		dist += Time.deltaTime * zoomSpeed * .01f;
		dist = Mathf.Clamp(dist, 0.0f, 0.0f);
		
		transform.localPosition = new Vector3( 0,0,dist ) ;
		
		// Each speed shrinks every frame by a frame-time factor. At 60 fps the pitch speed keeps
		// about 80 percent per frame and the yaw speed about 95 percent.
		orbitSpeedX *= (1 - Time.deltaTime * 12);
		orbitSpeedY *= (1 - Time.deltaTime * 3);
		zoomSpeed *= (1 - Time.deltaTime * 4);
		
		zoomSpeed += Input.GetAxis("Mouse ScrollWheel")*500 * zoomSpeedModifier;

	}
	
	private void OnDragging(DragInfo dragInfo)
	{
		dragInfo.delta /= IT_Gesture.GetDPIFactor();
		orbitSpeedX = -dragInfo.delta.y * rotXSpeedModifier;
		orbitSpeedY = dragInfo.delta.x * rotYSpeedModifier;
	}


}
