using UnityEngine;

/// <summary>
/// The sound-selection panel, run as SavedSongs_UiTween runs the saved-sounds panel.
/// </summary>
public class SongSel_UiTween : SavedSongs_UiTween
{
	public static new SongSel_UiTween mee;

	void Start ()
	{
		mee = this;
	}

	public void SongSelectionComeFront ()
	{
		SavedSongsComeFront ();
	}

	public void SongSelButtonsBack ()
	{
		SavedSoungButtonsBack ();
	}
}
