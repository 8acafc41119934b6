// Stand-in for Unity Ads: no ad network here, so no ad is ready unless a test sets one.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool ready, shown;
		public static bool IsReady() => ready;
		public static void Show() => shown = true;
	}
}
