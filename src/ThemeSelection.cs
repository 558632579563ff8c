/*
 * Holds the All_Set object and publishes itself in the static mee once Start runs.
 */
using UnityEngine;

public class ThemeSelection : MonoBehaviour
{
	public static ThemeSelection mee;
	public GameObject All_Set;

	void Start ()
	{
		mee = this;
	}
}
