using UnityEngine;

public class HUDFPS : MonoBehaviour
{
		public float updateInterval = 0.01f;

		private bool IsActive;	
		private float accum;
		private int frames;
		private float timeleft;
		private float MinFps;
		private TextMesh TextMesh;
	
		void Start()
		{
				
				// dévérouillage optionnel des FPS
				if (PlayerPrefs.GetInt("FPSOnOff") == 1){
					IsActive = true;
				}else{
					IsActive = false;
					// Destroy takes effect at frame end, so the rest of Start still runs and needs
					// a TextMesh.
					Destroy(this.gameObject);
				}
				// la suite
				TextMesh = this.GetComponent<TextMesh>();
				TextMesh.text = string.Empty;
				
				timeleft = updateInterval;
				// A high start value so the first measured fps always becomes the minimum.
				MinFps = 15000;
		 
		}
	 
		void Update()
		{
			if (IsActive){
				timeleft -= Time.deltaTime;
				// Sums instant fps scaled by timeScale, so a paused game, with no frame time,
				// reads as zero.
				accum += Time.deltaTime > 0 ? Time.timeScale/Time.deltaTime : 0;
				++frames;
		 
				if( timeleft <= 0.0 )
				{
						float fps = accum / frames;
						if (fps < MinFps){
							MinFps = fps;
						}
						string format = System.String.Format("{0} FPS", (int)fps);
						TextMesh.text = format;
		 
						if(fps < 10)
								TextMesh.color = Color.red;
						else 
								if(fps < 30)
										TextMesh.color = Color.yellow;
								else
										TextMesh.color = Color.green;
						
						// clean up the stuff
						timeleft = updateInterval;
						accum = 0.0F;
						frames = 0;
				}
			}
		}
}
