/*
 * Drives the game through Program.Execute as typed commands would, then checks the captured
 * console text and the objects' state. The constructor clears PlayerPrefs, resets the static take
 * slot, captures the console and reloads Menu, so each test starts alike but they must run one at
 * a time. Waits are frame counts at 60 a second, so gaps and timings are counted in frames.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job, typed as a person would at the example program, through its scenes.
public class JobTests
{
	/// <summary>
	/// Run empties this before each batch, so its result holds only that batch's lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	public JobTests ()
	{
		PlayerPrefs.DeleteAll ();
		// After this reset the first saved take lands in slot 1, which the Save1 and slot
		// assertions rely on.
		PianoController.unitIndex = 0;
		Console.SetOut (output);
		Scenes.Register ();
		Engine.LoadScene ("Menu");
	}

	string Run (params string[] lines)
	{
		output.GetStringBuilder ().Clear ();
		foreach (var line in lines)
			Program.Execute (line);
		return output.ToString ();
	}

	void OpenGame ()
	{
		// Loading Piano1 directly skips the Loading hop; the one frame sends every Start, where
		// scripts such as the panels set mee, before any command.
		Engine.LoadScene ("Piano1");
		Engine.RunFrame ();
	}

	// Records the pads, each "Pads PadN" or "wait S", then plays the take.
	string RecordAndPlay (params string[] pads) => Run (new[] { "GameController RecordClick" }.Concat (pads).Concat (new[] { "GameController PlayClicked", "wait 2.5" }).ToArray ());

	// The frame and clip of each pad sound in the output.
	static (int frame, string clip)[] Plays (string text) => Regex.Matches (text, @"^\[(\d+)\] Pads plays (\w+)", RegexOptions.Multiline).Select (m => (int.Parse (m.Groups[1].Value), m.Groups[2].Value)).ToArray ();

	/// <summary>
	/// Searches inactive objects too, and throws if the name is absent.
	/// </summary>
	static GameObject Object (string name) => Engine.Objects.First (o => o.name == name);

	static Vector3 Scale (string name) => Object (name).transform.localScale;

	[Fact]
	public void RateOpensTheStoreAndStoresIsRateme ()
	{
		Assert.Contains ("open URL https://", Run ("MenuButtonEventHandler RateBtnClick"));
		Assert.Equal ("true", PlayerPrefs.GetString (GameEnums.isRateme));
	}

	[Fact]
	public void SettingsPanelOpensAndCloses ()
	{
		Run ("MenuButtonEventHandler SettingBtnClick", "wait 0.3");
		Assert.True (Object ("Setting_UI").activeSelf);
		Assert.Equal (1f, Scale ("Setting_UI").x);
		Run ("MenuButtonEventHandler CloseBtnClick_Setting", "wait 0.3");
		Assert.Equal (0f, Scale ("Setting_UI").x);
	}

	[Fact]
	public void MoreGamesAndShareReachTheirStandInsInTheMenuAndOnTheGameScreen ()
	{
		string menu = Run ("MenuButtonEventHandler MgBtnClick", "MenuButtonEventHandler ShareBtnClick_Setting");
		OpenGame ();
		string game = Run ("GameController MoreGamesClick", "GameController ShareClick");
		foreach (var text in new[] { menu, game }) {
			Assert.Contains ("would open the more games page", text);
			Assert.Contains ("would post a share", text);
		}
	}

	[Fact]
	public void PlayThemeAndHomeChangeScenesThroughLoading ()
	{
		// Scene changes take effect at the end of a frame, so the six frames of wait 0.1 let the
		// hop through Loading complete.
		Assert.Matches ("(?s)scene Loading loaded.*scene Piano1 loaded", Run ("MenuButtonEventHandler PlayBtnClick", "wait 0.1"));
		Assert.Matches ("(?s)scene Loading loaded.*scene Piano2 loaded", Run ("GameController selectThemeClick", "wait 0.1"));
		Assert.Contains ("scene Menu loaded", Run ("GameController HomeClick", "wait 0.1"));
	}

	[Fact]
	public void EachPadPlaysItsOwnClip ()
	{
		OpenGame ();
		// Single fails if a press gives no sound or more than one.
		for (int pad = 1; pad <= 24; pad++)
			Assert.Equal ("pad" + pad, Plays (Run ("Pads Pad" + pad)).Single ().clip);
	}

	[Fact]
	public void RecordThenPlaySavesTheTakeAndReplaysItWithItsOwnGaps ()
	{
		OpenGame ();
		// The waits put 30 and 15 frames between the presses; RecordAndPlay then waits 150 frames
		// for the replay.
		var plays = Plays (RecordAndPlay ("Pads Pad3", "wait 0.5", "Pads Pad21", "wait 0.25", "Pads Pad20"));
		Assert.Equal (new[] { 3, 21, 20 }, PlayerPrefsX.GetIntArray ("Save1"));
		// The first three plays are the live presses, so the replay starts at the fourth.
		var replay = plays.Skip (3).ToArray ();
		Assert.Equal (new[] { "pad3", "pad21", "pad20" }, replay.Select (p => p.clip));
		// Each replayed gap must match the recorded one to within a frame: 30 after 0.5 s, 15
		// after 0.25 s.
		Assert.InRange (replay[1].frame - replay[0].frame, 29, 31);
		Assert.InRange (replay[2].frame - replay[1].frame, 14, 16);
	}

	[Fact]
	public void PlayWithNothingRecordedPromptsUntilOk ()
	{
		OpenGame ();
		Run ("GameController PlayClicked", "wait 0.5");
		Assert.Equal (1f, Scale ("RecordFirstImg").x);
		Assert.Equal (1f, Object ("RecordFirstImg").GetComponent<Image> ().alpha);
		Assert.False (Object ("OkBtn").activeSelf);
		// While the prompt is up a pad press makes no sound and brings up the OK button.
		Assert.Empty (Plays (Run ("Pads Pad1", "wait 0.5")));
		Assert.True (Object ("OkBtn").activeSelf);
		Run ("GameController OkButtonClick", "wait 0.5");
		Assert.False (Object ("OkBtn").activeSelf);
		Assert.Equal (0f, Scale ("RecordFirstImg").x);
		Assert.Equal (0f, Object ("RecordFirstImg").GetComponent<Image> ().alpha);
		Assert.Single (Plays (Run ("Pads Pad1")));
	}

	[Fact]
	public void SkipButtonSlidesInAfterPlayAndOutAgain ()
	{
		OpenGame ();
		RecordAndPlay ("Pads Pad1");
		// RecordAndPlay's 2.5 s wait lets the slide-in finish before this check.
		Assert.Equal (-279f, Object ("SkipBtn").transform.localPosition.x);
		Run ("GameController SkipBtnGoBack", "wait 1.2");
		Assert.Equal (-1081f, Object ("SkipBtn").transform.localPosition.x);
	}

	[Fact]
	public void PadsButtonSwitchesBankAndLabel ()
	{
		OpenGame ();
		Run ("GameController PadsBtn", "wait 0.5");
		Assert.Equal (-732f, Object ("Pads").transform.localPosition.x);
		Assert.Equal ("B", Object ("PadsText").GetComponent<Text> ().text);
		Run ("GameController PadsBtn", "wait 0.5");
		Assert.Equal (0f, Object ("Pads").transform.localPosition.x);
		Assert.Equal ("A", Object ("PadsText").GetComponent<Text> ().text);
	}

	[Theory]
	[InlineData ("OptionButtonClick", "OptionCloseBtnClick", "OptionHolder_UI", "OptionPanel")]
	[InlineData ("SoundSelectionClicked", "SongSelectionCloseBtnClick", "songSelectionHolder_UI", "SongSelectionPanel")]
	[InlineData ("SavedSoundsBtnClicked", "SavedSongsCloseBtnClick", "savedSoundHolder_UI", "SavedSoundsPanel")]
	public void PanelsOpenAndClose (string open, string close, string holder, string panel)
	{
		OpenGame ();
		// 1.6 s lets the opening tween finish; 0.2 s covers the holder shrinking and the panel
		// being hidden after it.
		Run ("GameController " + open, "wait 1.6");
		Assert.Equal (1f, Scale (holder).x);
		Assert.True (Object (panel).activeSelf);
		Run ("GameController " + close, "wait 0.2");
		Assert.Equal (0f, Scale (holder).x);
		Assert.False (Object (panel).activeSelf);
	}

	[Fact]
	public void GreenButtonPlaysOnAPress ()
	{
		OpenGame ();
		// press reaches GreenButton through its pointer-down handlers, not a method named on the
		// command line.
		Assert.Contains ("GreenButton plays green", Run ("press GreenButton"));
	}

	[Fact]
	public void PitchButtonsStepTheLevelAndThePitch ()
	{
		OpenGame ();
		// Two steps on PitchController leave level 2 at pitch 1.3 and one on PitchTest level 1 at
		// pitch 1.2, so each button keeps its own level.
		Run ("PitchController PitchBtn_1", "PitchController PitchBtn", "PitchTest PitchBtn");
		Assert.Equal ("2", Object ("PitchController").GetComponent<Text> ().text);
		Assert.Equal (1.3f, Object ("PitchController").GetComponent<AudioSource> ().pitch);
		Assert.Equal ("1", Object ("PitchTest").GetComponent<Text> ().text);
		Assert.Equal (1.2f, Object ("PitchTest").GetComponent<AudioSource> ().pitch);
	}

	[Fact]
	public void SavedSlotsReplayTheirTakePauseAndWarnWhenEmpty ()
	{
		OpenGame ();
		// Two takes fill slots 1 and 2; slot 3 stays empty.
		RecordAndPlay ("Pads Pad2", "wait 0.5", "Pads Pad6");
		RecordAndPlay ("Pads Pad5");
		// Within 0.1 s only take 1's first note is due, since Pad6 came 30 frames later.
		Assert.Equal (new[] { "pad2" }, Plays (Run ("SavedSoundsHolder FirstSong", "wait 0.1")).Select (p => p.clip));
		Assert.False (Object ("Play1_").activeSelf);
		// Pausing stops the take: the note due 30 frames in never sounds in the following second.
		Assert.Empty (Plays (Run ("SavedSoundsHolder Pause1", "wait 1")));
		Assert.True (Object ("Play1_").activeSelf);
		Run ("SavedSoundsHolder ThirdSong", "wait 0.2");
		// An empty slot brings up EmptyImg, which shrinks away again within another second.
		Assert.Equal (1f, Scale ("EmptyImg").x);
		Run ("wait 1");
		Assert.Equal (0f, Scale ("EmptyImg").x);
	}
}
