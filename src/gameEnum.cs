/// <summary>
/// PlayerPrefs keys, each one its own name.
/// </summary>
public class gameEnum {
	/// <summary>
	/// Each value is its constant's own name, so changing a value points code at a different saved
	/// entry.
	/// </summary>
	public const string NoAds = "NoAds";
	public const string Gun2unlocked = "Gun2unlocked";
	public const string Gun3unlocked = "Gun3unlocked";
	public const string Gun4unlocked = "Gun4unlocked";
	public const string Gun5unlocked = "Gun5unlocked";
	public const string Gun6unlocked = "Gun6unlocked";
	public const string gplusclicked = "gplusclicked";
	/// <summary>
	/// Levelcomplete.Start raises this to the next level number, never lowering it.
	/// </summary>
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Zombieskilled = "Zombieskilled";
}
