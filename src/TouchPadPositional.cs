/*
 * Turns the tracked finger's offset from the touch zone's centre into a stick value between -1 and
 * 1. The value is eased toward its target each frame and reset when the touch ends.
 */
using UnityEngine;

public class TouchPadPositional : TouchPad {
	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos) {
		base.ForEachTouch(touch, guiTouchPos);
		
		
		if (lastFingerId == touch.fingerId) {
	       	// Per axis, this is the distance from the zone centre divided by the relative
	       	// sensitivity, then doubled.
	       	Vector2 targetPosition = new Vector2((touch.position.x - touchZoneRect.center.x) / sensitivityRelativeX, (touch.position.y - touchZoneRect.center.y) / sensitivityRelativeY)*2;
			
			Vector2 lerpedPosition = Vector2.Lerp(position, targetPosition * sensitivity, Time.deltaTime * interpolateTime);
			
			if (useX)
				position.x = Mathf.Clamp(lerpedPosition.x, -1, 1);
	
			if (useY)
				position.y = Mathf.Clamp(lerpedPosition.y, -1, 1);
			
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
				ResetJoystick();
			}
		}
	}
}
