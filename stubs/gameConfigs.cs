// Stand-in for gameConfigs, the ad service: it shows no ad, and each call writes one line saying
// which ad action would run.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static string LEVELFAIL_page = "LEVELFAIL_page";

	void Awake ()
	{
		mee = this;
	}

	public void runActions (string page, int count)
	{
		Debug.Log ("ad stand-in: would run the ad actions of " + page + ", " + count + " time(s)");
	}

	public static void moreGames ()
	{
		Debug.Log ("ad stand-in: would open the more games page");
	}
}
