// Stand-in for the iTween animation package: MoveTo, FadeTo and FadeFrom tween in a straight line
// (every "easetype" is taken as linear) over "time" seconds after "delay".
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	Hashtable args;
	bool fade, begun;
	float begin, from, to;
	Vector3 start;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Launch(target, args, false);
	}

	public static void FadeTo (GameObject target, Hashtable args) {
		Launch(target, args, true).to = Number(args, "alpha", 1);
	}

	// Sets alpha "a" at once and tweens back to the current alpha.
	public static void FadeFrom (GameObject target, Hashtable args) {
		iTween tween = Launch(target, args, true);
		tween.to = tween.Alpha;
		tween.Alpha = Number(args, "a", 0);
	}

	static iTween Launch (GameObject target, Hashtable args, bool fade) {
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.fade = fade;
		tween.begin = Time.time + Number(args, "delay", 0);
		return tween;
	}

	static float Number (Hashtable args, string key, float otherwise) {
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;
	}

	// The alpha of the object's GUITexture colour, or of its material colour.
	float Alpha {
		get { return guiTexture != null ? guiTexture.color.a : renderer.material.color.a; }
		set {
			if (guiTexture != null) {
				Color c = guiTexture.color;
				c.a = value;
				guiTexture.color = c;
			} else {
				Color c = renderer.material.color;
				c.a = value;
				renderer.material.color = c;
			}
		}
	}

	void Update () {
		if (Time.time < begin) return;
		if (!begun) {
			begun = true;
			start = transform.position;
			from = fade ? Alpha : 0;
		}
		float time = Number(args, "time", 1);
		float k = time <= 0 ? 1 : Mathf.Clamp01((Time.time - begin) / time);
		if (fade) {
			Alpha = Mathf.Lerp(from, to, k);
		} else {
			Vector3 end = new Vector3(Number(args, "x", start.x), Number(args, "y", start.y), Number(args, "z", start.z));
			Vector3 p = transform.position;
			Vector3 now = Vector3.Lerp(start, end, k);
			transform.position = new Vector3(args.ContainsKey("x") ? now.x : p.x, args.ContainsKey("y") ? now.y : p.y, args.ContainsKey("z") ? now.z : p.z);
		}
		if (k >= 1) Destroy(this);
	}
}
