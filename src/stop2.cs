/*
 * Shows a mission-failed screen once a collider tagged Player enters this trigger, which sets falo
 * and clears station2.ctwo. While falo holds, each OnGUI pass sets static flags in counter,
 * popups2, horn, Acceleration and pause2, freezes time and draws the screen. Its two buttons
 * restore time and load the menu or gameplay scene.
 */
using UnityEngine;

public class stop2 : MonoBehaviour {
	
	public Vector3 scale;
	public bool falo;
	public GUIStyle menu;
	public GUIStyle restart;
	public Texture missionfails;
	
public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	




	
	// Use this for initialization
	void Start () {
		
		falo = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	 void OnTriggerEnter (Collider other) {
		  { if (other.transform.tag == "Player") {
			  
				station2.ctwo = false;
				falo = true;
				
		  }
		
		  		
		  
	}
	 }
	void OnGUI(){
		
		// Scales the 1024x768 layout to the screen; a 2048x1536 screen gives scale (2, 2, 1), so
		// every rect below doubles.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		if (falo) {
			counter.gameover = true;
			
			popups2.two = false;
			horn.horne = false;
			Acceleration.on = false;
			pause2.gamepause2 = true;
			
			// Both buttons set timeScale back to 1 before loading, since it carries over and would
			// start the next scene frozen.
			Time.timeScale = 0f;
			
			GUI.DrawTexture(new Rect(originalWidth/2 - 280, originalHeight/2 - 290,561,581),missionfails);
			
			if (GUI.Button (new Rect (400,440,321,95), string.Empty, menu)) {
				
				Time.timeScale = 1;
				Application.LoadLevel ("new_menu");
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
			}
			if (GUI.Button (new Rect (400,550,321,95), string.Empty, restart)) {
				
				Time.timeScale = 1;
				Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
				
				// Levels 1 to 8 all load gameplay; any other value, including 0 for a missing key,
				// loads nothing, so the next pass refreezes time.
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
