// Stand-in for the cross-platform input package: virtual axes fed by on-screen touch pads, falling
// back to the engine's input. Only what the game's scripts call or derive from.
using System.Collections.Generic;
using UnityEngine;

public static class CrossPlatformInput {
	static Dictionary<string, JoystickAbstract> pads = new Dictionary<string, JoystickAbstract>();

	// What a live touch pad publishes under that name, else the engine's axis.
	public static float GetAxis (string name) {
		JoystickAbstract pad;
		if (pads.TryGetValue(name, out pad) && pad && pad.enabled && pad.gameObject.activeInHierarchy)
			return name == pad.horizontalAxisName ? pad.position.x : pad.position.y;
		return Input.GetAxis(name);
	}

	internal static void Publish (JoystickAbstract pad) {
		if (pad.useX) pads[pad.horizontalAxisName] = pad;
		if (pad.useY) pads[pad.verticalAxisName] = pad;
	}
}

public class JoystickAbstract : MonoBehaviour {
	public enum ReturnStyleOption { Linear, Curved }

	public Vector2 position;
	public float sensitivity = 1;
	public float interpolateTime = 10;
	public bool useX = true;
	public bool useY = true;
	public ReturnStyleOption autoReturnStyle;
	public Vector2 autoReturnSpeed = new Vector2(4, 4);
	public string horizontalAxisName = "Horizontal";
	public string verticalAxisName = "Vertical";
	protected int lastFingerId = -1;

	public void ResetJoystick () {
		lastFingerId = -1;
	}

	protected virtual void ZeroWhenUnused () {
		position = Vector2.zero;
	}
}

public class TouchPad : JoystickAbstract {
	public Rect touchZoneRect;
	public float sensitivityRelativeX = 50;
	public float sensitivityRelativeY = 50;
	public float swipeScale = 10;
	protected Vector2 touchStart;
	protected Vector2 lastTouchPos;
	protected Vector2 touchDelta;

	// Claims a touch that begins inside the zone while no finger is claimed.
	protected virtual void ForEachTouch (Touch touch, Vector2 guiTouchPos) {
		if (lastFingerId == -1 && touch.phase == TouchPhase.Began && touchZoneRect.Contains(touch.position))
			lastFingerId = touch.fingerId;
	}

	void Update () {
		foreach (Touch touch in Input.touches)
			ForEachTouch(touch, new Vector2(touch.position.x, Screen.height - touch.position.y));
		if (lastFingerId == -1)
			ZeroWhenUnused();
		CrossPlatformInput.Publish(this);
	}
}
