/*
 * Builds the settings screen and turns clicks on it into scene changes. Start stretches the
 * background to the screen, finds the button textures and starts iTween animations: the background
 * fades in after 0.2 s, the board slides in after 0.5 s and the buttons after 1.5 s. While the
 * left button is held, Update passes the pointer position to MovementControl, which tests it
 * against the home and upgrade button rectangles.
 */
using System.Collections;
using UnityEngine;


public class settings : MonoBehaviour {
	
	GUITexture menuBg;
	GUITexture bribevia;
	GUITexture settingsboard;
	GUITexture fb;
	GUITexture mute;
	GUITexture home;
	GUITexture google;
	GUITexture parking;
	GUITexture dlogo;
	GUITexture store;
	GUITexture notSignedIn;
	public Texture2D GsignedIn;
	GUITexture upgrade;
	GUITexture edition;
	
	bool mgamesclicked;
	bool rateUsclicked;
	
	float y;
	
	
	public Color selectedOverColor;
	
	private GameObject tweenObject;
	
	Vector3 _playPos=new Vector3(0.70f,0.08f,2);
	Vector3 _parkPos=new Vector3(0.145875f,0.7f,1);
	Vector3 _dlogPos=new Vector3(0.145875f,0.8f,1);
	Vector3 _settingsPos=new Vector3(0.86f,0.1f,0);
	Vector3 _mGamesPos=new Vector3(0.71f,0.1f,0);
	Vector3 _achivementsPos=new Vector3(0f,0.75f,1);
	Vector3 _lBoardsPos=new Vector3(0.28f,0.75f,1);
	Vector3 _googlePos=new Vector3(0.09f,0.8f,1);
	Vector3 _storePos=new Vector3(0.57f,0.08f,1);
	Vector3 _noadPos=new Vector3(0.88f,0.88f,1);
	Vector3 _boxpos=new Vector3(0.4f,0.05f,0);



	bool nowShowBtn=false;
	void Start () {
		
		menuBg=GameObject.Find ("menubg").guiTexture;
		// pixelInset is in pixels, so this sizes the background to the screen as it is when Start
		// runs.
		menuBg.pixelInset=new Rect(0,0,Screen.width,Screen.height);
		bribevia=GUIUtils.FindAndFit("bribevia");
		
		settingsboard=GUIUtils.FindAndFit("settingsboard");
		upgrade=GUIUtils.FindAndFit("upgrade");
		mute=GUIUtils.FindAndFit("mute");	
		fb=GUIUtils.FindAndFit("fb");
		home=GUIUtils.FindAndFit("home");
		
		iTween.FadeTo(menuBg.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.2f,"easetype","easeincubic"));
		iTween.MoveTo(upgrade.gameObject, iTween.Hash("x",0.525f,"y",0.235f,"time",1,"delay",1.5f,"easetype","easeOutQuint"));
		iTween.MoveTo(fb.gameObject, iTween.Hash("y",0.1f,"time",1,"delay",1.5f,"easetype","easeOutQuint"));
		iTween.MoveTo(settingsboard.gameObject, iTween.Hash("x",0.17f,"y",0.2f,"time",0.5f,"delay",0.5f,"easetype","easeOutQuint"));
		iTween.MoveTo(mute.gameObject, iTween.Hash("x",0.41f,"y",0.23f,"time",1,"delay",1.5f,"easetype","easeOutQuint"));
		iTween.MoveTo(bribevia.gameObject, iTween.Hash("x",0.36f,"y",0.3f,"time",1,"delay",1.5f,"easetype","easeOutQuint"));
		iTween.MoveTo(home.gameObject, iTween.Hash("x",0.3f,"y",0.23f,"time",1,"delay",1.5f,"easetype","easeOutQuint"));
		iTween.FadeTo(menuBg.gameObject, iTween.Hash("alpha",1,"time",1,"delay",0.2f,"easetype","easeincubic"));
		checklogin();
		
	}
	void OnDisable(){
		
	}
	private void  checklogin(){
	}
	void authenticationSucceededEvent(string param){
		
		checklogin();
		
	}
	
	public  void showChartBoost(){
		
	}
	
	// Update is called once per frame
	void  Update (){
	
		// GetMouseButton is true on every frame the button is held, not only the first, so a held
		// press keeps retesting the buttons until the new scene loads.
		if (Input.GetMouseButton(0))
		{
			MovementControl (Input.mousePosition);	
			
		}
	
	
	 checklogin();
	}
	
	
	private void  MovementControl ( Vector2 position  ){
		
		// Input.mousePosition and GetScreenRect both use screen pixels measured from the
		// bottom-left, so they compare directly.
		if(home.GetScreenRect().Contains(position)){
			
			Application.LoadLevel ("Menu");	
			
		}
	
		if(upgrade.GetScreenRect().Contains(position)){
				// The name is set before the load so it is in place when the Loading scene starts.
				Loading.levelName = "tankselection";			
				Application.LoadLevel ("Loading");
			
		}
		
	}
	
	void OnGUI(){
		StartCoroutine (showBtn());
		if(nowShowBtn){
		}
	}
	/// <summary>
	/// Waits 1.5 s, the same delay the button tweens in Start use, before setting nowShowBtn.
	/// </summary>
	IEnumerator showBtn(){
		yield return new WaitForSeconds(1.5f);
		nowShowBtn=true;
	}
	
}
