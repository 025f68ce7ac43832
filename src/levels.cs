/*
 * Holds the enemy spawn schedule for eleven levels and runs the in-level clock that releases those
 * spawns, ends a level, and tracks kills and score. initLevels fills one list of shipSpawn entries
 * per level and sorts each by appearMoment. After startLevel resets the index and clock,
 * FixedUpdate advances the clock and calls spawn on at most one due entry per fixed step. Boss and
 * player deaths start four-second countdowns that FixedUpdate turns into endLevel, which hides the
 * scene, clears enemies and projectiles near the origin and increments level. Much of the state is
 * static and shared with other classes, and takeSceneObjects and initLevels must run before
 * startLevel, because later methods use the objects they look up.
 */
using System.Collections.Generic;
using UnityEngine;

public class levels : MonoBehaviour {	
	
	/// <summary>
	/// Read when levelsArray and killsForBonus are created, so both arrays keep this length even if
	/// the value changes afterwards. initLevels writes indices 0 through 10 directly, so a
	/// different count also needs matching changes there.
	/// </summary>
	public static int numberOfLevels = 11;
	/// <summary>
	/// One spawn list per level index. initLevels builds every list and sorts it by appearMoment.
	/// FixedUpdate then walks only the list at index level, front to back, using shipIndex.
	/// </summary>
	private List<shipSpawn>[] levelsArray = 
			new List<shipSpawn>[numberOfLevels];

	/// <summary>
	/// Per-level kill threshold used by addKill. initLevels sets every slot to 65 and then lowers
	/// it for indices 0 to 3 and 10, so index 1, for example, needs more than 41 counted kills per
	/// bonus.
	/// </summary>
	public static int[] killsForBonus = new int[numberOfLevels];
	/// <summary>
	/// Both counters rise by one on every addKill call, and no method here resets them.
	/// </summary>
	public static int killsTotal = 0;
	public static int killsLevel = 0;
	/// <summary>
	/// Kills counted toward the next bonus. initLevels seeds it with a random 0 to 9, and addKill
	/// reseeds it with 0 to 4 after each bonus, so the gap between bonuses varies. startLevel
	/// leaves it alone, so the count carries over from one level into the next.
	/// </summary>
	public static int killsPowerup = 0;
	/// <summary>
	/// Set true by addKill when killsPowerup passes the current level's threshold and cleared by
	/// startLevel, so a flag still set when a level ends does not survive the next start.
	/// </summary>
	public static bool powerupAllowed = false;

	/// <summary>
	/// While true, FixedUpdate neither advances timer nor spawns. startLevel clears it and endLevel
	/// sets it, so spawning stops as soon as a level ends, even if entries remain in the list.
	/// </summary>
	public static bool menuIsOn = true;
	/// <summary>
	/// startLevel sets 1 and endLevel sets 3. The player-death countdown in FixedUpdate only runs
	/// in state 1. When endLevel switches to 3, that countdown stops calling endLevel again on
	/// every following step while playerKilledTimer stays at or below zero.
	/// </summary>
	public static int menuState = 0;
	/// <summary>
	/// Current level index into levelsArray and killsForBonus; turnParticlesOn and turnObjectsOn
	/// also use it to pick stars and background. endLevel increments it on both outcomes. While
	/// menuIsOn is false it has to stay between 0 and numberOfLevels - 1 for FixedUpdate to index
	/// levelsArray.
	/// </summary>
	public static int level = 0;

	/// <summary>
	/// When the player survived the level, endLevel turns this number into a string and passes it
	/// to music.musicObject.doMusic.
	/// </summary>
	public static int cutsceneNumber = 0;

	//starting stuff
	public static GameObject playerShip;
	/// <summary>
	/// These references, like playerShip above, are filled by takeSceneObjects through
	/// GameObject.Find. turnObjectsOn, turnObjectsOff and turnParticlesOn then switch them on and
	/// off.
	/// </summary>
	public static GameObject starsParticles;
	public static GameObject starsParticlesFast;
	public static GameObject credits_stars;
	public static GameObject credits_bg;
	public static GameObject menu_ship;

	/// <summary>
	/// takeSceneObjects fills this with bg_plane_0, bg_plane_1, bg_plane_fast and bg_plane_2 in
	/// that order. turnObjectsOn activates the slot given by level modulo 4, and turnObjectsOff
	/// hides all four.
	/// </summary>
	public static GameObject[] bgPlanes = new GameObject[4];

	/// <summary>
	/// Sum of the values passed to addKill; no method here resets it.
	/// </summary>
	public static int score = 0;

	//ends the level after the boss was beaten
	private bool bossIsKilled = false;
	/// <summary>
	/// Seconds still to wait after a boss kill before FixedUpdate calls endLevel. bossJustKilled
	/// starts it at 4, and it only counts down while bossIsKilled is true.
	/// </summary>
	private float bossKilledTimer;
	
	//ends the level when the player was destroyed
	private float playerKilledTimer;

	/// <summary>
	/// Position of the next unspawned entry in levelsArray[level]; every entry before it has
	/// already been spawned during this run of the level. startLevel resets it to 0.
	/// </summary>
	private int shipIndex = 0;
	/// <summary>
	/// Fixed-step seconds since startLevel, compared against each entry's appearMoment.
	/// </summary>
	private float timer = 0.0f;
	
	/// <summary>
	/// Death effect objects under player_ship, looked up once in initLevels. playerJustKilled shows
	/// the root; after a death, endLevel clears the smoke and fire particle systems and hides the
	/// root again.
	/// </summary>
	private GameObject playerDeathTail;
	private GameObject playerDeathTailSmoke;
	private GameObject playerDeathTailFire;
	/// <summary>
	/// Builds the spawn schedule for all eleven levels, one list per index. Each entry takes an
	/// appear time in seconds after startLevel, an integer second argument, a start position, two
	/// more integers, a string and a float, and is handed to shipSpawn. Values picked with
	/// Random.Range are drawn here, once per call, not when the entry spawns. Each list ends with a
	/// sort by appearMoment, which FixedUpdate depends on.
	/// </summary>
	public void initLevels(){
		
		// Random.Range with int arguments excludes the upper bound, so the first bonus starts with
		// 0 to 9 kills already counted.
		killsPowerup = Random.Range(0,10);
		
		// GameObject.Find only finds active objects, so player_ship and these children must be
		// active when initLevels runs. The references stay valid after the root effect object is
		// deactivated below.
		playerDeathTail = GameObject.Find("player_ship/playerDestroyedEffects");
		playerDeathTailSmoke = GameObject.Find("player_ship/playerDestroyedEffects/smoke");
		playerDeathTailFire = GameObject.Find("player_ship/playerDestroyedEffects/fire");
		// Kept hidden until playerJustKilled turns it on.
		playerDeathTail.SetActive(false);
		
		int i,j;

		// Every level starts with a 65-kill threshold; the lines after the loop lower it for a few
		// indices.
		for (i=0;i<numberOfLevels;i++){
			levelsArray[i] = new List<shipSpawn>();
			killsForBonus[i] = 65;
		}
		// Overrides for levels 0 to 3 and 10. For example, with killsPowerup seeded at 5, the 28th
		// kill of level 0 takes it to 33, which passes 32 and grants a bonus in addKill.
		killsForBonus[0] = 32;
		killsForBonus[1] = 41;
		killsForBonus[2] = 51;
		killsForBonus[3] = 63;
		killsForBonus[10] = 47;
		
		// One unit above the top edge of playArea.rect. With, say, rect.y = -8 and height 16,
		// topBorder is 9; most entries use it as their starting y.
		float topBorder = playArea.rect.y + playArea.rect.height + 1.0f;
		// One unit right of the right edge. Entries that start at the sides use it and its
		// negation as x.
		float horzBorder = playArea.rect.x + playArea.rect.width + 1.0f;
		
		//========first level========
		
		for (j=0;j<10;j++){
			// Mathf.Pow(-1, j) flips the sign each step, so x runs 0, -0.8, 1.6, -2.4, 3.2 and so
			// on, widening alternately to each side. The ten entries are 0.25 s apart, from 2 s to
			// 4.25 s.
			levelsArray[0].Add(new shipSpawn(2.0f+j*0.25f, 3, 
					new Vector2(Mathf.Pow(-1.0f,j)*j*0.8f,topBorder),
					11, 4, "0", 33f));
		}
		
		// Entries may share a moment, like the two at 10 s below. FixedUpdate releases only one
		// per fixed step, so such entries spawn on consecutive steps in whatever order the sort
		// leaves them.
		levelsArray[0].Add(new shipSpawn(8.0f, 1, 
					new Vector2(0,topBorder),
					0, 0, "0", -1f));
		levelsArray[0].Add(new shipSpawn(10.0f, 1, 
					new Vector2(-3f,topBorder),
					0, 0, "0", -1f));
		levelsArray[0].Add(new shipSpawn(10.0f, 1, 
					new Vector2(3f,topBorder),
					0, 0, "0", -1f));
		
		for (j=0;j<6;j++){
			// x starts five units inside the right edge and moves 0.3 left each step, so the sixth
			// entry (j = 5) starts 6.5 units inside. The entries are 1.2 s apart from 12 s.
			levelsArray[0].Add(new shipSpawn(12.0f + j*1.2f, 1, 
					new Vector2(playArea.rect.x+playArea.rect.width-5.0f-0.3f*j,topBorder),
					11, 6, "0", 30f));
		}
		
		for (j=0;j<22;j++){
			// Float Random.Range includes both ends, so x falls anywhere from two units inside the
			// left edge to two units inside the right edge. There are 22 entries, one a second
			// from 25 s to 46 s.
			levelsArray[0].Add(new shipSpawn(25.0f + j*1.0f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, 
					"0", 4f));
		}
		
		for (j=0;j<3;j++){
			// Multiplying by 0.0f keeps all three at 30 s, so only x differs: -2, 0 and 2.
			levelsArray[0].Add(new shipSpawn(30.0f + j*0.0f, 1, 
					new Vector2(-2.0f + 2.0f*j,topBorder),
					0, 0, "fast0", 20f));
		}
		
		for (j=0;j<8;j++){
			levelsArray[0].Add(new shipSpawn(40.0f + j*0.35f, 1, 
					new Vector2(playArea.rect.x+playArea.rect.width-5.0f-0.3f*j,topBorder),
					1, 0, "0", 16f));
		}
		
		levelsArray[0].Add(new shipSpawn(50.0f, 2, 
					new Vector2(0,topBorder),
					2, 0, "0", 24f));
		
		for (j=0;j<10;j++){
			levelsArray[0].Add(new shipSpawn(56.0f + j*0.8f, 3, 
					new Vector2(0,topBorder),
					11, 1, "0", 40f));
		}
		
		// Two identical entries at 58 s; they spawn one fixed step apart.
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(58.0f + j*0.0f, 2, 
					new Vector2(0,topBorder),
					11, 12, "0", -1f));
		}	
		
		for (j=0;j<3;j++){
			// Three entries 4 s apart, at 64, 68 and 72 s.
			levelsArray[0].Add(new shipSpawn(64.0f + j*4.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		for (j=0;j<4;j++){
			levelsArray[0].Add(new shipSpawn(70.0f + j*1.0f, 4, 
					new Vector2(0,topBorder),
					11, 0, "0", -1f));
		}
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(76.0f + j*3.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		// These start at 75 s, earlier than the 76 s and 79 s entries just added. Insertion order
		// does not matter, because the list is sorted by appearMoment at the end of the level.
		for (j=0;j<4;j++){
			levelsArray[0].Add(new shipSpawn(75.0f + j*6.7f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					7, 0, "0", 20f));
		}
		
		for (j=0;j<12;j++){
			levelsArray[0].Add(new shipSpawn(91.0f + j*1.2f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 18, "0", 50f));
		}
		// 25 entries two seconds apart run from 105 s to 153 s, overlapping the groups that
		// follow.
		for (j=0;j<25;j++){
			levelsArray[0].Add(new shipSpawn(105.0f + j*2.0f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		for (j=0;j<4;j++){
			levelsArray[0].Add(new shipSpawn(120.0f + j*0.8f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 2, "0", 20f));
		}
		for (j=0;j<5;j++){
			levelsArray[0].Add(new shipSpawn(136.0f + j*0.8f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 3, "0", 30f));
		}
		for (j=0;j<4;j++){
			levelsArray[0].Add(new shipSpawn(150.0f + j*5.0f, 7, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 3, "0", 37f));
		}
		for (j=0;j<12;j++){
			levelsArray[0].Add(new shipSpawn(164.0f + j*3.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					6, 0, "0", -1f));
		}
		for (j=0;j<8;j++){
			// Starts at 156 s, before the 164 s group added just above; the sort again puts it in
			// place.
			levelsArray[0].Add(new shipSpawn(156.0f + j*7.0f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					7, 0, "0", 30f));
		}
		for (j=0;j<16;j++){
			levelsArray[0].Add(new shipSpawn(178.0f + j*1.0f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 16, "1", 16f));
		}
		// A second argument of -1 appears only on single entries like this one. They start two
		// units above topBorder, and their random x keeps a three-unit margin instead of two.
		levelsArray[0].Add(new shipSpawn(191.0f,-1,
				new Vector2(Random.Range(playArea.rect.x+3.0f,playArea.rect.x+playArea.rect.width-3.0f), topBorder+2f),
				0, 0, "0", -1f));
		
		for (j=0;j<5;j++){
			levelsArray[0].Add(new shipSpawn(206.0f+j*0.5f, 7, 
					new Vector2(0,topBorder),
					11, 5, "0", -1f));
		}
		
		for (j=0;j<2;j++){
			// Each pair shares one moment, so the two identical entries arrive on consecutive
			// fixed steps at 214 s and again at 220 s.
			levelsArray[0].Add(new shipSpawn(214.0f + j*0.0f, 14, 
					new Vector2(0,topBorder),
					12, 16, "0", -1f));
		}
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(220.0f + j*0.0f, 14, 
					new Vector2(0,topBorder),
					12, 16, "0", -1f));
		}
		
		for (j=0;j<10;j++){
			// Starts at 220 s, the same moment as the pair above, so those three entries share
			// that time.
			levelsArray[0].Add(new shipSpawn(220f+j*0.8f, 1, 
					new Vector2(0,topBorder),
					11, 8, "1", 25f));
		}
		
		for (j=0;j<24;j++){
			levelsArray[0].Add(new shipSpawn(227.0f + j*1.9f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", 40f));
		}
		for (j=0;j<8;j++){
			levelsArray[0].Add(new shipSpawn(237.0f+j*0.3f, 4, 
					new Vector2(0,topBorder),
					11, 9, "0", 25f));
		}
		
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(258.0f + j*0.0f, 14, 
					new Vector2(0,topBorder),
					12, 21, "3", 20f));
		}
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(261.0f + j*0.0f, 14, 
					new Vector2(0,topBorder),
					12, 22, "2", 20f));
		}
		for (j=0;j<2;j++){
			levelsArray[0].Add(new shipSpawn(264.0f + j*0.0f, 14, 
					new Vector2(0,topBorder),
					12, 23, "1", 20f));
		}
		
		// The boss0 entry comes last, at 274 s. If the player is still alive when bossJustKilled
		// is called, endLevel runs four seconds later.
		levelsArray[0].Add(new shipSpawn(274f, 5,
				new Vector2(0,topBorder),
				0, 0, "boss0", 36f));


		
		// FixedUpdate only ever checks the entry at shipIndex, so an earlier entry sitting behind
		// a later one would be held back until the later one was due. List.Sort is not stable, so
		// entries that share an appearMoment may end up in any order among themselves.
		levelsArray[0].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========second level========
		for (j=0;j<8;j++){
			// Two identical entries per step, 2.9 s apart, from 2 s to 22.3 s (j = 7).
			levelsArray[1].Add(new shipSpawn(2.0f+j*2.9f, 1, 
					new Vector2(0,topBorder),
					12, 16, "1", 20f));
			levelsArray[1].Add(new shipSpawn(2.0f+j*2.9f, 1, 
					new Vector2(0,topBorder),
					12, 16, "1", 20f));
		}
		
		// At 8 s this joins the j = 0 pair of the next loop, which also sits at x = 0, so three
		// entries start at the same point.
		levelsArray[1].Add(new shipSpawn(8f, 3, 
					new Vector2(0,topBorder),
					0, 0, "0", 20f));
		
		for (j=0;j<4;j++){
			// Mirrored pairs at steps of ±1.5 units, one second apart from 8 s to 11 s.
			levelsArray[1].Add(new shipSpawn(8f+j, 3, 
					new Vector2(j*1.5f,topBorder),
					0, 0, "0", 20f));
			levelsArray[1].Add(new shipSpawn(8f+j, 3, 
					new Vector2(-j*1.5f,topBorder),
					0, 0, "0", 20f));
		}
		
		for (j=0;j<5;j++){
			levelsArray[1].Add(new shipSpawn(32f+j, 3, 
					new Vector2(j*1.2f,topBorder),
					0, 0, "0", 20f));
			levelsArray[1].Add(new shipSpawn(32f+j, 3, 
					new Vector2(-j*1.2f,topBorder),
					0, 0, "0", 20f));
		}
		
		for (j=0;j<5;j++){
			// (j + 1) keeps the first pair off the centre: x runs ±1.1, ±2.2 and on up to ±5.5.
			levelsArray[1].Add(new shipSpawn(25f+j, 4, 
					new Vector2((j+1)*1.1f,topBorder),
					0, 0, "0", 20f));
			levelsArray[1].Add(new shipSpawn(25f+j, 4, 
					new Vector2(-(j+1)*1.1f,topBorder),
					0, 0, "0", 20f));
		}
		
		for (j=0;j<5;j++){
			levelsArray[1].Add(new shipSpawn(39f+j, 2, 
					new Vector2((j+1)*1.1f,topBorder),
					0, 0, "0", 20f));
			levelsArray[1].Add(new shipSpawn(39f+j, 2, 
					new Vector2(-(j+1)*1.1f,topBorder),
					0, 0, "0", 20f));
		}
		
		for (j=0;j<5;j++){
			levelsArray[1].Add(new shipSpawn(49f+j*3.7f, 14, 
					new Vector2(0, topBorder),
					12, 15, "0", 32f));
			levelsArray[1].Add(new shipSpawn(49f+j*3.7f, 14, 
					new Vector2(0, topBorder),
					12, 15, "0", 32f));
		}
		
		for (j=0;j<17;j++){
			// 17 entries 5.5 s apart cover 66 s to 154 s.
			levelsArray[1].Add(new shipSpawn(66.0f + j*5.5f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		for (j=0;j<9;j++){
			levelsArray[1].Add(new shipSpawn(68.0f + j*5.0f, 4, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					7, 0, "0", 16f));
		}
		
		for (j=0;j<3;j++){
			// A row of five across x = -5 to 5, repeated three times 17 s apart, at 120, 137 and
			// 154 s.
			levelsArray[1].Add(new shipSpawn(120.0f + j*17.0f, 3, 
					new Vector2(-5f,topBorder),
					0, 0, "0", -1f));
			levelsArray[1].Add(new shipSpawn(120.0f + j*17.0f, 3, 
					new Vector2(-2.5f,topBorder),
					0, 0, "0", -1f));
			levelsArray[1].Add(new shipSpawn(120.0f + j*17.0f, 3, 
					new Vector2(0f,topBorder),
					0, 0, "0", -1f));
			levelsArray[1].Add(new shipSpawn(120.0f + j*17.0f, 3, 
					new Vector2(2.5f,topBorder),
					0, 0, "0", -1f));
			levelsArray[1].Add(new shipSpawn(120.0f + j*17.0f, 3, 
					new Vector2(5f,topBorder),
					0, 0, "0", -1f));
		}
		for (j=0;j<2;j++){
			// A second row of five, two seconds after each of the first two rows, at 122 and 138
			// s.
			levelsArray[1].Add(new shipSpawn(122.0f + j*16.0f, 2, 
					new Vector2(-5f,topBorder),
					8, 0, "0", 20f));
			levelsArray[1].Add(new shipSpawn(122.0f + j*16.0f, 2, 
					new Vector2(-2.5f,topBorder),
					8, 0, "0", 22f));
			// (j + 1).ToString() gives the centre entry the string "1" in the first row and "2" in
			// the second. The last argument also rises toward the centre: 20, 22, 24.
			levelsArray[1].Add(new shipSpawn(122.0f + j*16.0f, 2, 
					new Vector2(0f,topBorder),
					8, 0, (j+1).ToString(), 24f));
			levelsArray[1].Add(new shipSpawn(122.0f + j*16.0f, 2, 
					new Vector2(2.5f,topBorder),
					8, 0, "0", 22f));
			levelsArray[1].Add(new shipSpawn(122.0f + j*16.0f, 2, 
					new Vector2(5f,topBorder),
					8, 0, "0", 20f));
		}
		
		//3 SHEDS ======MIDDLE
		levelsArray[1].Add(new shipSpawn(150, 11, 
					new Vector2(0f,topBorder),
					3, 0, "0", -1f));
		// Four more, at 155 and 161 s, fan out to x = ±2 and ±4 around the 150 s entry at the
		// centre.
		levelsArray[1].Add(new shipSpawn(155, 11, 
					new Vector2(2f,topBorder),
					3, 0, "0", -1f));
		levelsArray[1].Add(new shipSpawn(155, 11, 
					new Vector2(-2f,topBorder),
					3, 0, "0", -1f));
		
		levelsArray[1].Add(new shipSpawn(161, 11, 
					new Vector2(4f,topBorder),
					3, 0, "0", -1f));
		levelsArray[1].Add(new shipSpawn(161, 11, 
					new Vector2(-4f,topBorder),
					3, 0, "0", -1f));
		
		//BOMBERS ======MIDDLE
		levelsArray[1].Add(new shipSpawn(170, 5, 
					new Vector2(-4f,topBorder),
					0, 0, "0", 7f));
		levelsArray[1].Add(new shipSpawn(174, 5, 
					new Vector2(4f,topBorder),
					0, 0, "0", 7f));
		
		//MOMENT FOR POWERUP ======MIDDLE
		levelsArray[1].Add(new shipSpawn(187, 5, 
					new Vector2(0,topBorder),
					0, 0, "2", 6f));
		//BOSS ======MIDDLE
		levelsArray[1].Add(new shipSpawn(202, 6, 
					new Vector2(0,topBorder),
					2, 0, "0", 16f));
		
		for (j=0;j<10;j++){
			levelsArray[1].Add(new shipSpawn(214.0f + j*1.2f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 14, "0", 22f));
		}
		
		for (j=0;j<8;j++){
			levelsArray[1].Add(new shipSpawn(228.0f + j*1.8f, 7, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 12, "0", 32f));
		}
		
		
		// Nine entries from 248 s to 251.5 s, each with its own last argument from 40 to 48.
		levelsArray[1].Add(new shipSpawn(248f, 1, new Vector2(0,topBorder), 9, 0, "0", 40f));
		levelsArray[1].Add(new shipSpawn(249f, 1, new Vector2(2,topBorder), 9, 0, "0", 41f));
		levelsArray[1].Add(new shipSpawn(249f, 1, new Vector2(-2,topBorder), 9, 0, "0", 42f));
		levelsArray[1].Add(new shipSpawn(250f, 1, new Vector2(4,topBorder), 9, 0, "0", 43f));
		levelsArray[1].Add(new shipSpawn(250f, 1, new Vector2(-4,topBorder), 9, 0, "0", 44f));
		// These four start at the side edges via horzBorder and its negation, two and five units
		// below topBorder, rather than along the top.
		levelsArray[1].Add(new shipSpawn(251f, 1, new Vector2(horzBorder,topBorder-2f), 9, 0, "0", 45f));
		levelsArray[1].Add(new shipSpawn(251f, 1, new Vector2(-horzBorder,topBorder-2f), 9, 0, "0", 46f));
		levelsArray[1].Add(new shipSpawn(251.5f, 1, new Vector2(horzBorder,topBorder-5f), 9, 0, "0", 47f));
		levelsArray[1].Add(new shipSpawn(251.5f, 1, new Vector2(-horzBorder,topBorder-5f), 9, 0, "0", 48f));
		
		for (j=0;j<12;j++){
			levelsArray[1].Add(new shipSpawn(262.0f + j*1.5f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					3, 0, "0", -1f));
		}
		
		for (j=0;j<26;j++){
			// 26 entries 1.55 s apart run from 280 s to 318.75 s, overlapping the 278 s group
			// below.
			levelsArray[1].Add(new shipSpawn(280.0f + j*1.55f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		
		for (j=0;j<18;j++){
			levelsArray[1].Add(new shipSpawn(278.0f + j*1.2f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		
		for (j=0;j<1;j++){
			// The loop runs once (j = 0), so this is a single row of five at 290 s, with "1" on
			// the centre entry.
			levelsArray[1].Add(new shipSpawn(290.0f + j*17.0f, 14, 
					new Vector2(-5f,topBorder),
					0, 0, "0", 5f));
			levelsArray[1].Add(new shipSpawn(290.0f + j*17.0f, 14, 
					new Vector2(-2.5f,topBorder),
					0, 0, "0", 5f));
			levelsArray[1].Add(new shipSpawn(290.0f + j*17.0f, 14, 
					new Vector2(0f,topBorder),
					0, 0, "1", 5f));
			levelsArray[1].Add(new shipSpawn(290.0f + j*17.0f, 14, 
					new Vector2(2.5f,topBorder),
					0, 0, "0", 5f));
			levelsArray[1].Add(new shipSpawn(290.0f + j*17.0f, 14, 
					new Vector2(5f,topBorder),
					0, 0, "0", 5f));
		}
		
		
		
		for (j=0;j<16;j++){
			levelsArray[1].Add(new shipSpawn(300f+j*1.3f, 3, 
				new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
				1, 0, "0", -1f));
		}
		for (j=0;j<3;j++){
			levelsArray[1].Add(new shipSpawn(310f+j*1.3f, 11, 
				new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
				3, 0, "0", -1f));
		}
		
		for (j=0;j<14;j++){
			levelsArray[1].Add(new shipSpawn(315f+j*4.0f, 11, 
				new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
				3, 0, "0", -1f));
		}
		for (j=0;j<27;j++){
			levelsArray[1].Add(new shipSpawn(324f+j*2.35f, 3, 
				new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
				0, 0, "0", 30f));
		}
		for (j=0;j<9;j++){
			levelsArray[1].Add(new shipSpawn(332f+j*5.0f, 0, 
				new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
				0, 0, "0", -1f));
		}
		
		
		// boss0 at 341 s sits before the last entries of the 315 s, 324 s and 332 s groups, which
		// run to 367 s, 385.1 s and 372 s. endLevel sets menuIsOn, so any entry whose time has not
		// come when the level ends is never spawned.
		levelsArray[1].Add(new shipSpawn(341, 8, 
					new Vector2(0f,topBorder),
					0, 0, "boss0", 36f));
		

		levelsArray[1].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
			
		//========##### level========
		
		for (j=0;j<55;j++){
			levelsArray[2].Add(new shipSpawn(2.0f+j*0.35f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast0", 50f));
		}
		
		for (j=0;j<16;j++){
			// The same right-side column as in level 0: 16 entries half a second apart from 12 s,
			// the last 9.5 units inside the right edge.
			levelsArray[2].Add(new shipSpawn(12.0f + j*0.5f, 1, 
					new Vector2(playArea.rect.x+playArea.rect.width-5.0f-0.3f*j,topBorder),
					11, 16, "fast0", 50f));
		}
		
		for (j=0;j<10;j++){
			levelsArray[2].Add(new shipSpawn(23.0f+j*0.25f, 3, 
					new Vector2(Mathf.Pow(-1.0f,j)*j*0.8f,topBorder),
					11, 4, "fast0", 70f));
		}
		
		for (j=0;j<77;j++){
			// 77 entries from 28 s to 66 s, two a second.
			levelsArray[2].Add(new shipSpawn(28.0f+j*0.5f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		for (j=0;j<7;j++){
			// Rows of seven at x = -6 to 6 in steps of two, each row at one moment. The 31 s and
			// 38 s rows use second argument 2 and the 45 s row uses 4.
			levelsArray[2].Add(new shipSpawn(31.0f + j*0.0f, 2, 
					new Vector2(-6f + j*2f,topBorder),
					0, 0, "fast0", 50f));
		}
		for (j=0;j<7;j++){
			levelsArray[2].Add(new shipSpawn(38.0f + j*0.0f, 2, 
					new Vector2(-6f + j*2f,topBorder),
					0, 0, "fast0", 50f));
		}
		for (j=0;j<7;j++){
			levelsArray[2].Add(new shipSpawn(45.0f + j*0.0f, 4, 
					new Vector2(-6f + j*2f,topBorder),
					0, 0, "fast0", 50f));
		}
		
		
		for (j=0;j<35;j++){
			// 35 entries a second apart, from 50 s to 84 s.
			levelsArray[2].Add(new shipSpawn(50.0f + j*1.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast0", -1f));
		}
		
		for (j=0;j<13;j++){
			levelsArray[2].Add(new shipSpawn(55.0f + j*2.5f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					3, 0, "fast0", -1f));
		}
		
		for (j=0;j<10;j++){
			levelsArray[2].Add(new shipSpawn(90.0f+j*0.3f, 1, 
					new Vector2(playArea.rect.x+playArea.rect.width-5.0f-0.3f*j,topBorder),
					1, 0, "fast0", 20f));
		}
		for (j=0;j<10;j++){
			levelsArray[2].Add(new shipSpawn(97.0f+j*0.35f, 7, 
					new Vector2(playArea.rect.x+playArea.rect.width-5.0f-0.3f*j,topBorder),
					2, 0, "fast0", 36f));
		}
		
		for (j=0;j<5;j++){
			// x = -(5 - j) and -(-5 + j) give mirrored pairs at ±5, ±4 and down to ±1 that move
			// inward every 5 s, from 106 s to 126 s.
			levelsArray[2].Add(new shipSpawn(106.0f+j*5f, 14, 
					new Vector2(-1f * (5-j),topBorder),
					1, 0, "fast2", 12f));
			levelsArray[2].Add(new shipSpawn(106.0f+j*5f, 14, 
					new Vector2(-1f * (-5+j),topBorder),
					1, 0, "fast2", 12f));
		}
		
		
		levelsArray[2].Add(new shipSpawn(130f, 14, 
					new Vector2(0,topBorder),
					1, 0, "fast3", 12f));
		
	
		
		for (j=0;j<90;j++){
			// 90 entries 0.3 s apart, from 134 s to 160.7 s.
			levelsArray[2].Add(new shipSpawn(134.0f+j*0.3f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		for (j=0;j<3;j++){
			// Two identical entries at each of 137, 146 and 155 s.
			levelsArray[2].Add(new shipSpawn(137.0f+j*9.0f, 5, 
					new Vector2(0,topBorder),
					12, 6, "fast0", 15f));
			levelsArray[2].Add(new shipSpawn(137.0f+j*9.0f, 5, 
					new Vector2(0,topBorder),
					12, 6, "fast0", 15f));
		}
		
		for (j=0;j<2;j++){
			// The two Adds sit five seconds apart, and the loop repeats 12 s later: 167, 172, 179
			// and 184 s.
			levelsArray[2].Add(new shipSpawn(167.0f+j*12.0f, 8, 
					new Vector2(0,topBorder),
					12, 20, "fast0", 20f));
			levelsArray[2].Add(new shipSpawn(172.0f+j*12.0f, 8, 
					new Vector2(0,topBorder),
					12, 20, "fast0", 20f));
		}
		
		
		for (j=0;j<50;j++){
			// 50 entries 0.35 s apart, from 165 s to 182.15 s.
			levelsArray[2].Add(new shipSpawn(165.0f+j*0.35f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		for (j=0;j<21;j++){
			levelsArray[2].Add(new shipSpawn(191.0f + j*1.2f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast0", -1f));
		}
		
		for (j=0;j<8;j++){
			levelsArray[2].Add(new shipSpawn(194.0f+j*1.1f, 4, 
					new Vector2(0,topBorder),
					11, 3, "fast0", 18f));
		}
		for (j=0;j<5;j++){
			// Two identical entries each second, from 196 s to 200 s.
			levelsArray[2].Add(new shipSpawn(196.0f+j*1f, 2, 
					new Vector2(0,topBorder),
					11, 7, "fast0", 22f));
			levelsArray[2].Add(new shipSpawn(196.0f+j*1.0f, 2, 
					new Vector2(0,topBorder),
					11, 7, "fast0", 22f));
		}
		//MOMENT FOR POWERUP ======3rd
		levelsArray[2].Add(new shipSpawn(201, -1, 
					new Vector2(Random.Range(playArea.rect.x+3.0f,
						playArea.rect.x+playArea.rect.width-3.0f), topBorder+2f),
					0, 0, "fast0", -1f));
		
		for (j=0;j<5;j++){
			// Pairs of identical entries 2.9 s apart, from 217 s to 228.6 s.
			levelsArray[2].Add(new shipSpawn(217.0f+j*2.9f, 1, 
					new Vector2(0,topBorder),
					11, 9, "fast2", 18f));
			levelsArray[2].Add(new shipSpawn(217.0f+j*2.9f, 1, 
					new Vector2(0,topBorder),
					11, 9, "fast2", 18f));
		}
		
		//BOMBERS ======3rd
		for (j=0;j<5;j++){
			// x = 0.5 + j and -0.5 - j give mirrored pairs at ±0.5 to ±4.5, a quarter second apart
			// from 234 s. The single centre entry at 234.3 s lands between them after sorting.
			levelsArray[2].Add(new shipSpawn(234.0f+j*0.25f, 1, 
					new Vector2(0.5f+j,topBorder),
					0, 0, "fast1", 27f));
			levelsArray[2].Add(new shipSpawn(234.0f+j*0.25f, 1, 
					new Vector2(-0.5f-j,topBorder),
					0, 0, "fast1", 27f));
		}
		levelsArray[2].Add(new shipSpawn(234.3f, 14, 
					new Vector2(0,topBorder),
					0, 0, "fast2", 27f));
		
		
		for (j=0;j<16;j++){
			levelsArray[2].Add(new shipSpawn(237.0f+j*1.6f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		
		//BOSS ======3rd
		levelsArray[2].Add(new shipSpawn(242, 6, 
					new Vector2(0,topBorder),
					0, 0, "boss0", 16f));
		
		levelsArray[2].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
			
		//========#### level========
		
		for (j=0;j<2;j++){
			levelsArray[3].Add(new shipSpawn(2.0f + j*1f, 6, 
					new Vector2(0,topBorder),
					11, 11, "0", 35f));
		}
		
		for (j=0;j<10;j++){
			// Both columns move left by 0.3 per step: one from x = 3 down to 0.3, the other from
			// -3 down to -5.7, so they stay six units apart. There are ten steps, 0.3 s apart from
			// 11 s.
			levelsArray[3].Add(new shipSpawn(11.0f + j*0.3f, 1, 
					new Vector2(3.0f-0.3f*j,topBorder),
					1, 0, "1", 20f));
			levelsArray[3].Add(new shipSpawn(11.0f + j*0.3f, 1, 
					new Vector2(-3.0f-0.3f*j,topBorder),
					1, 0, "1", 20f));
		}
		
		for (j=0;j<2;j++){
			levelsArray[3].Add(new shipSpawn(20.0f + j*1.5f, 8, 
					new Vector2(0,topBorder),
					11, 4, "0", 32f));
		}
		for (j=0;j<2;j++){
			// 4 - 8j puts the pair at x = 4 and -4, both at 28 s.
			levelsArray[3].Add(new shipSpawn(28.0f + j*0.0f, 5, 
					new Vector2(4-8*j,topBorder),
					0, 0, "0", 3f));
		}
		
		for (j=0;j<10;j++){
			levelsArray[3].Add(new shipSpawn(38.0f + j*0.3f, 14, 
					new Vector2(3.0f-0.3f*j,topBorder),
					1, 0, "0", 20f));
			levelsArray[3].Add(new shipSpawn(38.0f + j*0.3f, 14, 
					new Vector2(-3.0f-0.3f*j,topBorder),
					1, 0, "0", 20f));
		}
		
		for (j=0;j<3;j++){
			// Rows of three at x = 4, 0 and -4 every two seconds from 50 s to 64 s, alternating
			// second argument 2 and 4. The 62 s row uses the string "1".
			levelsArray[3].Add(new shipSpawn(50.0f + j*0.0f, 2, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(52.0f + j*0.0f, 4, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(54.0f + j*0.0f, 2, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(56.0f + j*0.0f, 4, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(58.0f + j*0.0f, 2, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(60.0f + j*0.0f, 4, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(62.0f + j*0.0f, 2, 
					new Vector2(4-4*j,topBorder),
					0, 0, "1", 28f));
		}
		for (j=0;j<3;j++){
			levelsArray[3].Add(new shipSpawn(64.0f + j*0.0f, 4, 
					new Vector2(4-4*j,topBorder),
					0, 0, "0", 28f));
		}
		for (j=0;j<5;j++){
			// 4 - 2j widens the final row to five entries at x = 4, 2, 0, -2 and -4, at 68 s.
			levelsArray[3].Add(new shipSpawn(68.0f + j*0.0f, 2, 
					new Vector2(4-2*j,topBorder),
					0, 0, "1", 28f));
		}
		
		for (j=0;j<14;j++){
			// The same leftward-shifting columns as at 11 s: 14 steps 0.8 s apart from 77 s to
			// 87.4 s, ending at x = -0.9 and -6.9.
			levelsArray[3].Add(new shipSpawn(77.0f+j*0.8f, 14, 
					new Vector2(3.0f-0.3f*j,topBorder),
					1, 0, "1", 15f));
			levelsArray[3].Add(new shipSpawn(77.0f+j*0.8f, 14, 
					new Vector2(-3.0f-0.3f*j,topBorder),
					1, 0, "1", 15f));
		}
		
		for (j=0;j<7;j++){
			// The string is built per step. Mathf.RoundToInt(j * 0.37) for j = 0 to 6 gives 0, 0,
			// 1, 1, 1, 2, 2, so the pairs use "fast0" first, then "fast1", then "fast2". x moves
			// from ±5 toward the centre by 0.67 per step.
			levelsArray[3].Add(new shipSpawn(95.0f + j*1.2f, 1, 
					new Vector2(5-0.67f*j,topBorder),
					0, 0, "fast"+(Mathf.RoundToInt(j*0.37f)), 30f));
					levelsArray[3].Add(new shipSpawn(95.0f + j*1.2f, 1, 
					new Vector2(-5+0.67f*j,topBorder),
					0, 0, "fast"+(Mathf.RoundToInt(j*0.37f)), 30f));
		}
		for (j=0;j<10;j++){
			// With j * 0.15, rounding gives 0 for j = 0 to 3 and 1 for j = 4 to 9, so the first
			// four pairs use "fast0" and the rest "fast1".
			levelsArray[3].Add(new shipSpawn(107.0f + j*1.1f, 1, 
					new Vector2(-2.5f,topBorder),
					0, 0, "fast"+(Mathf.RoundToInt(j*0.15f)), 30f));
					levelsArray[3].Add(new shipSpawn(107.0f + j*1.1f, 1, 
					new Vector2(2.5f,topBorder),
					0, 0, "fast"+(Mathf.RoundToInt(j*0.15f)), 30f));
		}
		for (j=0;j<7;j++){
			// Seven centre entries from 106 s to 115.6 s. For j = 0 to 6 the same rounding gives
			// "fast0" four times, then "fast1". The first of them comes before the 107 s pairs
			// above, and the sort handles that.
			levelsArray[3].Add(new shipSpawn(106f + j*1.6f, 14, 
					new Vector2(0,topBorder),
					0, 0, "fast"+(Mathf.RoundToInt(j*0.15f)), 30f));
		}
		
		
		
		
		for (j=0;j<10;j++){
			// The groups from here start at x = 0 with no random offset, 0.4 s apart.
			levelsArray[3].Add(new shipSpawn(121.0f + j*0.4f, 2, 
					new Vector2(0,topBorder),
					11, 9, "1", -1f));
		}
		
		for (j=0;j<8;j++){
			levelsArray[3].Add(new shipSpawn(132.0f + j*0.4f, 11, 
					new Vector2(0,topBorder),
					11, 10, "0", -1f));
		}
		for (j=0;j<10;j++){
			levelsArray[3].Add(new shipSpawn(140.0f + j*0.4f, 7, 
					new Vector2(0,topBorder),
					11, 20, "0", -1f));
		}
		for (j=0;j<10;j++){
			levelsArray[3].Add(new shipSpawn(150.0f + j*0.4f, 11, 
					new Vector2(0,topBorder),
					11, 12, "1", -1f));
		}
		
		
		for (j=0;j<16;j++){
			levelsArray[3].Add(new shipSpawn(159.0f + j*1.2f, 11, 
					new Vector2(0,topBorder),
					3, 0, "0", -1f));
		}
		for (j=0;j<8;j++){
			levelsArray[3].Add(new shipSpawn(168.0f + j*1.4f, 7, 
					new Vector2(0,topBorder),
					3, 0, "0", -1f));
		}
		
		
		for (j=0;j<11;j++){
			// 11 entries 4.2 s apart from 181 s to 223 s; the next loop runs from 187 s to 224.6
			// s. Both continue well past the boss at 183 s.
			levelsArray[3].Add(new shipSpawn(181.0f+j*4.2f, 7,
					new Vector2(0,topBorder),
					11, 18, "1", -1f));
		}
		for (j=0;j<9;j++){
			levelsArray[3].Add(new shipSpawn(187.0f+j*4.7f, 2,
					new Vector2(0,topBorder),
					11, 18, "0", -1f));
		}
		
		// This boss0 entry is added after later entries, so sorting moves it ahead of them. As in
		// other levels, entries still pending when endLevel runs are never spawned.
		levelsArray[3].Add(new shipSpawn(183, 9, 
					new Vector2(0,topBorder),
					0, 0, "boss0", 16f));

		
		levelsArray[3].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
			
		//========##### level========
		
		for (j=0;j<70;j++){
			// 70 entries 1.2 s apart, from 3 s to 85.8 s.
			levelsArray[4].Add(new shipSpawn(3.0f+j*1.2f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "0", 4f));
		}
		
		for (j=0;j<18;j++){
			// Random x here spans the full width with no margin. The last argument is 20 plus an
			// int Random.Range(0, 7), so 20 to 26, rolled per entry.
			levelsArray[4].Add(new shipSpawn(3.0f + j*3.5f, 15, 
					new Vector2(Random.Range(playArea.rect.x,
						playArea.rect.x+playArea.rect.width),topBorder),
					5, 0, "0", 20+Random.Range(0,7)));
		}
		
		for (j=0;j<10;j++){
			// Starts one unit beyond horzBorder, two units past the right edge, at a random height
			// within the play area. There are ten entries, 6.8 s apart from 4 s.
			levelsArray[4].Add(new shipSpawn(4.0f+j*6.8f, 15, 
					new Vector2(horzBorder+1f,
						Random.Range(playArea.rect.y,playArea.rect.y+playArea.rect.height)),
					5, 0, "0", 20+Random.Range(0,7)));
		}
		for (j=0;j<10;j++){
			// x is the negation of the right-side value, at random heights as above. Each starts
			// three seconds after the matching right-side entry.
			levelsArray[4].Add(new shipSpawn(7.0f+j*6.8f, 15, 
					new Vector2(-horzBorder-1f,
						Random.Range(playArea.rect.y,playArea.rect.y+playArea.rect.height)),
					5, 0, "0", 20+Random.Range(0,7)));
		}
		
		
		
		
		// Entries with second argument 16 at irregular moments from 45 s to 74 s; the last two are
		// offset to x = -2 and 2.
		levelsArray[4].Add(new shipSpawn(45.0f,16, 
						new Vector2(0,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(54.0f,16, 
						new Vector2(0,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(61.0f,16, 
						new Vector2(0,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(67.0f,16, 
						new Vector2(0,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(70.0f,16, 
						new Vector2(-2f,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(74.0f,16, 
						new Vector2(2f,topBorder),
					1, 0, "0", -1f));
		levelsArray[4].Add(new shipSpawn(82.0f,9, 
						new Vector2(0,topBorder),
					1, 0, "0", 30f));
		
		levelsArray[4].Add(new shipSpawn(90.0f,16, 
						new Vector2(-2f,topBorder),
					1, 0, "1", -1f));
		
		levelsArray[4].Add(new shipSpawn(100.0f,9, 
						new Vector2(0,topBorder),
					1, 0, "1", 27f));
		
		for (j=0;j<3;j++){
			levelsArray[4].Add(new shipSpawn(113.0f + j*1.6f, 6, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 10, "0", 21f));
		}
		for (j=0;j<6;j++){
			levelsArray[4].Add(new shipSpawn(127.0f + j*1.5f, 16, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 3, "0", -1f));
		}
		for (j=0;j<12;j++){
			levelsArray[4].Add(new shipSpawn(138.0f + j*5.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", -1f));
		}
		for (j=0;j<16;j++){
			// The same full-width pattern as at 3 s, with the last argument 20 plus
			// Random.Range(0, 8), so 20 to 27.
			levelsArray[4].Add(new shipSpawn(140.0f+j*3.6f, 15, 
					new Vector2(Random.Range(playArea.rect.x,
						playArea.rect.x+playArea.rect.width),topBorder),
					5, 0, "0", 20+Random.Range(0,8)));
		}
		
		for (j=0;j<7;j++){
			levelsArray[4].Add(new shipSpawn(145.0f+j*7.2f, 15, 
					new Vector2(horzBorder+1f,
						Random.Range(playArea.rect.y,playArea.rect.y+playArea.rect.height)),
					5, 0, "0", 20+Random.Range(0,8)));
		}
		for (j=0;j<7;j++){
			levelsArray[4].Add(new shipSpawn(147.0f+j*7.2f, 15, 
					new Vector2(-horzBorder-1f,
						Random.Range(playArea.rect.y,playArea.rect.y+playArea.rect.height)),
					5, 0, "0", 20+Random.Range(0,8)));
		}
		
		levelsArray[4].Add(new shipSpawn(170f, 8, 
						new Vector2(0,topBorder),
					1, 0, "0", 22f));
		
		for (j=0;j<6;j++){
			levelsArray[4].Add(new shipSpawn(182.0f+j*2.5f, 16, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 3, "0", -1f));
		}
		
		levelsArray[4].Add(new shipSpawn(207f, 8, 
						new Vector2(0,topBorder),
					0, 0, "0", 10f));
		for (j=0;j<2;j++){
			// 4 - 8j places the pair at x = 4 and -4, both at 207 s alongside the centre entry.
			levelsArray[4].Add(new shipSpawn(207f, 16, 
						new Vector2(4-8*j,topBorder),
					0, 0, "0", 10f));
		}
		// Final entry of level index 4, at 220 s, with string "boss1".
		levelsArray[4].Add(new shipSpawn(220f, 17, 
						new Vector2(0f,topBorder),
					1, 0, "boss1", -1f));
		
		levelsArray[4].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level========
		
		for (j=0;j<32;j++){
			// The 32-entry and 12-entry loops share start time and spacing, so each moment from 2
			// s to 9.7 s holds two entries that differ in the fifth argument.
			levelsArray[5].Add(new shipSpawn(2.0f + j*0.7f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 20, "1", 24f));
		}
		for (j=0;j<12;j++){
			levelsArray[5].Add(new shipSpawn(2.0f + j*0.7f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 16, "1", 24f));
		}
		for (j=0;j<20;j++){
			levelsArray[5].Add(new shipSpawn(10f+j*1.1f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 7, "0", 30f));
		}
		for (j=0;j<19;j++){
			levelsArray[5].Add(new shipSpawn(20f+j*1.0f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 12, "0", 36f));
		}
		for (j=0;j<20;j++){
			levelsArray[5].Add(new shipSpawn(35f+j*1.1f, 4, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 1, "0", 30f));
		}
		for (j=0;j<17;j++){
			levelsArray[5].Add(new shipSpawn(42.0f+j*0.75f, 7, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 10, "0", 40f));
		}
		for (j=0;j<20;j++){
			levelsArray[5].Add(new shipSpawn(52f+j*0.8f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 2, "0", 24f));
		}
		for (j=0;j<11;j++){
			levelsArray[5].Add(new shipSpawn(56f+j*2.7f, 4, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 11, "0", 45f));
		}
		
		for (j=0;j<6;j++){
			// Each step adds three entries, at 63 s, 63.5 s and 63 s plus 3.6 j, with fifth
			// arguments 21, 22 and 23; two of them share the first moment.
			levelsArray[5].Add(new shipSpawn(63.0f+j*3.6f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 21, "1", 24f));
			levelsArray[5].Add(new shipSpawn(63.5f+j*3.6f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 22, "0", 24f));
			levelsArray[5].Add(new shipSpawn(63.0f+j*3.6f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 23, "0", 24f));
		}
		for (j=0;j<16;j++){
			levelsArray[5].Add(new shipSpawn(76.0f+j*1.8f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "1", 30f));
		}
		
		// j is reused to hold the shared moment 83, and the int converts to float for
		// appearMoment. The next loop resets j before using it as a counter again.
		j=83;
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(0,topBorder),
					9, 0, "0", 53f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(2,topBorder),
					9, 0, "0", 54f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-2,topBorder),
					9, 0, "0", 55f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(4,topBorder),
					9, 0, "0", 56f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-4,topBorder),
					9, 0, "0", 53f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(horzBorder,topBorder-2f),
					9, 0, "0", 54f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-horzBorder,topBorder-2f),
					9, 0, "0", 55f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(horzBorder,topBorder-5f),
					9, 0, "0", 56f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-horzBorder,topBorder-5f),
					9, 0, "0", 55f));
		
		for (j=0;j<5;j++){
			// 3 - j spreads five entries from x = 3 to -1, a quarter second apart from 87 s.
			levelsArray[5].Add(new shipSpawn(87.0f+j*0.25f, 11, 
					new Vector2(3-j,topBorder),
					1, 0, "0",28f));
		}
		
		// The same nine-point pattern at 91 s, with last arguments 57 to 61 and "1" on the centre
		// entry.
		j=91;
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(0,topBorder),
					9, 0, "1", 57f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(2,topBorder),
					9, 0, "0", 58f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-2,topBorder),
					9, 0, "0", 59f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(4,topBorder),
					9, 0, "0", 60f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-4,topBorder),
					9, 0, "0", 61f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(horzBorder,topBorder-2f),
					9, 0, "0", 58f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-horzBorder,topBorder-2f),
					9, 0, "0", 59f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(horzBorder,topBorder-5f),
					9, 0, "0", 60f));
		levelsArray[5].Add(new shipSpawn(j, 1, 
					new Vector2(-horzBorder,topBorder-5f),
					9, 0, "0", 61f));
		
		for (j=0;j<5;j++){
			levelsArray[5].Add(new shipSpawn(97.0f+j*0.25f, 7, 
					new Vector2(3-j,topBorder),
					1, 0, "0",28f));
		}
		for (j=0;j<9;j++){
			// 2 - j runs x from 2 down to -6 in nine steps; 3 - j in the later loops runs from 3
			// to -5.
			levelsArray[5].Add(new shipSpawn(107.0f+j*0.25f, 2, 
					new Vector2(2-j,topBorder),
					1, 0, "0",25f));
		}
		for (j=0;j<9;j++){
			levelsArray[5].Add(new shipSpawn(110.0f+j*0.25f, 4, 
					new Vector2(2-j,topBorder),
					1, 0, "0",25f));
		}
		for (j=0;j<9;j++){
			levelsArray[5].Add(new shipSpawn(112.0f+j*0.25f, 1, 
					new Vector2(3-j,topBorder),
					1, 0, "1",24f));
		}
		for (j=0;j<9;j++){
			levelsArray[5].Add(new shipSpawn(115.0f+j*0.25f, 1, 
					new Vector2(3-j,topBorder),
					1, 0, "2",24f));
		}
		
		for (j=0;j<20;j++){
			levelsArray[5].Add(new shipSpawn(127.0f + j*1.0f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "0", 30f));
		}
		for (j=0;j<30;j++){
			// 30 entries 1.4 s apart, from 130 s to 170.6 s, past the boss1 entry at 150 s.
			levelsArray[5].Add(new shipSpawn(130.0f + j*1.4f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "1", 30f));
		}
		for (j=0;j<16;j++){
			levelsArray[5].Add(new shipSpawn(136.0f + j*3.0f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast2", 30f));
		}
		
		levelsArray[5].Add(new shipSpawn(150f, 16, 
						new Vector2(0,topBorder),
					1, 0, "boss1", -1f));
		
		levelsArray[5].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level========
		
		levelsArray[6].Add(new shipSpawn(3f, 8, 
						new Vector2(-4,topBorder),
					0, 0, "1", 12f));
		// With the 3 s entries just above, this forms a row at x = -4, 0 and 4, the centre one a
		// second later. The 23 s and 24 s entries repeat the shape.
		levelsArray[6].Add(new shipSpawn(4f, 5, 
						new Vector2(0,topBorder),
					0, 0, "1", 12f));
		levelsArray[6].Add(new shipSpawn(3f, 8, 
						new Vector2(4f,topBorder),
					0, 0, "1", 12f));
		
		levelsArray[6].Add(new shipSpawn(13f, 17, 
						new Vector2(0,topBorder),
					0, 0, "3", 12f));
		
		levelsArray[6].Add(new shipSpawn(23f, 5, 
						new Vector2(-4,topBorder),
					0, 0, "1", 12f));
		levelsArray[6].Add(new shipSpawn(24f, 6, 
						new Vector2(0,topBorder),
					0, 0, "2", 12f));
		levelsArray[6].Add(new shipSpawn(23f, 5, 
						new Vector2(4f,topBorder),
					0, 0, "1", 12f));
		
		levelsArray[6].Add(new shipSpawn(33f, 17, 
						new Vector2(0,topBorder),
					0, 0, "3", 12f));
		
		
		for (j=0;j<86;j++){
			// 86 entries 0.3 s apart, from 42 s to 67.5 s, with the string "fast5".
			levelsArray[6].Add(new shipSpawn(42.0f+j*0.3f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast5", 4f));
		}
		
		for (j=0;j<6;j++){
			levelsArray[6].Add(new shipSpawn(50.0f+j*3.7f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		for (j=0;j<10;j++){
			// The last argument is 32 plus Random.Range(0, 9), so 32 to 40 per entry.
			levelsArray[6].Add(new shipSpawn(52.0f + j*2.0f, 15, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					5, 0, "fast0", 32+Random.Range(0,9)));
		}
		
		
		//1ST MIDDLE WAVE =====
		levelsArray[6].Add(new shipSpawn(71f, 6, 
						new Vector2(-4,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(73f, 17, 
						new Vector2(0,topBorder),
					0, 0, "2", 12f));
		levelsArray[6].Add(new shipSpawn(71f, 6, 
						new Vector2(4f,topBorder),
					0, 0, "0", 12f));
		
		// Ten entries from 85 s to 86.5 s. Three on each side step inward from ±4.8 to ±2.8, and
		// four sit at the centre: one each at 85 s and 85.5 s, and two at 86.5 s.
		levelsArray[6].Add(new shipSpawn(85, 11, 
						new Vector2(-4.8f,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(85.5f, 11, 
						new Vector2(-3.8f,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(86f, 11, 
						new Vector2(-2.8f,topBorder),
					0, 0, "0", 12f));
		
		levelsArray[6].Add(new shipSpawn(85, 11, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(85.5f, 11, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(86.5f, 11, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(86.5f, 11, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		
		levelsArray[6].Add(new shipSpawn(86f, 11, 
						new Vector2(2.8f,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(85.5f, 11, 
						new Vector2(3.8f,topBorder),
					0, 0, "0", 12f));
		levelsArray[6].Add(new shipSpawn(85, 11, 
						new Vector2(4.8f,topBorder),
					0, 0, "0", 12f));
		
		// The same ten-point shape again from 94 s, with "fast0" and last argument 24. Here the
		// side entries step by 0.25 s, and the centre ones fall at 94, 94.25, 94.75 and 95 s.
		levelsArray[6].Add(new shipSpawn(94, 11, 
						new Vector2(-4.8f,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94.25f, 11, 
						new Vector2(-3.8f,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94.5f, 11, 
						new Vector2(-2.8f,topBorder),
					0, 0, "fast0", 24f));
		
		levelsArray[6].Add(new shipSpawn(94, 11, 
						new Vector2(0,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94.25f, 11, 
						new Vector2(0,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94.75f, 11, 
						new Vector2(0,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(95, 11, 
						new Vector2(0,topBorder),
					0, 0, "fast0", 24f));
		
		levelsArray[6].Add(new shipSpawn(94.5f, 11, 
						new Vector2(2.8f,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94.25f, 11, 
						new Vector2(3.8f,topBorder),
					0, 0, "fast0", 24f));
		levelsArray[6].Add(new shipSpawn(94, 11, 
						new Vector2(4.8f,topBorder),
					0, 0, "fast0", 24f));
		
		
		
		// Five entries across x = -4 to 4: the centre at 100 s, the inner pair 0.3 s later, the
		// outer pair 0.6 s later.
		levelsArray[6].Add(new shipSpawn(100.6f, 16, 
						new Vector2(-4,topBorder),
					0, 0, "fast0", 12f));
		levelsArray[6].Add(new shipSpawn(100.3f, 16, 
						new Vector2(-2,topBorder),
					0, 0, "fast0", 12f));
		levelsArray[6].Add(new shipSpawn(100f, 16, 
						new Vector2(0,topBorder),
					0, 0, "fast0", 12f));
		levelsArray[6].Add(new shipSpawn(100.3f, 16, 
						new Vector2(2,topBorder),
					0, 0, "fast0", 12f));
		levelsArray[6].Add(new shipSpawn(100.6f, 16, 
						new Vector2(4,topBorder),
					0, 0, "fast0", 12f));
		
		
		
		// Three staggered rows at 109, 109.3 and 109.6 s mix second arguments 11 and 7. The 109.6
		// s moment alone holds eleven entries, which FixedUpdate releases on eleven consecutive
		// steps.
		levelsArray[6].Add(new shipSpawn(109, 11, 
						new Vector2(-2,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109, 7, 
						new Vector2(0,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109, 11, 
						new Vector2(2,topBorder),
					0, 0, "fast1", 12f));
		
		levelsArray[6].Add(new shipSpawn(109.3f, 7, 
						new Vector2(-3,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.3f, 11, 
						new Vector2(-1,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.3f, 11, 
						new Vector2(1,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.3f, 7, 
						new Vector2(3,topBorder),
					0, 0, "fast1", 12f));
		
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(-4,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 7, 
						new Vector2(-2,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(0,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 7, 
						new Vector2(2,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(4,topBorder),
					0, 0, "fast1", 12f));
		
		levelsArray[6].Add(new shipSpawn(109.6f, 7, 
						new Vector2(-4.8f,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(-3f,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 7, 
						new Vector2(-1,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(1,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 7, 
						new Vector2(3,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[6].Add(new shipSpawn(109.6f, 11, 
						new Vector2(4.8f,topBorder),
					0, 0, "fast1", 12f));
		
		
		
		levelsArray[6].Add(new shipSpawn(119f, 17, 
						new Vector2(-4,topBorder),
					0, 0, "fast0", 12f));
		levelsArray[6].Add(new shipSpawn(120f, 9, 
						new Vector2(0,topBorder),
					0, 0, "1", 12f));
		levelsArray[6].Add(new shipSpawn(119f, 17, 
						new Vector2(4,topBorder),
					0, 0, "fast0", 12f));
		
		
		
		
		
		
		for (j=0;j<100;j++){
			// 100 entries a quarter second apart, from 128 s to 152.75 s.
			levelsArray[6].Add(new shipSpawn(128.0f+j*0.25f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast5", 4f));
		}
		for (j=0;j<20;j++){
			levelsArray[6].Add(new shipSpawn(132.0f+j*1.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		for (j=0;j<30;j++){
			// 30 entries from 133 s to 147.5 s, each with a last argument of 32 to 40.
			levelsArray[6].Add(new shipSpawn(133.0f + j*0.5f, 15, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					5, 0, "fast0", 32+Random.Range(0,9)));
		}
		//MOMENT FOR POWERUP ======7th
		levelsArray[6].Add(new shipSpawn(129, -1, new Vector2(Random.Range(playArea.rect.x+3.0f,playArea.rect.x+playArea.rect.width-3.0f), topBorder+2f), 0, 0, "0", -1f));
		
		for (j=0;j<4;j++){
			// Pairs at x = -4 and 4, every 3 s from 160 s to 169 s.
			levelsArray[6].Add(new shipSpawn(160f+j*3.0f, 16, 
						new Vector2(-4,topBorder),
					0, 0, "fast0", 4f));
			levelsArray[6].Add(new shipSpawn(160f+j*3.0f, 16, 
						new Vector2(4,topBorder),
					0, 0, "fast0", 4f));
		}
		
		levelsArray[6].Add(new shipSpawn(178f, 10, 
						new Vector2(0,topBorder),
					1, 0, "boss1", -1f));

		levelsArray[6].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level========
		for (j=0;j<10;j++){
			// Ten entries two seconds apart, from 2 s to 20 s, at random x.
			levelsArray[7].Add(new shipSpawn(2.0f + j*2.0f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 16, "6", -1f));
		}
		
		for (j=0;j<4;j++){
			levelsArray[7].Add(new shipSpawn(22.0f + j*5.0f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					3, 0, "4", -1f));
		}
		
		for (j=0;j<2;j++){
			// Pairs at x = -3 and 3, at 39 s and 43 s; the next loop makes rows of three at 46 s
			// and 50 s.
			levelsArray[7].Add(new shipSpawn(39.0f + j*4.0f, 4, 
					new Vector2(-3,topBorder),
					0, 0, "5", -1f));
			levelsArray[7].Add(new shipSpawn(39.0f + j*4.0f, 4, 
					new Vector2(3,topBorder),
					0, 0, "5", -1f));
		}
		
		for (j=0;j<2;j++){
			levelsArray[7].Add(new shipSpawn(46.0f + j*4.0f, 4, 
					new Vector2(-4,topBorder),
					0, 0, "5", -1f));
			levelsArray[7].Add(new shipSpawn(46.0f + j*4.0f, 4, 
					new Vector2(0,topBorder),
					0, 0, "5", -1f));
			levelsArray[7].Add(new shipSpawn(46.0f + j*4.0f, 4, 
					new Vector2(4,topBorder),
					0, 0, "5", -1f));
		}
		
		for (j=0;j<1;j++){
			// Runs once: a row of four at x = -4, -1.5, 1.5 and 4, at 54 s.
			levelsArray[7].Add(new shipSpawn(54.0f + j*4.0f, 4, 
					new Vector2(-4,topBorder),
					0, 0, "4", -1f));
			levelsArray[7].Add(new shipSpawn(54.0f + j*4.0f, 4, 
					new Vector2(-1.5f,topBorder),
					0, 0, "4", -1f));
			levelsArray[7].Add(new shipSpawn(54.0f + j*4.0f, 4, 
					new Vector2(1.5f,topBorder),
					0, 0, "4", -1f));
			levelsArray[7].Add(new shipSpawn(54.0f + j*4.0f, 4, 
					new Vector2(4,topBorder),
					0, 0, "4", -1f));
		}
		
		for (j=0;j<3;j++){
			levelsArray[7].Add(new shipSpawn(60.0f + j*6.3f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "7", -1f));
		}
		
		for (j=0;j<5;j++){
			levelsArray[7].Add(new shipSpawn(77.0f +j*6.3f, 7, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					3, 0, "4", -1f));
		}
		
		for (j=0;j<10;j++){
			levelsArray[7].Add(new shipSpawn(95.0f+j*3.0f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 3, "0", -1f));
		}
		
		for (j=0;j<1;j++){
			levelsArray[7].Add(new shipSpawn(125.0f+j*3.0f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "6", -1f));
		}
		
		for (j=0;j<6;j++){
			// xPos is drawn once per iteration, so the central entry and the three pairs after it
			// share one column. The pairs sit 0.4 either side and come 0.2, 0.35 and 0.5 s after
			// it. Six such groups run 4 s apart from 135 s.
			float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			levelsArray[7].Add(new shipSpawn(135.0f+j*4.0f, 2, 
					new Vector2(xPos,topBorder),
					0, 0, "4", -1f));
			levelsArray[7].Add(new shipSpawn(135.2f+j*4.0f, 3, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast7", -1f));
			levelsArray[7].Add(new shipSpawn(135.2f+j*4.0f, 3, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast7", -1f));
			
			levelsArray[7].Add(new shipSpawn(135.35f+j*4.0f, 3, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast7", -1f));
			levelsArray[7].Add(new shipSpawn(135.35f+j*4.0f, 3, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast7", -1f));
			
			levelsArray[7].Add(new shipSpawn(135.5f+j*4.0f, 3, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast7", -1f));
			levelsArray[7].Add(new shipSpawn(135.5f+j*4.0f, 3, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast7", -1f));
		}
		
		for (j=0;j<4;j++){
			float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			// Here the flanking pairs come first: 0.35 units out at 153.1 s, then 0.8 out at 153.3
			// s, then the central entry at 153.6 s, once the sort orders them. There are four
			// groups, 4.5 s apart.
			levelsArray[7].Add(new shipSpawn(153.6f+j*4.5f, 16, 
					new Vector2(xPos,topBorder),
					0, 0, "2", -1f));
			
			levelsArray[7].Add(new shipSpawn(153.1f+j*4.5f, 15, 
					new Vector2(xPos+0.35f,topBorder),
					0, 0, "fast5", -1f));
			levelsArray[7].Add(new shipSpawn(153.1f+j*4.5f, 15, 
					new Vector2(xPos-0.35f,topBorder),
					0, 0, "fast5", -1f));
			
			
			levelsArray[7].Add(new shipSpawn(153.3f+j*4.5f, 15, 
					new Vector2(xPos+0.8f,topBorder),
					0, 0, "fast5", -1f));
			levelsArray[7].Add(new shipSpawn(153.3f+j*4.5f, 15, 
					new Vector2(xPos-0.8f,topBorder),
					0, 0, "fast5", -1f));
		}
		
		levelsArray[7].Add(new shipSpawn(175f, 13, 
						new Vector2(0,topBorder),
					1, 0, "boss1", -1f));
		
		levelsArray[7].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level========
		for (j=0;j<3;j++){
		// Level index 8 repeats the column pattern: one central entry, then four pairs widening
		// from 0.3 to 0.6 units in 0.15 s steps. Three groups run 18 s apart from 4 s.
		float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			levelsArray[8].Add(new shipSpawn(4.0f + j*18f, 10, 
					new Vector2(xPos,topBorder),
					0, 0, "i", 16f));
			
			levelsArray[8].Add(new shipSpawn(4.3f + j*18f, 3, 
					new Vector2(xPos+0.3f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[8].Add(new shipSpawn(4.3f + j*18f, 3, 
					new Vector2(xPos-0.3f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[8].Add(new shipSpawn(4.45f + j*18f, 3, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[8].Add(new shipSpawn(4.45f + j*18f, 3, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[8].Add(new shipSpawn(4.6f + j*18f, 3, 
					new Vector2(xPos+0.5f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[8].Add(new shipSpawn(4.6f + j*18f, 3, 
					new Vector2(xPos-0.5f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[8].Add(new shipSpawn(4.75f + j*18f, 3, 
					new Vector2(xPos+0.6f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[8].Add(new shipSpawn(4.75f + j*18f, 3, 
					new Vector2(xPos-0.6f,topBorder),
					0, 0, "fast8", -1f));
		}
		
		for (j=0;j<8;j++){
			// j + 1 makes the fifth argument 1 to 8 across eight entries, one every 20 s from 12 s
			// to 152 s.
			levelsArray[8].Add(new shipSpawn(12f+j*20f, 9, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, j+1, "0", 32f));
		}
		
		for (j=0;j<2;j++){
			// Two entries, at 14 s and 50 s, each at its own random x.
			levelsArray[8].Add(new shipSpawn(14f+j*36f, 13, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 4, "3", -1f));
		}
		
		levelsArray[8].Add(new shipSpawn(33f, 17, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		
		levelsArray[8].Add(new shipSpawn(74f, 8, 
						new Vector2(-4,topBorder),
					0, 0, "1", 12f));
		levelsArray[8].Add(new shipSpawn(75f, 17, 
						new Vector2(0,topBorder),
					0, 0, "fast1", 12f));
		levelsArray[8].Add(new shipSpawn(74f, 8, 
						new Vector2(4,topBorder),
					0, 0, "1", 12f));
		
		for (j=0;j<17;j++){
			levelsArray[8].Add(new shipSpawn(78.0f+j*2.3f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast3", 4f));
		}
		
		levelsArray[8].Add(new shipSpawn(85f, 8, 
						new Vector2(0,topBorder),
					0, 0, "6", 10f));
		
		levelsArray[8].Add(new shipSpawn(96f, 10, 
						new Vector2(-4,topBorder),
					0, 0, "0", 8f));
		levelsArray[8].Add(new shipSpawn(96f, 13, 
						new Vector2(0,topBorder),
					0, 0, "2", 8f));
		levelsArray[8].Add(new shipSpawn(96f, 10, 
						new Vector2(4,topBorder),
					0, 0, "0", 8f));
		
		levelsArray[8].Add(new shipSpawn(113f, 6, 
						new Vector2(0,topBorder),
					0, 0, "4", 10f));
		
		levelsArray[8].Add(new shipSpawn(128f, 5, 
						new Vector2(-2,topBorder),
					0, 0, "0", 10f));
		levelsArray[8].Add(new shipSpawn(128f, 5, 
						new Vector2(2,topBorder),
					0, 0, "0", 10f));
		
		levelsArray[8].Add(new shipSpawn(131f, 5, 
						new Vector2(-3,topBorder),
					0, 0, "1", 10f));
		levelsArray[8].Add(new shipSpawn(131f, 5, 
						new Vector2(3,topBorder),
					0, 0, "1", 10f));
		
		levelsArray[8].Add(new shipSpawn(134f, 5, 
						new Vector2(0,topBorder),
					0, 0, "2", 10f));
		
		// Pairs from ±0.75 out to ±4.5 arrive from 150 s to 152 s, the wider ones later. Centre
		// and ±3 entries at 151.8 s and 152.3 s are mixed in.
		levelsArray[8].Add(new shipSpawn(150f, 14, 
						new Vector2(-0.75f,topBorder),
					0, 0, "3", 10f));
		levelsArray[8].Add(new shipSpawn(150f, 14, 
						new Vector2(0.75f,topBorder),
					0, 0, "3", 10f));
		levelsArray[8].Add(new shipSpawn(150.5f, 14, 
						new Vector2(-2.25f,topBorder),
					0, 0, "2", 10f));
		levelsArray[8].Add(new shipSpawn(150.5f, 14, 
						new Vector2(2.25f,topBorder),
					0, 0, "2", 10f));
		levelsArray[8].Add(new shipSpawn(151f, 14, 
						new Vector2(-3.75f,topBorder),
					0, 0, "1", 10f));
		levelsArray[8].Add(new shipSpawn(151f, 14, 
						new Vector2(3.75f,topBorder),
					0, 0, "1", 10f));
		levelsArray[8].Add(new shipSpawn(152f, 14, 
						new Vector2(-4.5f,topBorder),
					0, 0, "0", 10f));
		levelsArray[8].Add(new shipSpawn(152f, 14, 
						new Vector2(4.5f,topBorder),
					0, 0, "0", 10f));
						
		levelsArray[8].Add(new shipSpawn(151.8f, 16, 
						new Vector2(0,topBorder),
					0, 0, "1", 10f));
		levelsArray[8].Add(new shipSpawn(152.3f, 16, 
						new Vector2(-3,topBorder),
					0, 0, "0", 10f));
		levelsArray[8].Add(new shipSpawn(152.3f, 16, 
						new Vector2(3,topBorder),
					0, 0, "0", 10f));
		
		levelsArray[8].Add(new shipSpawn(172f, 12, 
						new Vector2(0,topBorder),
					1, 0, "boss1", -1f));
		
		levelsArray[8].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level 10========
		for (j=0;j<10;j++){
			// Level index 9, whose heading comment calls it level 10. It starts with ten entries
			// 0.8 s apart from 3 s.
			levelsArray[9].Add(new shipSpawn(3.0f + j*0.8f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 15, "0", 27f));
		}
		for (j=0;j<10;j++){
			levelsArray[9].Add(new shipSpawn(12.0f + j*1.3f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 19, "1", -1f));
		}
		for (j=0;j<10;j++){
			levelsArray[9].Add(new shipSpawn(24.0f + j*1.0f, 4, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 6, "1", -1f));
		}
		for (j=0;j<2;j++){
			// j * 0 keeps both at 36 s; each has its own random x.
			levelsArray[9].Add(new shipSpawn(36f+j*0f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 23, "0", -1f));
		}
		for (j=0;j<2;j++){
			// With the next loop, this puts four entries at 42 s: two with fifth argument 23 and
			// two with 22.
			levelsArray[9].Add(new shipSpawn(42f+j*0f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 23, "0", 24f));
		}
		for (j=0;j<2;j++){
			levelsArray[9].Add(new shipSpawn(42f+j*0f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 22, "0", 24f));
		}
		for (j=0;j<10;j++){
			levelsArray[9].Add(new shipSpawn(50.0f + j*0.9f, 14, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 14, "1", 40f));
		}
		
		for (j=0;j<4;j++){
			levelsArray[9].Add(new shipSpawn(58.0f + j*1.0f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 0, "0", 32f));
		}
		for (j=0;j<20;j++){
			// 20 entries a quarter second apart, from 70 s to 74.75 s.
			levelsArray[9].Add(new shipSpawn(70.0f + j*0.25f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 1, "2", 55f));
		}
		for (j=0;j<20;j++){
			levelsArray[9].Add(new shipSpawn(80.0f + j*0.2f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast5", -1f));
		}
		
		for (j=0;j<10;j++){
			// Ten entries all at 81.5 s, at x = -5 to 4, released on ten consecutive fixed steps.
			levelsArray[9].Add(new shipSpawn(81.5f + j*0f, 15, 
					new Vector2(-5+j,topBorder),
					5, 0, "2", -1f));
		}
		
		for (j=0;j<4;j++){
			// -5 + j gives x = -5 to -2, every 2 s from 90 s to 96 s.
			levelsArray[9].Add(new shipSpawn(90.0f + j*2.0f, 5, 
					new Vector2(-5+j,topBorder),
					11, 2, "0", -1f));
		}
		
		for (j=0;j<1;j++){
			levelsArray[9].Add(new shipSpawn(108.0f + j*2.0f, 5, 
					new Vector2(0,topBorder),
					0, 0, "8", -1f));
		}
		
		for (j=0;j<10;j++){
			// Ten entries 0.1 s apart from 116 s, at x = -5 to 4, with y set to the negation of
			// topBorder instead of topBorder.
			levelsArray[9].Add(new shipSpawn(116.0f + j*0.1f, 2, 
					new Vector2(-5+j,-topBorder),
					9, 0, "0", 80f));
		}
		
		for (j=0;j<30;j++){
			// Each entry rolls its own values, and int Random.Range excludes the top. The fourth
			// argument is 11 or 12, the fifth 21 to 23, the string "0" to "2", and the last
			// argument 3 times 8 to 19, so 24 to 57 in steps of three. There are 30 entries, from
			// 127 s to 150.2 s.
			levelsArray[9].Add(new shipSpawn(127.0f+j*0.8f, 1, 
					new Vector2(0,-topBorder),
					Random.Range(11,13),16+Random.Range(5,8),
					Random.Range(0,3).ToString(), 3*Random.Range(8,20)));
		}
		
		for (j=0;j<10;j++){
			// Two entries per step from 133 s to 160 s, with independently rolled strings "0" to
			// "2". The last pair shares 160 s with the boss1 entry.
			levelsArray[9].Add(new shipSpawn(133.0f+j*3.0f, 14, 
					new Vector2(0,-topBorder),
					11, 16, Random.Range(0,3).ToString(), 32f));
			levelsArray[9].Add(new shipSpawn(133.0f+j*3.0f, 14, 
					new Vector2(0,-topBorder),
					11, 16, Random.Range(0,3).ToString(), 32f));
		}
		
		levelsArray[9].Add(new shipSpawn(160f, 18, 
					new Vector2(0,topBorder),
					2, 0, "boss1", -1f));
		
		levelsArray[9].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
		//========##### level========
		for (j=0;j<40;j++){
			// 40 entries a second apart, from 3 s to 42 s.
			levelsArray[10].Add(new shipSpawn(3.0f+j*1.0f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		for (j=0;j<9;j++){
			levelsArray[10].Add(new shipSpawn(5.5f+j*1.35f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					7, 0, "fast0", -1f));
		}
		for (j=0;j<7;j++){
			levelsArray[10].Add(new shipSpawn(12.5f+j*1.6f, 7, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					7, 0, "fast1", -1f));
		}
		for (j=0;j<6;j++){
			levelsArray[10].Add(new shipSpawn(20.5f+j*3.5f, 16, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					1, 0, "fast1", -1f));
		}
		
		levelsArray[10].Add(new shipSpawn(50, 17, 
						new Vector2(-4,topBorder),
					0, 0, "0", 12f));
		levelsArray[10].Add(new shipSpawn(50, 17, 
						new Vector2(0,topBorder),
					0, 0, "0", 12f));
		levelsArray[10].Add(new shipSpawn(50, 17, 
						new Vector2(4,topBorder),
					0, 0, "0", 12f));
		
		levelsArray[10].Add(new shipSpawn(56, 17, 
						new Vector2(-2,topBorder),
					0, 0, "0", 12f));
		levelsArray[10].Add(new shipSpawn(56, 17, 
						new Vector2(2,topBorder),
					0, 0, "0", 12f));
		
		levelsArray[10].Add(new shipSpawn(64, 17, 
						new Vector2(-3,topBorder),
					0, 0, "1", 12f));
		levelsArray[10].Add(new shipSpawn(64, 17, 
						new Vector2(3,topBorder),
					0, 0, "1", 12f));
		
		
		for (j=0;j<3;j++){
			// Each iteration adds two entries five seconds apart at new random x: 77/82, 87/92 and
			// 97/102 s.
			levelsArray[10].Add(new shipSpawn(77f+j*10f, 18, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast0", -1f));
			levelsArray[10].Add(new shipSpawn(82f+j*10f, 18, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					8, 0, "fast0", 80f));
		}
		
		for (j=0;j<16;j++){
			levelsArray[10].Add(new shipSpawn(105f+j*1.1f, 0, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					2, 0, "fast0", 4f));
		}
		
		for (j=0;j<50;j++){
			// The fourth argument is rolled per entry as 0, 1 or 2.
			levelsArray[10].Add(new shipSpawn(105f+j*0.3f, 3, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					Random.Range(0,3), 0, "fast1", -1f));
		}
		for (j=0;j<32;j++){
			levelsArray[10].Add(new shipSpawn(108.0f + j*0.5f, 15, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					5, 0, "fast1", -1f));
		}
		
		//MOMENT FOR POWERUP ======10th
		levelsArray[10].Add(new shipSpawn(111, -1, 
					new Vector2(Random.Range(playArea.rect.x+3.0f,
						playArea.rect.x+playArea.rect.width-3.0f), topBorder+2f),
					0, 0, "0", -1f));
		
		for (j=0;j<12;j++){
			levelsArray[10].Add(new shipSpawn(111.5f + j*1f, 11, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					3, 0, "fast0", -1f));
		}
		for (j=0;j<3;j++){
			levelsArray[10].Add(new shipSpawn(112.0f + j*5f, 18, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					0, 0, "fast2", -1f));
		}
		
		levelsArray[10].Add(new shipSpawn(132, 9, 
						new Vector2(-3,topBorder),
					0, 0, "0", 12f));
		levelsArray[10].Add(new shipSpawn(132, 12, 
						new Vector2(3,topBorder),
					0, 0, "0", 12f));
		
		for (j=0;j<6;j++){
			levelsArray[10].Add(new shipSpawn(137f + j*2.5f, 5, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					12, 6, "2", -1f));
		}
		
		levelsArray[10].Add(new shipSpawn(153, 12, 
						new Vector2(-3,topBorder),
					0, 0, "0", 12f));
		levelsArray[10].Add(new shipSpawn(153, 10, 
						new Vector2(3,topBorder),
					0, 0, "0", 12f));
		
		for (j=0;j<4;j++){
			levelsArray[10].Add(new shipSpawn(167f + j*3.0f, 6, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 4, "0", -1f));
		}
		
		for (j=0;j<4;j++){
			levelsArray[10].Add(new shipSpawn(175f + j*3.0f, 8, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					11, 10, "0", -1f));
		}
		
		levelsArray[10].Add(new shipSpawn(196, 13, 
						new Vector2(3,topBorder),
					0, 0, "0", -1f));
		levelsArray[10].Add(new shipSpawn(196, 13, 
						new Vector2(0,topBorder),
					0, 0, "2", -1f));
		levelsArray[10].Add(new shipSpawn(196, 13, 
						new Vector2(-3,topBorder),
					0, 0, "0", -1f));
		
		for (j=0;j<3;j++){
		// Three groups at 212, 224 and 236 s. Each is a central entry plus pairs widening from 0.3
		// to 0.6 units, 0.3 to 0.75 s after it, all sharing one random column.
		float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			levelsArray[10].Add(new shipSpawn(212 + j*12f, 10, 
					new Vector2(xPos,topBorder),
					0, 0, "i", 16f));
			
			levelsArray[10].Add(new shipSpawn(212.3f + j*12f, 3, 
					new Vector2(xPos+0.3f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(212.3f + j*12f, 3, 
					new Vector2(xPos-0.3f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(212.45f + j*12f, 3, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(212.45f + j*12f, 3, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(212.6f + j*12f, 3, 
					new Vector2(xPos+0.5f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(212.6f + j*12f, 3, 
					new Vector2(xPos-0.5f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(212.75f + j*12f, 3, 
					new Vector2(xPos+0.6f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(212.75f + j*12f, 3, 
					new Vector2(xPos-0.6f,topBorder),
					0, 0, "fast8", -1f));
		}
		
		for (j=0;j<3;j++){
		float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			// These are interleaved with the previous groups, four seconds after each: 216, 228
			// and 240 s, with second argument 15 on the pairs.
			levelsArray[10].Add(new shipSpawn(216 + j*12f, 10, 
					new Vector2(xPos,topBorder),
					0, 0, "i", 16f));
			
			levelsArray[10].Add(new shipSpawn(216.3f + j*12f, 15, 
					new Vector2(xPos+0.3f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(216.3f + j*12f, 15, 
					new Vector2(xPos-0.3f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(216.45f + j*12f, 15, 
					new Vector2(xPos+0.4f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(216.45f + j*12f, 15, 
					new Vector2(xPos-0.4f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(216.6f + j*12f, 15, 
					new Vector2(xPos+0.5f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(216.6f + j*12f, 15, 
					new Vector2(xPos-0.5f,topBorder),
					0, 0, "fast8", -1f));
			
			levelsArray[10].Add(new shipSpawn(216.75f + j*12f, 15, 
					new Vector2(xPos+0.6f,topBorder),
					0, 0, "fast8", -1f));
			levelsArray[10].Add(new shipSpawn(216.75f + j*12f, 15, 
					new Vector2(xPos-0.6f,topBorder),
					0, 0, "fast8", -1f));
		}
		
		for (j=0;j<2;j++){
		float xPos = Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f);
			// Two groups, at 220 s and 232 s. The pairs widen from 0.3 to 0.8 units; the
			// innermost, at 220.35 s, uses "fast2" and the rest "fast1".
			levelsArray[10].Add(new shipSpawn(220 + j*12f, 10, 
					new Vector2(xPos,topBorder),
					0, 0, "i + 1", 16f));
			
			levelsArray[10].Add(new shipSpawn(220.35f + j*12f, 14, 
					new Vector2(xPos+0.3f,topBorder),
					0, 0, "fast2", -1f));
			levelsArray[10].Add(new shipSpawn(220.35f + j*12f, 14, 
					new Vector2(xPos-0.3f,topBorder),
					0, 0, "fast2", -1f));
			
			levelsArray[10].Add(new shipSpawn(220.5f + j*12f, 14, 
					new Vector2(xPos+0.5f,topBorder),
					0, 0, "fast1", -1f));
			levelsArray[10].Add(new shipSpawn(220.5f + j*12f, 14, 
					new Vector2(xPos-0.5f,topBorder),
					0, 0, "fast1", -1f));
			
			levelsArray[10].Add(new shipSpawn(220.75f + j*12f, 14, 
					new Vector2(xPos+0.7f,topBorder),
					0, 0, "fast1", -1f));
			levelsArray[10].Add(new shipSpawn(220.75f + j*12f, 14, 
					new Vector2(xPos-0.7f,topBorder),
					0, 0, "fast1", -1f));
			
			levelsArray[10].Add(new shipSpawn(220.95f + j*12f, 14, 
					new Vector2(xPos+0.8f,topBorder),
					0, 0, "fast1", -1f));
			levelsArray[10].Add(new shipSpawn(220.95f + j*12f, 14, 
					new Vector2(xPos-0.8f,topBorder),
					0, 0, "fast1", -1f));
		}
		
		for (j=0;j<20;j++){
			levelsArray[10].Add(new shipSpawn(232.0f+j*1.0f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					4, 0, "1", 60f));
		}
		for (j=0;j<16;j++){
			// The last argument is 75 plus Random.Range(0, 11), so 75 to 85.
			levelsArray[10].Add(new shipSpawn(236.0f+j*1.25f, 1, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					9, 0, "0", 75+Random.Range(0,11)));
		}
		for (j=0;j<16;j++){
			levelsArray[10].Add(new shipSpawn(240.0f+j*1f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					4, 0, "1", 55f));
		}
		for (j=0;j<4;j++){
			levelsArray[10].Add(new shipSpawn(244.0f + j*4.0f, 2, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					9, 0, "0", 40f));
		}
		for (j=0;j<12;j++){
			levelsArray[10].Add(new shipSpawn(248.0f + j*1.2f, 4, 
					new Vector2(Random.Range(playArea.rect.x+2.0f,
						playArea.rect.x+playArea.rect.width-2.0f),topBorder),
					4, 0, "1", 40f));
		}
		
		// From 275 s, pairs and trios arrive every five to twelve seconds until the boss2 entry at
		// 328 s.
		levelsArray[10].Add(new shipSpawn(275, 5, 
						new Vector2(-4,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(275, 5, 
						new Vector2(4,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(280, 8, 
						new Vector2(-3,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(280, 8, 
						new Vector2(3,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(285, 9, 
						new Vector2(-2,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(285, 9, 
						new Vector2(2,topBorder),
					0, 0, "2", 18f));
		
		levelsArray[10].Add(new shipSpawn(291, 10, 
						new Vector2(-5,topBorder),
					0, 0, "0", 18f));
		levelsArray[10].Add(new shipSpawn(291, 10, 
						new Vector2(5,topBorder),
					0, 0, "0", 18f));
		levelsArray[10].Add(new shipSpawn(291, 16, 
						new Vector2(0,topBorder),
					0, 0, "1", 18f));
		
		levelsArray[10].Add(new shipSpawn(298, 13, 
						new Vector2(-4,topBorder),
					0, 0, "2", 16f));
		levelsArray[10].Add(new shipSpawn(298, 13, 
						new Vector2(4,topBorder),
					0, 0, "2", 16f));
		
		levelsArray[10].Add(new shipSpawn(304, 6, 
						new Vector2(-3,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(304, 6, 
						new Vector2(3,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(310, 12, 
						new Vector2(0,topBorder),
					0, 0, "2", 18f));
		
		levelsArray[10].Add(new shipSpawn(316, 17, 
						new Vector2(-3,topBorder),
					0, 0, "2", 18f));
		levelsArray[10].Add(new shipSpawn(316, 17, 
						new Vector2(3,topBorder),
					0, 0, "2", 18f));
		
		levelsArray[10].Add(new shipSpawn(328, 19, 
					new Vector2(0,topBorder),
					2, 0, "boss2", -1f));
		
		// Sorting the last list completes the schedule, and FixedUpdate may now run any level.
		levelsArray[10].Sort((a,b) => a.appearMoment.CompareTo(b.appearMoment));
		
	}
	
	/// <summary>
	/// Runs on every physics step, with three independent parts: the boss-kill countdown, the
	/// player-death countdown and the spawn clock. Both countdowns can call endLevel; the spawn
	/// clock only advances while menuIsOn is false.
	/// </summary>
	void FixedUpdate () {
		
		if (bossIsKilled){
			// Counts in fixed-step seconds, so with a 0.02 s step the four seconds set by
			// bossJustKilled take 200 steps.
			bossKilledTimer -= Time.fixedDeltaTime;
			
			if (bossKilledTimer <= 0.0f){
				// Clearing the flag before endLevel keeps this countdown from calling it again on
				// later steps.
				bossIsKilled = false;
				endLevel();
			}
		}
		
		// Ship.playerDestroyed alone is not enough. The menuState == 1 check stops the countdown
		// once endLevel has set state 3 and keeps it off in any other state.
		if (Ship.playerDestroyed && menuState == 1){
			playerKilledTimer -= Time.fixedDeltaTime;
			if (playerKilledTimer <= 0.0f){
				endLevel();
			}	
		}
		
		// timer advances only here and only while the menu is off, so time spent in the menu does
		// not count toward appearMoment.
		if (!menuIsOn){
			timer+=Time.fixedDeltaTime;
			// Only the entry at shipIndex is checked, and at most one is spawned per step, which
			// relies on the list being sorted. For example, three entries due at 30 s spawn on the
			// first three steps where timer >= 30. The Count check stops at the end of the list;
			// the clock keeps running with nothing left to spawn.
			if (shipIndex < levelsArray[level].Count &&
				levelsArray[level][shipIndex].appearMoment <= timer){
				
				// spawn is called before shipIndex advances, so each entry is spawned at most once
				// per run of the level.
				levelsArray[level][shipIndex].spawn();
				shipIndex++;
			}
		}
	}
	
	/// <summary>
	/// Looks up the shared scene objects by name. GameObject.Find only returns active objects, so
	/// this has to run while they are all active, before turnObjectsOff hides them. A missing or
	/// inactive object leaves its field null, and the methods that call SetActive on it would then
	/// throw.
	/// </summary>
	public void takeSceneObjects(){
		playerShip = GameObject.Find("player_ship");
		starsParticles = GameObject.Find("stars");
		starsParticlesFast = GameObject.Find("stars_fast");
		bgPlanes[0] = GameObject.Find("bg_plane_0");
		bgPlanes[1] = GameObject.Find("bg_plane_1");
		bgPlanes[2] = GameObject.Find("bg_plane_fast");
		bgPlanes[3] = GameObject.Find("bg_plane_2");
		
		credits_bg = GameObject.Find("credits_bg");
		credits_stars = GameObject.Find("credits_stars");
		
		menu_ship = GameObject.Find("menu_ship");
	}
	
	/// <summary>
	/// Starts a run of levelsArray[level] and requires takeSceneObjects and initLevels to have run.
	/// Resetting shipIndex and timer together restarts the schedule from its first entry at time
	/// zero. Clearing menuIsOn lets FixedUpdate begin spawning on the next physics step.
	/// </summary>
	public void startLevel(){
		
		// Stops whatever music.musicObject was playing, for example after the previous endLevel,
		// as the level starts.
		music.musicObject.stopMusic();
		
		// GetComponent works on the inactive player ship, so the restore can happen before
		// turnObjectsOn activates it.
		playerShip.GetComponent<Ship>().playerRestore();
		shipIndex = 0;
		menuIsOn = false;
		// State 1 is what lets the player-death countdown in FixedUpdate run.
		menuState = 1;
		timer = 0f;
		turnObjectsOn();
		powerupAllowed = false;
		// Keeps the device screen from dimming or sleeping while a level is played.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	/// <summary>
	/// Level indices 2, 6, 10 and 14 use the fast star particles; every other index uses the normal
	/// ones. Each listed index leaves remainder 2 when divided by 4, so turnObjectsOn also picks
	/// bgPlanes[2], the plane found as bg_plane_fast, for them.
	/// </summary>
	public void turnParticlesOn(){
		if (level==2 || level==6 || level==10 || level==14){
			starsParticlesFast.SetActive(true);
		} else {
			starsParticles.SetActive(true);
		}
	}
	
	public void bossJustKilled(){
		// A boss kill after the player has died is ignored, so the death path stays in charge of
		// ending the level.
		if (!Ship.playerDestroyed){
			bossIsKilled = true;
			// Four seconds pass before FixedUpdate calls endLevel.
			bossKilledTimer = 4f;
		}
	}
	
	public void playerJustKilled(){
		// Starts the four-second countdown that FixedUpdate runs while menuState is 1.
		playerKilledTimer = 4.0f;
		// Cancels a pending boss-kill end, so a death within four seconds of a boss kill ends the
		// level through the death branch of endLevel instead.
		bossIsKilled = false;
		
		// Shows the death trail; endLevel clears its particles and hides it again.
		playerDeathTail.SetActive(true);
	}
	
	/// <summary>
	/// Ends the current level on both outcomes. Setting menuIsOn stops spawning at once, and the
	/// scene is then hidden and cleared. level moves to the next index, and Ship.playerDestroyed
	/// chooses between saving stats with music and the game-over path.
	/// </summary>
	public void endLevel(){
		menuIsOn = true;
		menuState = 3;
		
		turnObjectsOff();
		// Removes ships on the enemy, projectile and powerup layers near the origin; see
		// cleanSceneObjects.
		cleanSceneObjects();
		
		// Incremented before either branch, so a game over also moves level to the next index; the
		// branch that follows does not change it back.
		level++;
		
		if (!Ship.playerDestroyed){
			GameCamera.savePlayerStats();
			// cutsceneNumber as text, for example "0", is the key passed to doMusic.
			music.musicObject.doMusic(cutsceneNumber.ToString());
		} else {
			
			// Clearing both particle systems drops any particles still alive, so the trail does
			// not come back with old particles when playerJustKilled activates it again.
			playerDeathTailFire.GetComponent<ParticleSystem>().Clear();
			playerDeathTailSmoke.GetComponent<ParticleSystem>().Clear();
			playerDeathTail.SetActive(false);
			
			// Loads the stats stored by GameCamera.savePlayerStats and raises the game-over window
			// flag in gui.
			GameCamera.loadPlayerStats();
			gui.gameoverWindow = true;
		}
	}
	
	/// <summary>
	/// Hides every shared scene object, including both star systems, whichever one was on. Each
	/// reference must have been set by takeSceneObjects.
	/// </summary>
	public void turnObjectsOff(){
		playerShip.SetActive(false);
		starsParticles.SetActive(false);
		starsParticlesFast.SetActive(false);
		bgPlanes[0].SetActive(false);
		bgPlanes[1].SetActive(false);
		bgPlanes[2].SetActive(false);
		bgPlanes[3].SetActive(false);
		
		credits_bg.SetActive(false);
		credits_stars.SetActive(false);
		
	}
	/// <summary>
	/// Shows what a level needs: the player ship at its start position, the star particles chosen
	/// by turnParticlesOn and one background plane.
	/// </summary>
	public void turnObjectsOn(){
		playerShip.SetActive(true);
		// The player starts at x = 0, y = 0 and z equal to half of playArea.rect.y; with rect.y =
		// -8 that is z = -4.
		playerShip.transform.position = new Vector3(0f,0f,
				0.5f*playArea.rect.y);
		turnParticlesOn();
		
		// Mathf.Repeat wraps level into the range 0 to 4, and RoundToInt turns that into an index:
		// level 5 gives 1 and level 10 gives 2.
		bgPlanes[Mathf.RoundToInt(Mathf.Repeat(level,4))].SetActive(true);
	}
	
	/// <summary>
	/// Called with the score value s for each kill. Updates all three counters and score, and adds
	/// s even when the bonus triggers.
	/// </summary>
	public static void addKill(int s){
		killsTotal++;
		killsLevel++;
		killsPowerup++;
		
		// The test is strictly greater, so with threshold 32 killsPowerup must reach 33. On a
		// bonus the counter restarts at a random 0 to 4, so the next bonus at that threshold needs
		// between 29 and 33 more kills.
		if (killsPowerup > killsForBonus[level]){
			killsPowerup = Random.Range(0,5);
			powerupAllowed = true;
		}
		
		score += s;
	}
	
	/// <summary>
	/// Removes enemies, projectiles and powerups close to the origin at the end of a level, using
	/// one sphere overlap query rather than a list of spawned objects.
	/// </summary>
	public static void cleanSceneObjects(){
		// Builds a mask with one bit per named layer, shifting 1 by each index from
		// LayerMask.NameToLayer and OR-ing the results, so the query below returns colliders on
		// any of the six layers.
		int layerBitmask = 1<<LayerMask.NameToLayer("enemyShip") |
				1<<LayerMask.NameToLayer("playerProjectile") |
				1<<LayerMask.NameToLayer("enemyProjectile") |
				1<<LayerMask.NameToLayer("playerHitableProj") |
				1<<LayerMask.NameToLayer("enemyHitableProj") |
				1<<LayerMask.NameToLayer("powerup");
			
		// Only colliders within 20 units of the world origin are found; anything farther away
		// stays in the scene.
		Collider[] colliders = Physics.OverlapSphere(Vector3.zero,20f,layerBitmask);

		for (int i=0;i<colliders.Length;i++){
			// Colliders without a Ship component are skipped.
			if (colliders[i].gameObject.GetComponent<Ship>()){
				// A powerup field of 0 or more sends the object back through weapons.takeThisBack
				// under the "powerup" key; any other value goes through predestroy(false).
				if (colliders[i].gameObject.GetComponent<Ship>().powerup >= 0){		
					weapons.takeThisBack(-1,colliders[i].gameObject, "powerup");
				}else {
					colliders[i].gameObject.GetComponent<Ship>().predestroy(false);
				}
			}
		}
	}
}
