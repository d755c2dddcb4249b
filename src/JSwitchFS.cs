/*
 * Draws a small corner button that toggles between fullscreen at the desktop resolution and a
 * windowed size captured in Start.
 */
using UnityEngine;

public class JSwitchFS : MonoBehaviour
{
	public Texture2D toFS;
	public Texture2D toWin;
	
	private int winx;
	private int winy;
	private int fsx;
	private int fsy;
	private int refresh;
	
	void Start () 
	{
		Resolution res = Screen.currentResolution;
		fsx = res.width;
		fsy = res.height;
		refresh = res.refreshRate;

		winx = Screen.width;
		winy = Screen.height;
		// If the game starts fullscreen, the window size is the screen less a border, capped at
		// 640x480. For example, 1920x1080 gives 640x480 and 600x500 gives 592x460.
		if (Screen.fullScreen) {
			winx = (winx < 680)? winx-8 : 640;
			winy = (winy < 520)? winy-40 : 480;
		}
	}
	
	void OnGUI () 
	{
		if (GUI.Button(new Rect(16, 16, 34, 24), Screen.fullScreen? toWin : toFS, GUIStyle.none)) {
			if (Screen.fullScreen) {
				Screen.SetResolution(winx, winy, false, refresh);
			}
			else {
				Screen.SetResolution(fsx, fsy, true, refresh);
			}
		}
	}
}
