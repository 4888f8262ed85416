/*
 * Starts Google Analytics tracking with a fixed tracker ID, then sends the loaded scene name as a
 * view. The view is sent once in Start and again each time OnLevelWasLoaded fires.
 */
using UnityEngine;

public class xxxGoogleAnalystics : MonoBehaviour {

	void Start () {
		StartGoogleAnalytics();
		SendView ();
	}
	
	void OnLevelWasLoaded (int level){
		SendView ();
	}
	
	void StartGoogleAnalytics () {
		print ("StartGoogleAnalytics() Called");
		AndroidGoogleAnalytics.instance .StartTracking();
		AndroidGoogleAnalytics.instance .SetTrackerID ("UA-00000000-0");
		
		
		
		
		
	}
	

  void SendView (){
	
	string ViewName = Application.loadedLevelName;
	AndroidGoogleAnalytics.instance.SendView(ViewName);
	print ("SendView(" + ViewName + ") Called");
  }
	

	
}
