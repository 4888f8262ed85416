/*
 * Shares a screenshot through an Android share intent aimed at the package named in the last
 * argument. A tap hides ToHide, shows ToShow and parks ToMove at 1000,1000,1000. It then waits for
 * the end of the frame so the change is drawn, reads the whole screen into a texture, sends it,
 * and restores every object.
 */
using UnityEngine;
using System.Collections;

public class Share_ScreenShot_FB : MonoBehaviour {
	
	
	public GameObject[] ToHide;
	public GameObject[] ToShow;
	Vector3 OriginalPos;
	
	public GameObject ToMove;
	
	public string Text = string.Empty;
	
	
	
	void OnMouseDown() {
		OriginalPos = ToMove.transform.position;
		StartCoroutine(PostFBScreenshot());
	}
	


	IEnumerator PostFBScreenshot() {
		foreach (GameObject HideIt in ToHide) {
			HideIt.SetActive (false);
		}
		
		foreach (GameObject ShowIt in ToShow) {
			ShowIt.SetActive(true);
			
		}
		
		ToMove.transform.position = new Vector3(1000, 1000, 1000);
		
		
		yield return new WaitForEndOfFrame ();
		
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		
		
		if (Text != string.Empty) {
			
		}else{
			// The scene name must parse as an integer. For example, scene "7" gives "Stage 7",
			// while 1000 and above get no stage title. Text is stored here, so later taps reuse
			// it.
			int StageNum = int.Parse(Application.loadedLevelName);
			
			string Title = string.Empty;
			
			
			if (StageNum < 1000)
			{
				Title = "Stage " + Application.loadedLevelName;
			}
			Text = "Look at my score on Bird's Up " + Title + " ! Can you beat me ? FREE Download / FREE to Play : http://birdsup.example/download";
			
		}
		
		
		AndroidSocialGate.StartShareIntentWithSubject("Share My Score",  Text, Text , tex, "facebook.katana");
		

		
		Destroy (tex);

		foreach (GameObject HideIt in ToHide) {
			HideIt.SetActive (true);
		}
		
		foreach (GameObject ShowIt in ToShow) {
			ShowIt.SetActive(false);
			
		}
		ToMove.transform.position = OriginalPos;
		
		
	}
}
