/*
 * Scrolls a texture on one material slot by setting its offset from elapsed time. It scrolls
 * vertically when front is set and horizontally otherwise, and backward or ToLeft reverses the
 * direction.
 */
using UnityEngine;


/// <summary>
/// This class make the offseting.
/// </summary>
public class ArrowPanelAnimation : MonoBehaviour {
	public bool StartAnimation=true;
	public bool ToLeft;
	public bool backward;
	public bool front;
	public float AnimationSpeed=1;
	public float offset;
	public int indexValue;

	// Update is called once per frame
	void FixedUpdate () {
		// The offset is derived from total time, not accumulated, so at speed 2 and 3 seconds it
		// is 6.
		offset = Time.time*AnimationSpeed;
		if(front == true){
			if(backward == true){
				offset *= -1f;
			}
			this.renderer.materials[indexValue].mainTextureOffset = new Vector2(renderer.materials[indexValue].mainTextureOffset.x, offset);
			if(offset>= 10 || offset <= -10)
				offset=0;
			
		}else{		
			if(ToLeft == true){
				offset *= -1f;
			}
			this.renderer.materials[indexValue].mainTextureOffset = new Vector2(offset,renderer.materials[indexValue].mainTextureOffset.y);
			if(offset>= 10 || offset <= -10)
				offset=0;
		}
	}
}
