/*
 * Holds one static flag, shared by scripts and tests through the class.
 */
using UnityEngine;

public class pause2 : MonoBehaviour {
	public static bool gamepause2;
}
