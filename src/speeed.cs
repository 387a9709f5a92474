using UnityEngine;

public class speeed : MonoBehaviour {
	public Texture speed;
	public Vector3 scale;
	
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 

	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Draws the speed badge unconditionally, every GUI event.
	/// </summary>
	void OnGUI(){
		
		// Dividing by float fields avoids integer division; on a 2048x1536 screen scale is 2,2.
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		GUI.DrawTexture(new Rect(30, 20, 202, 67), speed);
		
		// restore matrix before returning
		GUI.matrix = svMat; 
			
	}
}
