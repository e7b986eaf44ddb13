using UnityEngine;

/// <summary>
/// Shows either the milestone image or the requirements image, never both, with milestone as the
/// default at Start.
/// </summary>
public class ConvenientManagerSC : MonoBehaviour {

	//-----Script for Convenient Process change UIView Images-----//

	[SerializeField] private GameObject milestoneImg;

	[SerializeField] private GameObject requirementsImg;

	// Use this for initialization
	void Start () 
	{
		milestoneImg.SetActive (true);
		requirementsImg.SetActive (false);
	}
	
	public void MilestonePressed()
	{
		milestoneImg.SetActive (true);
		requirementsImg.SetActive (false);
	}

	public void RequirementsPressed()
	{
		milestoneImg.SetActive (false);
		requirementsImg.SetActive (true);
	}
}
