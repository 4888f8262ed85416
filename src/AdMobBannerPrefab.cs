/*
 * Shows one AdMob banner for each scene and object pair, with size, anchor and unit ID set in the
 * Inspector. Awake points the shared controller at this object's unit ID, or initializes the
 * controller with it if it is not yet inited. Start shows the banner when AutoActive is set, and
 * OnDestroy hides it. Banners are kept in a static dictionary keyed by scene name and object name,
 * so a later visit reuses the banner instead of creating a new one. Every step is skipped when the
 * "remove_ads" PlayerPrefs key is 1.
 */
using UnityEngine;
using System.Collections.Generic;


public class AdMobBannerPrefab : MonoBehaviour {
	
	public GADBannerSize size = GADBannerSize.SMART_BANNER;
	public TextAnchor anchor = TextAnchor.LowerCenter;
	
	public string BannersUnityId;
	// Use this for initialization
	void Awake () {

		if (PlayerPrefs.GetInt("remove_ads") != 1) {
			if (AndroidAdMobController.instance.IsInited)
			{
			
				// The unit ID is reset only when it differs from the one the controller already
				// holds.
				if (AndroidAdMobController.instance.BannersUunitId.Equals(BannersUnityId) == false)
				{
					AndroidAdMobController.instance.SetBannersUnitID(BannersUnityId);
				}
			
			}else{
				//initAds
				AndroidAdMobController.instance.Init(BannersUnityId);
			}
		}
		
		
		

	}
	
	public bool AutoActive;
	
	// Use this for initialization
	void Start () {
		if (AutoActive == true)
		{
			ShowBanner();
		}
		
	}
	/// <summary>
	/// Static, so the cache survives scene loads. It is created lazily on first access.
	/// </summary>
	private static Dictionary<string, GoogleMobileAdBanner> _refisterdBanners = null;
	public static Dictionary<string, GoogleMobileAdBanner> registerdBanners {
		get {
			if(_refisterdBanners == null)
				_refisterdBanners = new Dictionary<string, GoogleMobileAdBanner>();
			
			return _refisterdBanners;
		}
	}
	
	public string sceneBannerId
	{
		get
		{
			// For example, an object named "Banner" in scene "12" gets the key "12_Banner".
			return Application.loadedLevelName + "_" + gameObject.name;
		}
	}
	
	
	void OnDestroy() {
		
		HideBanner();
	}
	
	public void ShowBanner() {

		if (PlayerPrefs.GetInt("remove_ads") != 1) {
			GoogleMobileAdBanner banner;
			
			//Get or create banner instance
			if(registerdBanners.ContainsKey(sceneBannerId)) {
				banner = registerdBanners[sceneBannerId];
			}
			else {
				//Create single banner
				banner = AndroidAdMobController.instance.CreateAdBanner(anchor, size);
				registerdBanners.Add(sceneBannerId, banner);
			}
			
			// A banner still loading is not shown here; showing waits until it has loaded, also for
			// one that an earlier visit told not to show.
			banner.ShowOnLoad = true;
			if (banner.IsLoaded == true && banner.IsOnScreen == false ){
				banner.Show();
			}
			

		}
		
	}
	
	
	public void HideBanner() {
		
		if (PlayerPrefs.GetInt("remove_ads") != 1) {

			if(registerdBanners.ContainsKey(sceneBannerId)) {
			
				GoogleMobileAdBanner banner = registerdBanners[sceneBannerId];

				if(banner.IsLoaded) {
						if (banner.IsOnScreen == true ){
							banner.Hide();
						}
					
			
				} else {
					banner.ShowOnLoad = false;
				}
			
			}
		
		}

	}

}
