/*
 * Declares a behaviour whose only member is a static int counter, zero until set.
 */
using UnityEngine;

public class SelectCar : MonoBehaviour {
	public static int clickCount;
}
