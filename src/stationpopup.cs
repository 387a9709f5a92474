using UnityEngine;

public class stationpopup : MonoBehaviour {

	public Vector3 scale;
	// Use this for initialization
	void Start () {
		
		one1 = false;
	}
	public static bool one1;
	public Texture po;
	
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	
	public GUIStyle fon;

	// Update is called once per frame
	void Update () {
	
	}
	  /// <summary>
	  /// Any collider sets the flag, with no tag check.
	  /// </summary>
	  void OnTriggerEnter (Collider other) {
		  { one1 = true;
		  		
		  
	}

	
	}
	void OnGUI(){
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		
		if (one1 ) {
			GUI.DrawTexture(new Rect(0, 400, 256, 128), po);
			
			// Positions are in the 1024x768 design space and are scaled by the matrix above.
			GUI.Label(new Rect(420,300,100,100),"Station is ahead. Stop the Train.",fon);
			// Called on every GUI event while one1 is true, so several hideone1 calls get queued;
			// the first one after two seconds clears the flag.
			Invoke("hideone1",2f);
		}
		// restore matrix before returning
		GUI.matrix = svMat; 
			
	}
	
	void hideone1 () {
		one1 = false;
	}
}
