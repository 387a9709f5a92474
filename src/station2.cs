/*
 * Holds one static flag, shared by scripts and tests through the class.
 */
using UnityEngine;

public class station2 : MonoBehaviour {
	public static bool ctwo;
}
