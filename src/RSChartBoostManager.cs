/*
 * Initializes Chartboost on Android at start and caches an interstitial for Location.
 * ShowAdDelayed waits Delay seconds in a coroutine, then shows it and caches more apps.
 */
using UnityEngine;
using System.Collections;

public class RSChartBoostManager : MonoBehaviour {


	public string AppID;
	public string AppSignature;
	public CBLocation Location = CBLocation.Default;
	public int Delay;
	
	void Start () {
	
    ChartboostAndroid.init(AppID, AppSignature, true);

    ChartboostAndroid.cacheInterstitial(Location);

	
	}
	
	public void ShowAdDelayed (){
		
		StartCoroutine(ShowChartBoostAd());
		
		}
	
	private IEnumerator ShowChartBoostAd(){
	
	// Delay is whole seconds, converted to float here.
	yield return new WaitForSeconds(Delay);
		
    ChartboostAndroid.cacheInterstitial(Location);
		ChartboostAndroid.showInterstitial(Location); 

    ChartboostAndroid.cacheMoreApps();

	}

}
