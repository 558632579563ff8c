// Stand-in for FBMainMenu, the Facebook sharing (sign-in) service: it posts nothing and writes one
// line saying that a share would be posted.
using UnityEngine;

public class FBMainMenu
{
	public static readonly FBMainMenu Instance = new FBMainMenu ();

	public void ShareLevelCompleteNormal ()
	{
		Debug.Log ("share stand-in: would post a share");
	}
}
