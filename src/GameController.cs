/*
 * Handles the button callbacks for the record-and-play screen, reading and setting flags on the
 * shared PianoController.mee instance. Recording clears the stored clip lists and sets iRecord.
 * Play then either saves and replays the take after a delay, or shows a "record first" popup that
 * blocks pad input until its OK button is pressed. Most handlers first call CallLFAd, and the menu
 * buttons scale their panels in or out with iTween.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
	/// <summary>
	/// Toggles between 0 and 1 in PadsBtn to track whether the pads panel is slid out.
	/// </summary>
	private int clickCountDetector;
	public GameObject songSelectionHolder_UI;
	public GameObject OptionHolder_UI;
	public GameObject savedSoundHolder_UI;
	[HideInInspector]
	public Image recordBtn;
	[HideInInspector]
	public Image playBtn;
	/// <summary>
	/// Static handle to this instance. It is assigned in Start, so it stays unset until this
	/// object's Start has run.
	/// </summary>
	public static GameController mee;
	[HideInInspector]
	public bool recordClicked;
	bool popupClicked;
	public GameObject pads;
	public Text padsText;
	private Slider volumeSlider;
	public int sliderValueInt;
	/// <summary>
	/// Not read by any method here.
	/// </summary>
	private float popUpMoveBack=-1326f;
	private GameObject myCam;
	public Text recordFirstText;
	public GameObject recordFirstImg;
	Image imgClr;
	public GameObject okBtn;
	public GameObject SkipBtn;
	private float padsMoveX=-732f;
	public GameObject myCamera;
	
	void Start ()
	{
		myCam = GameObject.Find ("Main Camera");
		
		recordClicked=false;
		// Lookups by name depend on these exact object names being present in the scene. Find
		// returns null if an object is missing or inactive, and the GetComponent call then throws.
		mee = this;
		recordBtn = GameObject.Find ("RecordBtn").GetComponent<Image> ();
		playBtn = GameObject.Find ("PlayBtn").GetComponent<Image> ();
		// volumeSlider is private and not serialized, so it is normally still null here and gets
		// looked up by name.
		if (!volumeSlider) {
			
			volumeSlider = GameObject.Find ("Volume Slider").GetComponent<Slider> ();
		}
	}
	
	void OnEnable ()
	{
		recordFirstText.text="You Need to record something \n before you can play ";
		imgClr=recordFirstImg.GetComponent<Image>();
		// Sets alpha to 0 in zero time and scales to zero, so the "record first" popup starts
		// invisible whenever this component is enabled; PlayClicked later fades and scales it back
		// in.
		imgClr.CrossFadeAlpha(0.0f,0.0f,true);
		
		iTween.ScaleTo(recordFirstImg, iTween.Hash ("x", 0, "y", 0,
		                                                    "time", 0.01f));
		
	}
	
	void dummyPlay ()
	{
		PianoController.playIndex = 1;
		PianoController.mee.Playaudio ();
	}
	
	void Update ()
	{
	}
	
	public void RecordClick ()
	{
		if (PianoController.mee.clickOnDrums) {
			PianoController.mee.adclip.Clear ();
			PianoController.mee.adclipdelay.Clear ();
			Debug.Log ("record clicked");
			
			PianoController.mee.iRecord = true;
			PianoController.mee.iPlay = false;
			recordBtn.GetComponent<Button> ().interactable = false;
			
			
		}
	}
	
	public void PlayClicked ()
	{
		if (PianoController.mee.iRecord) {
			
			GameObject.Find("Main Camera").GetComponent<MenuCamera>().enabled=true;
			Debug.Log ("play clicked");
			GameObject.Find ("UI").GetComponent<Canvas> ().enabled = false;
			ThemeSelection.mee.All_Set.SetActive (true);
			playBtn.GetComponent<Button> ().interactable = true;
			iTween.MoveTo(SkipBtn,iTween.Hash("x",-279,"time",0.1f,"delay",2,"easetype",iTween.EaseType.easeInBack,"islocal",true));
			Invoke("PlayMethod",1.6f);
		} else {
			PianoController.mee.clickOnDrums = false;
			recordFirstImg.SetActive(true);
			iTween.ScaleTo(recordFirstImg,iTween.Hash("x",1,"y",1,"time",0.1,"easetype",iTween.EaseType.linear));
			imgClr.CrossFadeAlpha(1.0f,0.2f,true);
			Debug.LogError ("You Need to record something before you can play");
			Invoke("OkButtonActive",1.0f);
		}
		
		
	}
	public void SkipBtnGoBack()
	{
		iTween.MoveTo(SkipBtn,iTween.Hash("x",-1081,"time",0.1f,"delay",1,"easetype",iTween.EaseType.easeInBack,"islocal",true));
	}
	public void PlayMethod()
	{
		if (PianoController.mee.iRecord) {
			PianoController.mee.savedata ();
			if (PianoController.mee.clickOnDrums) {
				recordBtn.GetComponent<Button> ().interactable = true;
				playBtn.GetComponent<Button> ().interactable = false;
				PianoController.playIndex = PianoController.unitIndex;
				PianoController.mee.getalldata (PianoController.playIndex);
			}
		}
	}
	private void OkButtonActive()
	{
		okBtn.SetActive(true);
	}
	
	public void OkButtonClick()
	{
		CallLFAd();
		PianoController.mee.clickOnDrums = true;
		
		okBtn.SetActive(false);
		
		iTween.ScaleTo(recordFirstImg,iTween.Hash("x",0,"y",0,"time",0.1,"easetype",iTween.EaseType.linear));
		imgClr.CrossFadeAlpha(0.0f,0.5f,true);
		
	}
	
	public void OptionButtonClick ()
	{
		CallLFAd();
		Debug.Log("optionbtnclick");
		
		Option_UITween.mee.OptionButtonsFront();
	}
	
	public void SoundSelectionClicked ()
	{
		CallLFAd();
		Debug.Log("soundselection");
		SongSel_UiTween.mee.SongSelectionComeFront();
		
	}
	
	public void SavedSoundsBtnClicked ()
	{
		CallLFAd();
		Debug.Log("SavedSoundsBtnClicked");
		SavedSongs_UiTween.mee.SavedSongsComeFront();
	}
	
	void DisableBackgroundClicks ()
	{
		PianoController.mee.clickOnDrums = false;
	}
	
	void EnableBackgroundCliks ()
	{
		PianoController.mee.clickOnDrums = true;
	}
	
	public void OptionCloseBtnClick ()
	{
		CallLFAd();
		Debug.Log ("close click");
		iTween.ScaleTo (OptionHolder_UI, iTween.Hash ("x", 0, "y", 0,
		                                              "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.easeInQuart, "islocal", true));
		Option_UITween.mee.OptionButtonsBack();
		Debug.Log ("optionUI");
		
	}
	void loadGame(string levelName)
	{
		LoadGameScript.levelName = levelName;
		Application.LoadLevel ("Loading");
	}
	public void selectThemeClick ()
	{
		CallLFAd();
		Debug.Log ("selectTheme Clicked");
		loadGame("Piano2");
		
	}
	
	public void SongSelectionCloseBtnClick ()
	{
		CallLFAd();
		iTween.ScaleTo (songSelectionHolder_UI, iTween.Hash ("x", 0, "y", 0,
		                                                     "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.easeInQuart, "islocal", true));
		SongSel_UiTween.mee.SongSelButtonsBack();
	}
	public void SavedSongsCloseBtnClick ()
	{
		CallLFAd();
		iTween.ScaleTo (savedSoundHolder_UI, iTween.Hash ("x", 0, "y", 0,
		                                                  "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.easeInQuart, "islocal", true));
		SavedSongs_UiTween.mee.SavedSoungButtonsBack();
		// Besides closing the panel, it re-enables the saved sounds' play buttons, clears iPlay
		// and turns pad input back on.
		SavedSoundsHolder.mee.ActiveAllSoundPlayButtons();
		PianoController.mee.iPlay=false;
		Debug.Log("iplay is::"+PianoController.mee.iPlay);
		EnableBackgroundCliks ();
	}
	
	
	public void PadsBtn ()
	{
		if(PianoController.mee.clickOnDrums)
		{
		Debug.Log("padsmove");
		
		if (clickCountDetector == 0 ) {
			CallLFAd();
			iTween.MoveTo (pads, iTween.Hash ("x", padsMoveX,
			                                  "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			
			
			Invoke ("ChangeTextToB", 0.3f);
			
			clickCountDetector = 1;
		}
		else if (clickCountDetector == 1) {
			CallLFAd();
			iTween.MoveTo (pads, iTween.Hash ("x", 0,
			                                  "time", 0.3f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
			clickCountDetector = 0;
			
			
			Invoke ("ChangeTextToA", 0.3f);
			
			
		}
		}
		
	}
	public void MoreGamesClick()
	{
		gameConfigs.moreGames ();
		Debug.Log("moregames melsavo");

	}
	public void ShareClick()
	{
		FBMainMenu.Instance.ShareLevelCompleteNormal();

		Debug.Log("share melsavo");
	}
	public void HomeClick()
	{

		Debug.Log("home");
		Application.LoadLevel("Menu");
	}
	public void ChangeTextToA ()
	{
		padsText.text = "A";
	}
	
	public void ChangeTextToB ()
	{
		padsText.text = "B";
	}
	
	private void CallLFAd ()
	{
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page, 1);
		}
	}
	
}
