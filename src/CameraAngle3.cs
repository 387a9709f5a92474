using UnityEngine;

public class CameraAngle3 : MonoBehaviour {
	 public GameObject cam1;
	public GameObject mainCam;
	public bool Cam2 = false;
	public AudioClip tantan;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter (Collider other)
	{
		// Any collider triggers this; without an AudioSource here, the camera switch never runs.
		GetComponent<AudioSource>().PlayOneShot(tantan);
	Debug.Log ("Main camera disabled ");
		cam1.SetActive (true);
		mainCam.SetActive (false);
	}
}
