// Stand-in for the sign-in and leaderboard wrapper, which is not here and is not rebuilt: there is
// no sign-in service, so sign-in fails and the other calls write one line each.
using System;

public static class GooglePlayCenterWrapper
{
	public const string leaderboard_kill_board = "leaderboard_kill_board";
	public const string achievement_6 = "achievement_6";

	public static Action onSignInFailedEvent;
	public static Action onSignInSucceededEvent;

	public static void beginSignIn()
	{
		Console.WriteLine("GooglePlayCenterWrapper.beginSignIn(): no sign-in service");
		if (onSignInFailedEvent != null) onSignInFailedEvent();
	}

	public static void showLeaderboard(string id) { Console.WriteLine("GooglePlayCenterWrapper.showLeaderboard(" + id + ")"); }
	public static void showAcievements() { Console.WriteLine("GooglePlayCenterWrapper.showAcievements()"); }
	public static void unlockAchievement(string id) { Console.WriteLine("GooglePlayCenterWrapper.unlockAchievement(" + id + ")"); }
	public static void SubmitScore(string id, long score) { Console.WriteLine("GooglePlayCenterWrapper.SubmitScore(" + id + ", " + score + ")"); }
}
