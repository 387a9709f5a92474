using UnityEngine;
using UnityEngine.UI;

public class CameraAngle : MonoBehaviour {
	public GameObject cam1;
	public GameObject mainCam;

	/// <summary>
	/// Shared across all instances; any instance's Start resets it to false.
	/// </summary>
	public static bool one;
	public Vector3 scale;
	public Texture poup;
	public AudioClip tantan;
	public bool Cam2 = false;

	public float originalWidth  = 1024f;  // define here the original resolution
	public float originalHeight = 768f; // you used to create the GUI contents

	// Use this for initialization
	void Start () {
		one = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	    
	}
    void OnTriggerEnter ( Collider other)
    {
        // Any collider triggers the switch; needs an AudioSource here.
        GetComponent<AudioSource>().PlayOneShot(tantan);
        cam1.SetActive (true);
		mainCam.SetActive (false);
		one = true;
    }
}
