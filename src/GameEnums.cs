/// <summary>
/// Keys under which the game keeps its values in PlayerPrefs.
/// </summary>
public static class GameEnums
{
	public const string isRateme = "isRateme";
	public const string AudioSave = "AudioSave";
}
