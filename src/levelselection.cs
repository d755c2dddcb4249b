/*
 * Runs the level-select screen. It reads the saved unlock count from PlayerPrefs and hides a lock
 * object for each unlocked level every frame. A mouse press is handled in three ways: it is tested
 * against the home and more-games GUITextures, it is raycast into the scene to pick a LevelN
 * object, and it is recorded as a drag start. When a level is picked, its scene name is stored in
 * Loading.levelName and the Loading scene is loaded. OnGUI's next/prev buttons slide the levels
 * container by fixed steps.
 */
using UnityEngine;
public class levelselection : MonoBehaviour {
private GUITexture home;
private GUITexture mgames;
string selectedlevel;
public GameObject levels;
private GameObject lock1;
private GameObject lock2;
private GameObject lock3;
private GameObject lock4;
private GameObject lock5;
private GameObject lock6;
private GameObject lock7;
private GameObject lock8;

private GameObject lock9;
private GameObject lock10;
/// <summary>
/// Horizontal drag distance from press to release, pos1.x - pos2.x. It is positive when the pointer
/// moved left.
/// </summary>
float diff;
int i;
public GUIStyle prev;
public GUIStyle next;

/// <summary>
/// Number of steps the levels strip has been shifted left. The buttons in OnGUI keep it between 0
/// and 9.
/// </summary>
int clickcount=0;
	void Start () {
		if(OBMENOAdsManager.Instance)
			OBMENOAdsManager.Instance.ShowAd(GameState.MENU);
		Debug.Log(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));	
		home = GUIUtils.FindAndFit("home");
		mgames= GUIUtils.FindAndFit("mgames");
		pos1=new Vector2(0,0);
		pos2=new Vector2(0,0);
		lock1=GameObject.Find("lock1");
		lock2=GameObject.Find("lock2");
		lock3=GameObject.Find("lock3");
		lock4=GameObject.Find("lock4");
		lock5=GameObject.Find("lock5");
		lock6=GameObject.Find("lock6");
		lock7=GameObject.Find("lock7");
		lock8=GameObject.Find("lock8");
		lock9=GameObject.Find("lock9");
		lock10=GameObject.Find("lock10");
		// Both buttons slide to y 0.08 over one second, starting after a 1.25 s delay.
		iTween.MoveTo(mgames.gameObject,iTween.Hash("y",0.08,"time",1,"delay",1.25,"easetype","easeOutQuint"));
		iTween.MoveTo(home.gameObject,iTween.Hash("y",0.08,"time",1,"delay",1.25,"easetype","easeOutQuint"));
		
		// Running this before the first frame means unlocked levels appear without their locks
		// from the start.
		checklocks();
	}
	
	/// <summary>
	/// Hides lockN when the saved count is at least N. For example, a value of 4 hides lock2 to
	/// lock4. lock1 is never touched. A missing key reads as 0 and hides nothing. Locks are only
	/// ever hidden, never shown again.
	/// </summary>
	void checklocks(){
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2)
		{
			lock2.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3)
		{
			lock3.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4)
		{
			lock4.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5)
		{
			lock5.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6)
		{
			lock6.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7)
		{
			lock7.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8)
		{
			lock8.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9)
		{
			lock9.gameObject.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10)
		{
			lock10.gameObject.SetActive(false);
		}
	}
	
	Vector2 pos1, pos2;
	void Update () {
		// Re-reads PlayerPrefs every frame, so an unlock saved while this scene is open takes
		// effect.
		checklocks();
		if(Input.GetMouseButtonDown(0)){
			clickcontrol(Input.mousePosition);
			Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// The ray is cast from the main camera up to 100 units. Level1 has no unlock test, so
			// it is always selectable. LevelN for N ≥ 2 needs a saved count of at least N.
			if(Physics.Raycast(ray,out hit,100)){
				if(hit.transform.name=="Level1"){
				Debug.Log ("6clicked");
					selectedlevel="LEVEL1";
					goToOtherLevel();
				}
				
				if(hit.transform.name=="Level2"&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=2){
					selectedlevel="LEVEL2";
					goToOtherLevel();
				}
				
				if(hit.transform.name=="Level3"&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=3){
					selectedlevel="LEVEL3";
					goToOtherLevel();
				}
				
				if(hit.transform.name=="Level4"&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=4){
					selectedlevel="LEVEL4";
					goToOtherLevel();
				}
				
				if(hit.transform.name=="Level5"&& PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=5){
					selectedlevel="LEVEL5";
					goToOtherLevel();
				}
				if(hit.transform.name=="Level6" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=6){
					selectedlevel="LEVEL6";
				Debug.Log ("6clicked");
					goToOtherLevel();
				}
				if(hit.transform.name=="Level7" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=7){
				Debug.Log ("6clicked");
					selectedlevel="LEVEL7";
					goToOtherLevel();
				}
				if(hit.transform.name=="Level8" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=8){
				Debug.Log ("6clicked");
					selectedlevel="LEVEL8";
					goToOtherLevel();
				}
				if(hit.transform.name=="Level9" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=9){
					selectedlevel="LEVEL9";
					goToOtherLevel();
				}
				if(hit.transform.name=="Level10" && PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>=10){
					selectedlevel="LEVEL10";
					goToOtherLevel();
				}
		}
				// Each press resets both points to the press position, which serves as the drag
				// start.
				pos1=Input.mousePosition;
				pos2=Input.mousePosition;
		}
		if(Input.GetMouseButtonUp(0)){
						pos2=Input.mousePosition;
						// Only x is compared, so vertical movement has no effect on diff.
						diff=(pos1.x-pos2.x);
					}
	}
	/// <summary>
	/// Called only from the press branch of Update, so the GetMouseButtonDown test below is already
	/// true there. The more-games call is skipped when no ad manager instance exists.
	/// </summary>
	void clickcontrol(Vector2 pos){
		if(home.GetScreenRect().Contains(pos))
    { 
      Application.LoadLevel("Menu");
    }
	if(mgames.GetScreenRect().Contains(Input.mousePosition)&&Input.GetMouseButtonDown(0)){
			if(OBMENOAdsManager.Instance)
				OBMENOAdsManager.Instance.ShowMoreGames();
		}
	}
	/// <summary>
	/// The chosen scene name must be stored before the Loading scene is requested.
	/// </summary>
	void goToOtherLevel()
	{
	Loading.levelName=selectedlevel;
	Application.LoadLevel("Loading");
	}
	
	void OnGUI()
	{
		// The square button is Screen.width/20 on each side. At 1280 px wide it is 64 px, placed
		// at x ≈ 1066.7. Each press moves the strip 15.3 units left over 0.2 s. Nine presses move
		// it 137.7 units, giving ten positions in all.
		if(clickcount<9 && GUI.Button(new Rect(Screen.width/1.2f,Screen.height/2.03f,Screen.width/20,Screen.width/20),string.Empty,next))
		{
			
			clickcount++;
			iTween.MoveTo(levels,iTween.Hash("x",(levels.transform.position.x-15.3f),"time",0.2));
			
		
			
		}
		
		// Shown only after at least one next press. It undoes one step by moving the strip 15.3
		// units right.
		if(clickcount>0 && GUI.Button(new Rect(Screen.width/7,Screen.height/2.03f,Screen.width/20,Screen.width/20),"	",prev))
		{
			
			clickcount--;
			iTween.MoveTo(levels,iTween.Hash("x",(levels.transform.position.x+15.3f),"time",0.2));
			
			
			
		}
	}
}
