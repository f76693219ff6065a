/*
 * On Start, initializes the AdMobAndroid plugin, registers two test devices, then creates a smart
 * banner anchored bottom center.
 */
using UnityEngine;

public class BannerAdManager : MonoBehaviour {
	void Start()
	{
		AdMobAndroid.init("ca-app-pub-0000000000000000/0000000000"); 
		string[]testDevice =new string [2]{"TEST_DEVICE_ID_1","TEST_DEVICE_ID_2"};
		AdMobAndroid.setTestDevices(testDevice);
		AdMobAndroid.createBanner (AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter);

	}
	

}
