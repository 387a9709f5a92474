/*
 * Holds one static flag, shared by scripts and tests through the class.
 */
using UnityEngine;

public class counter : MonoBehaviour {
	public static bool gameover;
}
