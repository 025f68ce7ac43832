/*
 * Loads projectile, impact-effect and enemy prefabs into arrays indexed by type, then builds fixed
 * pools of inactive copies that other code borrows and returns through static methods. InitWeapons
 * must run first. It creates the weapon slots, loads every prefab, makes single powerup, pickup
 * and black-hole objects, fills the pools, scales the routes, and finally calls initLevels on the
 * main camera. In each pool row, copies below the row's cursor are handed out and the rest are
 * free. getProjInst takes the copy at the cursor and advances it, and takeThisBack swaps a
 * returned copy with the last handed-out one and moves the cursor back.
 */
using UnityEngine;

public class weapons : MonoBehaviour {
		
		/// <summary>
		/// Holds one weapon per slot, created in InitWeapons; shoot indexes this directly, so
		/// entries are null until InitWeapons has run.
		/// </summary>
		public static weapon[] WeaponSlots = new weapon[GameCamera.numberOfWeapons];
		/// <summary>
		/// The array initializers below read these sizes, and C# runs static initializers in
		/// textual order, so these must stay declared above proj, ImpactPool and enemyShips or
		/// those arrays would get zero columns.
		/// </summary>
		static public int projPoolSize = 30;
		static public int impactPoolSize = 10;
		static public int shipsPoolSize = 10;
		/// <summary>
		/// Holds prefab templates indexed by weapon type. InitWeapons writes indices 0 to 24, so
		/// GameCamera.numberOfWeapons must be at least 25, and initPool instantiates every index
		/// below it, so each index needs a prefab.
		/// </summary>
		static public GameObject[] projectiles = new GameObject[GameCamera.numberOfWeapons];
		static public GameObject[] projImpacts = new GameObject[GameCamera.numberOfWeapons];
		static public GameObject[] projLaunches = new GameObject[GameCamera.numberOfWeapons];
		/// <summary>
		/// InitWeapons writes indices 0 to 19 here, so GameCamera.numberOfEnemies must be at least
		/// 20.
		/// </summary>
		static public GameObject[] enemies = new GameObject[GameCamera.numberOfEnemies];
		/// <summary>
		/// In these pools the row is the type index and the columns are instances; each instance's
		/// poolIndex.index must equal its column.
		/// </summary>
		static public GameObject[,] proj = new GameObject[GameCamera.numberOfWeapons,projPoolSize];
		static public GameObject[,] ImpactPool = new GameObject[GameCamera.numberOfWeapons,impactPoolSize];
		static public GameObject[,] enemyShips = new GameObject[GameCamera.numberOfEnemies,shipsPoolSize];
		/// <summary>
		/// Each cursor counts the instances of its row currently handed out, which is also the
		/// column of the next free one; it ranges from 0 to the pool size.
		/// </summary>
		static public int[] projIts = new int[GameCamera.numberOfWeapons];
		static public int[] ImpactCursors = new int[GameCamera.numberOfWeapons];
		static public int[] enemiesIts = new int[GameCamera.numberOfEnemies];
		
		static public int alternatingK; // for gun laser iters
		
		/// <summary>
		/// Holds 24 routes of up to 5 points each; points a route does not set keep the default (0,
		/// 0).
		/// </summary>
		static public Vector2[,] routes = new Vector2[24,5];
		static public GameObject powerup;
		static public GameObject powerupPickup;
		
		static public GameObject blackhole;
		
		/// <summary>
		/// The prefab arrays must be filled before initPool runs, because it instantiates copies
		/// from them.
		/// </summary>
		public void InitWeapons(){
				// The integer overload of Random.Range excludes its upper bound, so it yields only
				// 0 or 1 here.
				alternatingK = 1 - 2*Random.Range(0, 2); // -1 or 1
				for (int i = 0; i < WeaponSlots.Length; i++) {
						WeaponSlots[i] = new weapon(i);
				}
				// projectiles
				projectiles[0] = (GameObject) Resources.Load("prefabs/projectiles/proj_w0");
				projectiles[1] = (GameObject) Resources.Load("prefabs/projectiles/proj_w1");
				projectiles[2] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
				projectiles[4] = (GameObject) Resources.Load("prefabs/projectiles/proj_w4");
				projectiles[6] = (GameObject) Resources.Load("prefabs/projectiles/proj_w6");
				projectiles[7] = (GameObject) Resources.Load("prefabs/projectiles/proj_w7");
				projectiles[8] = (GameObject) Resources.Load("prefabs/projectiles/proj_w8");
				projectiles[9] = (GameObject) Resources.Load("prefabs/projectiles/proj_w9");
				projectiles[10] = (GameObject) Resources.Load("prefabs/projectiles/proj_w10");
				projectiles[11] = (GameObject) Resources.Load("prefabs/projectiles/proj_w11");
				projectiles[12] = (GameObject) Resources.Load("prefabs/projectiles/proj_w12");
				projectiles[13] = (GameObject) Resources.Load("prefabs/projectiles/proj_w13");
				projectiles[14] = (GameObject) Resources.Load("prefabs/projectiles/proj_w14");
				projectiles[15] = (GameObject) Resources.Load("prefabs/projectiles/proj_w15");
				projectiles[18] = (GameObject) Resources.Load("prefabs/projectiles/proj_w18");
				projectiles[19] = (GameObject) Resources.Load("prefabs/projectiles/proj_w19");
				projectiles[20] = (GameObject) Resources.Load("prefabs/projectiles/proj_w20");
				projectiles[21] = (GameObject) Resources.Load("prefabs/projectiles/proj_w21");
				projectiles[22] = (GameObject) Resources.Load("prefabs/projectiles/proj_w22");
				projectiles[23] = (GameObject) Resources.Load("prefabs/projectiles/proj_w23");
				// Indices 3, 5, 16, 17 and 24 reuse the proj_w2 prefab, yet initPool still creates
				// a separate pool of copies for each of these indices.
				projectiles[3] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
				projectiles[5] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
				projectiles[16] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
				projectiles[17] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
				projectiles[24] = (GameObject) Resources.Load("prefabs/projectiles/proj_w2");
		
				// impacts
				projImpacts[0] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w0");
				projImpacts[1] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w1");
				projImpacts[2] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w2");
				projImpacts[3] = (GameObject) Resources.Load("prefabs/effects/impact_beam1");
				projImpacts[4] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w4");

				projImpacts[6] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w2");
				projImpacts[7] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w7");
				projImpacts[8] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w8");
				projImpacts[10] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w10");
				projImpacts[11] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w2");
				projImpacts[12] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w12");
				projImpacts[13] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w13");
				projImpacts[14] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w0");
				projImpacts[15] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w15");
				projImpacts[19] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w19");
				projImpacts[20] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w20");
				projImpacts[21] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w21");
				projImpacts[22] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w22");
				projImpacts[23] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w23");
		
				// These indices load death effects rather than impact effects, so impact requests
				// for 16 to 18 hand out those effects.
				projImpacts[16] = (GameObject) Resources.Load("prefabs/effects/death_soil_small");
				projImpacts[17] = (GameObject) Resources.Load("prefabs/effects/death_soil_big");
				projImpacts[18] = (GameObject) Resources.Load("prefabs/effects/death_ship_small");
				projImpacts[24] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w24");
				
		
				// not implemented
				projImpacts[5] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w2");
				projImpacts[9] = (GameObject) Resources.Load("prefabs/effects/impact_proj_w2");
				
				// enemies
				enemies[0] = (GameObject) Resources.Load("prefabs/ships/0_asteroid1");
				enemies[1] = (GameObject) Resources.Load("prefabs/ships/1_ufo1");
				enemies[2] = (GameObject) Resources.Load("prefabs/ships/2_ship1");
				enemies[3] = (GameObject) Resources.Load("prefabs/ships/3_mine1");
				enemies[4] = (GameObject) Resources.Load("prefabs/ships/4_ship2");
				enemies[5] = (GameObject) Resources.Load("prefabs/ships/5_ship3");
				enemies[6] = (GameObject) Resources.Load("prefabs/ships/6_ship4");
				enemies[7] = (GameObject) Resources.Load("prefabs/ships/7_ship5");
				enemies[8] = (GameObject) Resources.Load("prefabs/ships/8_ship6");
				enemies[9] = (GameObject) Resources.Load("prefabs/ships/9_ship7");
				enemies[10] = (GameObject) Resources.Load("prefabs/ships/10_ship8");
				enemies[11] = (GameObject) Resources.Load("prefabs/ships/11_ship9");
				enemies[12] = (GameObject) Resources.Load("prefabs/ships/12_ship10");
				enemies[13] = (GameObject) Resources.Load("prefabs/ships/13_ship11");
				enemies[14] = (GameObject) Resources.Load("prefabs/ships/14_ufo2");
				enemies[15] = (GameObject) Resources.Load("prefabs/ships/15_mine2");
				enemies[16] = (GameObject) Resources.Load("prefabs/ships/16_ship12");
				enemies[17] = (GameObject) Resources.Load("prefabs/ships/17_ufo3");
				enemies[18] = (GameObject) Resources.Load("prefabs/ships/18_ufo4");
				enemies[19] = (GameObject) Resources.Load("prefabs/ships/19_final_boss");
		
				// These three are single instances rather than pools: getProjInst returns the same
				// object on every request, and takeThisBack does no cursor bookkeeping for them.
				powerup = (GameObject) Instantiate((GameObject) Resources.Load("prefabs/powerup"), new Vector3(0, -2, -20), Quaternion.identity);
				powerup.GetComponent<Ship>().startInit();
				powerup.SetActive(false);
				
				powerupPickup = (GameObject) Instantiate((GameObject) Resources.Load("prefabs/effects/powerup_pickup"), new Vector3(0, -2, -20), Quaternion.identity);
				powerupPickup.SetActive(false);
				
				
				blackhole = (GameObject) Instantiate((GameObject) Resources.Load("prefabs/black_hole"), new Vector3(0, -2, -20), Quaternion.identity);
				blackhole.GetComponent<Ship>().startInit();
				blackhole.SetActive(false);
		
		
				// Levels are initialized last, after the pools and routes exist.
				initPool();
				initRoutes();
		
				Camera.main.GetComponent<levels>().initLevels();
		}
		
		/// <summary>
		/// n must be a valid slot, and InitWeapons must already have filled WeaponSlots.
		/// </summary>
		public static void shoot(int n, float damageBonus, int w_lvl, string s, GameObject go){
				WeaponSlots[n].shoot(damageBonus, w_lvl, s, go);
		}
		
		
		
		/// <summary>
		/// Creates projPoolSize, impactPoolSize and shipsPoolSize inactive copies per type and
		/// stamps each with its column in poolIndex.index, which takeThisBack uses to find the
		/// copy's slot. For example, 25 weapon types give 750 projectile copies and 250 impact
		/// copies.
		/// </summary>
		public static void initPool(){
				// instantiate
				for(int i = 0; i < GameCamera.numberOfWeapons; i ++){
						for(int j = 0; j < projPoolSize; j++){
								// Projectile copies get startInit, but impact copies below do not;
								// every prefab here needs Ship and poolIndex components.
								proj[i,j] = (GameObject) Instantiate(projectiles[i], new Vector3(0, -2, -20), Quaternion.identity);
								proj[i,j].GetComponent<Ship>().startInit();
								proj[i,j].SetActive(false);
								proj[i,j].GetComponent<poolIndex>().index = j;
						}
				}
		
				for(int i = 0; i < GameCamera.numberOfWeapons; i ++){
						for(int j = 0; j < impactPoolSize; j++){
								ImpactPool[i,j] = (GameObject) Instantiate(projImpacts[i], new Vector3(0, -2, -20), Quaternion.identity);
								ImpactPool[i,j].SetActive(false);
								ImpactPool[i,j].GetComponent<poolIndex>().index = j;
						}
				}
		
				for(int i = 0; i < GameCamera.numberOfEnemies; i ++){
						for(int j = 0; j < shipsPoolSize; j ++){
								enemyShips[i,j] = (GameObject) Instantiate(enemies[i], new Vector3(0, -3, 20), Quaternion.identity);
								enemyShips[i,j].GetComponent<Ship>().startInit();
								enemyShips[i,j].SetActive(false);
								enemyShips[i,j].GetComponent<poolIndex>().index = j;
								// Each ship copy is given the AI for its enemy row i, so every
								// copy in a row behaves as that enemy type.
								enemyShips[i,j].GetComponent<Ship>().setAI(i);
						}
				}
		
		}
		
		/// <summary>
		/// Returns null when the requested row is exhausted or the type string matches none of the
		/// cases, so callers must check the result. For example, with projIts[2] = 4, a "proj"
		/// request for 2 returns proj[2,4] and leaves projIts[2] at 5; once it reaches 30, the
		/// request returns null.
		/// </summary>
		public static GameObject getProjInst(int ind, string type){
				GameObject go = null;
				if(type == "proj" && projIts[ind] < projPoolSize){
						go = proj[ind,projIts[ind]++];
				}
				
				if(type == "impact"){
						if(ImpactCursors[ind] < impactPoolSize){
								go = ImpactPool[ind,ImpactCursors[ind]++];
						}
		
						
						// The check is needed because an exhausted impact row leaves go null.
						if(go != null){
								// Records the impact row on the instance alongside its column.
								go.GetComponent<poolIndex>().number = ind;
								// Stop followed by Play restarts each child particle system from
								// the beginning, so a reused effect replays in full.
								for(int i = 0; i < go.transform.childCount; i ++){
										go.transform.GetChild(i).particleSystem.Stop();
										go.transform.GetChild(i).particleSystem.Play();
								}
						}
				}
				
				if(type == "ship" && enemiesIts[ind] < shipsPoolSize){
						go = enemyShips[ind,enemiesIts[ind]++];
				}
				
				// No availability check is made here, so a caller can get the powerup even while
				// it is already active.
				if(type == "powerup"){
						go = powerup;
				}
				
				if(type == "powerupPickup"){
						go = powerupPickup;
				}
				
				if(type ==  "blackhole"){
						go = blackhole;
				}
				
				return go;
		}
		
		
		
		/// <summary>
		/// The object must have come from row ind of the pool named by type and be returned only
		/// once, because the cursor is decremented without checking. Other type strings, such as
		/// blackhole, only deactivate the object.
		/// </summary>
		public static void takeThisBack(int ind, GameObject go, string type){
				go.SetActive(false);
				
				//  exchange with last
				if(type == "proj"){
						go.GetComponent<Ship>().collisionHappened = false;
						if(go.GetComponent<Ship>() != null){
								go.GetComponent<Ship>().cleanVels();
						}
						// Swaps the returned copy with the last handed-out one. Trace with cursor
						// 3 and go at column 1: the cursor becomes 2, go1 is column 2, go moves to
						// column 2, go1 moves to column 1, and their indexes become 2 and 1,
						// leaving columns 0 and 1 in use.
						projIts[ind]--;
						GameObject go1 = proj[ind,projIts[ind]];
						proj[ind,projIts[ind]] = go;
						proj[ind,go.GetComponent<poolIndex>().index] = go1;
						go1.GetComponent<poolIndex>().index = go.GetComponent<poolIndex>().index;
						go.GetComponent<poolIndex>().index = projIts[ind];
						
						// Clears leftover exhaust particles so they do not reappear when this copy
						// is handed out again.
						if(go.transform.FindChild("ship/exhause") != null){
								go.transform.FindChild("ship/exhause").particleSystem.Clear();
						}
				}
				
				if(type == "impact"){
						// Uses the same swap with the last handed-out copy as for projectiles,
						// keeping the in-use impacts packed below ImpactCursors[ind].
						ImpactCursors[ind]--;
						GameObject go1 = ImpactPool[ind,ImpactCursors[ind]];
						ImpactPool[ind,ImpactCursors[ind]] = go;
						ImpactPool[ind,go.GetComponent<poolIndex>().index] = go1;
						go1.GetComponent<poolIndex>().index = go.GetComponent<poolIndex>().index;
						go.GetComponent<poolIndex>().index = ImpactCursors[ind];
				}
		
				if(type == "ship"){
						// Uses the same swap as above, so that enemiesIts[ind] again marks the
						// first free ship copy.
						enemiesIts[ind]--;
						GameObject go1 = enemyShips[ind,enemiesIts[ind]];
						enemyShips[ind,enemiesIts[ind]] = go;
						enemyShips[ind,go.GetComponent<poolIndex>().index] = go1;
						go1.GetComponent<poolIndex>().index = go.GetComponent<poolIndex>().index;
						go.GetComponent<poolIndex>().index = enemiesIts[ind];		
				}
		
				if(type == "powerup"){
						// The powerup has no pool, so returning it only deactivates it and clears
						// its star particles.
						if(go.transform.FindChild("ship/stars") != null){
								go.transform.FindChild("ship/stars").particleSystem.Clear();
						}
				}
		}
		
		/// <summary>
		/// Route points are written in units where magnitude 1.0 maps to playArea.rect's x or y
		/// size, so values of magnitude 1.1 land a tenth beyond those of magnitude 1.0.
		/// </summary>
		void initRoutes(){
				//  0
				routes[0,0] = new Vector2(-1.1f, -0.5f);
				routes[0,1] = new Vector2(0.9f, 0.7f);
				routes[0,2] = new Vector2(0.0f, 1.0f);
				routes[0,3] = new Vector2(-0.9f, 0.7f);
				routes[0,4] = new Vector2(1.1f, -0.5f);
				//  1
				routes[1,0] = new Vector2(0.0f, 1.1f);
				routes[1,1] = new Vector2(0.0f, -0.8f);
				routes[1,2] = new Vector2(1.0f, -0.4f);
				routes[1,3] = new Vector2(0.2f, -0.4f);
				routes[1,4] = new Vector2(0.2f, 1.1f);
				//  2
				routes[2,0] = new Vector2(-1.1f, -1.1f);
				routes[2,1] = new Vector2(0.0f, -0.5f);
				routes[2,2] = new Vector2(0.0f, 1.0f);
				routes[2,3] = new Vector2(-1.0f, 0.5f);
				routes[2,4] = new Vector2(0.0f, -1.0f);
				//  3
				routes[3,0] = new Vector2(0.0f, 1.1f);
				routes[3,1] = new Vector2(-1.0f, 0.5f);
				routes[3,2] = new Vector2(1.0f, 0.6f);
				routes[3,3] = new Vector2(-1.0f, -0.7f);
				routes[3,4] = new Vector2(1.0f, -0.5f);
				//  4
				routes[4,0] = new Vector2(1.1f, 0.8f);
				routes[4,1] = new Vector2(-1.0f, 0.5f);
				routes[4,2] = new Vector2(1.0f, 0.1f);
				routes[4,3] = new Vector2(-1.0f, -0.2f);
				routes[4,4] = new Vector2(1.1f, -0.5f);
				//  5
				routes[5,0] = new Vector2(-1.1f, 1.1f);
				routes[5,1] = new Vector2(0.0f, 0.0f);
				routes[5,2] = new Vector2(1.0f, 1.0f);
				routes[5,3] = new Vector2(0.0f, -0.8f);
				routes[5,4] = new Vector2(-1.1f, 1.1f);
				//  6
				routes[6,0] = new Vector2(-0.8f, -1.1f);
				routes[6,1] = new Vector2(-0.8f, 0.7f);
				routes[6,2] = new Vector2(-0.5f, 1.0f);
				routes[6,3] = new Vector2(-0.1f, 1.0f);
				routes[6,4] = new Vector2(-0.1f, -1.1f);
				//  7
				routes[7,0] = new Vector2(-1.1f, 1.1f);
				routes[7,1] = new Vector2(0.0f, 0.9f);
				routes[7,2] = new Vector2(-1.0f, 0.7f);
				routes[7,3] = new Vector2(-0.5f, 0.5f);
				routes[7,4] = new Vector2(-0.5f, -1.1f);
				//  8
				routes[8,0] = new Vector2(1.1f, 0.7f);
				routes[8,1] = new Vector2(-0.9f, 0.7f);
				routes[8,2] = new Vector2(-0.9f, -0.7f);
				routes[8,3] = new Vector2(0.9f, -0.7f);
				routes[8,4] = new Vector2(0.9f, 1.1f);
				//  9
				routes[9,0] = new Vector2(-1.1f, 1.1f);
				routes[9,1] = new Vector2(1.0f, -1.0f);
				routes[9,2] = new Vector2(1.0f, 1.0f);
				routes[9,3] = new Vector2(-1.0f, -1.0f);
				routes[9,4] = new Vector2(-1.0f, 1.1f);
				//  10
				routes[10,0] = new Vector2(-1.1f, 0.4f);
				routes[10,1] = new Vector2(0.0f, 1.0f);
				routes[10,2] = new Vector2(1.0f, 0.4f);
				routes[10,3] = new Vector2(-1.0f, 0.75f);
				routes[10,4] = new Vector2(-0.7f, -1.1f);
				//  11
				routes[11,0] = new Vector2(-1.1f, 0.9f);
				routes[11,1] = new Vector2(1.0f, 0.9f);
				routes[11,2] = new Vector2(0.0f, -0.7f);
				routes[11,3] = new Vector2(0.0f, 0.7f);
				routes[11,4] = new Vector2(-1.1f, 0.7f);
				//  12
				routes[12,0] = new Vector2(-1.1f, 0.9f);
				routes[12,1] = new Vector2(0.1f, 0.9f);
				routes[12,2] = new Vector2(0.0f, 0.2f);
				routes[12,3] = new Vector2(-1.0f, -0.2f);
				routes[12,4] = new Vector2(1.1f, -1.1f);
				//  13
				routes[13,0] = new Vector2(0.0f, 1.1f);
				routes[13,1] = new Vector2(0.0f, -0.7f);
				routes[13,2] = new Vector2(-1.0f, 0.2f);
				routes[13,3] = new Vector2(0.1f, 1.0f);
				routes[13,4] = new Vector2(0.0f, -1.1f);
				//  14
				routes[14,0] = new Vector2(0.0f, -1.1f);
				routes[14,1] = new Vector2(-0.9f, 0.5f);
				routes[14,2] = new Vector2(-0.9f, -1.0f);
				routes[14,3] = new Vector2(0.3f, 0.1f);
				routes[14,4] = new Vector2(-1.1f, 1.1f);
				//  15
				routes[15,0] = new Vector2(1.1f, -1.1f);
				routes[15,1] = new Vector2(-1.0f, 0.0f);
				routes[15,2] = new Vector2(1.0f, 0.0f);
				routes[15,3] = new Vector2(-1.0f, 1.0f);
				routes[15,4] = new Vector2(0.0f, -1.1f);
				//  16
				routes[16,0] = new Vector2(-1.1f, 0.7f);
				routes[16,1] = new Vector2(-0.2f, 0.7f);
				routes[16,2] = new Vector2(-0.2f, -1.1f);
				//  17
				routes[17,0] = new Vector2(-1.1f, -1.1f);
				routes[17,1] = new Vector2(-0.7f, -0.4f);
				routes[17,2] = new Vector2(0.5f, 0.0f);
				routes[17,3] = new Vector2(-0.4f, 0.3f);
				routes[17,4] = new Vector2(1.1f, 1.1f);
				//  18
				routes[18,0] = new Vector2(-1.1f, 1.1f);
				routes[18,1] = new Vector2(0.6f, -0.1f);
				routes[18,2] = new Vector2(-0.5f, 0.2f);
				routes[18,3] = new Vector2(-0.1f, 0.9f);
				routes[18,4] = new Vector2(-0.1f, -1.1f);
				//  19
				routes[19,0] = new Vector2(-1.1f, -0.7f);
				routes[19,1] = new Vector2(-0.4f, -0.7f);
				routes[19,2] = new Vector2(0.4f, 0.7f);
				routes[19,3] = new Vector2(1.1f, 0.7f);
				//  20
				routes[20,0] = new Vector2(0.0f, 1.1f);
				routes[20,1] = new Vector2(0.0f, 0.4f);
				routes[20,2] = new Vector2(-0.7f, 0.4f);
				routes[20,3] = new Vector2(0.8f, -1.1f);
				//  21
				routes[21,0] = new Vector2(-1.1f, 0.8f);
				routes[21,1] = new Vector2(-0.3f, 0.8f);
				routes[21,2] = new Vector2(-0.3f, 1.1f);	
				//  22
				routes[22,0] = new Vector2(-1.1f, 0.3f);
				routes[22,1] = new Vector2(-0.3f, 0.3f);
				routes[22,2] = new Vector2(-0.3f, 1.1f);	
				//  23
				routes[23,0] = new Vector2(-1.1f, -0.2f);
				routes[23,1] = new Vector2(-0.3f, -0.2f);
				routes[23,2] = new Vector2(-0.3f, 1.1f);
				
				// Scales each point in place by the negated x and y of playArea.rect. For example,
				// with rect.x = -5, an x of -1.1 becomes -5.5 and an x of 0.9 becomes 4.5.
				for(int i = 0; i < 24; i ++){
						for(int j = 0; j < 5; j++){
								routes[i,j].x *= -playArea.rect.x;
								routes[i,j].y *= -playArea.rect.y;
						}
				}
		}
}
