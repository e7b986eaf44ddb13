/*
 * Shows one of six location backgrounds with its matching label and toggles a right-side info
 * panel. Each Pressed handler assigns its texture to the UITexture on theBg and sets all six
 * labels so only its own stays active. Start repeats the playground handler's work as the initial
 * state. HideRightPanel uses isRightHidden to alternate between playing the panel's position tween
 * and the two alpha tweens forward or in reverse.
 */
using UnityEngine;

public class TheNodesSC : MonoBehaviour {
	
	#region References to main background image and labels
	/// <summary>
	/// Needs a UITexture component; GetComponent runs on every handler call rather than being
	/// cached.
	/// </summary>
	[SerializeField]GameObject theBg;
	[SerializeField] Texture2D playgroundImg;
	[SerializeField] Texture2D bikeLaneImg;
	[SerializeField] Texture2D wifinodeImg;
	[SerializeField] Texture2D outdoorReflexImg;
	[SerializeField] Texture2D footRelaxImg;
	[SerializeField] Texture2D BarkParkImg;
	
	[SerializeField]GameObject playgroundName;
	[SerializeField]GameObject bikeLaneName;
	[SerializeField]GameObject wifinodeName;
	[SerializeField]GameObject outdoorReflexName;
	[SerializeField]GameObject footRelaxName;
	[SerializeField]GameObject BarkParkName;
	#endregion
	
	
	#region References to info panels in the UI that will be animated to handle hide/ show
	[SerializeField]GameObject namePanel;
	[SerializeField]GameObject thumbPanel;
	[SerializeField]GameObject rightSidePanel;
	/// <summary>
	/// Defaults to false, so the first toggle plays forward; the location handlers never change it.
	/// </summary>
	private bool isRightHidden;
	#endregion
	
	/// <summary>
	/// Mirrors PlayGroundPressed so the scene opens on the playground image with only its label
	/// visible.
	/// </summary>
	void Start () 
	{
		theBg.GetComponent<UITexture>().mainTexture = playgroundImg;
		playgroundName.SetActive(true);
		
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(false);
	}
	
	public void PlayGroundPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = playgroundImg;
		playgroundName.SetActive(true);
		
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(false);
	}
	
	/// <summary>
	/// After any handler exactly one of the six labels is active, for example only bikeLaneName
	/// after BikeLanePressed, whichever was shown before.
	/// </summary>
	public void BikeLanePressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = bikeLaneImg;
		
		playgroundName.SetActive(false);
		bikeLaneName.SetActive(true);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(false);
	}
	
	public void WifiNodePressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = wifinodeImg;
		
		playgroundName.SetActive(false);
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(true);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(false);
	}
	
	public void OutdoorReflexPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = outdoorReflexImg;
		
		playgroundName.SetActive(false);
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(true);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(false);
	}
	
	public void FootRelaxPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = footRelaxImg;
		
		playgroundName.SetActive(false);
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(true);
		BarkParkName.SetActive(false);
	}
	
	public void BarkParkPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = BarkParkImg;
		
		playgroundName.SetActive(false);
		bikeLaneName.SetActive(false);
		wifinodeName.SetActive(false);
		outdoorReflexName.SetActive(false);
		footRelaxName.SetActive(false);
		BarkParkName.SetActive(true);
	}
	
	/// <summary>
	/// Odd-numbered calls play all three tweens forward and set the flag, while even-numbered calls
	/// reverse them and clear it.
	/// </summary>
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
