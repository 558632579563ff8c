/*
 * Checks PianoController's slot rotation and PitchController's level wrap on bare objects, with no
 * scene flow; the assembly attribute runs every test one at a time because they share static
 * state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// The rules that need no scene, through the game's own classes.
public class RuleTests
{
	public RuleTests ()
	{
		PlayerPrefs.DeleteAll ();
	}

	[Fact]
	public void SavedataFillsTheTenSlotsInTurnAndWrapsAndGetalldataReadsThemBack ()
	{
		var piano = new GameObject ("Pads").AddComponent<PianoController> ();
		for (int take = 1; take <= 11; take++) {
			piano.adclip.Add (take);
			piano.adclipdelay.Add (take * 2);
			piano.savedata ();
			// Slots run 1 to 10 and wrap: take 11 gives (11 - 1) % 10 + 1 = 1.
			Assert.Equal ((take - 1) % 10 + 1, PianoController.unitIndex);
		}
		// Slot 10 holds only take 10, so each save keeps just what was added since the last; take
		// 11 overwrote slot 1.
		piano.getalldata (10);
		Assert.Equal (new List<int> { 10 }, piano.adclip);
		Assert.Equal (new List<int> { 20 }, piano.adclipdelay);
		piano.getalldata (1);
		Assert.Equal (new List<int> { 11 }, piano.adclip);
		Assert.Equal (new List<int> { 22 }, piano.adclipdelay);
	}

	[Fact]
	public void PitchLevelWrapsFromTenToMinusFiveAndComesBackToZero ()
	{
		var button = new GameObject ("PitchController");
		var source = button.AddComponent<AudioSource> ();
		var pitch = button.AddComponent<PitchController> ();
		pitch.myText = button.AddComponent<Text> ();
		Engine.RunFrame ();
		// Eleven presses step the level from 0 up to 10 and then wrap it to -5.
		for (int press = 0; press < 11; press++)
			pitch.PitchBtn ();
		Assert.Equal ("-5", pitch.myText.text);
		Assert.Equal (0.4f, source.pitch);
		for (int press = 0; press < 5; press++)
			pitch.PitchBtn ();
		Assert.Equal ("0", pitch.myText.text);
		Assert.Equal (1f, source.pitch);
	}
}
