/*
 * Shows one of three textures on the UITexture of screenToUse and opens the 360 view for one
 * variant. Start shows profile first, and each of the three buttons swaps in its texture.
 * Btn360Pressed picks the variant from the quasanix string, hides uimain, shows ui360 and starts
 * the matching position on QuasanixTouchSwipe.
 */
using UnityEngine;

public class QuasanixThumbnailSC : MonoBehaviour {
  
  //Screen
  [SerializeField]
  private GameObject screenToUse;
  [SerializeField]
  private Texture2D profile;
  [SerializeField]
  private Texture2D floorplan;
  [SerializeField]
  private Texture2D specs;
  [SerializeField]
  private string quasanix;

  [SerializeField]
  private GameObject uimain;
  [SerializeField]
  private GameObject ui360;

  [SerializeField]
  private GameObject quasanixManager;
  
  void Start()
  {
    // Shows profile first, so the screen matches the profile button before any press.
    screenToUse.GetComponent<UITexture>().mainTexture = profile;
  }
  
  public void ProfileBtnPressed()
  {
    screenToUse.GetComponent<UITexture>().mainTexture = profile;
  }
  public void FloorplanBtnPressed()
  {
    screenToUse.GetComponent<UITexture>().mainTexture = floorplan;
  }
  public void SpecsBtnPressed()
  {
    screenToUse.GetComponent<UITexture>().mainTexture = specs;
  }
  public void Btn360Pressed()
  {
    // Exact, case-sensitive match on "end", "mid" or "pair"; any other value falls to the empty
    // else, and no panel changes.
    if (quasanix == "end") {
      uimain.SetActive (false);
      ui360.SetActive (true);

      // The QuasanixTouchSwipe component must sit on quasanixManager, since GetComponent is called
      // on that object.
      quasanixManager.GetComponent<QuasanixTouchSwipe> ().StartUpEndPosition ();
    } else if (quasanix == "mid") {
      uimain.SetActive (false);
      ui360.SetActive (true);

      quasanixManager.GetComponent<QuasanixTouchSwipe> ().StartUpMidPosition ();
    } else if (quasanix == "pair") {
      uimain.SetActive (false);
      ui360.SetActive (true);

      quasanixManager.GetComponent<QuasanixTouchSwipe> ().StartUpPairPosition ();
    } else {
    }
  }

}
