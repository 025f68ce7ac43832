/*
 * Drives the player ship, AI enemies, projectiles, powerup pickups and black holes with one
 * MonoBehaviour, and the flags isAI, proj_isProj and powerup pick the mode. startInit must run
 * first because it allocates weaponLevels and shipUpgrades, which InitPlayer, initAI and the
 * per-step timers index. After that exactly one of InitPlayer, initProj, initAI (after setAI),
 * initPowerup or initBlackHole configures the object. Each FixedUpdate either tears the object
 * down, when predestroy flagged it on an earlier step, or runs collision handling, timers,
 * movement, shooting, projectile lifetime, regeneration and area checks in that order. The static
 * playerDestroyed flag is shared by every instance and freezes most of that loop once the player
 * dies.
 */
using UnityEngine;

public class Ship : MonoBehaviour {

	// STATIC VARS
	public static bool playerDestroyed = false;

	// MESH
	private GameObject shipMesh;

	// OTHER/GLOBAL
	public GameObject player;

	// SOUND
	private float soundExplVol = 0.03f;

	// WEAPONS
	public int weapon_main = -1;
	public int weapon_left = -1;
	public int weapon_right = -1;
	/// <summary>
	/// Indexed by weapon number and sized in startInit. For the player -1 marks a weapon not yet
	/// owned; initAI sets every entry of an AI ship to its level argument.
	/// </summary>
	public int[] weaponLevels;
	/// <summary>
	/// Per-upgrade multipliers: shipUpgrades[0] scales damage and energy cost, [1] fire rate, [2]
	/// player speed, [3] energy regen and [4] both shield capacity and shield regen.
	/// </summary>
	private float bonusFireRate = 0.06f;
	private float bonusDamage = 0.12f;

	// CORE
	public float hp = 1.0f;
	public float hpMax = 1.0f;
	public float moveSpeed = 137.0f;
	private float bonusSpeed = 0.08f;
	/// <summary>
	/// Score passed to levels.addKill when an AI ship dies with death effects shown.
	/// </summary>
	private int givesScore = 1;

	// SHIELD AND ENERGY
	private float shieldMaxBonus = 20.0f;
	private float shieldRegen = 4.8f;
	private float shieldRegenBonus = 0.33f;
	private float energy = 100.0f;
	private float energyMax = 100.0f;
	private float energyRegen = 6.0f;
	private float energyRegenBonus = 0.4f;

	// AI RELATED
	public int enemyType; // 0-asteroid, 1-small fighter, 2- big fighter
	public bool isAI = false;
	/// <summary>
	/// Constant drift, added on top of the steering velocity every step after being scaled by
	/// fixedDeltaTime.
	/// </summary>
	private Vector3 vel_fly = Vector3.forward * 0.0f;
	/// <summary>
	/// Behaviour id handed to movingBehaviors.getVelocity. Values above 10 keep the ship steering
	/// after lifetime runs out, 12 gives full-rate firing, and 13 and 14 are assigned to bosses.
	/// </summary>
	private int behaving = 0;
	/// <summary>
	/// Counts down in timeCalcs; once it reaches 0 and behaving is 10 or below, movement switches
	/// to the slower exit branch.
	/// </summary>
	private float lifetime = 0.0f;
	private float rotationSpeed = 0.0f;
	/// <summary>
	/// When true, velocity follows the facing direction, rotating runs, and shoot goes through
	/// tryShootAI.
	/// </summary>
	private bool turnable = false;
	public bool aiming = false;

	// BATTLE STATUS
	private float[] w_delay = new float[]{1.0f, 1.0f, 1.0f};
	/// <summary>
	/// damage sets this to 2 seconds, and while it is positive getVelocity is told that the ship is
	/// under attack.
	/// </summary>
	private float attacked = 0.0f;
	private bool isBoss = false;
	private float shield = 0.0f;
	private float shieldMax = 0.0f;
	public bool shooting = false;
	public int[] shipUpgrades;

	// POWER UP
	public int powerup = -1;

	//PROJECTILE
	public bool proj_isProj = false;
	private GameObject proj_impactEffect;
	/// <summary>
	/// Stats copied from the firing weapon for projectiles. Mines also keep their area-effect
	/// settings here, and its number selects impact effects and sounds.
	/// </summary>
	private weapon proj_weaponInstance = new weapon(0);
	private bool isAimingMissile = false;

	// DESTROY
	private float punch_decay = 0.0f;
	/// <summary>
	/// Set by OnCollisionEnter and consumed, then cleared, by checkCollision on the next physics
	/// step.
	/// </summary>
	public bool collisionHappened = false;
	/// <summary>
	/// Set by predestroy; the following FixedUpdate runs getDestroyed instead of the normal loop.
	/// </summary>
	private bool destroyed = false;
	/// <summary>
	/// Decides whether getDestroyed plays effects, awards score and may drop a powerup.
	/// </summary>
	private bool showDeathEffects = false;

	// ALL SORTA VELOCITIES
	private Vector3 vel_gravity = Vector3.forward * 0.0f;
	private Vector3 vel_punch = Vector3.forward * 0.0f;
	private Vector3 vel_control = Vector3.forward * 0.0f; //phisics body velocity
	private Vector3 lastVelocity = Vector3.forward * 0.0f;

	// BEHAVIOUR
	private movingBehaviors mBeh;

	// INITIALIZATION
	public void initProj(int w_lvl, weapon w, Vector3 fly_direction, bool am){
		hp = hpMax;
		isAI = true;
		name = "projectile";
		proj_isProj = true;
		proj_weaponInstance.copy_weapon (w_lvl, w);
		// trickyProjAdjustements changes fanAngle on every step for weapon 22, so each shot starts
		// it from 0.
		if (w.number == 22) {
			proj_weaponInstance.fanAngle = 0.0f;
		}
		if (w.number == 12) {
			vel_fly = fly_direction * Random.Range(0.7f, 1.3f);
			proj_weaponInstance.projectileLifetime *= Random.Range(0.7f, 1.3f);
		}
		else{
			vel_fly = fly_direction;
		}
		// Missile
		isAimingMissile = am;
		turnable = am;
		// With vel_fly zeroed, the turnable branch of movement drives the missile only along its
		// facing, and rotationSpeed is in radians per second for RotateTowards.
		if (am) {
			rotationSpeed = 2.0f;
			vel_fly *= 0;
			moveSpeed = w.speed;
		}
		weapon_main = w.projectileWeapon;
	}

	/// <summary>
	/// Must run before any other init, since they write weaponLevels and shipUpgrades. InitPlayer
	/// writes weaponLevels[9], so GameCamera.numberOfWeapons has to be at least 10. An AI's
	/// shipUpgrades stay all zero, so every bonus multiplier is 1 for it.
	/// </summary>
	public void startInit(){
		weaponLevels = new int[GameCamera.numberOfWeapons];
		shipUpgrades = new int[5];
		// Each slot starts with a one-second cooldown, so a freshly spawned ship cannot fire on
		// its first step.
		w_delay = new float[]{1.0f, 1.0f, 1.0f};
		shipMesh = transform.FindChild("ship").gameObject;
		player = GameObject.Find("player_ship");
		// Motion stays in the XZ plane and physics never rotates the body; all turning comes from
		// rotating().
		rigidbody.constraints = RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ;
		if (gameObject.name == "player_ship") {
			isAI = false;
			InitPlayer();
		}
		punch_decay = 0.96f;
		collisionHappened = false;
	}

	/// <summary>
	/// Stores the type only; initAI reads enemyType, so this must be called before initAI.
	/// </summary>
	public void setAI(int n){
		isAI = true;
		enemyType = n;
	}

	/// <summary>
	/// Sets up a pickup that drifts toward negative Z at -40 on levels 2, 6, 10 and 14 and at -10
	/// otherwise, and that leaves its steering branch after 16 seconds.
	/// </summary>
	private void initPowerup(){
		isAI = true;
		turnable = false;
		if (levels.level == 2 || levels.level == 6 || levels.level == 10 || levels.level == 14) {
			vel_fly = new Vector3 (0.0f, 0.0f, -40.0f);
		}
		else{
			vel_fly = new Vector3 (0.0f, 0.0f, -10.0f);
		}
		behaving = 1;
		moveSpeed = 10.0f;
		lifetime = 16.0f;
		
		//0-main
		//1-left
		//2-right
		//3-bombs
		//4-special
		
		if (Random.Range (0, 6) >= 3) {
			powerup = Random.Range (0, 5);
		}
		else{
			int min = 0;
			for (int i = 1; i < 5; i++) {
				if (player.GetComponent<Ship>().weaponLevels[i] < player.GetComponent<Ship>().weaponLevels[min]) {
					min = i;
				}
			}
			powerup = min;
		}
	
		// All five meshes are hidden first, so a reused pooled pickup shows only the mesh that
		// matches its new powerup.
		transform.FindChild ("ship/mesh0").gameObject.SetActive (false);
		transform.FindChild ("ship/mesh1").gameObject.SetActive (false);
		transform.FindChild ("ship/mesh2").gameObject.SetActive (false);
		transform.FindChild ("ship/mesh3").gameObject.SetActive (false);
		transform.FindChild ("ship/mesh4").gameObject.SetActive (false);
		if (powerup == 0) {transform.FindChild ("ship/mesh0").gameObject.SetActive (true);}
		if (powerup == 1) {transform.FindChild ("ship/mesh1").gameObject.SetActive (true);}
		if (powerup == 2) {transform.FindChild ("ship/mesh2").gameObject.SetActive (true);}
		if (powerup == 3) {transform.FindChild ("ship/mesh3").gameObject.SetActive (true);}
		if (powerup == 4) {transform.FindChild ("ship/mesh4").gameObject.SetActive (true);}
		mBeh = GetComponent<movingBehaviors>();
	}

	/// <summary>
	/// A stationary object: with moveSpeed 0 the steering term is zero, so only the -5 Z drift,
	/// gravity and punch move it.
	/// </summary>
	public void initBlackHole(){
		mBeh = GetComponent<movingBehaviors>();
		isAI = true;
		turnable = false;
		vel_fly = new Vector3(0.0f, 0.0f, -5.0f);
		behaving = 0;
		moveSpeed = 0.0f;

	}

	/// <summary>
	/// behN above 10 hands pattN and routeL to movingBehaviors, level scales hp and weapon levels,
	/// s &gt; -1 overrides the type's speed, bossN of 0 or more makes a boss, and isFast quadruples
	/// the drift. Everything from the type table onward, including setting hp, runs only when the
	/// object is not a projectile.
	/// </summary>
	public void initAI(int behN, int pattN, int routeL, int level, float s, int bossN, bool isFast){
		isBoss = false;
		if (bossN >= 0) {
			GetComponent<movingBehaviors>().InitBoss();
		}
		if (behN > 10) {
			GetComponent<movingBehaviors> ().Init(pattN, routeL);
		}
		else{
			GetComponent<movingBehaviors>().clean();
		}
		// Default turn rate; most enemy types below overwrite it.
		rotationSpeed = 3.0f;
		behaving = 0;
		lifetime = 30.0f;
		behaving = behN;
		if (!proj_isProj) {
			
			//EnemyType IDs.............................
			// gameplay................................s
			// 0 - basic asteroid
			// 1 - little plasma shooter     <-- basic
			// 2 - powerLAser big ship                       <-- basic
			// 3 - r. mine        <-- basic
			// 4 - heavy shooter   <-- simple
			// 5 - little mauler   <-- simple
			// 6 - big mauler      <-- simple
			// 7 - stupid but strong <-- simple
			// 8 - mauler wings    <-- expert
			// 9 - spike annihilator <-- medium
			// 10 - EXCUSION!         <-- expert
			// 11 - cowardeun      <-- basic
			
			// story...................................s
			// 12 - tank-guard        <-- easy
			// 13 - twins              <-- medium
			// 14 - static tank        <-- medium
			// 15 - f. mine            <-- medium
			// 16 - diagonal bullet hell   <-- easy
			// 17 - bullet hell 2      <-- easy
			// 18 - sidious            <-- default (normal)
			// 19 - MAUL               <-- expert

			if (enemyType == 0) {
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -12.0f);
				turnable = false;
				aiming = false;
				lifetime = 36.0f;
				behaving = 6;
				moveSpeed = 3.0f;
				hpMax = 180.0f;
				enemyRandomizer ();
				rigidbody.mass = 0.15f * hpMax;
				givesScore = 6;
			}

			// Small fighter
			if(enemyType == 1){
				weapon_main = 10; //enemy fast striker
				moveSpeed = 25.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -12.0f);
				turnable = false;
				aiming = false;
				hpMax = 12.0f;
			}

			// Big ship
			if(enemyType == 2){
				weapon_main = 10; //Vulcan
				moveSpeed = 30.0f;
				rotationSpeed = 6.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 23.0f;
				givesScore = 3;
				rigidbody.mass = 0.7f;
			}

			// Mine
			if(enemyType == 3){
				rigidbody.mass = 0.5f;
				weapon_main = -1;
				moveSpeed = 5.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -16.0f);
				turnable = false;
				aiming = false;
				hpMax = 4.0f;
				// With an area effect set, the mine detonates when it touches a non-projectile
				// ship (see OnCollisionEnter), and getDestroyed calls createAOE.
				proj_weaponInstance.setAOE(1.5f, 30.0f, 36);
			}

			// Big speedy thing
			if(enemyType == 4){
				weapon_main = 12; //heavy laser!
				moveSpeed = 30.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -5.0f);
				turnable = true;
				aiming = false;
				hpMax = 18.0f;
				rotationSpeed = 4.0f;
				givesScore = 4;
				rigidbody.mass = 0.6f;
			}

			//Little mauler
			if(enemyType == 5){
				weapon_main = 11;
				weapon_left = 13;
				weapon_right = 13;
				moveSpeed = 18.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 83.0f;
				rotationSpeed = 2.0f;
				rigidbody.mass = 12.0f;
				givesScore = 15;
			}

			//Mauler v2.0
			if(enemyType == 6){
				weapon_main = 3; //rocker
				weapon_left = 11;
				weapon_right = 11;
				moveSpeed = 20.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 110.0f;
				rotationSpeed = 3.0f;
				rigidbody.mass = 12.0f;
				givesScore = 12;

			}

			// Little super strong and fast! As can be
			if(enemyType == 7){
				weapon_main = 14; //Cutter
				moveSpeed = 41.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 18.0f;
				rotationSpeed = 5.0f;
				givesScore = 3;
				rigidbody.mass = 1.0f;
			}

			// Mauler Wings
			if(enemyType == 8){
				weapon_main = 15; //Hellfire
				weapon_left = 9; //rocket
				weapon_right = 8; //homing
				moveSpeed = 20.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -4.0f);
				turnable = true;
				aiming = false;
				hpMax = 110.0f;
				rotationSpeed = 2.5f;
				givesScore = 16;
				rigidbody.mass = 7.0f;
			}

			// Spike anihilator
			if(enemyType == 9){
				weapon_main = 19;
				weapon_left = 12; //cannon
				weapon_right = 12; //cannon
				moveSpeed = 45.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -4.0f);
				turnable = true;
				aiming = false;
				hpMax = 155.0f;
				rotationSpeed = 4.0f;
				rigidbody.mass = 12.0f;
				givesScore = 25;
			}

			// MINOR BOSS - Cagator and excusion!
			if(enemyType == 10){
				weapon_main = 21; //boomerang
				weapon_left = 20; //spike bombers
				weapon_right = 19; //hellfire shtrafen
				moveSpeed = 28.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -4.0f);
				turnable = true;
				aiming = false;
				hpMax = 180.0f;
				rotationSpeed = 3.6f;
				givesScore = 32;
			}

			// COWARD
			if(enemyType == 11){
				weapon_main = -1;
				weapon_left = 21;
				weapon_right = 21;
				moveSpeed = 38.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 15.0f;
				rotationSpeed = 2.0f;
				rigidbody.mass = 0.45f;
				givesScore = 3;
			}

			// TANK - GUARD
			if(enemyType == 12){
				weapon_main = -1;
				weapon_left = 3; //rocket
				weapon_right = 3; //rocket
				moveSpeed = 19.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -4.0f);
				turnable = true;
				aiming = false;
				hpMax = 180.0f;
				rotationSpeed = 0.95f;
				rigidbody.mass = 7.0f;
				givesScore = 200;
			}

			// TWINS
			if(enemyType == 13){
				weapon_main = 18; //beamer!
				weapon_left = 10; //boomer
				weapon_right = 10; //boomer
				moveSpeed = 20.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 244.0f;
				rotationSpeed = 2.0f;
				rigidbody.mass = 50.0f;
				givesScore = 60;
			}

			// STATIC TANK
			if(enemyType == 14){
				weapon_main = 20; //spikebomers
				moveSpeed = 30.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -10.0f);
				turnable = false;
				aiming = false;
				hpMax = 32.0f;
				givesScore = 6;
			}


			// Like type 3, this type carries an area effect and detonates on contact.
			if(enemyType == 15){
				rigidbody.mass = 0.8f;
				weapon_main = -1;
				moveSpeed = 24.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -7.0f);
				turnable = false;
				aiming = false;
				hpMax = 24.0f;
				proj_weaponInstance.setAOE(1.6f, 36.0f, 50);
				givesScore = 5;
			}

			// MINOR BOSS EXTRA
			if(enemyType == 16){
				weapon_main = 22;
				weapon_left = -1;
				weapon_right = -1;
				moveSpeed = 25.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax =90.0f;
				rotationSpeed = 2.5f;
				givesScore = 12;
			}

			// SIDIOUS
			if(enemyType == 17){
				weapon_main = 22; //bullet patternator
				weapon_left = 3;
				weapon_right = 3;//rocket1
				moveSpeed = 25.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = false;
				aiming = false;
				hpMax =150.0f;
				rotationSpeed = 2.0f;
				rigidbody.mass = 24.0f;
				givesScore = 32;
			}

			// ANAKAIN SKYWALKER
			if(enemyType == 18){
				weapon_main = 23; //this ddoom-like shotty
				weapon_left = -1;
				weapon_right = -1;
				moveSpeed = 32.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = false;
				aiming = false;
				hpMax = 160.0f;
				rotationSpeed = 2.0f;
				rigidbody.mass = 36.0f;
				givesScore = 1200;
			}

			// MAUL
			if (enemyType == 19) {
				weapon_main = 3;
				weapon_left = 21;
				weapon_right = 9;
				moveSpeed = 37.0f;
				name = "enemy_ship";
				vel_fly = new Vector3(0.0f, 0.0f, -3.0f);
				turnable = true;
				aiming = false;
				hpMax = 200.0f;
				rotationSpeed = 3.7f;
				rigidbody.mass = 50.0f;
				givesScore = 50;
			}


			// For example, type 1 (12 hp) at level 2 on levels.level 5 gives 12 * (1 + 0.6 + 0.25)
			// + 2 + 5 = 29.2, and a boss multiplies this by 7.
			hpMax *= (1.0f + 0.3f * level + 0.05f * levels.level);
			hpMax += level + levels.level;
			if (s > -1.0f) {
				moveSpeed = s;
			}
			for(int i = 0; i < weaponLevels.Length; i++){
				weaponLevels[i] = level;
			}
			if (bossN >= 0) {
				isBoss = true;
				// The boss behaviour replaces behN here, which is why the saveWeapons test below
				// checks behaving for 13 and 14.
				if(bossN == 0){behaving = 13;}
				if(bossN == 1 || bossN == 2){behaving = 14;}
				hpMax *= 7.0f;
				rotationSpeed *= 1.8f;
				rigidbody.mass *= 2.0f;
			}
	
	
		hp = hpMax;
		mBeh = GetComponent<movingBehaviors> ();
		// Scripted-route ships and bosses get no drift, so only movingBehaviors' velocity, gravity
		// and punch move them.
		if (behN > 10 || bossN >= 0) {
			vel_fly = Vector3.zero;
			}

		// movingBehaviors receives the final weapons and speed, after the optional speed override
		// above.
		if (behN == 12 || behaving == 13 || behaving == 14) {
				GetComponent<movingBehaviors>().saveWeapons(weapon_main, weapon_left, weapon_right, moveSpeed);
		}

		// Applies after the zeroing above, so it has an effect only on ships that keep a drift.
		if (isFast) {
			vel_fly *= 4.0f;
			}
	}
	}
	/// <summary>
	/// The player starts with weapon 0 at level 0, weapons 1 to 9 marked unowned with -1, and every
	/// upgrade at 0. shooting = true makes shoot fire automatically on every step the cooldown and
	/// energy allow.
	/// </summary>
	public void InitPlayer(){
		weapon_main = 0;
		weapon_left = -1;
		weapon_right = -1;

		hp = 100.0f;
		hpMax = 100.0f;
		shield = 96.0f;
		shieldMax = 96.0f;
		energy = 100.0f;
		energyMax = 100.0f;
		shooting = true;
		for (int i = 1; i < 10; i++) {
			weaponLevels[i] = -1;
		}
		weaponLevels [0] = 0;
		for (int i = 0; i < 5; i++) {
			shipUpgrades[i] = 0;
		}
	}
	/// <summary>
	/// The shield refills to getMaxShield, so shield upgrades count, while hp refills only to
	/// hpMax.
	/// </summary>
	public void playerRestore(){
		playerDestroyed = false;
		destroyed = false;
		hp = hpMax;
		shield = getMaxShield();
		energy = energyMax;
	}

	// RANDOMIZATION
	private void enemyRandomizer(){
		float scaling = Random.Range (0.55f, 1.5f);
		float mod = Mathf.Pow (scaling, 3.0f);
		transform.localScale = Vector3.one;
		transform.localScale *= scaling;
		rigidbody.mass *= mod;
		hpMax *= mod;
		vel_fly *= Random.Range (0.5f, 1.5f);
	}

	// UPDATE EVERY PHYSICS STEP
	private void FixedUpdate(){
		//General
		if (destroyed) {
			getDestroyed();
			return;
		}
		if (!playerDestroyed) {
			checkCollision ();
			timeCalcs ();
		}
		movement();
		if (!playerDestroyed) {
			shoot ();  
			projectileCalcs ();
			// only for player:
			regen ();
			checkAreas ();
		}

	}

	// reacts on the collision registered during the last step
	private void checkCollision(){
		if (collisionHappened) {
			if (proj_isProj) {
				predestroy (true);
			}
			else{
				vel_punch += 20.0f * (rigidbody.velocity - lastVelocity);
			}
		}
		collisionHappened = false;
	}

	// timers
	private void timeCalcs(){
		lifetime -= Time.fixedDeltaTime;
		attacked -= Time.fixedDeltaTime;
		w_delay [0] -= (1.0f + bonusFireRate * shipUpgrades [1]) * Time.fixedDeltaTime;
		w_delay [1] -= (1.0f + bonusFireRate * shipUpgrades [1]) * Time.fixedDeltaTime;
		w_delay [2] -= (1.0f + bonusFireRate * shipUpgrades [1]) * Time.fixedDeltaTime;
		if (proj_isProj) {
			proj_weaponInstance.projectileLifetime -= Time.fixedDeltaTime;
		}
	}

	//collider enter
	private void OnCollisionEnter(Collision col){
		if (powerup >= 0) {
			// Player collected the powerup
			col.gameObject.GetComponent<Ship>().weaponLevels[powerup]++;
			col.gameObject.GetComponent<Ship>().weapon_main = powerup;
			weapons.takeThisBack(-1, gameObject, "powerup");
			GameObject effect = weapons.getProjInst(-1, "powerupPickup");
			effect.transform.position = transform.position;
			effect.GetComponent<timed_kill_imp>().duration = 1.2f;
			effect.SetActive(true);
			sound.doSound("bonus_pickup", 0, 0.0f, 0.0f, 0.03f);
			return;
		}
		// A projectile dies on hitting any Ship. It deals damage only inside the play area and
		// only to non-projectiles, so projectile-on-projectile hits cancel both without damage.
		if (proj_isProj){
			if (col.gameObject.GetComponent<Ship>()){
			predestroy (true);
				if(proj_weaponInstance.slowing && col.gameObject.GetComponent<slower>() != null){
					col.gameObject.GetComponent<slower>().enabled = true;
					col.gameObject.GetComponent<slower>().slowOn();
				}
			if (playArea.inArea(gameObject.transform.position) && !col.gameObject.GetComponent<Ship>().proj_isProj) {
				col.gameObject.GetComponent<Ship> ().damage (proj_weaponInstance.damageCalculated);
					}
				}
			}
		// Mines and area projectiles do no direct hit damage; predestroy leads to createAOE in
		// getDestroyed on the next step.
		if (proj_weaponInstance.IsAoe() && col.gameObject.GetComponent<Ship>() != null) {
			if (!col.gameObject.GetComponent<Ship>().proj_isProj){
				predestroy (true);
				return;}
		}
		// The player and any non-projectile, non-pickup ship it rams each take 5 damage. Mines
		// (types 3 and 15) get no impact sound.
		if (gameObject == player && col.gameObject.GetComponent<Ship>() && !col.gameObject.GetComponent<Ship>().proj_isProj && col.gameObject.GetComponent<Ship>().powerup < 0) {
			damage(5);
			col.gameObject.GetComponent<Ship>().damage(5);
			//sound
			if(col.gameObject.GetComponent<Ship>().enemyType == 0){
				sound.doSound("impact_asteroid", 0, 0.0f, 0.0f, 0.04f);
			}
			else if(!col.gameObject.GetComponent<Ship>().proj_isProj &&
			        col.gameObject.GetComponent<Ship>().enemyType != 3 &&
			        col.gameObject.GetComponent<Ship>().enemyType != 15){
				sound.doSound("impact_enemy", 0, 0.0f, 0.0f, 0.03f);
			}
		}
		collisionHappened = true;
	}


	/// <summary>
	/// Maps this object's layer to a bitmask of the opposing side's ship and hittable-projectile
	/// layers. Any other layer gives 0, so OverlapSphere with that mask finds nothing.
	/// </summary>
	public int enemyMask(){
		int mask = 0;
		if (gameObject.layer == LayerMask.NameToLayer ("playerShip")) {
			mask = (1 << LayerMask.NameToLayer ("enemyShip")) | (1 << LayerMask.NameToLayer ("enemyHitableProj"));
		}
		if (gameObject.layer == LayerMask.NameToLayer ("enemyShip")) {
			mask = (1 << LayerMask.NameToLayer ("playerShip")) | (1 << LayerMask.NameToLayer ("playerHitableProj"));
		}
		if (gameObject.layer == LayerMask.NameToLayer ("playerProjectile")) {
			mask = (1 << LayerMask.NameToLayer ("enemyShip")) | (1 << LayerMask.NameToLayer ("enemyHitableProj"));
		}
		if (gameObject.layer == LayerMask.NameToLayer ("enemyProjectile")) {
			mask = (1 << LayerMask.NameToLayer ("playerShip")) | (1 << LayerMask.NameToLayer ("playerHitableProj"));
		}
		if (gameObject.layer == LayerMask.NameToLayer ("playerHitableProj")) {
			mask = (1 << LayerMask.NameToLayer ("enemyShip")) | (1 << LayerMask.NameToLayer ("enemyHitableProj"));
		}
		if (gameObject.layer == LayerMask.NameToLayer ("enemyHitableProj")) {
			mask = (1 << LayerMask.NameToLayer ("playerShip")) | (1 << LayerMask.NameToLayer ("playerHitableProj"));
		}
		return mask;
	}

	//targeting
	private GameObject aimingSearch(){
		GameObject best = null;
		Collider[] colliders = Physics.OverlapSphere (transform.position, 4.0f, enemyMask());
		if (colliders.Length > 0) {
			int bestIndex = 0;
			float bestDist;
			bestDist = (transform.position - colliders [0].transform.position).magnitude;
			for(int i = 1; i < colliders.Length; i++){
				if(bestDist > (transform.position - colliders[i].transform.position).magnitude){
					bestIndex = i;
					bestDist = (transform.position - colliders[i].transform.position).magnitude;
				}
			}
			best = colliders[bestIndex].gameObject;
		}
		return best;
	}
	//calls in regular basis
	private void movement(){
		setVelControl ();
		if (isAI) {
			if(lifetime > 0.0f || behaving > 10){

				if(turnable){
					if(aiming){
						// While lining up a targeted shot, the ship moves at 0.8 of its normal
						// speed.
						rigidbody.velocity = (transform.rotation * Vector3.forward) * moveSpeed * Time.fixedDeltaTime * 0.8f + (vel_fly * 0.8f + vel_gravity + vel_punch) * Time.fixedDeltaTime;
					}

					else{
						rigidbody.velocity = (transform.rotation * Vector3.forward) * moveSpeed * Time.fixedDeltaTime + (vel_fly + vel_gravity + vel_punch) * Time.fixedDeltaTime;
					}
				}
				else{
					// vel_control is already scaled by fixedDeltaTime in setVelControl, so it is
					// multiplied by moveSpeed here without another time factor.
					rigidbody.velocity = vel_control * moveSpeed + (vel_fly + vel_gravity + vel_punch) * Time.fixedDeltaTime;
				}
			}
			else{
				// Forces a slow push toward negative Z. Projectiles are skipped because
				// setVelControl never writes their vel_control.
				if(!proj_isProj){
					vel_control = new Vector3 (0.0f, 0.0f, -0.06f);
				}
				if(turnable){
					rigidbody.velocity = 0.33f*(transform.rotation * Vector3.forward) * moveSpeed * Time.fixedDeltaTime + (2.5f*vel_fly + vel_gravity + vel_punch) * Time.fixedDeltaTime;
				}
				else{
					if(proj_isProj){
						trickyProjAdjustements();
					}
					rigidbody.velocity = 0.33f*vel_control * moveSpeed + (2.5f*vel_fly + vel_gravity + vel_punch) * Time.fixedDeltaTime;
				}
			}
			rigidbody.velocity *= 5.0f;
		}
		else{
			// For the player, the tilt velocity is clipped at the area edges before drift, gravity
			// and punch are added, so those extra terms can still carry the ship past a border.
			rigidbody.velocity = vel_control;
			checkVelInArea();
			rigidbody.velocity += (vel_fly + vel_gravity + vel_punch) * Time.fixedDeltaTime;
			rigidbody.velocity *= 5.0f;
		}
		//decay for punch vel (side jolt)
		vel_punch *= punch_decay;
		//projectile turning
		if (turnable || !isAI) rotating ();
		//return ship to battle area
		returnToArea();
		//SAVE last velocity
		lastVelocity = rigidbody.velocity;
	}

	//proxy of sort for getting where to go..
	private void setVelControl(){
		if (isAI) /*it is ai!*/{
			if(!proj_isProj)/*so if !projectile..*/{
				Vector3 newVel = mBeh.getVelocity(behaving, (attacked > 0.0f));
				if (newVel.magnitude > moveSpeed){
					newVel *= moveSpeed / newVel.magnitude;
				}
				vel_control = Time.fixedDeltaTime * newVel;}
		}
		else /*player*/{
			//global acceleration will then take care on where to go
			Vector3 acceler = Input.acceleration;
			vel_control = new Vector3 (
				Mathf.Clamp(acceler.x, -0.28f, 0.28f) * moveSpeed * (1.0f + bonusSpeed * shipUpgrades[2]) * Time.fixedDeltaTime,
				0.0f,  // Y
				Mathf.Clamp(acceler.y, -0.28f, 0.28f) * moveSpeed * (1.0f + bonusSpeed * shipUpgrades[2]) * Time.fixedDeltaTime
				);

			}
		}

	/// <summary>
	/// An AI turns toward the player while aiming, otherwise toward its steering direction. A
	/// homing missile then turns again toward the nearest enemy, and that last rotation decides its
	/// heading for the step. For the player only the mesh yaws, by tilt × 10 degrees.
	/// </summary>
	private void rotating(){
		if (isAI) {
			if (aiming) {
				Vector3 newAim = Vector3.RotateTowards (transform.rotation * Vector3.forward, attackTarget (), rotationSpeed * Time.fixedDeltaTime, 0.0f);
				transform.rotation = Quaternion.LookRotation (newAim, Vector3.up);
			} else {
				Vector3 newDir = Vector3.RotateTowards (transform.rotation * Vector3.forward, vel_control, rotationSpeed * Time.fixedDeltaTime, 0.0f);
				transform.rotation = Quaternion.LookRotation (newDir, Vector3.up);
			}
			if(isAimingMissile){
				GameObject target = aimingSearch(); 	//sets destiny to something
				if(target != null){
					Vector3 newAim = Vector3.RotateTowards (transform.rotation * Vector3.forward, target.transform.position - transform.position, rotationSpeed * Time.fixedDeltaTime, 0.0f);
					transform.rotation = Quaternion.LookRotation (newAim, Vector3.up);

				}
			}
		} else {
			shipMesh.transform.rotation = Quaternion.Euler (0.0f, Input.acceleration.x * 10.0f, 0.0f);
		}
	}

	//targeting vector
	private Vector3 attackTarget(){
		return player.transform.position - transform.position;
	}

	// keeps the player's velocity from pushing out of the play area
	private void checkVelInArea(){
		Vector3 shipVelocity = rigidbody.velocity;
		Vector3 shipPosition = transform.position;
		if (shipPosition.x + 0.01f * rigidbody.velocity.x + 0.6f >= playArea.rect.x + playArea.rect.width && shipVelocity.x > 0.0f) {
			shipVelocity.x = 0.0f;
		}
		if (shipPosition.x + 0.01f * rigidbody.velocity.x - 0.6f <= playArea.rect.x && shipVelocity.x < 0.0f) {
			shipVelocity.x = 0.0f;
		}
		if (shipPosition.z + 0.01f * rigidbody.velocity.z + 0.6f >= playArea.rect.y + playArea.rect.height && shipVelocity.z > 0.0f) {
			shipVelocity.z = 0.0f;
		}
		if (shipPosition.z + 0.01f * rigidbody.velocity.z - 0.6f <= playArea.rect.y && shipVelocity.z < 0.0f) {
			shipVelocity.z = 0.0f;
		}
		rigidbody.velocity = shipVelocity;
	}
	//aiming
	private bool aimed(){
		if (Vector3.Angle(transform.rotation * Vector3.forward, player.transform.position - transform.position) < 5.0f) {
			return true;
		}
		return false;
	}

	//shoot! AI is also lemons so isn't allowed everything at once
	private void shoot(){
		if (isAI) {
			if(turnable){
				tryShootAI(weapon_main, "wMain", 0);
				tryShootAI(weapon_left, "wLeft", 1);
				tryShootAI(weapon_right, "wRight", 2);
			}
			else{
				tryShoot(weapon_main, "wMain", 0);
				tryShoot(weapon_left, "wLeft", 1);
				tryShoot(weapon_right, "wRight", 2);
			}
			} else if (shooting) {
				tryShoot(weapon_main, "wMain", 0);
				tryShoot(weapon_left, "wLeft", 1);
				tryShoot(weapon_right, "wRight", 2);
			}
	}
	// To be able to shoot projectiles!
	private void tryShootAI(int wn, string s, int wi){
		if (wn < 0) {
			return;
		}

		if (weapons.WeaponSlots[wn].requiresTargeting ()) {
			if (aimed ()) {
				tryShoot (wn, s, wi);
			} else if (w_delay [wi] <= 0.0f){
				aiming = true;
			}
		} else {
			tryShoot (wn, s, wi);
		}
	}

	//calls in regular basis // wn weapon number, s - holder of weapon object, wi - number of wDelay
	private void tryShoot(int wn, string s, int wi){
		if (wn >= 0 && w_delay [wi] <= 0.0f && energy > weapons.WeaponSlots [wn].getEnergyCost (1.0f + bonusDamage * shipUpgrades [0], weaponLevels [wn])) {
			// Weapon 5 fires without a launch sound; the others are panned by their X and Y offset
			// from the player.
			if (wn != 5) {
				// enemy mini rocket
					if (isAI) {
							sound.doSound ("launch", wn, gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
								- player.transform.position.y, 0.02f);
				}
					else {
							sound.doSound ("launch", wn, gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
								- player.transform.position.y, 0.01f);
				}
		}
			weapons.shoot (wn, 1.0f + bonusDamage * shipUpgrades [0], weaponLevels [wn], s, gameObject);
			if (isAI) {
				if (enemyType == 19) {
					randomizeWeapons();}
				// Non-boss AI outside behaviour 12 wait 2.1 times the weapon delay. Weapon 3 is
				// stretched further and clamped: a base of 1.5 gives 3.15, times (2.3 - 0.4) =
				// 5.985 on level 5, which stays above the 3.2 floor.
				if (behaving == 12 || isBoss) {
					w_delay [wi] = weapons.WeaponSlots [wn].getDelay (weaponLevels [wn]);
				}
				else{
					w_delay [wi] = 2.1f * weapons.WeaponSlots [wn].getDelay (weaponLevels [wn]);	}
				if(wn == 3){
					w_delay[wi] = Mathf.Clamp (w_delay [wi] * (2.3f - levels.level * 0.08f), 4.0f - levels.level*0.16f, 100f);
				}
				aiming = false;
			}
			else {
				// The player waits exactly the weapon's delay and pays its energy cost.
				w_delay [wi] = weapons.WeaponSlots [wn].getDelay (weaponLevels [wn]);
				energy -= weapons.WeaponSlots [wn].getEnergyCost (1.0f + bonusDamage * shipUpgrades [0], weaponLevels [wn]);}
		}
	}

	/// <summary>
	/// Cycles the main weapon 14 → 18 → 15 → 14 and leaves other values alone, so a type 19 that
	/// keeps weapon 3 keeps it. Left and right slots are re-rolled to one of three weapons each
	/// after every shot.
	/// </summary>
	private void randomizeWeapons(){
		if (weapon_main == 15) {
			weapon_main = 14;} else {
			if (weapon_main == 18) {
				weapon_main = 15;
			}
			if (weapon_main == 14) {
				weapon_main = 18;
			}
		}
		int r = Random.Range (0, 3);
		if (r == 0) {weapon_left = 11;}
		if (r == 1) {weapon_left = 20;}
		if (r == 2) {weapon_left = 9;}
		r = Random.Range (0, 3);
		if (r == 0) {weapon_right = 13;}
		if (r == 1) {weapon_right = 12;}
		if (r == 2) {weapon_right = 9;}
	}

	//regeneration of energy, shields, and hp!
	private void regen(){
		if (isAI) {
			return;
		}
		if (energy < energyMax) {
			energy = Mathf.Clamp (energy + getEnergyRegen () * Time.fixedDeltaTime, 0.0f, energyMax);
		}
		if (energy > 0.2f * energyMax) {
			if (shield < getMaxShield ()) {
				if (energy >= getShieldRegen () * Time.fixedDeltaTime) {
					energy -= getShieldRegen () * Time.fixedDeltaTime;
					shield = Mathf.Clamp (shield + 1.2f * getShieldRegen () * Time.fixedDeltaTime, 0.0f, getMaxShield ());
				}
			}

			else if (hp < hpMax) {
				if(energy >= getShieldRegen () * Time.fixedDeltaTime){
					energy -= getShieldRegen () * Time.fixedDeltaTime;
					shield = Mathf.Clamp (shield + 0.55f * getShieldRegen () * Time.fixedDeltaTime, 0.0f, getMaxShield ());
					hp = Mathf.Clamp(hp + 0.6f * getShieldRegen () * Time.fixedDeltaTime, 0.0f, hpMax);
				}
			}
		}
	}

	// Boost's getters
	private float getMaxShield(){return shieldMax + shieldMaxBonus * shipUpgrades [4];}
	private float getShieldRegen(){return shieldRegen * (1.0f + shieldRegenBonus * shipUpgrades [4]);}
	private float getEnergyRegen(){return energyRegen * (1.0f + energyRegenBonus * shipUpgrades[3]);}

	// For gui fractions
	public float getHpFraction(){return hp / hpMax;}
	public float getShieldFraction(){return shield / getMaxShield();}
	public float getEnergyFraction(){return energy / energyMax;}

	// Take damage depending on defence stats
	public void damage(float amount){
		if (powerup >= 0) {return;}
		// Shield absorbs first and only the excess reaches hp. With shield 10, hp 50 and amount
		// 30, shield becomes 0 and hp 30. Damage that reaches or passes the remaining hp
		// destroys.
		if (amount > shield) {
			amount -= shield;
			shield = 0;
			if (amount >= hp) {
				hp = 0;
				predestroy(true);
			}
			else{
				hp -= amount;
			}
		} else {
			shield -= amount;
		}
		attacked = 2.0f;
	}

	/// <summary>
	/// Only flags the object; FixedUpdate tears it down on the next step. Once requested, effects
	/// stay on until getDestroyed resets them, unless the player is already dead. Only
	/// non-projectiles play an explosion sound chosen by enemyType and panned by the offset from
	/// the player.
	/// </summary>
	public void predestroy(bool showEffects){
		destroyed = true;
		showDeathEffects = (showDeathEffects || showEffects) && !playerDestroyed;		// if explosion is activated once - its for keeps!
		if (showDeathEffects && !proj_isProj) {
			if (enemyType == 0) {sound.doSound("expl_asteroid", proj_weaponInstance.number,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, 0.03f);} 
			if (enemyType == 1) {sound.doSound("expl_small", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 2) {sound.doSound("expl_small", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 3) {sound.doSound("expl_mine", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 4) {sound.doSound("expl_small", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 5) {sound.doSound("expl_big", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 6) {sound.doSound("expl_med", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 7) {sound.doSound("expl_small", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 8) {sound.doSound("expl_big", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 9) {sound.doSound("expl_med", 0,
			                                   gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                   - player.transform.position.y, soundExplVol);} 
			if (enemyType == 10) {sound.doSound("expl_big", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 11) {sound.doSound("expl_small", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 12) {sound.doSound("expl_med", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 13) {sound.doSound("expl_big", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 14) {sound.doSound("expl_med", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 15) {sound.doSound("expl_mine", 1,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 16) {sound.doSound("expl_med", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 17) {sound.doSound("expl_big", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 18) {sound.doSound("expl_big", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
			if (enemyType == 19) {sound.doSound("expl_big", 0,
			                                    gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
			                                    - player.transform.position.y, soundExplVol);} 
	
		}
	}

	// Destroying actions
	private void getDestroyed(){
		if (!gameObject.activeSelf) {
			return;
		}
		if (proj_weaponInstance.IsAoe ()) {
			createAOE (enemyMask());
		}
		if (proj_isProj) {
			if (showDeathEffects) {
				sound.doSound("impact", proj_weaponInstance.number, 
				              gameObject.transform.position.x - player.transform.position.x, gameObject.transform.position.y
				              - player.transform.position.y, 0.02f);
				GameObject impactObj = weapons.getProjInst(proj_weaponInstance.number, "impact");
				if(impactObj != null){
					impactObj.transform.position = transform.position;
					impactObj.GetComponent<timed_kill_imp>().duration = 0.6f;
					impactObj.SetActive(true);
				}
			}
			weapons.takeThisBack(proj_weaponInstance.number, gameObject, "proj");
		} else if (isAI && powerup < 0) {
			if (isBoss && !playerDestroyed) {
				sound.doSound("win_level", 0, 0.0f, 0.0f, 0.03f);
				Camera.main.GetComponent<levels>().bossJustKilled();
			}
			if (showDeathEffects) {
				// Random.Range(0, 7) returns 0 to 6, so a drop has a 1 in 7 chance. Clearing
				// powerupAllowed blocks further drops while it stays false.
				if(levels.powerupAllowed && Random.Range(0, 7) == 3){
					levels.powerupAllowed = false;
					GameObject powerup = weapons.getProjInst(-1, "powerup");
					powerup.transform.position = transform.position;
					powerup.GetComponent<Ship>().initPowerup();
					powerup.SetActive(true);
				}
				levels.addKill(givesScore);
				// PRESPAUN EXPLOSION FROM THE POOL!!!
				// GOES HERE
				if(enemyType == 0){
					// Asteroids below unit scale use impact effect 16, larger ones effect 17.
					GameObject impactObj;
					if (transform.localScale.x < 1.0f){
						impactObj = weapons.getProjInst(16, "impact");}
					else{
						impactObj = weapons.getProjInst(17, "impact");}
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 1){ //REGULAR 1
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 2){ //REGULAR 2
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 3){ //REGULAR 3
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 4){ //SIMPLE 1
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 5){ //SIMPLE 2
					GameObject impactObj = weapons.getProjInst(4, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 6){ //SIMPLE 3
					GameObject impactObj = weapons.getProjInst(12, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 7){ //SIMPLE 4
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 8){ //EXPERT 1
					GameObject impactObj = weapons.getProjInst(12, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 9){ //MEDIUM 1
					GameObject impactObj = weapons.getProjInst(12, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 10){ //EXPERT 2
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 11){ //BASIC 4
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 12){ // EASY 1
					GameObject impactObj = weapons.getProjInst(4, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 13){ // EASY 2
					GameObject impactObj = weapons.getProjInst(4, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 14){ // MEDIUM 2
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 15){ // MEDIUM 3
					GameObject impactObj = weapons.getProjInst(12, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 16){ // DEFAULT 2
					GameObject impactObj = weapons.getProjInst(18, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.3f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 17){ //FINALE 1
					GameObject impactObj = weapons.getProjInst(24, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.8f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 18){ //FINALE 2
					GameObject impactObj = weapons.getProjInst(24, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.8f;
						impactObj.SetActive(true);
					}
				}
				if(enemyType == 19){ //FINALE 3
					GameObject impactObj = weapons.getProjInst(24, "impact");
					if(impactObj != null){
						impactObj.transform.position = transform.position;
						impactObj.GetComponent<timed_kill_imp>().duration = 1.8f;
						impactObj.SetActive(true);
					}
				}
			}
			if(GetComponent<poolIndex>() != null){
				if(GetComponent<poolIndex>().index < 0){
					weapons.takeThisBack(enemyType, gameObject, "blackhole");
				}
				else{
					weapons.takeThisBack(enemyType, gameObject, "ship");
				}
			}
			}
		// playerDestroyed guards this block, so the loss sound and playerJustKilled fire only once
		// even if the player is destroyed again.
		if (gameObject == player && !playerDestroyed) {
			sound.doSound("lose-level", 0, 0.0f, 0.0f, 0.03f);
			playerDestroyed = true;
			Camera.main.GetComponent<levels>().playerJustKilled();
		}
		destroyed = false;
		showDeathEffects = false;
		vel_punch *= 0.0f;
		vel_gravity *= 0.0f;
		vel_control *= 0f;
		lastVelocity *= 0.0f;
		vel_fly *= 0.0f;
		rigidbody.velocity *= 0.0f;
		collisionHappened = false;
	
	}

	//OUT OF BATTLE ZONE?
	private void returnToArea(){
		if (proj_isProj || isAI) {
			return;
		}
		float areaViolationFactor = 0.0f;
		float shipSize = 0.6f;
		float areaOffset = 0.3f;
		float areaPower = 2.5f;
		float distanceRight = playArea.borderRight () - (transform.position.x + shipSize);
		float distanceLeft = playArea.borderLeft () - (transform.position.x - shipSize);
		float distanceTop = playArea.borderTop () - (transform.position.z + shipSize);
		float distanceBottom = playArea.borderBottom () - (transform.position.z - shipSize);
		Vector3 shipVelocity = rigidbody.velocity;
		if (distanceRight < 0.0f) {
			shipVelocity.x += distanceRight * areaPower;
			if(distanceRight + areaOffset < 0.0f){
				areaViolationFactor = Mathf.Clamp(areaViolationFactor+0.2f, 0.0f, 0.5f);
			}
		}
		if (distanceLeft > 0.0f) {
			shipVelocity.x += distanceLeft * areaPower;
			if(distanceLeft - areaOffset > 0.0f){
				areaViolationFactor = Mathf.Clamp(areaViolationFactor+0.2f, 0.0f, 0.5f);
			}
		}
		if (distanceTop < 0.0f) {
			shipVelocity.z += distanceTop * areaPower;
			if(distanceTop + areaOffset < 0.0f){
				areaViolationFactor = Mathf.Clamp(areaViolationFactor+0.2f, 0.0f, 0.5f);
			}
		}
		if (distanceBottom > 0.0f) {
			shipVelocity.z += distanceBottom * areaPower;
			if(distanceBottom - areaOffset > 0.0f){
				areaViolationFactor = Mathf.Clamp(areaViolationFactor+0.2f, 0.0f, 0.5f);
			}
		}
		damage (areaViolationFactor);

		rigidbody.velocity = shipVelocity;
	}

	/// <summary>
	/// An area projectile that runs out of lifetime still explodes with effects; any other
	/// projectile vanishes silently.
	/// </summary>
	private void projectileCalcs(){
		if (!proj_isProj) {
			return;
		}
		if (proj_weaponInstance.projectileLifetime <= 0.0f) {
			if(proj_weaponInstance.IsAoe()){
				predestroy (true);
			}else{predestroy (false);}
		}
	}

	/// <summary>
	/// Projectiles and AI objects, pickups included, that leave their area are removed without
	/// effects, so they give no score and drop no pickup. The player is held in by returnToArea
	/// instead.
	/// </summary>
	private void checkAreas(){
		if (proj_isProj) {
			if (!playArea.inProjArea (gameObject.transform.position)) {
				predestroy (false);
			}
		} 
		else if (isAI) {
			if(!playArea.inShipArea(gameObject.transform.position)){
				predestroy(false);
			}
		}
	}

	// events.....
	private void punch(Vector3 v){
		vel_punch += v / Mathf.Sqrt (Mathf.Clamp(rigidbody.mass * 0.33f, 1.0f, 16.0f));
	}
	public void setGravZero(){
		vel_gravity *= 0.0f;
	}
	/// <summary>
	/// Contributions add up without decay until setGravZero or getDestroyed clears them.
	/// </summary>
	public void addGravVector(Vector3 gv){
		vel_gravity += gv;
	}

	/// <summary>
	/// Does nothing outside the play area. Every Ship collider in range on the masked layers takes
	/// the projectile's damage and is pushed away from the centre by aoeForce.
	/// </summary>
	private void createAOE(int m){
		if (!playArea.inArea (transform.position)) {return;}
		Collider[] inRange = Physics.OverlapSphere (transform.position, proj_weaponInstance.aoeRadius, m);
		for (int i = 0; i < inRange.Length; i++) {
			if(inRange[i].GetComponent<Ship>()){
				inRange[i].GetComponent<Ship>().damage (proj_weaponInstance.damageCalculated);
				inRange[i].GetComponent<Ship>().punch (proj_weaponInstance.aoeForce * (inRange[i].transform.position - gameObject.transform.position).normalized);
			}
		}
	}
	
	//poolIndex
	public void cleanVels(){
		vel_fly = Vector3.zero;
		vel_control = Vector3.zero;
		vel_punch = Vector3.zero;
		vel_control = Vector3.zero;}

	/// <summary>
	/// Used only for weapon 22 in the exiting, non-turnable projectile branch of movement. On about
	/// half the steps the speed wobbles by up to 5% and fanAngle takes a random step biased
	/// slightly back toward 0. Every step rotates vel_fly by fanAngle degrees about Y, so 0.5 turns
	/// it 25 degrees per second at 0.02 s steps and the shot curves.
	/// </summary>
	private void trickyProjAdjustements(){
		if (proj_weaponInstance.number == 22) {
			if(Random.Range(0,2) == 0){
			vel_fly *= Random.Range(0.95f, 1.05f);
			if(proj_weaponInstance.fanAngle >= 0.0f){
			proj_weaponInstance.fanAngle += Random.Range(-0.13f, 0.12f);}else{
					proj_weaponInstance.fanAngle += Random.Range(-0.12f, 0.13f);
				}
			}
			vel_fly = Quaternion.Euler(0.0f, proj_weaponInstance.fanAngle, 0.0f) * vel_fly;
		}
	}
}
