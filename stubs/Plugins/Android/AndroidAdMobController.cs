// A plain stand-in for the Android plugin's ad service: ads load at once and showing them prints.
using UnityEngine;

public class AndroidAdMobController : SA_Singleton<AndroidAdMobController> {
	public bool IsInited { get; private set; }
	public string BannersUunitId { get; private set; }
	string InterstitialsUnitId = "";
	bool InterstitialLoaded;

	public void Init(string adUnitId) {
		IsInited = true;
		BannersUunitId = adUnitId;
	}

	public void SetBannersUnitID(string id) {
		BannersUunitId = id;
	}

	public void SetInterstisialsUnitID(string id) {
		InterstitialsUnitId = id;
	}

	public void LoadInterstitialAd() {
		InterstitialLoaded = true;
		Debug.Log("AdMob: interstitial " + InterstitialsUnitId + " loaded");
	}

	// a loaded interstitial is used up once shown
	public void ShowInterstitialAd() {
		if (InterstitialLoaded) {
			InterstitialLoaded = false;
			Debug.Log("AdMob: interstitial " + InterstitialsUnitId + " shown");
		} else {
			Debug.Log("AdMob: no interstitial loaded");
		}
	}

	public GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size) {
		Debug.Log("AdMob: banner " + BannersUunitId + " " + size + " at " + anchor + " loaded");
		return new GoogleMobileAdBanner(BannersUunitId + " " + size + " at " + anchor);
	}
}

public class GoogleMobileAdBanner {
	string Name;
	public bool IsOnScreen { get; private set; }
	public bool ShowOnLoad = true;

	public GoogleMobileAdBanner(string name) {
		Name = name;
	}

	// loaded as soon as it is made
	public bool IsLoaded {
		get { return true; }
	}

	public void Show() {
		IsOnScreen = true;
		Debug.Log("AdMob: banner " + Name + " shown");
	}

	public void Hide() {
		IsOnScreen = false;
		Debug.Log("AdMob: banner " + Name + " hidden");
	}
}
