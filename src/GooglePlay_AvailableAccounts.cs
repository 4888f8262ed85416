using UnityEngine;

public class GooglePlay_AvailableAccounts : MonoBehaviour {
	
	
	public TextMesh Status;
	
	// Use this for initialization
	void Start () {
		// The handler runs only after the service sends back the device account list.
		GooglePlayManager.instance.addEventListener ("avaliable_device_account_loaded", OnAccsLoaded);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnDestroy() {
		// Skips removal when the manager is gone at shutdown, so the instance is not made again.
		if(!GooglePlayManager.IsDestroyed) {
			GooglePlayManager.instance.removeEventListener ("avaliable_device_account_loaded", OnAccsLoaded);
		}
	}
	
	void OnMouseDown() {
		print ("Available Accounts Clicked");
		GooglePlayManager.instance.RetriveDeviceGoogleAccounts ();
	}
	
	
	/// <summary>
	/// Puts every device account on its own line in one native message box.
	/// </summary>
	void OnAccsLoaded () {
		
		string accs = "Device contains following google accounts:\n";
		
		foreach (string account in GooglePlayManager.instance.deviceGoogleAccountList) {
			accs += account + "\n";
		}
		
		AndroidNative.showMessage ("Accounts Loaded", accs);
		
	}
	
	
}
