/*
 * Drives the main menu buttons. It scales the settings panel in and out with iTween, loads the
 * game through the "Loading" scene, opens the store rating page, and forwards the share and
 * more-games requests.
 */
using UnityEngine;
public class MenuButtonEventHandler : MonoBehaviour {
	public GameObject myCamera;
	public Transform target;
	Vector3 point;
	public GameObject Menu_UI;
	public GameObject Setting_UI;
	float speedMod = 0.5f;
	
	void Awake ()
	{
	}
	void OnEnable()
	{
		
		// Collapses the settings panel to zero scale each time this is enabled, so SettingBtnFront
		// always grows it from nothing to full size.
		Setting_UI.transform.localScale = new Vector3(0,0,0);
	}

	void Start ()
	{
	}
	// Update is called once per frame
	void Update ()
	{

	}
	public void SettingBtnClick ()
	{
		Debug.Log ("setting Click");
		Setting_UI.SetActive (true);
		SettingBtnFront ();
	}
	private void SettingBtnFront ()
	{
		iTween.ScaleTo (Setting_UI, 
		                iTween.Hash ("x", 1 , "y", 1 , "time", 0.2f, "delay", 0,
		             "easetype", iTween.EaseType.linear, "islocal", true));
	}
	public void CloseBtnClick ()
	{
		Debug.Log ("close click");
	}
	
	public void MgBtnClick ()
	{
		Debug.Log ("melsavo mg");
		gameConfigs.moreGames ();
	}
	
	
	public void PlayBtnClick ()
	{
		Debug.Log ("play");
		loadGame("Piano1");
	}
	
	public void RateBtnClick ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.belvato.pianomaster&hl=en");
		PlayerPrefs.SetString (GameEnums.isRateme, "true");
		Debug.Log ("melsavo rate");
	}
	
	public void ShareBtnClick_Setting ()
	{
		FBMainMenu.Instance.ShareLevelCompleteNormal ();

		Debug.Log ("melsavo Share");
	}
	public void CloseBtnClick_Setting ()
	{
		Debug.Log ("sett close click");
		iTween.ScaleTo (Setting_UI, 
		                iTween.Hash ("x", 0 , "y", 0 , "time", 0.2f, "delay", 0,
		             "easetype", iTween.EaseType.linear, "islocal", true));
	}
	
	void SettingPopUpClose ()
	{
		Menu_UI.SetActive (true);
	}
	void loadGame(string levelName)
	{
		LoadGameScript.levelName = levelName;
		Application.LoadLevel ("Loading");
	}
	
}
