// Small working replacement for the parts of the Input.Touches plug-in that src/ calls: the gesture
// events and what they carry. The host, standing in for the fingers, raises the gestures.
using System;
using UnityEngine;

public static class IT_Gesture
{
	public static event Action<DragInfo> onDraggingE;

	public static event Action<PinchInfo> onPinchE;

	public static event Action<Tap> onMultiTapE;

	public static float GetDPIFactor() => Screen.dpi / 160f;

	// host
	public static void Dragging(DragInfo dragInfo) => onDraggingE?.Invoke(dragInfo);

	// host
	public static void Pinch(PinchInfo pinchInfo) => onPinchE?.Invoke(pinchInfo);

	// host
	public static void MultiTap(Tap tap) => onMultiTapE?.Invoke(tap);
}

public class DragInfo
{
	public Vector2 delta;
}

public class PinchInfo
{
	public float magnitude;
}

public class Tap
{
	public Vector2 pos;
}
