// Stand-in for Unity Ads (UnityEngine.Advertisements): not the real library; only the members the game's scripts call.
// Ads are a service that is not rebuilt: Show only prints and counts.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		// How many ads were shown; tests may read or reset it.
		public static int showCount;

		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			showCount++;
			System.Console.WriteLine("ad shown");
		}
	}
}
