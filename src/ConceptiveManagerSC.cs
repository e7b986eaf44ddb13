using UnityEngine;

/// <summary>
/// Switches among the main, hub, linear and nodes panels so only one shows at a time. The right
/// side panel shows only with a method panel.
/// </summary>
public class ConceptiveManagerSC : MonoBehaviour {

	//-----Script for Conceptive Process change Panels-----//

	//Game Objects Panels//
	[SerializeField] private GameObject mainPanel;

	[SerializeField] private GameObject hubPanel;

	[SerializeField] private GameObject linearPanel;

	[SerializeField] private GameObject nodesPanel;

	//Game Objects Buttons//
	[SerializeField] private GameObject homeBTN;

	[SerializeField] private GameObject backBTN;

	//Game Object panels side//
	[SerializeField] private GameObject rightSidePanel;

	[SerializeField] private GameObject hideButton;

	//////////////////////////////

	// Use this for initialization
	void Start () 
	{
		mainPanel.SetActive (true);
		hubPanel.SetActive (false);
		linearPanel.SetActive (false);
		nodesPanel.SetActive (false);
		rightSidePanel.SetActive (false);
	}

	//Shows the Right Slide Panel for the proper Process Engineering Method
	public void ViewIMGPressed()
	{
		// Panels are checked in this order, so only the first active one has HideRightPanel
		// called. With none active, nothing happens.
		if (hubPanel.activeSelf == true) 
		{
			hubPanel.GetComponent<TheHubSC> ().HideRightPanel();
		} 
		else if (linearPanel.activeSelf == true)
		{
			linearPanel.GetComponent<TheLinearSC> ().HideRightPanel();
		} 
		else if (nodesPanel.activeSelf == true) 
		{
			nodesPanel.GetComponent<TheNodesSC> ().HideRightPanel();
		}
	}

	//The Hub change to TheHub PRessed
	public void TheHubPressed()
	{
		mainPanel.SetActive (false);
		hubPanel.SetActive (true);
		linearPanel.SetActive (false);
		nodesPanel.SetActive (false);
		rightSidePanel.SetActive (true);
		homeBTN.SetActive (false);
		backBTN.SetActive (true);
		// ShowHide toggles, so it is called only when the side panel is hidden. Calling it every
		// time would slide an open panel away. The other two presses work the same way.
		if (hideButton.GetComponent<HideSidePanel> ().isHiding == true) { 
			hideButton.GetComponent<HideSidePanel> ().ShowHide ();
		}
	}

	//The Hub change to Liniear Pressed
	public void LiniearPressed()
	{
		mainPanel.SetActive (false);
		hubPanel.SetActive (false);
		linearPanel.SetActive (true);
		nodesPanel.SetActive (false);
		rightSidePanel.SetActive (true);
		homeBTN.SetActive (false);
		backBTN.SetActive (true);
		if (hideButton.GetComponent<HideSidePanel> ().isHiding == true) { 
			hideButton.GetComponent<HideSidePanel> ().ShowHide ();
		}
	}

	//The Hub change to The Nodes Pressed
	public void NodesPressed()
	{
		mainPanel.SetActive (false);
		hubPanel.SetActive (false);
		linearPanel.SetActive (false);
		nodesPanel.SetActive (true);
		rightSidePanel.SetActive (true);
		homeBTN.SetActive (false);
		backBTN.SetActive (true);
		if (hideButton.GetComponent<HideSidePanel> ().isHiding == true) { 
			hideButton.GetComponent<HideSidePanel> ().ShowHide ();
		}
	}

	//Back Button Pressed for returning back to Home Page of the Conceptive Process Engineering
	public void BackBTNPressed()
	{
		// isHiding is left as it is, and the next method panel press slides the side panel back in
		// if needed.
		mainPanel.SetActive (true);
		hubPanel.SetActive (false);
		linearPanel.SetActive (false);
		nodesPanel.SetActive (false);
		rightSidePanel.SetActive (false);
		homeBTN.SetActive (true);
		backBTN.SetActive (false);
	}
}
