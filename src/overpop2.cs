/*
 * Holds one static flag, shared by scripts and tests through the class.
 */
using UnityEngine;

public class overpop2 : MonoBehaviour {
	public static bool over2;
}
