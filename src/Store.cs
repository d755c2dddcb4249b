/*
 * Runs the store screen. Start finds and sizes the GUI textures, fades in the background and
 * tweens the buttons to their target heights. While the mouse button is held, Update passes its
 * position to MovementControl, which hit-tests each button. The three purchase buttons start a
 * Billing purchase only while their lock texture is active and no purchase was started yet.
 * Billing later calls purchased, which writes unlock flags to PlayerPrefs, and checkLocks hides
 * each lock whose flags are all set.
 */
using UnityEngine;

public class Store : MonoBehaviour {
	
	private GUITexture background, brsh, lboard,google, achiev, home, lvlcomtext, lvlcombox, next, mgames,
	fb, lvltext, noads, trucks, levels, lockTex1, lockTex2, lockTex3, board; 
	/// <summary>
	/// Only the y parts of the home, noads, trucks, levels and lock positions are read, as tween
	/// targets.
	/// </summary>
	private Vector3 _lvlconboxpos = new Vector3(0.01f, 0.079f, 1), _homepos = new Vector3(0.78f, 0.82f, 1),
	_mgamespos = new Vector3(0.37f, 0.08f, 1), _nextpos = new Vector3(0.44f, 0.075f, 1),
	_fbpos = new Vector3(0.15f, 0.06f, 1),  _lvlcomtxtpos = new Vector3(0.15f, 0.67f, 1),
	_lvltxtpos = new Vector3(0.06f, 0.75f, 1), _lboardpos = new Vector3(0.01f, 0f, 1),  _googlepos = new Vector3(0.632f, 0.09f, 1),
	_achpos = new Vector3(0.1f, 0f, 1), _brshpos = new Vector3(0.2f, 0.2f, 1), _noadspos = new Vector3(0.18f, 0.18f, 1),
	_truckspos =new Vector3(0.42f, 0.18f, 1), _levelspos = new Vector3(0.66f, 0.18f, 1), _lock1pos = new Vector3(0.23f, 0.07f, 1),
		_lock2pos =new Vector3(0.23f, 0.07f, 1), _lock3pos = new Vector3(0.23f,0.07f, 1); 
	int nextlevel ;
	bool onTimeclick, mgamesclicked;
	
	/// <summary>
	/// Indexes 0, 1 and 2 belong to the noads, trucks and levels buttons and to lock1, lock2 and
	/// lock3; purchased branches on these same entries.
	/// </summary>
	private static string[] skus = new string[] {
		"com.timuzsolutions.battlepath3dze.noads",
		"com.timuzsolutions.battlepath3dze.unlockallvehicles",
		"com.timuzsolutions.battlepath3dze.unlockalllevelsandvehicles"
	};

	// Use this for initialization
	void Start () {
		checkLocks();
		string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		onTimeclick = false;
		background =  GameObject.Find("BG").guiTexture;
		
		// Stretches the background over the whole screen in pixels.
		background.pixelInset = new Rect(0f,0f,Screen.width,Screen.height);
		
		
		home = GUIUtils.FindAndFit("home");
		board = GUIUtils.FindAndFit("board");
		mgames = GUIUtils.FindAndFit("mgames");
		
		noads = GUIUtils.FindAndFit("Noads");
		trucks = GUIUtils.FindAndFit("trucks");
		levels = GUIUtils.FindAndFit("levels");
		
		lockTex1 = GUIUtils.FindAndFit("lock1");
		lockTex2 = GUIUtils.FindAndFit("lock2");
		lockTex3 = GUIUtils.FindAndFit("lock3");
		
		iTween.FadeTo(background.gameObject, iTween.Hash("alpha", 1, "time", 0.5, "delay", 0, "easetype", "easeincubic"));	
		
		// The one-second delay lets the buttons start moving after the half-second background fade
		// has finished.
		iTween.MoveTo(home.gameObject, iTween.Hash("y", _homepos.y , "time", 0.5, "delay",1 , "easetype","easeOutQuint"));
		// This button moves to y 0 rather than to a stored position.
		iTween.MoveTo(mgames.gameObject, iTween.Hash("y", 0 , "time", 1, "delay",1 , "easetype","easeOutQuint"));
		
		iTween.MoveTo(noads.gameObject, iTween.Hash("y", _noadspos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
		iTween.MoveTo(trucks.gameObject, iTween.Hash("y", _truckspos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
		iTween.MoveTo(levels.gameObject, iTween.Hash("y", _levelspos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
		
		iTween.MoveTo(lockTex1.gameObject, iTween.Hash("y", _lock1pos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
		iTween.MoveTo(lockTex2.gameObject, iTween.Hash("y", _lock2pos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
		iTween.MoveTo(lockTex3.gameObject, iTween.Hash("y",_lock3pos.y , "time", 0.75, "delay",1 , "easetype","easeOutQuint"));
			
		// The call at the top of Start runs before the lock textures are found, so its own checks
		// skip them; this call can hide them.
		checkLocks();
	}  
	
	// Update is called once per frame
	void Update () {
		// GetMouseButton stays true on every frame the button is held, so MovementControl runs
		// repeatedly. The two flags stop the purchase and more-games actions from repeating.
		if (Input.GetMouseButton(0)) 
		{
			MovementControl(Input.mousePosition);	
		}
	}
	
	void OnDisable() {
	}

	void MovementControl(Vector2 position) {
		// Screen rects and mousePosition are both in pixels measured from the bottom-left corner.
		if (home.GetScreenRect().Contains(position)) 
		{
			Application.LoadLevel("Menu");
		}
		
		// Only Start clears onTimeclick, so after one purchase request, taps on all three purchase
		// buttons are ignored while this component lives.
		if (noads.GetScreenRect().Contains(position) && !onTimeclick && lockTex1.gameObject.activeInHierarchy) 
		{
			onTimeclick = true;	
			Billing.Purchase(skus[0], purchased);
		}
		if (trucks.GetScreenRect().Contains(position) && !onTimeclick && lockTex2.gameObject.activeInHierarchy) 
		{
		  onTimeclick = true;
		  Billing.Purchase(skus[1], purchased);
		}
		 if (levels.GetScreenRect().Contains(position) && !onTimeclick && lockTex3.gameObject.activeInHierarchy) 
		{
		  onTimeclick = true;
		  Billing.Purchase(skus[2], purchased);
		}
		
		// mgamesclicked is never cleared here, so more games opens at most once per load of this
		// screen.
		if (mgames.GetScreenRect().Contains(position)&& !mgamesclicked)
		{
			mgamesclicked = true;
			if(OBMENOAdsManager.Instance)
				OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
	
	/// <summary>
	/// Only a paid answer records the unlock, under the keys that checkLocks reads for that lock.
	/// </summary>
	void purchased(string sku, bool paid) {
		// An answer that is not paid changes nothing.
		if (!paid)
			return;
		if (sku == skus[0]) {
			PlayerPrefs.SetString(gameEnum.NoAds, "true");
		} else {
			// Either vehicle sku sets all six flags, so lock2 hides. Only skus[2] also sets
			// LevelsUnlocked to 10, which lock3 needs as well.
			foreach (string key in new string[] { gameEnum.Gun2unlocked, gameEnum.Gun3unlocked, gameEnum.Gun4unlocked,
				gameEnum.Gun5unlocked, gameEnum.Gun6unlocked, gameEnum.gplusclicked })
				PlayerPrefs.SetString(key, "true");
			if (sku == skus[2])
				PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
		}
		// Hides the bought lock right away, without reloading the screen.
		checkLocks();
	}
	
	void checkLocks() {
		if (PlayerPrefs.GetString(gameEnum.NoAds) == "true" && lockTex1) {lockTex1.gameObject.SetActive(false);}		
		if (PlayerPrefs.GetString(gameEnum.Gun2unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun3unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun4unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun5unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun6unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.gplusclicked) == "true" && lockTex2) {lockTex2.gameObject.SetActive(false);}
		   // Needs at least 10 levels plus every flag that lock2 needs. So buying skus[1] alone
		   // hides lock2 but leaves lock3 shown.
		   if (PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >= 10  && lockTex3 && lockTex3.gameObject.activeInHierarchy &&
		    PlayerPrefs.GetString(gameEnum.Gun2unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun3unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun4unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun5unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.Gun6unlocked) == "true"&&
		    PlayerPrefs.GetString(gameEnum.gplusclicked) == "true"	 && lockTex3) {lockTex3.gameObject.SetActive(false);}
	}

}
