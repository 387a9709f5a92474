/*
 * Holds two static flags, shared by scripts and tests through the class.
 */
using UnityEngine;

public class horn : MonoBehaviour {
	public static bool horne;
	public static bool timeo;
}
