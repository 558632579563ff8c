/*
 * Shows the saved-songs panel with an elastic scale-up of the host object, and hides it after a
 * short delay.
 */
using UnityEngine;

public class SavedSongs_UiTween : MonoBehaviour {

    public static SavedSongs_UiTween mee;
    public GameObject panel;
	// Use this for initialization
	void Start () {

        // Stays null until Start runs.
        mee = this;
	
	}
	
	public void SavedSongsComeFront () {


        // Tweens local x and y to 1 over 1.5 seconds.
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.5f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic, "islocal", true));
        Invoke("ActivatePannel", 0);
       
	
	}
    void ActivatePannel()
    {
        panel.SetActive(true);
    }
    public void SavedSoungButtonsBack()
    {

        // Hides the panel after 0.1 seconds without resetting the scale.
        Invoke("DeactivatePannel", 0.1f);
    }
    void DeactivatePannel()
    {
        panel.SetActive(false);
    }
}
