// Stand-ins for the Google Play sign-in and achievements services, which are not rebuilt here: the
// player is never signed in, and achievement checks are only logged.
using UnityEngine;

public class PlayGameServicesHandler
{
	public static PlayGameServicesHandler Instance = new PlayGameServicesHandler ();

	/// <summary>
	/// Only a test sets it.
	/// </summary>
	public bool SignedIn;

	public bool IsSignedIn()
	{
		return SignedIn;
	}
}

public class AchievementsHandler
{
	public static AchievementsHandler Instance = new AchievementsHandler ();

	public void CheckForAchievements(eACHIEVEMENTSTAG tag)
	{
		Debug.Log ("achievements: check " + tag);
	}
}
