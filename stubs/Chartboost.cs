// Stand-in for the Chartboost Android plug-in: it serves no ads and keeps each call, in order, to be read back.
using System.Collections.Generic;

public enum CBLocation { Default }

public static class ChartboostAndroid
{
	public static List<string> calls = new List<string>();

	public static void init(string appId, string appSignature, bool shouldRequestInterstitialsInFirstSession)
	{
		calls.Add("init(" + appId + ", " + appSignature + ", " + shouldRequestInterstitialsInFirstSession + ")");
	}

	public static void cacheInterstitial(CBLocation location)
	{
		calls.Add("cacheInterstitial(" + location + ")");
	}

	public static void showInterstitial(CBLocation location)
	{
		calls.Add("showInterstitial(" + location + ")");
	}

	public static void cacheMoreApps()
	{
		calls.Add("cacheMoreApps()");
	}
}
