/*
 * Works like a floating stick: the tracked finger's first contact point becomes the origin. Its
 * later offset from that point is scaled, eased and clamped to between -1 and 1 until the touch
 * ends.
 */
using UnityEngine;

public class TouchPadRelativePositional : TouchPad {
	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos) {
		base.ForEachTouch(touch, guiTouchPos);
		
		if (lastFingerId != touch.fingerId)
			return;
		

		if (touch.phase == TouchPhase.Began)
			touchStart = touch.position;
		
       	Vector2 targetPosition = new Vector2((touch.position.x - touchStart.x)/sensitivityRelativeX, (touch.position.y - touchStart.y)/sensitivityRelativeY);
		
		Vector2 lerpedPosition = Vector2.Lerp(position, targetPosition * sensitivity*2, Time.deltaTime * interpolateTime);

		if (useX)
			position.x = Mathf.Clamp(lerpedPosition.x, -1, 1);

		if (useY)
			position.y = Mathf.Clamp(lerpedPosition.y, -1, 1);
		
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			ResetJoystick();
	}
}
