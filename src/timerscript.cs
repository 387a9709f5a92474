using UnityEngine;

public class timerscript : MonoBehaviour {

	public Vector3 scale;
	public Texture missionfails;
	 public GUIStyle menu;
	 public GUIStyle restart;
    public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	// Use this for initialization
	void Start () {
	
	}
	
	void asd(){
		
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
			
			
			// Queued on every GUI event while the timer has expired, so ShowInterstitial may be
			// called many times.
			Invoke("asd",1f);
			
			if (GUI.Button (new Rect (400,310,220,75), string.Empty, menu)) {
				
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
