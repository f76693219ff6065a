// Stand-in for the AdMob Android plug-in: it serves no ads and keeps each call, in order, to be read back.
using System.Collections.Generic;

public enum AdMobAndroidAd { smartBanner }

public enum AdMobAdPlacement { BottomCenter }

public static class AdMobAndroid
{
	public static List<string> calls = new List<string>();

	public static void init(string publisherId)
	{
		calls.Add("init(" + publisherId + ")");
	}

	public static void setTestDevices(string[] testDevices)
	{
		calls.Add("setTestDevices(" + string.Join(",", testDevices) + ")");
	}

	public static void createBanner(AdMobAndroidAd type, AdMobAdPlacement placement)
	{
		calls.Add("createBanner(" + type + ", " + placement + ")");
	}
}
