using UnityEngine;

public class timerscript : MonoBehaviour {

	public Vector3 scale;
	public Texture missionfails;
	 public GUIStyle menu;
	 public GUIStyle restart;
    public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	float adtime; // unscaled time the interstitial is due at; -1 once asked for
	// Use this for initialization
	void Start () {
	
	}
	
	void ShowAd(){
		
		admobdemo.ShowInterstitial();
		
	}
	
	void OnGUI(){
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		// horn.timeo signals the expired timer; the block repeats each GUI event while it stays
		// true.
		if(horn.timeo) {
			
		collision2.wel = false;
		popups2.two = false;
		horn.horne = false;
		Acceleration.on = false;
		counter.gameover = true;
		pause2.gamepause2 = true;
		
		// Pauses the game; OnGUI keeps running, so the buttons still work.
		Time.timeScale = 0f;
		
			
			// Same centred panel as the missed-station screen: x 232, y 94 in design units.
			GUI.DrawTexture(new Rect(originalWidth/2 - 280, originalHeight/2 - 290,561,581),missionfails);
			
			
			// Invoke counts scaled time, which stands still at timeScale 0: the ad is timed on unscaled
			// time instead, and asked for once.
			if (adtime == 0) adtime = Time.unscaledTime + 1f;
			if (adtime > 0 && Time.unscaledTime >= adtime) { adtime = -1; ShowAd(); }
			
			if (GUI.Button (new Rect (400,310,220,75), string.Empty, menu)) {
				
				Time.timeScale = 1;
				Application.LoadLevel ("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
			}
			if (GUI.Button (new Rect (400,400,220,75), string.Empty, restart)) {
				
				// Resets the time scale before reloading so the new scene does not start frozen.
				Time.timeScale = 1;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				// Levels 1 to 8 all reload "gameplay"; a missing or other value leaves the button
				// without effect.
				if (PlayerPrefs.GetInt ("currentlevel") == 1) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 2) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 3) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 4) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 5) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 6) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 7) 
				{
					Application.LoadLevel ("gameplay");
				}
				if (PlayerPrefs.GetInt ("currentlevel") == 8) 
				{
					Application.LoadLevel ("gameplay");
				}
				
			}
		}
		// restore matrix before returning
		GUI.matrix = svMat; 
			
	}
}
