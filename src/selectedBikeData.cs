/*
 * Runs the vehicle-pick screen. Start turns the level count saved in PlayerPrefs into lasting
 * per-vehicle unlock flags, then hides the lock overlays and level markers of each vehicle that is
 * unlocked. Each left click is raycast into the scene, and a hit on an open vehicle model stores
 * its key in the static selectedbike before a new scene loads. The static cameFromLevelCompeter,
 * set by callers, decides whether that scene is the next level or the loading screen. The static
 * mee lets unlockShareBike refresh the locks while this screen is live.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour {
	
	/// <summary>
	/// Static so the choice survives the scene load in goToOtherLevel; it holds "vehicle1" to
	/// "vehicle5" once a vehicle is picked.
	/// </summary>
	public static string selectedbike;
	private RaycastHit hit = new RaycastHit();
	private Ray ray = new Ray();
	GameObject truck1;
	GameObject truck2;
	GameObject truck3;
	GameObject truck4;
	GameObject truck5;
	GUITexture flightname;
	GUITexture flightdetails;
	GUITexture sharegplus;
	GUITexture unlocktwo;
	GUITexture unlockthree;
	GUITexture unlockfour;
	GUITexture unlockfive;
	int bikesUnlocked;
	bool gplusClicked;
	public static bool cameFromLevelCompeter;
	/// <summary>
	/// Set in Start; unlockShareBike tests it first because a destroyed component tests false in
	/// Unity.
	/// </summary>
	public static selectedBikeData mee;
		
	// Use this for initialization
	void Start () {
		truck1 = GameObject.Find ("truck1");
		truck2 = GameObject.Find ("truck2");
		truck3 = GameObject.Find ("truck3");
		truck4 = GameObject.Find ("truck4");
		truck5 = GameObject.Find ("truck5");
		SelectCar.clickCount = 0;
		mee = this;
		
		sharegplus =GameObject.Find ("sharegplus").guiTexture;
		unlocktwo=GameObject.Find ("truck2lock").guiTexture;
		unlockthree=GameObject.Find ("truck3lock").guiTexture;
		unlockfour=GameObject.Find ("truck4lock").guiTexture;
		unlockfive=GameObject.Find ("truck5lock").guiTexture;
		Debug.Log (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));
		// More than 2 levels opens vehicle 2, more than 3 vehicle 3, more than 5 vehicle 4 and
		// more than 7 vehicle 5. For example, a saved count of 4 writes flags for vehicles 2 and 3
		// only, and a missing key reads as 0, so nothing is written. Flags are only set here,
		// never cleared, so an unlock stays.
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 2) {
						PlayerPrefs.SetString (gameEnum.Gun2unlocked, "true");
				}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 3) {
			PlayerPrefs.SetString (gameEnum.Gun3unlocked, "true");
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 5) {
			PlayerPrefs.SetString (gameEnum.Gun4unlocked, "true");
		}
		if (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked) > 7) {
			PlayerPrefs.SetString (gameEnum.Gun5unlocked, "true");
		}
			Debug.Log (PlayerPrefs.GetInt (gameEnum.LevelsUnlocked));

		checkBikesLockStatus ();
	}
	
	
		
	void move(Vector2 position){
		
	}	
	
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){			
			move (Input.mousePosition);	
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);			
			// Only models within 100 units of the camera that have a collider can be picked.
			if (Physics.Raycast(ray,out hit,100)){								
				if(hit.transform.name == "truck1c"){				
					selectedbike="vehicle1";
					goToOtherLevel();	
					
				}			
				print (hit.transform.name+"HITS");
				// The level checks here use the same thresholds as Start.
				if((hit.transform.name == "truck2c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >2) ||hit.transform.name == "truck2c" && PlayerPrefs.GetString(gameEnum.Gun2unlocked)=="true"){					
					selectedbike="vehicle2";
					
					goToOtherLevel();
				}
				if((hit.transform.name == "truck3c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >3) ||hit.transform.name == "truck3c" && PlayerPrefs.GetString(gameEnum.Gun3unlocked)=="true"){					
					selectedbike="vehicle3";
					
					goToOtherLevel();
				}
				if((hit.transform.name == "truck4c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >5) ||hit.transform.name == "truck4c" && PlayerPrefs.GetString(gameEnum.Gun4unlocked)=="true"){					
					selectedbike="vehicle4";
					
					goToOtherLevel();
				}
				if((hit.transform.name == "truck5c" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >7) ||hit.transform.name == "truck5c" && PlayerPrefs.GetString(gameEnum.Gun5unlocked)=="true"){					
					selectedbike="vehicle5";
					goToOtherLevel();
				}
				
				
				
			}		
		}
		
		
	}	
	void goToOtherLevel(){
		// The flag is cleared after use so a later visit to this screen goes to the loading screen
		// instead.
		if(cameFromLevelCompeter){			
			Application.LoadLevel("LEVEL"+Levelcomplete.nextlevel);
			cameFromLevelCompeter=false;	
		}else {
			Loading.levelName="LEVELSELECTION";
			Application.LoadLevel ("Loading");
		}
	}
	
	public void checkBikesLockStatus(){
		GameObject level2_1=GameObject.Find ("L2");
		GameObject level3_1=GameObject.Find ("L3");	
		GameObject level4_1=GameObject.Find ("L4");	
		GameObject level5_1=GameObject.Find ("L5");	
		// Either the level threshold or the saved flag unlocks a vehicle, so a flag set by Start
		// or unlockShareBike is enough alone.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >2||PlayerPrefs.GetString(gameEnum.Gun2unlocked)=="true") {
			Debug.Log ("Tank 2 is Unlocked");			
			unlocktwo.gameObject.SetActive(false);			
			// GameObject.Find returns null for missing or already inactive objects, so this guard
			// lets the method run again, as unlockShareBike does, after the markers are hidden.
			if(level2_1) level2_1.SetActive(false);
			
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >3||PlayerPrefs.GetString(gameEnum.Gun3unlocked)=="true") {			
			unlockthree.gameObject.SetActive(false);			
			if(level3_1) level3_1.SetActive(false);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >5||PlayerPrefs.GetString(gameEnum.Gun4unlocked)=="true") {			
			unlockfour.gameObject.SetActive(false);			
			if(level4_1) level4_1.SetActive(false);
		}
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked) >7||PlayerPrefs.GetString(gameEnum.Gun5unlocked)=="true") {			
			unlockfive.gameObject.SetActive(false);			
			if(level5_1) level5_1.SetActive(false);
		}
		
	}
	/// <summary>
	/// The share reward: records the share and, while this screen is open, refreshes its locks.
	/// </summary>
	public static void unlockShareBike(){
		// The flags are saved even when no screen instance exists; the screen reads them when it
		// next starts.
		PlayerPrefs.SetString(gameEnum.gplusclicked, "true");
		PlayerPrefs.SetString(gameEnum.Gun6unlocked, "true");
		if(mee)
			mee.checkBikesLockStatus();
	}
}
