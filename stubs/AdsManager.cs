// A plain stand-in for the ad service, not the service: each call logs the ad it would show or
// remove. No ad is shown.
using UnityEngine;

public class AdsManager {
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial () { Debug.Log ("Ad: ShowInterstitial"); }
	public void ShowUnityAddAndAdmob () { Debug.Log ("Ad: ShowUnityAddAndAdmob"); }
	public void ShowHeyzapAdmobUnityApplovin () { Debug.Log ("Ad: ShowHeyzapAdmobUnityApplovin"); }
	public void ShowHeyzappUnityAndAdmob () { Debug.Log ("Ad: ShowHeyzappUnityAndAdmob"); }
	public void ShownativeaddLargeTopLeft () { Debug.Log ("Ad: ShownativeaddLargeTopLeft"); }
	public void ShownativeaddLargeTopRight () { Debug.Log ("Ad: ShownativeaddLargeTopRight"); }
	public void DestroyNativeLargeTopLeft () { Debug.Log ("Ad: DestroyNativeLargeTopLeft"); }
	public void DestroyNativeLargeTopRight () { Debug.Log ("Ad: DestroyNativeLargeTopRight"); }
	public void DestroyNativeSmallTopCentre () { Debug.Log ("Ad: DestroyNativeSmallTopCentre"); }
}
