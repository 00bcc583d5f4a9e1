/*
 * Holds only the static delta_y, which the example host sets before cloning a popup.
 */
using UnityEngine;

public class CraneMove : MonoBehaviour {
	public static float delta_y;
}
