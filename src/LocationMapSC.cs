/*
 * Drives a three-level panel flow: the location map, the site development panel, and one of three
 * phase panels. Each button shows one panel, hides the rest and sets three flags so that exactly
 * one marks the current level. The back button reads those flags to step from any phase to site
 * development and from site development to the map. From the map it hands off to the SideButton on
 * backBTN.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LocationMapSC : MonoBehaviour {

	//Game Objects//
	[SerializeField]
	private GameObject locationMapPanel;

	[SerializeField]
	private GameObject siteDevPanel;

	[SerializeField]
	private GameObject phase1;

	[SerializeField]
	private GameObject phase2;

	[SerializeField]
	private GameObject phase3;

	[SerializeField]
	private GameObject backBTN;

	//All Bool Var//
	//Bool Var for the Location Map//
	private bool isLocationMapActive = true;

	//Bool Var for the Site Dev Panel//
	private bool isSiteDevPanelActive;

	//Bool Var For Phases//
	private bool isPhasesActive;

	//Levels Will load//
	[SerializeField]
	private string loadLevel;


	///////////////////////////////////
	/// 

	void Start ()
	{
		locationMapPanel.SetActive (true);
		siteDevPanel.SetActive (false);
		phase1.SetActive (false);
		phase2.SetActive (false);
		phase3.SetActive (false);
	}

	public void MasterPlanBTNPress()
	{
		locationMapPanel.SetActive (false);
		siteDevPanel.SetActive (true);
		phase1.SetActive (false);
		phase2.SetActive (false);
		phase3.SetActive (false);
		isLocationMapActive = false;
		isSiteDevPanelActive = true;
		isPhasesActive = false;
	}

	/// <summary>
	/// All three phase buttons set the same isPhasesActive flag, so back from any phase returns to
	/// site development, not to another phase.
	/// </summary>
	public void Phase1BTNPress()
	{
		locationMapPanel.SetActive (false);
		siteDevPanel.SetActive (false);
		phase1.SetActive (true);
		phase2.SetActive (false);
		phase3.SetActive (false);
		isLocationMapActive = false;
		isSiteDevPanelActive = false;
		isPhasesActive = true;
	}

	public void Phase2BTNPress()
	{
		locationMapPanel.SetActive (false);
		siteDevPanel.SetActive (false);
		phase1.SetActive (false);
		phase2.SetActive (true);
		phase3.SetActive (false);
		isLocationMapActive = false;
		isSiteDevPanelActive = false;
		isPhasesActive = true;
	}
		
	public void Phase3BTNPress()
	{
		locationMapPanel.SetActive (false);
		siteDevPanel.SetActive (false);
		phase1.SetActive (false);
		phase2.SetActive (false);
		phase3.SetActive (true);
		isLocationMapActive = false;
		isSiteDevPanelActive = false;
		isPhasesActive = true;
	}

	public void BackBTNPress()
	{
		//If Location Map is active//
		if (isLocationMapActive == true)
		{
			// Plays SideButton's fade-outs and scene change. This component's panels and flags are
			// left as they are.
			backBTN.GetComponent<SideButton> ().NextLevel();
		}
		//When is Site Development active, return back//
		else if (isSiteDevPanelActive == true) 
		{
			locationMapPanel.SetActive (true);
			siteDevPanel.SetActive (false);
			phase1.SetActive (false);
			phase2.SetActive (false);
			phase3.SetActive (false);
			isLocationMapActive = true;
			isSiteDevPanelActive = false;
			isPhasesActive = false;
		}
		//When Phase Controls are Active return back//
		else if (isPhasesActive == true) 
		{
			locationMapPanel.SetActive (false);
			siteDevPanel.SetActive (true);
			phase1.SetActive (false);
			phase2.SetActive (false);
			phase3.SetActive (false);
			isLocationMapActive = false;
			isSiteDevPanelActive = true;
			isPhasesActive = false;
		}
	}
}
