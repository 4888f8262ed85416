/*
 * Looks up interstitial unit IDs by name and asks the shared AndroidAdMobController to initialize,
 * load and show interstitials. All of this is skipped once the "remove_ads" PlayerPrefs key is 1.
 * Show_AdMob_Interstisials passes no unit, so it depends on an earlier PreloadInterstitialAd call.
 */
using UnityEngine;

public class AdMob : MonoBehaviour {
	public string[] AdMob_Interstisials_Name;
	public string[] AdMob_Interstisials_Id;
	
	string Using_Interstisials_Id; 
	
	public void PreloadInterstitialAd(string Name) {
		if (PlayerPrefs.GetInt("remove_ads") != 1) {
			Using_Interstisials_Id = ReturnInterstisial_Id (Name);
			
			AndroidAdMobController.instance.Init(Using_Interstisials_Id);
			AndroidAdMobController.instance.SetInterstisialsUnitID (Using_Interstisials_Id);
			AndroidAdMobController.instance.LoadInterstitialAd();
		}
	}
	
	public void Show_AdMob_Interstisials() {
		if (PlayerPrefs.GetInt("remove_ads") != 1) {
			AndroidAdMobController.instance.ShowInterstitialAd();
		}
	}
	
	/// <summary>
	/// Linear search that returns the entry at the same index in AdMob_Interstisials_Id, so the two
	/// arrays must stay aligned. A name that is not found gives an empty string, and
	/// PreloadInterstitialAd still passes that on.
	/// </summary>
	public string ReturnInterstisial_Id (string Search ){
		
		for (int i = 0; i < AdMob_Interstisials_Name.Length; i++) {
			if (Search == AdMob_Interstisials_Name [i]) {
				return AdMob_Interstisials_Id [i];
			}
		}
		return string.Empty;
		
	}
	
	
	
}
