using UnityEngine;
using UnityEngine.UI;

public class HideSidePanel : MonoBehaviour {

	//-----Script for Hide or Show side panel mechanic, Slide & Rotate Game objects on Events accordingly-----//

	[SerializeField] private GameObject sidePanel;

	[SerializeField] private GameObject hideButton;

	//Booleans//
	public bool isHiding;
	
	/// <summary>
	/// isHiding must match the direction the tweens last played. ConceptiveManagerSC reads it, and
	/// setting it without playing the tweens would make the next press go the wrong way.
	/// </summary>
	public void ShowHide()
	{
		if (!isHiding) 
		{
			hideButton.GetComponent<TweenRotation> ().PlayForward ();
			sidePanel.GetComponent<TweenPosition> ().PlayForward ();
			isHiding = true;
		}
		else
		{
			hideButton.GetComponent<TweenRotation> ().PlayReverse ();
			sidePanel.GetComponent<TweenPosition> ().PlayReverse ();
			isHiding = false;
		}
	}
}
