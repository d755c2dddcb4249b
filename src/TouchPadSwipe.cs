/*
 * Turns the tracked finger's movement between frames into a stick value, so the output follows
 * swipe speed rather than finger position. It also replaces the idle behaviour so the value
 * returns to zero.
 */
using UnityEngine;

public class TouchPadSwipe : TouchPad {
	protected override void ZeroWhenUnused() {
		// Curved removes a fraction of the remaining distance each frame. The other style moves
		// toward zero at a constant rate per second.
		if (autoReturnStyle == JoystickAbstract.ReturnStyleOption.Curved) {
			position.x = Mathf.Lerp(position.x, 0, Time.deltaTime * autoReturnSpeed.x);
			position.y = Mathf.Lerp(position.y, 0, Time.deltaTime * autoReturnSpeed.y);
		} else {
			position.x = Mathf.MoveTowards(position.x, 0, Time.deltaTime * autoReturnSpeed.x);
			position.y = Mathf.MoveTowards(position.y, 0, Time.deltaTime * autoReturnSpeed.y);
		}
	}

	protected override void ForEachTouch(Touch touch, Vector2 guiTouchPos) {
		base.ForEachTouch(touch, guiTouchPos);
		
		if (lastFingerId != touch.fingerId)
			return;
		 
		 
		if (touch.phase == TouchPhase.Began) {
			lastTouchPos = touch.position;
			touchDelta = Vector2.zero;
		}
		
		// This is the previous position minus the current one, so moving the finger right gives a
		// negative x. The easing damps spikes from a single frame.
		touchDelta = Vector2.Lerp(touchDelta, (lastTouchPos-touch.position)/swipeScale, Time.deltaTime * interpolateTime);
		
		if (touch.deltaTime > 0) {
			if (useX) {
				position.x = Mathf.Clamp(touchDelta.x*sensitivity, -1, 1);
			}
			
			if (useY) {
				position.y = Mathf.Clamp(touchDelta.y*sensitivity, -1, 1);
				}
			}
		
		// Stored after use so the next frame measures only its own movement.
		lastTouchPos = touch.position;
		if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) {
			ResetJoystick();
		}
	}
}
