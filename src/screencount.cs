using UnityEngine;

public class screencount : MonoBehaviour {
	public static bool guiboolc;
	public Vector3 scale;
	/// <summary>
	/// Statics keep their value across scene loads unless something resets them.
	/// </summary>
	public static int inc = 0;
	public static bool incb;
	public GUIStyle font;
	
	public float originalWidth = 1024;  // define here the original resolution
	public float originalHeight = 768; // you used to create the GUI contents 
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{ if(other.transform.tag == "Finish")
		{incb = true;}
	}
	
	void OnGUI(){
		scale.x = Screen.width/originalWidth; // calculate hor scale
		scale.y = Screen.height/originalHeight; // calculate vert scale
		scale.z = 1;
		var svMat = GUI.matrix; // save current matrix
		// substitute matrix - only scale is altered from standard
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		// guiboolc is static; another script must set it for the label to show.
		if(guiboolc)
		{
		GUI.Label(new Rect(60,70,100,100),"1/2",font);}
		
		
		
		
		
			
			
			// restore matrix before returning
		GUI.matrix = svMat; 
			
	}
	
	
}
