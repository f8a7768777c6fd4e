// Stand-in for the StartApp ad SDK (StartApp.StartAppWrapper): no network and no ad content.
// loadAd loads one ad at once; showing it uses it up and counts it in Engine.events.
using UnityEngine;

namespace StartApp
{
	public static class StartAppWrapper
	{
		public static bool loaded;

		public static void loadAd() { loaded = true; }

		public static void showAd()
		{
			if (loaded)
				Engine.events.Add("ad shown: StartApp");
			loaded = false;
		}

		// Shows a loaded ad and says the back press is handled; with none loaded, says it is not.
		public static bool onBackPressed(string gameObjectName)
		{
			if (!loaded)
				return false;
			showAd();
			return true;
		}
	}
}
