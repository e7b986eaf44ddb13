/*
 * Swaps a shared background texture and shows one matching label for whichever of five locations
 * is selected, and toggles a right-side info panel in and out. Start and ClubhousePressed put the
 * scene in the same initial state, and every Pressed handler writes all five labels so exactly one
 * is active afterwards. HideRightPanel flips the isRightHidden flag on each call and plays the
 * position tween and both alpha tweens together, forward or in reverse.
 */
using UnityEngine;

public class TheHubSC : MonoBehaviour {
	
	#region References to main background image and labels
	/// <summary>
	/// Must carry a UITexture component, since each handler replaces its mainTexture.
	/// </summary>
	[SerializeField]GameObject theBg;
	[SerializeField] Texture2D clubhouseImg;
	[SerializeField] Texture2D basketballImg;
	[SerializeField] Texture2D skateparkImg;
	[SerializeField] Texture2D outdoorCinemaImg;
	[SerializeField] Texture2D poolAreaImg;
	
	[SerializeField]GameObject clubhouseName;
	[SerializeField]GameObject basketballName;
	[SerializeField]GameObject skateparkName;
	[SerializeField]GameObject outdoorCinemaName;
	[SerializeField]GameObject poolAreaName;
	#endregion


	#region References to info panels in the UI that will be animated to handle hide/ show
	[SerializeField]GameObject namePanel;
	[SerializeField]GameObject thumbPanel;
	[SerializeField]GameObject rightSidePanel;
	/// <summary>
	/// Starts false, so the first HideRightPanel call plays the tweens forward.
	/// </summary>
	private bool isRightHidden;
	#endregion
	
	/// <summary>
	/// Same effect as ClubhousePressed, applied before the first frame.
	/// </summary>
	void Start () 
	{
		theBg.GetComponent<UITexture>().mainTexture = clubhouseImg;
		clubhouseName.SetActive(true);
		
		basketballName.SetActive(false);
		skateparkName.SetActive(false);
		outdoorCinemaName.SetActive(false);
		poolAreaName.SetActive(false);
	}
	
	/// <summary>
	/// Every handler sets all five labels, so adding a location means adding its SetActive call to
	/// each of them.
	/// </summary>
	public void ClubhousePressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = clubhouseImg;
		clubhouseName.SetActive(true);
		
		basketballName.SetActive(false);
		skateparkName.SetActive(false);
		outdoorCinemaName.SetActive(false);
		poolAreaName.SetActive(false);
	}
	
	public void BasketBallPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = basketballImg;
		
		clubhouseName.SetActive(false);
		basketballName.SetActive(true);
		skateparkName.SetActive(false);
		outdoorCinemaName.SetActive(false);
		poolAreaName.SetActive(false);
	}
	
	public void skateparkPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = skateparkImg;
		
		clubhouseName.SetActive(false);
		basketballName.SetActive(false);
		skateparkName.SetActive(true);
		outdoorCinemaName.SetActive(false);
		poolAreaName.SetActive(false);
	}
	
	public void OutdoorCinemaPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = outdoorCinemaImg;
		
		clubhouseName.SetActive(false);
		basketballName.SetActive(false);
		skateparkName.SetActive(false);
		outdoorCinemaName.SetActive(true);
		poolAreaName.SetActive(false);
	}
	
	public void PoolAreaPressed()
	{
		theBg.GetComponent<UITexture>().mainTexture = poolAreaImg;
		
		clubhouseName.SetActive(false);
		basketballName.SetActive(false);
		skateparkName.SetActive(false);
		outdoorCinemaName.SetActive(false);
		poolAreaName.SetActive(true);
	}

	/// <summary>
	/// Calls alternate: the first, third, fifth and later odd calls play all three tweens forward,
	/// and the even calls play them in reverse.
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
