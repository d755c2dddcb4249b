using UnityEngine;

public class GUIUtils {
	/// <summary>
	/// The GUITexture of the active object of that name, its pixelInset scaled from the 800x480
	/// design screen to the current screen.
	/// </summary>
	public static GUITexture FindAndFit(string name) {
		GUITexture tex = GameObject.Find(name).guiTexture;
		Rect r = tex.pixelInset;
		float sx = Screen.width / 800f, sy = Screen.height / 480f;
		tex.pixelInset = new Rect(r.x * sx, r.y * sy, r.width * sx, r.height * sy);
		return tex;
	}
}
