/*
 * Holds only the right-side panel toggle: each HideRightPanel call alternates between playing the
 * position tween and both alpha tweens forward and in reverse, tracked by isRightHidden, which
 * starts false.
 */
using UnityEngine;

public class TheLinearSC : MonoBehaviour {

	#region References to info panels in the UI that will be animated to handle hide/ show
	[SerializeField]GameObject namePanel;
	[SerializeField]GameObject thumbPanel;
	[SerializeField]GameObject rightSidePanel;
	private bool isRightHidden;
	#endregion


	public void HideRightPanel()
	{
		if(!isRightHidden)
		{
			rightSidePanel.GetComponent<TweenPosition>().PlayForward();
			namePanel.GetComponent<TweenAlpha>().PlayForward();
			thumbPanel.GetComponent<TweenAlpha>().PlayForward();
			isRightHidden = true;
		}
		else
		{
			rightSidePanel.GetComponent<TweenPosition>().PlayReverse();
			namePanel.GetComponent<TweenAlpha>().PlayReverse();
			thumbPanel.GetComponent<TweenAlpha>().PlayReverse();
			isRightHidden = false;
		}
		
	}
}
