/*
 * Each time a countdown of AnimationSpeed seconds runs out while StartAnimation is set, steps the
 * material's texture one eighth to the side.
 */
using UnityEngine;

public class Pop : MonoBehaviour {
	public bool StartAnimation;
	public bool ToLeft;
	public float AnimationSpeed=1;
	public float offset;
	public float intTimer=1;
	// Update is called once per frame
	void Update () {
		
		if(StartAnimation == true){
			intTimer -= Time.deltaTime;
			if(intTimer <= 0){
				intTimer = AnimationSpeed;
				offset += 0.125f;
				this.renderer.material.mainTextureOffset = new Vector2(offset,renderer.material.mainTextureOffset.y);
			}
		}
	}
}
