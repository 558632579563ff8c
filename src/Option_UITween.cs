using UnityEngine;

/// <summary>
/// The options panel, run as SavedSongs_UiTween runs the saved-sounds panel: front scales the holder
/// up and shows the panel; back hides the panel 0.1 s after GameController has scaled the holder down.
/// </summary>
public class Option_UITween : SavedSongs_UiTween
{
	public static new Option_UITween mee;

	void Start ()
	{
		mee = this;
	}

	public void OptionButtonsFront ()
	{
		SavedSongsComeFront ();
	}

	public void OptionButtonsBack ()
	{
		SavedSoungButtonsBack ();
	}
}
