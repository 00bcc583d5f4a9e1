/*
 * Destroys its own object in any frame where the static deleteglobal flag is set. Start clears the
 * flag.
 */
using UnityEngine;

public class HouseScript : MonoBehaviour {
	public static bool deleteglobal;
	void Start () {
		deleteglobal=false;
	}
	void Update () {
		if(deleteglobal)
		{
			Destroy(gameObject);
		}
	}
}
