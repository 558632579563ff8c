using UnityEngine;

/// <summary>
/// Runs in the "Loading" scene and opens the scene that levelName names, which the caller sets
/// before it loads "Loading".
/// </summary>
public class LoadGameScript : MonoBehaviour
{
	public static string levelName;

	void Start ()
	{
		Application.LoadLevel (levelName);
	}
}
