/*
 * Switches a Unity UI between a main panel and three sub-panels, and routes the back button. Each
 * sub-panel button shows only its own panel and sets isQuasanixEnable. BackBtnPressed reads that
 * flag to either return to the main panel and clear it, or hand off to the SideButton component on
 * sidePanelBtn.
 */
using UnityEngine;

public class QuasanixManagerSC : MonoBehaviour {

  [SerializeField]
  private GameObject quasanixMainPanel;
  [SerializeField]
  private GameObject quasanixEndPanel;
  [SerializeField]
  private GameObject quasanixMidPanel;
  [SerializeField]
  private GameObject quasanixPairPanel;
  [SerializeField]
  private GameObject sidePanelBtn;

  //Variable
  private bool isQuasanixEnable;

	public void QuasanixEndMainBTNPressed()
  {
    quasanixMainPanel.SetActive(false);
    quasanixEndPanel.SetActive(true);
    quasanixMidPanel.SetActive(false);
    quasanixPairPanel.SetActive(false);

    isQuasanixEnable = true;
  }

  public void QuasanixMidMainBTNPressed()
  {
    quasanixMainPanel.SetActive(false);
    quasanixEndPanel.SetActive(false);
    quasanixMidPanel.SetActive(true);
    quasanixPairPanel.SetActive(false);

    isQuasanixEnable = true;
  }

  public void QuasanixPairMainBTNPressed()
  {
    quasanixMainPanel.SetActive(false);
    quasanixEndPanel.SetActive(false);
    quasanixMidPanel.SetActive(false);
    quasanixPairPanel.SetActive(true);

    isQuasanixEnable = true;
  }

  public void BackBtnPressed()
  {
    // The flag starts false and is cleared here, so a second back press in a row takes the other
    // branch.
    if (isQuasanixEnable) {
      quasanixMainPanel.SetActive (true);
      quasanixEndPanel.SetActive (false);
      quasanixMidPanel.SetActive (false);
      quasanixPairPanel.SetActive (false);

      isQuasanixEnable = false;
    } 

    else {
	    // Reached when no sub-panel button was pressed since start or since the last return to the
	    // main panel.
	    sidePanelBtn.GetComponent<SideButton>().NextLevel();
    }
  }
}
