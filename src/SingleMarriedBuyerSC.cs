using UnityEngine;

public class SingleMarriedBuyerSC : MonoBehaviour {

	//-----Script for hiding characters from left side panel, by player's last choices-----//
	[SerializeField]
	private GameObject mySelf;

	[SerializeField]
	private GameObject nextActiveObject;

	public void NextActivePressed()
	{
		// Swaps this object for the next one, activating the new one first.
		nextActiveObject.SetActive (true);
		mySelf.SetActive (false);
	}

}
