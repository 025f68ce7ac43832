/*
 * Draws and drives every screen of the game's immediate-mode Unity GUI on a virtual 720x1280
 * canvas: main menu, in-flight HUD, armory upgrade screen, story cutscenes, options, credits, two
 * help pages and a demo-end screen. init must run first, because it caches the levels component
 * and the player's Ship and builds every rect, style, icon and text the other methods use. Each
 * frame, Update counts down the message timers and resizes the HUD bars, and draw renders the
 * screen picked by its mode argument. Buttons navigate by writing the static levels.menuState,
 * whose values match the draw modes here. The armory copies ship levels into upgLevels and
 * upgCosts through refreshUpgNumbers and writes purchases back through makeUpgrade.
 */
using UnityEngine;

public class gui {
	
	//guistyles 
	GUIStyle style0;
	/// <summary>
	/// style1, style2 and style3 paint the energy, shield and health bars. Update rewrites their
	/// border sizes on every HUD frame, so these are the caller's own style objects, changed in
	/// place.
	/// </summary>
	GUIStyle style1;
	GUIStyle style2;
	GUIStyle style3;
	
	/// <summary>
	/// Indices 0-5 are the stacked main-menu buttons, 150 units apart from y=380 (380, 530 ...
	/// 1130). Index 6 sits above them at y=230 for the full-version button. Mode 7 reuses 4 and 5.
	/// </summary>
	Rect[] menuRects = new Rect[7];
	/// <summary>
	/// Three 230-wide bars along the bottom edge at x = 5, 245 and 485, for energy, shield and
	/// health in that order. Update shrinks their widths to the current fractions.
	/// </summary>
	Rect[] barsRects = new Rect[3];
	
	Rect csPortraitLeft;
	Rect csPortraitRight;
	Rect csText;
	Rect csGoButton;
	Rect fullScreen;
	
	GUIStyle styleUpgButton = new GUIStyle();
	GUIStyle styleUpgArrow = new GUIStyle();
	GUIStyle styleUpgText = new GUIStyle();
	GUIStyle styleUpgEmpty = new GUIStyle();
	GUIStyle styleUpgGo = new GUIStyle();
	GUIStyle styleUpgConfirm = new GUIStyle();
	GUIStyle styleUpgConfirmText = new GUIStyle();
	GUIStyle styleOptionsSound = new GUIStyle();
	GUIStyle[] stylesCutscene = new GUIStyle[6];
	
	/// <summary>
	/// Shared index layout for every per-upgrade array here: 0-4 main weapons, 5-9 side weapons,
	/// 10-14 ship upgrades (damage, fire rate, speed, generator, shield). A weapon level of -1
	/// means the weapon is not owned yet.
	/// </summary>
	int[] upgLevels = new int[15];
	int[] upgCosts = new int[15];
	/// <summary>
	/// refreshUpgNumbers combines these into cost = round(clamp(base + k * clamp(level,0,10) * 100,
	/// 80, 600)). For index 6 (base 350, k 1.1) at level 2 this gives 350 + 220 = 570, and at level
	/// 3 it gives 680, clamped to 600. Indices 0-4 have base 1, so at level 0 their cost is lifted
	/// to the 80 floor.
	/// </summary>
	int[] upgBaseCosts = {1,1,1,1,1,190,350,160,150,320,60,90,70,80,80};
	float[] upgPriceK = {1,1,1,1,1,0.9f,1.1f,0.6f,0.8f,1,0.9f,1,0.8f,1,0.7f};
	
	/// <summary>
	/// Weapon indices for the main, left and right slots, refreshed from the ship. A negative value
	/// means the slot is empty, and draw then skips its icon.
	/// </summary>
	int[] upgSelectedWeapons = {0,7,8};

	Texture[] icons = new Texture[15];
	string[] upgNames = new string[15];
	
	//upg menu button positions
	int[] upgX = {8,152,296,440,584};
	int[] upgY = {0,106,124,268,316,474,530,710,816,864,1008,1148};
	
	Texture shipIcon;
	
	
	/// <summary>
	/// The upgrade, quit and game-over modal windows all share this rect and window style. Their
	/// button coordinates are relative to it.
	/// </summary>
	Rect confirmWindowRect = new Rect(10,489,700,244);
	/// <summary>
	/// upgN holds the upgrade chosen in the armory and stays -1 until one is picked.
	/// confirmWindowFunction and makeUpgrade index the arrays with it, so it has to be set before
	/// confirmUpgradeWindow is raised.
	/// </summary>
	int upgN = -1;
	bool confirmUpgradeWindow = false;
	/// <summary>
	/// Static so that code outside this class can raise them. draw checks both before anything else
	/// and shows only the modal window while either is set.
	/// </summary>
	public static bool confirmQuitWindow = false;
	public static bool gameoverWindow = false;
	/// <summary>
	/// Text on the armory message line. Once upgMessageTimer runs out, Update replaces it with the
	/// credit balance and rearms the timer for one second, so the balance stays current.
	/// </summary>
	string upgMessage = string.Empty;
	float upgMessageTimer = 0;
	
	Rect fireOnOffMessage = new Rect(10,1128,300,80);
	GUIStyle styleFireOnOff = new GUIStyle();
	/// <summary>
	/// Seconds left for the Fire On/Off label. Update turns the remainder into the label's alpha,
	/// so it fades out over the 4 seconds set on each tap.
	/// </summary>
	float fireOnOffTimer = 0;
	
	Rect creditsRect = new Rect(32,32,668,1228);
	GUIStyle styleCredits = new GUIStyle();
	
	
	Rect helpRect = new Rect(20,20,680,1240);
	GUIStyle styleHelp = new GUIStyle();
	
	/// <summary>
	/// Volume passed to every interface sound played from this class.
	/// </summary>
	float guiSoundVol = 0.01f;
	
	//txts
	string[] cutsceneTexts = new string[16];
	/// <summary>
	/// Indexed by levels.cutsceneNumber, like cutsceneTexts. portraitLeft and portraitRight select
	/// entries 0-4 of stylesCutscene, or -1 for no portrait. The goButton label is also compared in
	/// draw to decide what the button does.
	/// </summary>
	cutsceneStruct[] cutscenes = new cutsceneStruct[16];
	public struct cutsceneStruct{
		public int portraitLeft;
		public int portraitRight;
		public string goButton;
	}
	
	string creditsText; 
	string demoEndText; 
	string helpText1; 
	string helpText2; 
	//vars
	levels levelsComponent;
	Ship playersShip;



	/// <summary>
	/// Must be called before draw, Update or refreshUpgNumbers, because all of them dereference
	/// playersShip and the arrays filled here. The ship is found by the scene object name
	/// player_ship. Any resource path that fails to load leaves a null texture or font, because of
	/// the 'as' casts.
	/// </summary>
	public void init(GameObject c,GUIStyle s0,GUIStyle s1,GUIStyle s2,GUIStyle s3){
		levelsComponent = c.GetComponent<levels>();
		playersShip = GameObject.Find("player_ship").GetComponent<Ship>();
		
		style0 = s0;
		style1 = s1;
		style2 = s2;
		style3 = s3;
		
		// Six 512x128 menu buttons centred on the 720-wide canvas ((720-512)/2 = 104), with 22
		// units of spacing.
		for(int i = 0; i < 6; i++){
			menuRects[i] = new Rect(104,380+i*150,512,128);
		}
		menuRects[6] = new Rect(104,230,512,128);
		
		for(int i = 0; i < 3; i++){
			barsRects[i] = new Rect(i*240+5,1228,230,32);
		}
		
		//load icons
		icons[0] = Resources.Load("textures/gui_upg_icon_w0",typeof(Texture)) as Texture;
		icons[1] = Resources.Load("textures/gui_upg_icon_w1",typeof(Texture)) as Texture;
		icons[2] = Resources.Load("textures/gui_upg_icon_w2",typeof(Texture)) as Texture;
		icons[3] = Resources.Load("textures/gui_upg_icon_w3",typeof(Texture)) as Texture;
		icons[4] = Resources.Load("textures/gui_upg_icon_w4",typeof(Texture)) as Texture;
		icons[5] = Resources.Load("textures/gui_upg_icon_w5",typeof(Texture)) as Texture;
		icons[6] = Resources.Load("textures/gui_upg_icon_w6",typeof(Texture)) as Texture;
		icons[7] = Resources.Load("textures/gui_upg_icon_w7",typeof(Texture)) as Texture;
		icons[8] = Resources.Load("textures/gui_upg_icon_w8",typeof(Texture)) as Texture;
		icons[9] = Resources.Load("textures/gui_upg_icon_w9",typeof(Texture)) as Texture;
		
		icons[10] = Resources.Load("textures/gui_upg_icon_ship_damage",typeof(Texture)) as Texture;
		icons[11] = Resources.Load("textures/gui_upg_icon_ship_firerate",typeof(Texture)) as Texture;
		icons[12] = Resources.Load("textures/gui_upg_icon_ship_speed",typeof(Texture)) as Texture;
		icons[13] = Resources.Load("textures/gui_upg_icon_ship_generator",typeof(Texture)) as Texture;
		icons[14] = Resources.Load("textures/gui_upg_icon_ship_shield",typeof(Texture)) as Texture;
		
		shipIcon = Resources.Load("textures/gui_upg_ship",typeof(Texture)) as Texture;
		
		//names
		upgNames[0] = "Straight Pulser";
		upgNames[1] = "Spread Pulser";
		upgNames[2] = "Antiarmor Missile";
		upgNames[3] = "Laser";
		upgNames[4] = "Exposive Missile";
		upgNames[5] = "Antiprojectile laser";
		upgNames[6] = "Aiming Bombs";
		upgNames[7] = "Antigrav Pusher";
		upgNames[8] = "Circle Pulser";
		upgNames[9] = "Attacking Drone";
		
		upgNames[10] = "Damage";
		upgNames[11] = "Fire Rate";
		upgNames[12] = "Speed";
		upgNames[13] = "Generator";
		upgNames[14] = "Shield";
		
		//button style
		styleUpgButton.normal.background = Resources.Load("textures/gui_upg_button",typeof(Texture2D)) as Texture2D;
		styleUpgButton.active.background = Resources.Load("textures/gui_upg_button_pressed",typeof(Texture2D)) as Texture2D;
		styleUpgButton.alignment = TextAnchor.MiddleCenter;
		
		styleUpgArrow.normal.background = Resources.Load("textures/gui_upg_up",typeof(Texture2D)) as Texture2D;
		styleUpgArrow.active.background = Resources.Load("textures/gui_upg_up_pressed",typeof(Texture2D)) as Texture2D;
		styleUpgArrow.normal.textColor = Color.white;
		styleUpgArrow.fontSize = 30;
		styleUpgArrow.wordWrap = true;
		styleUpgArrow.alignment = TextAnchor.MiddleCenter;
		
		styleUpgText.normal.textColor = Color.white;
		styleUpgText.fontSize = 30;
		styleUpgText.wordWrap = true;
		styleUpgText.alignment = TextAnchor.MiddleCenter;
		
		styleUpgEmpty.alignment = TextAnchor.MiddleCenter;
		
		styleUpgGo.normal.background = Resources.Load("textures/gui_upg_go",typeof(Texture2D)) as Texture2D;
		styleUpgGo.active.background = Resources.Load("textures/gui_upg_go_pressed",typeof(Texture2D)) as Texture2D;
		styleUpgGo.normal.textColor = Color.white;
		styleUpgGo.fontSize = 30;
		styleUpgGo.wordWrap = true;
		styleUpgGo.alignment = TextAnchor.MiddleCenter;
		
		styleUpgConfirm.normal.background = Resources.Load("textures/gui_upg_confirm_window",typeof(Texture2D)) as Texture2D;
		styleUpgConfirm.active.background = Resources.Load("textures/gui_upg_confirm_window",typeof(Texture2D)) as Texture2D;
		styleUpgConfirm.normal.textColor = new Color(0.78125f, 0.703125f, 0.5859375f, 1f);
		styleUpgConfirm.fontSize = 30;
		styleUpgConfirm.wordWrap = true;
		styleUpgConfirm.alignment = TextAnchor.MiddleCenter;
		
		styleUpgConfirmText.normal.textColor = new Color(0.78125f, 0.703125f, 0.5859375f, 1f);
		styleUpgConfirmText.fontSize = 30;
		styleUpgConfirmText.wordWrap = true;
		styleUpgConfirmText.alignment = TextAnchor.MiddleCenter;
		
		fullScreen = new Rect(0,0,720,1280);
		styleFireOnOff.fontSize = 64;
		
		// Style for the options toggles. onNormal and onActive apply while the toggle is on, which
		// gives green text. The negative right overflow trims the background to the leftmost 80
		// units of the 500-wide rect, and the left padding of 110 places the label just past it.
		styleOptionsSound.fontSize = 50;
		styleOptionsSound.normal.background = Resources.Load("textures/gui_upg_button",typeof(Texture2D)) as Texture2D;
		styleOptionsSound.normal.textColor = Color.gray;
		styleOptionsSound.onNormal.background = Resources.Load("textures/gui_upg_button_pressed",typeof(Texture2D)) as Texture2D;
		styleOptionsSound.onNormal.textColor = Color.green;
		styleOptionsSound.active.background = Resources.Load("textures/gui_upg_button_pressed",typeof(Texture2D)) as Texture2D;
		styleOptionsSound.active.textColor = Color.white;
		styleOptionsSound.onActive.background = Resources.Load("textures/gui_upg_button_pressed",typeof(Texture2D)) as Texture2D;
		styleOptionsSound.onActive.textColor = Color.white;
		styleOptionsSound.padding.left = 110;
		styleOptionsSound.padding.top = 15;
		styleOptionsSound.overflow.right = -420;
		
		
		// Cutscene layout: two 256x384 portrait frames across the top, a text block below them,
		// and a Go button in the lower-right corner that lines up with the Go/Save/Back buttons of
		// the other screens.
		csPortraitLeft = new Rect(54,27,256,384);
		csPortraitRight = new Rect(414,27,256,384);
		csText = new Rect(54,438,650,772);
		csGoButton = new Rect(444,1127,256,128);
		
		// Entries 0-4 hold portrait textures as backgrounds, and entry 5 is the text style for the
		// cutscene dialogue. The portrait numbers in the cutscenes table refer to these first five
		// entries.
		for(int i = 0; i < 6; i++){
			stylesCutscene[i] = new GUIStyle();
		}
		stylesCutscene[0].normal.background = Resources.Load("cutscenes/portrait_billy",typeof(Texture2D)) as Texture2D;
		stylesCutscene[1].normal.background = Resources.Load("cutscenes/portrait_operator",typeof(Texture2D)) as Texture2D;
		stylesCutscene[2].normal.background = Resources.Load("cutscenes/portrait_friend",typeof(Texture2D)) as Texture2D;
		stylesCutscene[3].normal.background = Resources.Load("cutscenes/portrait_ermolay",typeof(Texture2D)) as Texture2D;
		stylesCutscene[4].normal.background = Resources.Load("cutscenes/portrait_alien",typeof(Texture2D)) as Texture2D;
		stylesCutscene[5].font = Resources.Load("fonts/SYLFAEN",typeof(Font)) as Font;
		stylesCutscene[5].fontSize = 30;
		stylesCutscene[5].wordWrap = true;
		stylesCutscene[5].alignment = TextAnchor.UpperLeft;
		stylesCutscene[5].normal.textColor = new Color(0.515625f, 0.671875f, 0.95703125f, 1f);
		
		//portraits, go button
		cutscenes[0].portraitLeft = 0; cutscenes[0].portraitRight = 1; cutscenes[0].goButton = "Go!";
		cutscenes[1].portraitLeft = 1; cutscenes[1].portraitRight = 0; cutscenes[1].goButton = "Go!";
		cutscenes[2].portraitLeft = 0; cutscenes[2].portraitRight = 2; cutscenes[2].goButton = "Go!";
		cutscenes[3].portraitLeft = 0; cutscenes[3].portraitRight = 2; cutscenes[3].goButton = "Go!";
		cutscenes[4].portraitLeft = 0; cutscenes[4].portraitRight = 2; cutscenes[4].goButton = "Go!";
		cutscenes[5].portraitLeft = 0; cutscenes[5].portraitRight = 2; cutscenes[5].goButton = "Go!";
		cutscenes[6].portraitLeft = 0; cutscenes[6].portraitRight = 3; cutscenes[6].goButton = "Go!";
		cutscenes[7].portraitLeft = 0; cutscenes[7].portraitRight = 4; cutscenes[7].goButton = "Go!";
		cutscenes[8].portraitLeft = 0; cutscenes[8].portraitRight = 4; cutscenes[8].goButton = "Next";
		cutscenes[9].portraitLeft = 0; cutscenes[9].portraitRight = 4; cutscenes[9].goButton = "Go!";
		cutscenes[10].portraitLeft = 0; cutscenes[10].portraitRight = 2; cutscenes[10].goButton = "Go!";
		cutscenes[11].portraitLeft = 0; cutscenes[11].portraitRight = 2; cutscenes[11].goButton = "Next";
		cutscenes[12].portraitLeft = 0; cutscenes[12].portraitRight = 2; cutscenes[12].goButton = "Go!";
		cutscenes[13].portraitLeft = 0; cutscenes[13].portraitRight = -1; cutscenes[13].goButton = "Next";
		cutscenes[14].portraitLeft = 0; cutscenes[14].portraitRight = -1; cutscenes[14].goButton = "Next";
		cutscenes[15].portraitLeft = 0; cutscenes[15].portraitRight = -1; cutscenes[15].goButton = "The end";
		
		//cutscene texts
		cutsceneTexts[0] =	"“Hey, baby!”\n"+
							"“Greetings, captain! Your last mission: destroy the pirate ship Wrong”\n"+
							"“Is it its name?”\n"+
							"“Yes.”\n"+
							"“What did they mean by this?”\n"+
							"“I am not a linguist. Something chinese maybe?”\n"+
							"“Alright, send the coordinates!”\n";
		cutsceneTexts[1] =	"“You destroyed the wrong guy!”\n"+
							"“You mean Wrong? The right guy?”\n"+
							"“No! That ship wasn't Wrong!”\n"+
							"“Wait, I don't get it... Oh, -- this. Now I do get, what the pirats meant under their ship's name.”\n"+
							"“Anyway, the Wrongs  captain tricked us. Now he is after you.”\n"+
							"“Damn! I was just about to move to vacations!”\n"+
							"“You go, it is ok.”\n"+
							"“Come with me, baby”\n"+
							"“Oh, please, Billy! We discussed this already!”\n"+
							"“;/ ”[sighs]\n"+
							"“Just shoot the pirate if he attack you. And upgrade your ship before you leave!”\n";
		cutsceneTexts[2] =	"...He-he, that pirate was an easy target. And nice to be home again. Oh, someone is calling already.\n"+
							"“Friend! You are a pilot, right? Get me an artifact, I will pay.”\n"+
							"“Why me? Ask a transport company.”\n"+
							"“It is not... very typical buisness, you know. There's a chance we won't have a free pass to the sector.”\n"+
							"“Sneaking required?”\n"+
							"“Yea, kinda.”\n"+
							"“Is it dangerous?”\n"+
							"“Ha! Scared? Not realy actually, dont worry!”\n";
		cutsceneTexts[3] =	"“Not realy dangerous, you said? Anyway, got the artifact.”\n"+
							"“Sorry, I underestimated the preciousness of the thing.”\n"+
							"“And what is this thing, do you happen know?”\n"+
							"“I will soon find out, got best scientists, just pull it here.”\n"+
							"“Just one thing...”\n"+
							"“No worries, I will pay three times more, for the risk.”\n";
		cutsceneTexts[4] =	"“Dude, I am sorry, couldn't bring it, got attacked badly.”\n"+
							"“Knew it! Doge of Euthynia figured it out and now hunting for the artifact too.”\n"+
							"“It is so important?”\n"+
							"“Seems so.”\n"+
							"“You could send guards.”\n"+
							"“I am on it, sending a fleet, where are you?”\n"+
							"“Meet me at the Pig Leg nebula.”\n";
		cutsceneTexts[5] =	"“What the --, Opanas?”\n"+
							"“What is the matter?”\n"+
							"“Your bastards attacked me!”\n"+
							"“Realy? It is some kind of misunderstanding!”\n"+
							"“Go to hell, the thing is mine now, you betrayed me!”\n"+
							"“But...” [shhhhh]\n"+
							" ... Now what? Betrayed by the friend. Got that thing on board the whole galaxy is hunting for. And don't even know what it is. I got to visit the old Yermolay. Dangerous to get there, but he seem to be the exact one to explain the artifact.\n";
		cutsceneTexts[6] =	"“Good old Yermolay! Glad to see you!”\n"+
							"“You passed a long way, my firend. What brought you here?”\n"+
							"“Buiseness. You know what is this?”\n"+
							"“Oh! You found the communicator?”\n"+
							"“The -- is that?”\n"+
							"“It is a device to communicate with the creator of our universe!”\n"+
							"“I am an atheist actually.”\n"+
							"“Both, theism and atheism are a form of agnosticism, they derive from lack of knowledge.”\n"+
							"“But I thought our universe was created by the laws of nature!”\n"+
							"“I know what you thought, but the fact is: our universe is artificial, and with the communicator you can...“ [explosion]\n"+
							"“What was that?”\n"+
							"“We are under attack!”\n";
		cutsceneTexts[7] =	"“You are so dead for killing my friend, old Yermolay!”\n"+
							"“Just give us the machine and we will not kill you!”\n"+
							"“-- my --, you -- --, I will remove your face penis!”\n"+
							"“Prepare to die, silly monkey, we are sending best forces!”\n";
		cutsceneTexts[8] =	"“Not so brave now, huh?”\n"+
							"“You don't know what you are playing with!”\n"+
							"“Ok, tell me.”\n"+
							"“It is the Communicator!”\n"+
							"“Dude, you're boring! Tell me something I don't know!”\n"+
							"“Or what will you do?”\n"+
							"“In your ship I found a mutation device, I can turn you into opossum.”\n"+
							"“You won't dare!”\n"+
							"“I won't, simply tell me all you know.”\n";
		cutsceneTexts[9] =	"“Alright, monkey, listen. With the device you can ask the creator for a favor, he will do anything!” [beep, beep]\n"+
							"“What this sound mean?”\n"+
							"“An army approaching, looks like your monkey race is after you.”\n"+
							"“Let's see... oh, it is my friend Opanas! He looks serious! Betrayer! Time to teach him a lesson!”\n";
		cutsceneTexts[10] =	"“Hello again, “friend”.”\n"+
							"“No! Don't kill me!”\n"+
							"“Why not? You used me! I thought we were friends...”\n"+
							"“Sorry, the possibility turned me crazy, I thought you stealing the artifact!”\n"+
							"“Too late for sorries! You could have your device, but attacked me, killed friendship, I can't forgive.”\n"+
							"“Save my life, only I know how to use the device!”\n"+
							"“Oh, interesting. This sounds like I could show some mercy. So, I am listening.”\n"+
							"“There is a light mass black hole in my laboratory, it is required to contact the creator.”\n"+
							"“Your laboratory? This is a trap, isn't it?”\n"+
							"“Well, it is guarded, but take me with you, I will command to let us in.”\n";
		cutsceneTexts[11] =	"“Sad your command did nothing to avoid confrontation.”\n"+
							"“They thought I am your prisoner and forced to let you in.”\n"+
							"“Well, you are a kind of.”\n"+
							"“Sad you destroyed my fleet, I loved it. But that was badass! If you are so good, why don't you conquer the galaxy?”\n"+
							"“I am not that good at controlling such a huge objects.”\n"+
							"“You could ask the creator to give you this skill.”\n"+
							"“I have better idea.”\n"+
							"“(sarcastically) One of your idealistic projects?”\n"+
							"“None of your buiseness.”\n"+
							"“Cmon, tell me, I am your friend.”\n"+
							"“I would if you were.”\n";
		cutsceneTexts[12] =	"“What is that on radar again?”\n"+
							"“The -- with them all! Aliens! They seem to not care much about keeping their facepenises on their faces! What do they need?”\n"+
							"“You could ask.”\n"+
							"“Let us see.”\n"+
							"“What are they saying?”\n"+
							"“That their race is humiliated by me turning one of their leaders into opossum.”\n"+
							"“You did?”\n"+
							"“Yea.”\n"+
							"“Well, it is indeed a well known act of disrespect, they must be angry.”\n"+
							"“Not as angry as I am when someone delays me from conversation with the creator of the universe.”\n";
		cutsceneTexts[13] =	"“So, you are the creators?”\n"+
							"“Greetings, the inner children of our creation!”\n"+
							"“Not so smugly, please.”\n"+
							"“As you wish, precious creature.”\n"+
							"“What I just said?”\n"+
							"“Sorry! So, you found the way to contact us?”\n"+
							"“Yea, and I was told you can do something for me.”\n"+
							"“It is true.”\n"+
							"“But first I have a cosmological question.”\n"+
							"“Go on.”\n";
		cutsceneTexts[14] =	"“If you created our universe, what created yours?”\n"+
							"“Well, possibly our universe was created too, but we have no proof.”\n"+
							"“Isnt the fact that you created a universe - the proof”\n"+
							"“I see zero correlation between these two facts. So, what is your wish?”\n"+
							"“I want all people to be happy for free, without any condition.”\n"+
							"“This option is enabled by default, but this possibility is not too popular.”\n"+
							"“You mean anyone can be happy?”\n"+
							"“Yes, if they want.”\n"+
							"“But it doesn't seem like...”\n"+
							"“I wouldn't lie to you.”\n";
		cutsceneTexts[15] =	"“Ok, I have got another one. There is an operator girl I like. but she refuses to go out with me. Could you do something about?”\n"+
							"“Let me see... oh, it is just a computer program, find the real prototype, she works in the armory.”\n"+
							"“What the --!”\n"+
							"“Yes, age of digital communication. Tricky era.”\n"+
							"“God... why did not it tell me! I expressed so much feelings to her!”\n"+
							"“Guess she wasn't programmed to tell that she is not a human.”\n"+
							"“Ridiculous! Well, thanks, anyway, I'll check the real one.”\n"+
							"“So, you want anything to change?”\n"+
							"“Well, dunno, I'll contact you later. Have stuff to do.”\n"+
							"“Ok, good luck with your stuff. Btw, you are a computer program too.”\n";
		
		//credits text
		
		styleCredits.font = Resources.Load("fonts/SYLFAEN",typeof(Font)) as Font;
		styleCredits.fontSize = 36;
		styleCredits.wordWrap = true;
		styleCredits.alignment = TextAnchor.UpperLeft;
		styleCredits.normal.textColor = new Color(0.93359375f, 0.8671875f, 0.80078125f, 1f);
		creditsText =	"Game design:\n" +
						"    Zensalix\n" +
						"\n" +
						"Programming:\n" +
						"    Zensalix\n" +
						"\n" +
						"Story:\n" +
						"    Zensalix\n" +
						"\n" +
						"2D art:\n" +
						"    PelroRex\n"+
						"    Zensalix\n"+
						"\n"+
						"3D art:\n" +
						"    Zensalix\n" +
						"    SelroZa\n" +
						"    Drasario\n" +
						"    Velvevel\n" +
						"    EvveNor\n" +
						"    Telderex\n" +
						"\n" +
						"Music:\n" +
						"    Zensalix";
		demoEndText =	"Hey, it's Zensalix.\n"+
						"\n"+
						"This is a demo version of the game, includes only 4 of 11 levels.\n"+
						"\n"+
						"Hope you liked playing it. And if you did, guess, you'd like to get the full version.\n"+
						"\n"+
						" - There you'll meet new enemies and bosses.\n"+
						" - Will have to show the masterpiece of control and wisely pick the upgrades.\n"+
						" - Will meet new characters and maybe even see how the story ends, if you be able to survive the challenge.\n"+
						"\n"+
						"The price is $2, and it will make it more likely that my cat never has his milk bowl empty :)\n";
		
		
		
		// richText is on, so help text may carry Unity rich-text tags. The indented lines in the
		// help texts leave room for the bar and button pictures that draw paints beside them.
		styleHelp.fontSize = 36;
		styleHelp.wordWrap = true;
		styleHelp.alignment = TextAnchor.UpperLeft;
		styleHelp.normal.textColor = new Color(0.8203125f, 0.8203125f, 0.8203125f, 1f);
		styleHelp.richText = true;
		helpText1 = 	"Controls:\n"+
						"\n"+
						"1. Slope your device to move the ship.\n"+
						"2. Tap screen to toggle shooting. Why?\n"+
						"\n"+
						"Shooting consumes energy. Turning it off helps to regenerate energy faster. But if you upgrade ship's generator enough, energy won't be a problem.\n"+
						"\n"+
						"\n"+
						"Ship parameters:\n"+
						"\n"+
						"            Energy. Self-regenerates, depending on ship's generator level.\n"+
						"\n"+
						"            Shield. Absorbs damage. Consumes energy to regenerate.\n"+
						"\n"+
						"            Health. Absorbs damage if shield's off. Can regenerate slowly only when the shield is full.\n"+
						"";
		helpText2 =		"Ship weapons:\n"+
						"\n"+
						"Main weapon. Can only be upgraded by picking powerups in battlefield. Each powerup switches main weapon to the one it upgrades.\n"+
						"\n"+
						"Left and Right weapons. Can only be upgraded in armory for credits. Credits will be given for killing enemies.\n"+
						"\n"+
						"\n"+
						"Ship upgrades:\n"+
						"\n"+
						"In the armory between levels pilot can upgrade Damage, Fire Rate, Speed, Generator and Shield. As well as side weapons.\n"+
						"\n"+
						"\n"+
						"Armory:\n"+
						"\n"+
						"        This button upgrades a weapon\n"+
						"\n"+
						"        And this one installs it to the ship";
	}
	
	//read ship level stats into the menu
	public void refreshUpgNumbers(){
		for(int i = 0; i < 15; i++){
			// Indices 0-9 come from weaponLevels and 10-14 from shipUpgrades shifted down by 10.
			// This fixes the index layout shared by every per-upgrade array.
			if(i <= 9){
				upgLevels[i] = playersShip.GetComponent<Ship>().weaponLevels[i];
			}else{
				upgLevels[i] = playersShip.GetComponent<Ship>().shipUpgrades[i-10];
			}
			// A weapon not owned yet (level -1) is priced at level 0, so index 5 costs round(190)
			// = 190 before its first purchase.
			upgCosts[i] = Mathf.RoundToInt( Mathf.Clamp( upgBaseCosts[i] + upgPriceK[i]*Mathf.Clamp(upgLevels[i],0,10)*100, 80, 600 ) );
		}
		//selected
		upgSelectedWeapons[0] = playersShip.GetComponent<Ship>().weapon_main;
		upgSelectedWeapons[1] = playersShip.GetComponent<Ship>().weapon_left;
		upgSelectedWeapons[2] = playersShip.GetComponent<Ship>().weapon_right;
	}
	
	/// <summary>
	/// Window body for the upgrade prompt. The question quotes the level after purchase (current +
	/// 1) and the cached cost. After makeUpgrade runs, upgLevels has been refreshed, so the success
	/// message quotes the new level directly.
	/// </summary>
	void confirmWindowFunction(int windowID){
		string confirmString = "Upgrade " + upgNames[upgN] + " \n to level " + (upgLevels[upgN]+1).ToString() + " for " + upgCosts[upgN].ToString() + " credits?";
		GUI.Label(new Rect(25,25,650,97),confirmString,styleUpgConfirmText);

		// Yes is reached only after draw has checked that the score covers the cost. The purchase
		// is applied before the message is built so that the message reads the refreshed level.
		if(GUI.Button(new Rect(25,147,300,72),"Yes",styleUpgConfirm)){//yes
			makeUpgrade();
			upgMessage = upgNames[upgN]+" upgraded to level " + upgLevels[upgN].ToString() ;
			upgMessageTimer = 3f;
			confirmUpgradeWindow = false;
			sound.doSound("bonus_pickup",0,0,0,guiSoundVol);
		}
		if(GUI.Button(new Rect(375,147,300,72),"Back",styleUpgConfirm)){//back
			confirmUpgradeWindow = false;
			sound.doSound("gui_cancel",0,0,0,guiSoundVol);
		}
	}
	
	/// <summary>
	/// Window body for the quit prompt raised through the static confirmQuitWindow flag. Quitting
	/// leaves saving to other code.
	/// </summary>
	void confirmQuitFunction(int windowID){
		string confirmString = "Quit game?\nStats will be saved to continue later.";
		GUI.Label(new Rect(25,25,650,97),confirmString,styleUpgConfirmText);

		if(GUI.Button(new Rect(25,147,300,72),"Yes, quit",styleUpgConfirm)){//yes
			Application.Quit();
		}
		if(GUI.Button(new Rect(375,147,300,72),"Back to game",styleUpgConfirm)){//back
			// Resuming restores normal time after the quit prompt and keeps the screen from
			// dimming during play.
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			confirmQuitWindow = false;
			Time.timeScale = 1;
		}
	}
	
	/// <summary>
	/// Window body for the game-over prompt. Try again only clears the flag and restarts the music
	/// track named by the current cutscene number; it does not change menuState.
	/// </summary>
	void gameoverFunction(int windowID){
		string confirmString = "Game over.\nTry again this level or go to menu?";
		GUI.Label(new Rect(25,25,650,97),confirmString,styleUpgConfirmText);

		if(GUI.Button(new Rect(25,147,300,72),"Try again",styleUpgConfirm)){//try again
			gameoverWindow = false;
			sound.doSound("gui_button_click",0,0,0,guiSoundVol);
			music.musicObject.doMusic(levels.cutsceneNumber.ToString());
		}
		if(GUI.Button(new Rect(375,147,300,72),"Back to menu",styleUpgConfirm)){//back to menu
			gameoverWindow = false;
			goMainMenu();
		}
	}
	
	/// <summary>
	/// Applies the purchase chosen by upgN to the ship. It subtracts the cost without checking the
	/// balance itself, relying on the check made before the confirm window opened. It ends with
	/// refreshUpgNumbers so that the levels, the next cost and the slots shown are current.
	/// </summary>
	void makeUpgrade(){
		
		if(upgN <= 9){//a weapon
			playersShip.GetComponent<Ship>().weaponLevels[upgN]++;
			// A purchased side weapon is put into an empty slot on its own. With both slots empty
			// it goes left. With one slot empty it fills that slot, unless the other slot already
			// holds this same weapon. Buying a main weapon (0-4) also runs this check.
			if(playersShip.GetComponent<Ship>().weapon_left == -1 && playersShip.GetComponent<Ship>().weapon_right == -1){
				playersShip.GetComponent<Ship>().weapon_left = upgN;
			}else{
				if(playersShip.GetComponent<Ship>().weapon_left == -1 && playersShip.GetComponent<Ship>().weapon_right != upgN){
					playersShip.GetComponent<Ship>().weapon_left = upgN;
				}
				if(playersShip.GetComponent<Ship>().weapon_right == -1 && playersShip.GetComponent<Ship>().weapon_left != upgN){
					playersShip.GetComponent<Ship>().weapon_right = upgN;
				}
			}
		}else{//ship upgrade
			playersShip.GetComponent<Ship>().shipUpgrades[upgN-10]++;
		}
		// Cost is taken from upgCosts before the refresh, so it is the price at the old level that
		// was shown in the prompt.
		levels.score -= upgCosts[upgN];
		refreshUpgNumbers();
	}
	//распот холста
	void setMatrix(){
		float screenWidth = 720;
		float screenHeight = 1280;
		
		Vector3 scale = new Vector3( 1,1,1);
		Vector3 offset = Vector3.zero;
		
		float aspectRatio = screenWidth / screenHeight;
		float aspectPhone = (float)Screen.width / Screen.height;
		
		if(aspectPhone > aspectRatio){//phone is wider than 9:16, black bars at sides
			scale.y = Screen.height / screenHeight;
			scale.x = scale.y;
			offset.x = (Screen.width - Screen.height * aspectRatio)*0.5f ;
		}else{//phone is taller than 9:16, black bars at top & bottom
			scale.x = Screen.width / screenWidth;
			scale.y = scale.x;
			offset.y = (Screen.height  - Screen.width / aspectRatio)*0.5f ;
		}
		GUI.matrix = Matrix4x4.TRS(offset,Quaternion.identity,scale);
	}
	
	//modes
	public void draw(int mode){
		// The matrix has to be set before any control is drawn, so that every rect below is in
		// canvas units.
		setMatrix();
		// The quit and game-over windows take precedence over every mode and return early, so
		// nothing else is drawn or clickable while either is up.
		if(confirmQuitWindow){//confirm quit window
			GUI.ModalWindow(1,confirmWindowRect,confirmQuitFunction,string.Empty,styleUpgConfirm);
			return;
		}
		if(gameoverWindow){//game over window
			GUI.ModalWindow(2,confirmWindowRect,gameoverFunction,string.Empty,styleUpgConfirm);
			return;
		}
		if(mode == 0){
			// Shown only when a saved "level" key exists and the game is not the full version.
			if(PlayerPrefs.HasKey("level") && !GameCamera.fullVersion && GUI.Button(menuRects[6],"Get full version",style0)){
				levels.menu_ship.SetActive(false);
				levels.credits_stars.SetActive(true);
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				levels.menuState = 7;
			}
			// Continue needs saved progress, the "level" key in PlayerPrefs. It loads the stats
			// and goes to mode 3, the cutscene for the saved cutsceneNumber.
			if(PlayerPrefs.HasKey("level") && GUI.Button(menuRects[0],"Continue",style0)){
				levels.menu_ship.SetActive(false);
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				GameCamera.loadPlayerStats();
				music.musicObject.doMusic(levels.cutsceneNumber.ToString());
				levels.menuState = 3;
			}
			if(GUI.Button(menuRects[1],"Start new game",style0)){
				levels.menu_ship.SetActive(false);
				// DeleteAll clears every saved key, including the soundOn and musicOn settings
				// written by the options screen, before the initial stats are set.
				PlayerPrefs.DeleteAll();
				GameCamera.setInitialPlayerStats();
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				levels.menuState = 3;
				music.musicObject.doMusic("0");
			}
			if(GUI.Button(menuRects[2],"Help and tips",style0)){
				levels.menu_ship.SetActive(false);
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				levels.menuState = 6;
			}
			if(GUI.Button(menuRects[3],"Options",style0)){
				levels.menu_ship.SetActive(false);
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				levels.menuState = 4;
			}
			if(GUI.Button(menuRects[4],"Credits",style0)){
				levels.menu_ship.SetActive(false);
				levels.credits_bg.SetActive(true);
				levels.credits_stars.SetActive(true);
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				levels.menuState = 5;
				music.musicObject.doMusic("credits");
			}
			if(GUI.Button(menuRects[5],"Quit",style0)){
				levels.menu_ship.SetActive(false);
				// Sleep is handed back to the system setting before quitting.
				Screen.sleepTimeout = SleepTimeout.SystemSetting;
				sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
				Application.Quit();
			}
		}
		//HUD
		if(mode == 1){
			// Bar widths and border sizes were set by Update earlier in the frame.
			GUI.Box(barsRects[0],string.Empty,style1);
			GUI.Box(barsRects[1],string.Empty,style2);
			GUI.Box(barsRects[2],string.Empty,style3);
			
			// An invisible button covering the whole canvas, so a tap anywhere toggles shooting.
			// The label color chosen here keeps its RGB while Update fades its alpha.
			if(GUI.Button(fullScreen,string.Empty,styleFireOnOff)){
				fireOnOffTimer = 4f;
				//toggle shooting
				playersShip.shooting = !playersShip.shooting;
				if(playersShip.shooting){
					styleFireOnOff.normal.textColor = Color.green;
				}else{
					styleFireOnOff.normal.textColor = Color.white * 0.75f;
				}
			}
			if(fireOnOffTimer > 0){
				if(playersShip.shooting){
					GUI.Label(fireOnOffMessage,"Fire On",styleFireOnOff);
				}else{
			GUI.Label(fireOnOffMessage,"Fire Off",styleFireOnOff);
				}
			}
		}//hud
		//armory menu
		if(mode == 2){
			// Drawn before the armory controls. As a modal window it takes input ahead of the
			// buttons drawn after it.
			if(confirmUpgradeWindow){//confirm upgrade window
				GUI.ModalWindow(0,confirmWindowRect,confirmWindowFunction,string.Empty,styleUpgConfirm);
			}
			//ship upgrades
			for(int i = 0; i < 5; i++){//arrow buttons
				if(GUI.Button(new Rect(upgX[i],upgY[0],128,128),upgLevels[10+i].ToString(),styleUpgArrow)){
					sound.doSound("gui_button_click",0,0,0,guiSoundVol);
					if(levels.score >= upgCosts[10+i]){
						upgN = 10+i;
						confirmUpgradeWindow = true;
						sound.doSound("gui_confirm_window_appear",0,0,0,guiSoundVol);
					}else{
						setUpgMessage("You cant yet afford it",3f);//not enough money
						sound.doSound("gui_not_enough_cash",0,0,0,guiSoundVol);
					}
				}
			}
			// styleUpgText is shared, so the color is set for each price (red when unaffordable)
			// and reset to white after the loop for the other labels.
			for(int i = 0; i < 5; i++){//prices
				if(levels.score >= upgCosts[10+i]){
					styleUpgText.normal.textColor = Color.white;
				}else{
					styleUpgText.normal.textColor = Color.red;
				}
				GUI.Label(new Rect(upgX[i],upgY[1],128,48),upgCosts[10+i].ToString(),styleUpgText);
			}
			styleUpgText.normal.textColor = Color.white;//make default color again
			// The ship-upgrade icons behave exactly like the arrows above them.
			for(int i = 0; i < 5; i++){//icons
				if(GUI.Button(new Rect(upgX[i],upgY[2],128,128),icons[10+i],styleUpgEmpty)){
					sound.doSound("gui_button_click",0,0,0,guiSoundVol);
					if(levels.score >= upgCosts[10+i]){
						upgN = 10+i;
						confirmUpgradeWindow = true;
						sound.doSound("gui_confirm_window_appear",0,0,0,guiSoundVol);
					}else{
						setUpgMessage("You cant yet afford it",3f);//not enough money
						sound.doSound("gui_not_enough_cash",0,0,0,guiSoundVol);
					}
				}
			}
			// Main-weapon levels are shown only for weapons the player has (level > -1). Main
			// weapons are not bought here and have no price row.
			for(int i = 0; i < 5; i++){//lvl numbers
				if(upgLevels[i] > -1){
					GUI.Label(new Rect(upgX[i],upgY[3],128,48),upgLevels[i].ToString(),styleUpgText);
				}
			}
			//buttons
			for(int i = 0; i < 5; i++){
				if(upgLevels[i] > -1){
					if(GUI.Button(new Rect(upgX[i],upgY[4],128,128),icons[i],styleUpgButton)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						playersShip.GetComponent<Ship>().weapon_main = i;
						refreshUpgNumbers();
						setUpgMessage(upgNames[i]+ " installed",3f);
						sound.doSound("install_weapon",0,0,0,guiSoundVol);
					}
				}else{
					if(GUI.Button(new Rect(upgX[i],upgY[4],128,128),icons[i],styleUpgEmpty)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						setUpgMessage("You havent yet picked this weapon up",3f);//havent got the weapon yet
						sound.doSound("gui_buy_weapon_first",0,0,0,guiSoundVol);
					}
				}
			}
			//installed weapons
			GUI.Box(new Rect(upgX[2]-64,upgY[5]+20,256,256),shipIcon,styleUpgEmpty);
			if(upgSelectedWeapons[0] >= 0){
				if(GUI.Button(new Rect(upgX[2],upgY[5]-42,128,128),icons[upgSelectedWeapons[0]],styleUpgEmpty)){}
			}
			if(upgSelectedWeapons[1] >= 0){
				if(GUI.Button(new Rect(upgX[1]+50,upgY[6]-62,128,128),icons[upgSelectedWeapons[1]],styleUpgEmpty)){}
			}
			if(upgSelectedWeapons[2] >= 0){
				if(GUI.Button(new Rect(upgX[3]-50,upgY[6]-62,128,128),icons[upgSelectedWeapons[2]],styleUpgEmpty)){}
			}
			// Side-weapon arrows for items 5-9. The label is blank until the weapon is bought, but
			// the arrow still works, so the first purchase is made from here at the base price.
			for(int i = 0; i < 5; i++){//arrow buttons
				string numberString;
				if(upgLevels[5+i] > -1){
					numberString = upgLevels[5+i].ToString();
				}else{
					numberString = string.Empty;
				}
				if(GUI.Button(new Rect(upgX[i],upgY[7],128,128),numberString,styleUpgArrow)){
					sound.doSound("gui_button_click",0,0,0,guiSoundVol);
					if(levels.score >= upgCosts[5+i]){
						upgN = 5+i;
						confirmUpgradeWindow = true;
						sound.doSound("gui_confirm_window_appear",0,0,0,guiSoundVol);
					}else{
						setUpgMessage("You cant yet afford it",3f);//not enough money
						sound.doSound("gui_not_enough_cash",0,0,0,guiSoundVol);
					}
				}
			}
			for(int i = 0; i < 5; i++){//prices
				if(levels.score >= upgCosts[5+i]){
					styleUpgText.normal.textColor = Color.white;
				}else{
					styleUpgText.normal.textColor = Color.red;
				}
				GUI.Label(new Rect(upgX[i],upgY[8],128,48),upgCosts[i+5].ToString(),styleUpgText);
			}
			styleUpgText.normal.textColor = Color.white;//make default color again
			// Left-install row. Installing a weapon that sits in the right slot empties the right
			// slot, so one weapon never fills both slots, and the message says "moved".
			for(int i = 0; i < 5; i++){//icons
				if(upgLevels[5+i] > -1){
					if(GUI.Button(new Rect(upgX[i],upgY[9],128,128),icons[5+i],styleUpgButton)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						playersShip.GetComponent<Ship>().weapon_left = 5+i;
						if(playersShip.GetComponent<Ship>().weapon_right == 5+i){
							playersShip.GetComponent<Ship>().weapon_right = -1;
							setUpgMessage(upgNames[5+i]+ " moved" ,3f);
							sound.doSound("install_weapon",0,0,0,guiSoundVol);
						}else{
							setUpgMessage(upgNames[5+i]+ " installed" ,3f);
							sound.doSound("install_weapon",0,0,0,guiSoundVol);
						}
						refreshUpgNumbers();
					}
				}else{
					if(GUI.Button(new Rect(upgX[i],upgY[9],128,128),icons[5+i],styleUpgEmpty)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						setUpgMessage("You havent yet purchased this weapon",3f);//havent got the weapon yet
						sound.doSound("gui_buy_weapon_first",0,0,0,guiSoundVol);
					}
				}
			}
			//second row
			for(int i = 0; i < 5; i++){
				if(upgLevels[5+i] > -1){
					if(GUI.Button(new Rect(upgX[i],upgY[10],128,128),icons[5+i],styleUpgButton)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						playersShip.GetComponent<Ship>().weapon_right = 5+i;
						if(playersShip.GetComponent<Ship>().weapon_left == 5+i){
							playersShip.GetComponent<Ship>().weapon_left = -1;
							setUpgMessage(upgNames[5+i]+ " moved" ,3f);
							sound.doSound("install_weapon",0,0,0,guiSoundVol);
						}else{
							setUpgMessage(upgNames[5+i]+ " installed" ,3f);
							sound.doSound("install_weapon",0,0,0,guiSoundVol);
						}
						refreshUpgNumbers();
					}
				}else{
					if(GUI.Button(new Rect(upgX[i],upgY[10],128,128),icons[5+i],styleUpgEmpty)){
						sound.doSound("gui_button_click",0,0,0,guiSoundVol);
						setUpgMessage("You havent yet purchased this weapon",3f);//havent got the weapon yet
						sound.doSound("gui_buy_weapon_first",0,0,0,guiSoundVol);
					}
				}
			}
			//message line
			GUI.Label(new Rect(10,upgY[11],424,128),upgMessage,styleUpgText);
			//go to battle button
			if(GUI.Button(new Rect(444,upgY[11],256,128),"Go!",styleUpgGo)){
				sound.doSound("gui_button_click",0,0,0,guiSoundVol);
				levelsComponent.startLevel();
			}
		}//armory
		// Indexes the cutscene tables with levels.cutsceneNumber, which must lie in 0-15 while
		// this mode is shown.
		if(mode == 3){//cutscene mode
			//portraits
			if(cutscenes[levels.cutsceneNumber].portraitLeft > -1){
				GUI.Box(csPortraitLeft,string.Empty,stylesCutscene[cutscenes[levels.cutsceneNumber].portraitLeft]);
			}
			if(cutscenes[levels.cutsceneNumber].portraitRight > -1){
				GUI.Box(csPortraitRight,string.Empty,stylesCutscene[cutscenes[levels.cutsceneNumber].portraitRight]);
			}
			GUI.Label(csText,cutsceneTexts[levels.cutsceneNumber],stylesCutscene[5]);//text
			// The button behavior is picked by its label. In every case the number is raised by
			// one at the end, so "Next" simply shows the following cutscene.
			if(GUI.Button(csGoButton,cutscenes[levels.cutsceneNumber].goButton,styleUpgGo)){
				sound.doSound("gui_button_click",0,0,0,guiSoundVol);
				Ship.playerDestroyed = false;
				if(cutscenes[levels.cutsceneNumber].goButton == "Go!"){//go button
					// Cutscene 0 starts the first level directly. Later "Go!" cutscenes open the
					// armory first, after refreshing its numbers.
					if(levels.cutsceneNumber == 0){//start game
						levelsComponent.startLevel();
					}else{//goto armory
						Camera.main.GetComponent<GameCamera>().guiPainter.refreshUpgNumbers();
						levels.menuState = 2;
					}
				}
				// After the last cutscene, cutsceneNumber is set to -1 so that the final increment
				// makes it 0, and the level counter is reset.
				if(cutscenes[levels.cutsceneNumber].goButton == "The end"){//to credits
					levels.menu_ship.SetActive(false);
					levels.credits_bg.SetActive(true);
					levels.credits_stars.SetActive(true);
					sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
					levels.menuState = 5;
					
					levels.cutsceneNumber = -1;
					levels.level = 0;
					music.musicObject.doMusic("credits");
				}
				// In the demo, level 4 sends the player to the demo-end screen instead. The
				// decrement cancels the increment below, so cutsceneNumber stays where it was.
				if(levels.level == 4 && !GameCamera.fullVersion ){
					levels.menu_ship.SetActive(false);
					levels.credits_stars.SetActive(true);
					sound.doSound("gui_menu_buttons",0,0,0,guiSoundVol);
					levels.menuState = 7;
					levels.cutsceneNumber--;
				}
				levels.cutsceneNumber++;
			}

			
		}//cutscene mode
		
		
		// The toggles write straight into the static sound flags on every frame, so changes apply
		// at once. Save stores them as 0/1 integers and returns to the menu.
		if(mode == 4){//options mode
			GUI.Box(new Rect(60,360,600,280),string.Empty,styleUpgConfirm);
			sound.soundOn = GUI.Toggle(new Rect(100,400,500,80),sound.soundOn,"Sound "+OnOff(sound.soundOn),styleOptionsSound);
			sound.musicOn = GUI.Toggle(new Rect(100,520,500,80),sound.musicOn,"Music "+OnOff(sound.musicOn),styleOptionsSound);
			if(GUI.Button(new Rect(444,1127,256,128),"Save",styleUpgGo)){//go button
				//save prefs
				PlayerPrefs.SetInt("soundOn",boolToInt(sound.soundOn));
				PlayerPrefs.SetInt("musicOn",boolToInt(sound.musicOn));
				PlayerPrefs.Save();
				goMainMenu();
			}
		}
		
		// The credits background and stars switched on when entering this mode are switched off
		// again on leaving.
		if(mode == 5){//credits mode
			GUI.Label(creditsRect,creditsText,styleCredits);//text
			if(GUI.Button(new Rect(444,1127,256,128),"Back",styleUpgGo)){//go to main menu
				levels.credits_bg.SetActive(false);
				levels.credits_stars.SetActive(false);
				goMainMenu();
			}
		}
		
		// The bar textures are drawn beside the matching energy, shield and health lines of
		// helpText1. "Got it" moves on to mode 62, the second page.
		if(mode == 6){//help 01
			GUI.Label(helpRect,helpText1,styleHelp);//text
			GUI.DrawTexture(new Rect(20,566,100,20),style1.normal.background);
			GUI.DrawTexture(new Rect(20,688,100,20),style2.normal.background);
			GUI.DrawTexture(new Rect(20,810,100,20),style3.normal.background);
			
			if(GUI.Button(new Rect(444,1127,256,128),"Got it",styleUpgGo)){//next button
				sound.doSound("gui_button_click",0,0,0,guiSoundVol);
				levels.menuState = 62;
			}
		}
		// The arrow, the button background and a weapon icon on it illustrate the two armory
		// buttons described at the end of helpText2.
		if(mode == 62){//help 02
			GUI.Label(helpRect,helpText2,styleHelp);//text
			GUI.DrawTexture(new Rect(20,904,64,64),styleUpgArrow.normal.background);
			GUI.DrawTexture(new Rect(20,990,64,64),styleUpgButton.normal.background);
			GUI.DrawTexture(new Rect(32,1002,40,40),icons[0]);
			if(GUI.Button(new Rect(444,1127,256,128),"Got it",styleUpgGo)){//back to menu
				goMainMenu();
			}
		}
		// Demo-end screen reached from the menu or from the level 4 check in cutscene mode. The
		// first button opens a store URL, and the second returns to the menu and switches off the
		// stars.
		if(mode == 7){//demo is over
			GUI.Label(new Rect(24,24,672,1232),demoEndText,styleCredits);
			if(GUI.Button(menuRects[4],"Go to Google Play",style0)){
				Application.OpenURL("market://details?id=com.Zensalix.hallo_spaceboy");
			}
			if(GUI.Button(menuRects[5],"Back to menu",style0)){
				levels.credits_stars.SetActive(false);
				goMainMenu();
			}
		}
	}//drawgui
	
	/// <summary>
	/// Arming the timer stops Update from overwriting the message with the credit balance for that
	/// many seconds.
	/// </summary>
	void setUpgMessage(string msg,float period){
		upgMessage = msg;
		upgMessageTimer = period;
	}
	
	/// <summary>
	/// Common way back to the main menu: it shows the menu ship again, plays a click, switches to
	/// the "main" music and sets menuState to 0. Callers hide any credits objects themselves.
	/// </summary>
	void goMainMenu(){
		levels.menu_ship.SetActive(true);
		sound.doSound("gui_button_click",0,0,0,guiSoundVol);
		music.musicObject.doMusic("main");
		levels.menuState = 0;
	}
	
	/// <summary>
	/// Must be called once per frame. The timers keep falling below zero, and only their sign and
	/// the fire label's fade use them.
	/// </summary>
	public void Update(){
		upgMessageTimer -= Time.deltaTime;
		fireOnOffTimer -= Time.deltaTime;
		
		if(levels.menuState == 1){//hud
			float shieldFraction, hpFraction;
			// The fractions are expected to lie between 0 and 1. Each bar's width is 230 times its
			// fraction, so 0.5 gives 115 units.
			float energyFraction = playersShip.getEnergyFraction();
			
			shieldFraction = playersShip.getShieldFraction();
			hpFraction = playersShip.getHpFraction();
			
			barsRects[0].width = Mathf.RoundToInt(230 * energyFraction);
			barsRects[1].width = Mathf.RoundToInt(230 * shieldFraction);
			barsRects[2].width = Mathf.RoundToInt(230 * hpFraction);
			
			// While a bar is below full, its left and right borders split the bar's current width
			// so they never add up to more than the bar. Example: width 23 gives left
			// RoundToInt(11.5) = 12 and right 11. A full bar gets fixed 16-unit borders.
			float pixelAccuracy = 1;
			if(energyFraction < pixelAccuracy){
				style1.border.left =   Mathf.RoundToInt(0.5f * barsRects[0].width);
				style1.border.right =  Mathf.RoundToInt(barsRects[0].width) - style1.border.left;
			}else{
				style1.border.left =   16;
				style1.border.right =  16;
			}
			
			if(shieldFraction < pixelAccuracy){
				style2.border.left =   Mathf.RoundToInt(0.5f * barsRects[1].width);
				style2.border.right =  Mathf.RoundToInt(barsRects[1].width) - style2.border.left;
			}else{
				style2.border.left =   16;
				style2.border.right =  16;
			}
			
			if(hpFraction < pixelAccuracy){
				style3.border.left =   Mathf.RoundToInt(0.5f * barsRects[2].width);
				style3.border.right =  Mathf.RoundToInt(barsRects[2].width) - style3.border.left;
			}else{
				style3.border.left =   16;
				style3.border.right =  16;
			}
			

		}//update hud bars
		// With no timed message active, the message line is refreshed with the score once a
		// second.
		if(upgMessageTimer <= 0){
			upgMessage = "Credits: " + levels.score.ToString();
			upgMessageTimer = 1;
		}
		// Alpha follows the time left, so 2 seconds left gives 0.5. Once the timer runs out the
		// label is fully transparent.
		if(fireOnOffTimer > 0){
			styleFireOnOff.normal.textColor = 
				new Color(styleFireOnOff.normal.textColor.r,styleFireOnOff.normal.textColor.g,styleFireOnOff.normal.textColor.b,fireOnOffTimer/4);
		}else{
			styleFireOnOff.normal.textColor = new Color(0,0,0,0);
		}
	}//update
	
	/// <summary>
	/// Any nonzero value counts as true, the reverse of boolToInt, which writes only 0 or 1.
	/// </summary>
	public static bool intToBool(int x){
		if(x==0){
			return false;
		}else{
			return true;
		}
	}
	public static int boolToInt(bool x){
		if(x==false){
			return 0;
		}else{
			return 1;
		}
	}
	/// <summary>
	/// Gives the On/Off suffix for the option toggle labels.
	/// </summary>
	public static string OnOff(bool b){
		if(b){
			return "On";
		}else{
			return "Off";
		}
	}
}//class gui
