// Stand-in for the Google Play Games plug-in (a sign-in service, not rebuilt): activating it
// changes nothing, and UnityEngine's Social sign-in answers false.
namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		public static bool DebugLogEnabled;

		public static void Activate()
		{
			if (DebugLogEnabled) UnityEngine.Debug.Log("Play Games activated (no sign-in service here)");
		}
	}
}

namespace GooglePlayGames.BasicApi { }
namespace GooglePlayGames.BasicApi.SavedGame { }
