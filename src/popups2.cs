using UnityEngine;

public class popups2 : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can hide this popup; Start resets it because statics survive a scene
	/// reload.
	/// </summary>
	public static bool two;
	public Texture poup2;
	public Vector3 scale;
	
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
    // Use this for initialization
    void Start () {
		two = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	 void OnTriggerEnter (Collider other) {
		 
		 two = true;
		  
	}
	
	void OnGUI(){
		
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		
		// Non-short-circuit & evaluates both flags every frame; the popup shows only while
		// overpop2.over2 is false.
		if(!overpop2.over2 & two)
		{
		
		
			GUI.DrawTexture(new Rect(0, 250, 256, 128), poup2);
		}
		// restore matrix before returning
		GUI.matrix = svMat; 
			
	}
}
