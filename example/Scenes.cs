/*
 * Builds the four scenes the game loads by name and registers each builder with Engine, which runs
 * it inside LoadScene while no messages are sent, so every field is set before any Awake or Start.
 * The menu scene gets a handler with its two UI roots. Both piano scenes share one builder, which
 * makes the game controller, its three panel holders, the 24-pad piano with its sources and clips,
 * the save-slot objects and the pitch and theme behaviours.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The four scenes that the scripts load by name, built as Unity would load them: the objects under
/// the names that the scripts look up, their components, and the fields that the inspector would
/// set. Art and sound are blank placeholders: clips with a name only.
/// </summary>
public static class Scenes
{
	public static void Register ()
	{
		Engine.AddScene ("Menu", Menu);
		// LoadGameScript's Start opens LoadGameScript.levelName, so that static has to be set
		// before this scene is loaded.
		Engine.AddScene ("Loading", () => Make ("LoadGameScript").AddComponent<LoadGameScript> ());
		Engine.AddScene ("Piano1", Game);
		// Piano1 and Piano2 use the same builder, so their objects are the same and only the scene
		// name differs.
		Engine.AddScene ("Piano2", Game);
	}

	/// <summary>
	/// Per Engine.Refresh and RunFrame, behaviours on an object made inactive get no Awake,
	/// OnEnable or Start until it is activated.
	/// </summary>
	static GameObject Make (string name, bool active = true)
	{
		var made = new GameObject (name);
		made.SetActive (active);
		return made;
	}

	static void Menu ()
	{
		var menu = Make ("MenuButtonEventHandler").AddComponent<MenuButtonEventHandler> ();
		menu.Menu_UI = Make ("Menu_UI");
		menu.Setting_UI = Make ("Setting_UI", false);
	}

	static void Game ()
	{
		var game = Make ("GameController").AddComponent<GameController> ();
		game.OptionHolder_UI = Holder<Option_UITween> ("OptionHolder_UI", "OptionPanel");
		game.songSelectionHolder_UI = Holder<SongSel_UiTween> ("songSelectionHolder_UI", "SongSelectionPanel");
		game.savedSoundHolder_UI = Holder<SavedSongs_UiTween> ("savedSoundHolder_UI", "SavedSoundsPanel");
		game.padsText = Make ("PadsText").AddComponent<Text> ();
		game.padsText.text = "A";
		game.recordFirstText = Make ("RecordFirstText").AddComponent<Text> ();
		game.recordFirstImg = Make ("RecordFirstImg");
		game.recordFirstImg.AddComponent<Image> ();
		game.okBtn = Make ("OkBtn", false);
		game.okBtn.AddComponent<Button> ();
		game.SkipBtn = Make ("SkipBtn");
		game.SkipBtn.AddComponent<Button> ();
		game.SkipBtn.transform.localPosition = new Vector3 (-1081, 0, 0);
		game.myCamera = Make ("Main Camera");
		game.myCamera.AddComponent<MenuCamera> ().enabled = false;
		Make ("UI").AddComponent<Canvas> ();
		Make ("Volume Slider").AddComponent<Slider> ();
		foreach (var name in new[] { "RecordBtn", "PlayBtn" }) {
			var button = Make (name);
			button.AddComponent<Image> ();
			button.AddComponent<Button> ();
		}

		game.pads = Make ("Pads");
		game.pads.tag = "SoundTag";
		var piano = game.pads.AddComponent<PianoController> ();
		// This relies on the loop above having already made RecordBtn, so the lookup has to stay
		// after that loop.
		piano.recordBtn = GameObject.Find ("RecordBtn");
		// Index i holds the clip and the source for pad i+1, as PianoController's Pad methods and
		// Playaudio expect. All 24 sources sit on the Pads object.
		piano.soundsToPlay = new AudioClip[24];
		piano.myAudiosource = new AudioSource[24];
		for (int i = 0; i < 24; i++) {
			piano.soundsToPlay[i] = new AudioClip { name = "pad" + (i + 1) };
			piano.myAudiosource[i] = game.pads.AddComponent<AudioSource> ();
		}

		Make ("ThemeSelection").AddComponent<ThemeSelection> ().All_Set = Make ("All_Set", false);
		var saved = Make ("SavedSoundsHolder").AddComponent<SavedSoundsHolder> ();
		saved.emptyImg = Make ("EmptyImg");
		saved.emptyImg.transform.localScale = new Vector3 (0, 0, 1);
		// Makes one object for each of the ten save slots that PianoController.savedata rotates
		// through.
		for (int slot = 1; slot <= 10; slot++)
			Make ("Play" + slot + "_");

		var green = Make ("GreenButton");
		green.AddComponent<GreenButton> ().whiteSound = Sounding (green, "green");
		var pitch = Make ("PitchController");
		pitch.AddComponent<PitchController> ().myAudioClip = Sounding (pitch, "pitch");
		pitch.GetComponent<PitchController> ().myText = pitch.AddComponent<Text> ();
		var test = Make ("PitchTest");
		test.AddComponent<PitchTest> ().myAudioClip = Sounding (test, "pitchtest");
		test.GetComponent<PitchTest> ().myText = test.AddComponent<Text> ();
		Make ("gameConfigs").AddComponent<gameConfigs> ();
	}

	// A panel holder starts scaled to zero, with its panel hidden.
	static GameObject Holder<T> (string name, string panel) where T : SavedSongs_UiTween, new ()
	{
		var holder = Make (name);
		holder.transform.localScale = new Vector3 (0, 0, 1);
		// The component's panel field gets the hidden panel, which SavedSongsComeFront shows when
		// it scales the holder up.
		holder.AddComponent<T> ().panel = Make (panel, false);
		return holder;
	}

	// Gives the object an audio source holding a placeholder clip of that name.
	static AudioClip Sounding (GameObject owner, string clipName)
	{
		var clip = new AudioClip { name = clipName };
		owner.AddComponent<AudioSource> ().clip = clip;
		return clip;
	}
}
