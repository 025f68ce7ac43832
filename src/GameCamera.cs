/*
 * Sets up the game scene at startup. It letterboxes the main camera to a 720x1280 portrait shape,
 * derives the play area from it, and initializes the player ship, weapons, GUI, level objects,
 * sound and music. It then restores the sound and music toggles and starts the "main" track. The
 * static save and load methods keep progress, weapons and upgrades in PlayerPrefs and read the
 * Ship through playerGO, so Start must have run before they are called.
 */
using UnityEngine;

public class GameCamera : MonoBehaviour {
	
	public static int numberOfWeapons=25;
	public static bool fullVersion;
	public static int numberOfEnemies=20;
	
	public GUIStyle styleMain;
	public GUIStyle styleBars1, styleBars2, styleBars3;

	public static GameObject playerGO;
	public gui guiPainter=new gui();

	void Start () {
		// updateScreen runs first because setPlayArea reads Camera.main.aspect, which follows the
		// viewport rect set there.
		updateScreen();
		setPlayArea();
		playerGO=GameObject.Find("player_ship");
		playerGO.GetComponent<Ship>().startInit();
		playerGO.GetComponent<weapons>().InitWeapons();
		guiPainter.init(gameObject,styleMain,styleBars1,styleBars2,styleBars3);
		
		GetComponent<levels>().takeSceneObjects();
		GetComponent<levels>().turnObjectsOff();
		
		GetComponent<sound>().init();
		GetComponent<music>().init();
		
		GetComponent<AudioListener>().velocityUpdateMode=AudioVelocityUpdateMode.Dynamic;
		
		// A missing key means no saved choice, so both toggles default to on.
		if(PlayerPrefs.HasKey("soundOn")){
			sound.soundOn=gui.intToBool(PlayerPrefs.GetInt("soundOn"));
		}else{
			sound.soundOn=true;
		}
		
		if(PlayerPrefs.HasKey("musicOn")){
			sound.musicOn=gui.intToBool(PlayerPrefs.GetInt("musicOn"));
		}else{
			sound.musicOn=true;
		}
		
		music.musicObject.doMusic("main");
	}
	
	void OnGUI () {
		guiPainter.draw(levels.menuState);
	}
	
	void Update () {
		
		// Game time freezes here, but Update still runs at timeScale 0, so guiPainter.Update keeps
		// handling the quit window.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Screen.sleepTimeout=SleepTimeout.SystemSetting;
			sound.doSound("gui_button_click",0,0.0f,0.0f,0.01f);
		
			gui.confirmQuitWindow=true;
			Time.timeScale=0.0f;
		}
		
		guiPainter.Update();
	}
	
	void updateScreen(){
		float w=720f;
		float h=1280f;
	
		int size=10;
	
		//portrait orientation
		float desiredRatio=h/w;
		// Both ratios are height over width, so the letterbox assumes a portrait screen; e.g. a
		// 1080x1920 screen gives 1.78 against 1.78 and a full viewport.
		float currentRatio=(float)Screen.height/Screen.width;
	
		Camera.main.orthographicSize=size;
	
		Rect cr=Camera.main.rect;
		// A taller screen gets bands above and below, a wider one at the sides; e.g. 1536x2048
		// gives 1.33, so width 0.75 and x 0.125.
		if(currentRatio>desiredRatio){
			cr.y=0.5f*(1.0f-desiredRatio/currentRatio);
			cr.height=desiredRatio/currentRatio;
		}else{
			cr.x=0.5f*(1.0f-currentRatio/desiredRatio);
			cr.width=currentRatio/desiredRatio;
		}
		Camera.main.rect=cr;
	
	}

	void setPlayArea(){
		// Spans the whole camera view centred on the origin; size 10 with aspect 0.5625 gives x
		// -5.625, y -10, width 11.25, height 20.
		Rect r=new Rect(-Camera.main.orthographicSize*Camera.main.aspect, -Camera.main.orthographicSize,2f*Camera.main.orthographicSize*Camera.main.aspect,2f*Camera.main.orthographicSize);
		playArea.setRect(r);
	}

	public static void savePlayerStats(){
		Ship player_script=playerGO.GetComponent<Ship>();
		
		PlayerPrefs.SetInt("level",levels.level);
		PlayerPrefs.SetInt("csNumber",levels.cutsceneNumber);
		PlayerPrefs.SetInt("score",levels.score);
		PlayerPrefs.SetInt("killsPowerup",levels.killsPowerup);
		
		PlayerPrefs.SetInt("wLeft",player_script.weapon_left);
		PlayerPrefs.SetInt("wMain",player_script.weapon_main);
		PlayerPrefs.SetInt("wRight",player_script.weapon_right);
		
		// Exactly 10 weapon levels and 5 upgrades are stored, so the Ship arrays must hold at
		// least that many.
		for(int i=0;i<10;i++){
			PlayerPrefs.SetInt("wLvl"+i.ToString(),player_script.weaponLevels[i]);
		}
		for(int i=0;i<5;i++){
			PlayerPrefs.SetInt("sUp"+i.ToString(),player_script.shipUpgrades[i]);
		}
		
		PlayerPrefs.Save();
	}
	
	public static bool loadPlayerStats(){
		// Only the level key marks a save; the other keys are read unchecked.
		if(PlayerPrefs.HasKey("level")){
			Ship player_script=playerGO.GetComponent<Ship>();
			
			levels.level=PlayerPrefs.GetInt("level");
			levels.cutsceneNumber=PlayerPrefs.GetInt("csNumber");
			levels.score=PlayerPrefs.GetInt("score");
			levels.killsPowerup=PlayerPrefs.GetInt("killsPowerup");
			
			player_script.weapon_left=PlayerPrefs.GetInt("wLeft");
			player_script.weapon_main=PlayerPrefs.GetInt("wMain");
			player_script.weapon_right=PlayerPrefs.GetInt("wRight");
		
			for(int i=0;i<10;i++){
				player_script.weaponLevels[i]=PlayerPrefs.GetInt("wLvl"+i.ToString());
			}
			for(int i=0;i<5;i++){
				player_script.shipUpgrades[i]=PlayerPrefs.GetInt("sUp"+i.ToString());
			}
			return true;
		}else{
			setInitialPlayerStats();
			return false;
		}
	}
	
	public static void setInitialPlayerStats(){
		levels.level=0;
		levels.score=0;
		levels.killsPowerup=0;
		levels.cutsceneNumber=0;
		levels.playerShip.GetComponent<Ship>().InitPlayer();
	}
	
}
