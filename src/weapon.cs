/*
 * Holds one weapon's stats and fires it. The constructor picks a preset by weapon number and
 * overwrites the field defaults; any number with no matching block, such as 16, 17 or anything
 * above 23, keeps the defaults. Level raises most stats linearly (value + level × bonus) and
 * shortens the delay geometrically. Between shots, getDelay paces firing and runs bursts by
 * counting down burstCounter, which persists across calls. shoot sets damageCalculated, then
 * either spawns pooled projectiles (passing this weapon to initProj) or fires a beam through
 * beamHandler; copy_weapon and setAOE write AOE values onto another instance.
 */
using UnityEngine;

public class weapon {
	//GENERAL
	public int number = 0;
	/// <summary>
	/// Aim mode read by shoot's aimed branch and by requiresTargeting: 0 looks straight at the
	/// target, 1 leads it, 3 faces world backwards, 4 picks a random yaw, and 2 keeps the muzzle's
	/// own rotation.
	/// </summary>
	int targeting = 2;
	public float fanAngle = 0;
	float fanAngleLevelBonus = 0;
	float delay = 1;
	/// <summary>
	/// Per-level multiplier on delay, applied as delayLevelBonus^level. The default of 1 leaves the
	/// delay unchanged at any level; for example, 0.75 × 0.89² ≈ 0.594.
	/// </summary>
	float delayLevelBonus = 1;
	float damage = 10;
	/// <summary>
	/// Damage of the latest shot or AOE, written by shoot, setAOE and copy_weapon rather than by
	/// the constructor.
	/// </summary>
	public float damageCalculated = 10;
	float damageLevelBonus = 2;
	
	float energyCost = 5;
	float energyCostLevelBonus = 1;
	public float speed = 70;
	float speedLevelBonus = 1;
	public int projectileWeapon = -1;
	
	//BURST
	int burst = 0;
	/// <summary>
	/// Remaining quick shots in the current burst; getDelay counts it down and refills it from
	/// burst.
	/// </summary>
	int burstCounter = 0;
	
	//PROJECTILE
	public float projectileLifetime = 6;
	int nProjectiles = 1;
	int nProjectilesLevelBonus = 0;
	/// <summary>
	/// Sideways spacing between parallel projectiles in one volley, also used to centre the row on
	/// the muzzle.
	/// </summary>
	float projectileWidth = 0.4f;
	float mass = 0.1f;
	
	//BEAM
	float beamDuration = 1;
	float beamDurationLevelBonus = 0.1f;
	
	//SLOWING
	public bool slowing = false;
	
	//AOE
	public float aoeRadius = 0;
	float aoeRadiusLevelBonus = 0;
	public float aoeForce = 5;
	float aoeForceLevelBonus = 1f;
	


	/// <summary>
	/// Each n matches at most one block, so a preset only changes the fields it lists and
	/// everything else keeps its declared default.
	/// </summary>
	public weapon(int n) {
		number = n;
		
		
		///-SHIP WEAPONS-///
		//MINIGUN
		if (n == 0) {
			targeting = 2;
			mass = 0.01f;
			delay = 0.30f;
			damage = 4.25f;
			damageLevelBonus = 0.2f;
			energyCost = 0.48f;
			energyCostLevelBonus = 0.05f;
			projectileWidth = 0.25f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 120;
		}
		
		//BLAST PISTOLS
		if (n == 1) {
			targeting = 2;
			//GENERAL
			mass = 0.02f;
			delay = 0.25f;
			damage = 3f;
			damageLevelBonus = 0.25f;
			energyCost = 0.53f;
			energyCostLevelBonus = 0.055f;
			projectileWidth = 0.05f;
			nProjectiles = 2;
			nProjectilesLevelBonus = 1;
			fanAngle = 15;
			fanAngleLevelBonus = 3;
			speed = 110;
		}
		
		//GRENADE LAUNCHER
		if (n == 2) {
			targeting = 2;
			delayLevelBonus = 0.9f;
			//GENERAL
			mass = 0.08f;
			delay = 0.75f;
			// This second assignment replaces the 0.9 set above, so level scaling for this preset
			// uses 0.89.
			delayLevelBonus = 0.89f;
			damage = 36f;
			damageLevelBonus = 8f;
			energyCost = 1.2f;
			energyCostLevelBonus = 0.3f;
			projectileWidth = 0.15f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 50;
			speedLevelBonus = 2;
		}
		
		//SNIPER LASER
		if (n == 3) {
			// A beam preset, so it sets no projectile fields; targeting 0 makes requiresTargeting
			// return true.
			targeting = 0;
			delay = 1.25f;
			//GENERAL
			damage = 73f;
			damageLevelBonus = 29f;
			energyCost = 3.1f;
			energyCostLevelBonus = 0.5f;
			//BEAM
			beamDuration = 0.5f;
			beamDurationLevelBonus = 0.06f;
		}
		
		//AOE MINE LAUNCHER
		if (n == 4) {
			targeting = 2;
			//GENERAL
			mass = 0.3f;
			delay = 1.5f;
			delayLevelBonus = 0.9f;
			damage = 29f;
			damageLevelBonus = 3f;
			energyCost = 3f;
			energyCostLevelBonus = 0.4f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 35f;
			speedLevelBonus = 4;
			//AOE
			aoeRadius = 2.2f;
			aoeRadiusLevelBonus = 0.19f;
			aoeForce = 18f;
			aoeForceLevelBonus = 0.5f;
		}
		
		//AOE BLAST PISTOLS
		if (n == 5) {
			targeting = 1;
			//GENERAL
			delay = 0.5f;
			delayLevelBonus = 0.9f;
			damage = 30f;
			damageLevelBonus = 3f;
			energyCost = 1.11f;
			energyCostLevelBonus = 0.11f;
			beamDuration = 0.05f;
			beamDurationLevelBonus = 0f;
		}
		
		//HARPOON
		if (n == 6) {
			targeting = 1;
			//GENERAL
			delay = 1.75f;
			delayLevelBonus = 0.9f;
			mass = 0.5f;
			damage = 28f;
			damageLevelBonus = 10f;
			energyCost = 3.1f;
			energyCostLevelBonus = 0.4f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 100;
			speedLevelBonus = 0;
		}
		
		//AOE SUBMUNITON MISSILE
		if (n == 7) {
			// A near-zero lifetime paired with a speed of 1 leaves the projectile close to the
			// muzzle.
			projectileLifetime = 0.01f;
			targeting = 2;
			//GENERAL
			mass = 0.01f;
			delay = 1.7f;
			delayLevelBonus = 0.93f;
			damage = 28f;
			damageLevelBonus = 4f;
			energyCost = 1.5f;
			energyCostLevelBonus = 0.3f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 1;
			speedLevelBonus = 0;
			//AOE
			aoeRadius = 3.2f;
			aoeRadiusLevelBonus = 0.18f;
			aoeForce = 40f;
			aoeForceLevelBonus = 2.5f;
		}
		
		//SUBMUNITON MISSILE
		if (n == 8) {
			targeting = 1;
			//GENERAL
			mass = 0.02f;
			delay = 1.75f;
			damage = 16f;
			damageLevelBonus = 2f;
			energyCost = 2.8f;
			energyCostLevelBonus = 0.55f;
			projectileWidth = 0f;
			nProjectiles = 5;
			nProjectilesLevelBonus = 1;
			// With 5 projectiles at level 0, the step is 300/4 = 75°, so headings are −150, −75,
			// 0, 75 and 150 degrees.
			fanAngle = 300;
			fanAngleLevelBonus = 5;
			speed = 70;
		}
		
		//MISSILE
		if (n == 9) {
			targeting = 1;
			//GENERAL
			delay = 3.0f;
			delayLevelBonus = 0.9f;
			mass = 0.4f;
			damage = 40f;
			damageLevelBonus = 5f;
			energyCost = 5.3f;
			energyCostLevelBonus = 0.5f;
			projectileWidth = 0.15f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 10;
			speedLevelBonus = 0;
			projectileWeapon = 5;
		}
		
		//MULTI AOE BLAST PISTOL
		if (n == 10) {
			targeting = 1;
			delayLevelBonus = 0.9f;
			//GENERAL
			mass = 0.05f;
			delay = 1.5f;
			delayLevelBonus = 0.9f;
			damage = 16f;
			damageLevelBonus = 2.5f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.15f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 2;
			fanAngle = 0;
			fanAngleLevelBonus = 20;
			speed = 30;
			speedLevelBonus = 2;
		}
		
		//AOE LASER MINES
		if (n == 11) {
			targeting = 1;
			//GENERAL
			delay = 1.6f;
			delayLevelBonus = 0.9f;
			mass = 0.3f;
			damage = 36f;
			damageLevelBonus = 4f;
			energyCost = 20f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 5;
			speed = 120;
			speedLevelBonus = 0;
		}
		
		//AOE SPLITTER CANNON
		if (n == 12) {
			targeting = 1;
			//GENERAL
			mass = 0.3f;
			delay = 2f;
			delayLevelBonus = 0.9f;
			damage = 30f;
			damageLevelBonus = 5f;
			energyCost = 30f;
			energyCostLevelBonus = 3f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 30;
			speedLevelBonus = 3;
			//AOE
			aoeRadius = 2f;
			aoeRadiusLevelBonus = 0.2f;
			aoeForce = 30f;
			aoeForceLevelBonus = 2f;
			projectileLifetime = 3.0f;
		}
		
		//SLOWING SPREAD LASER
		if (n == 13) {
			targeting = 1;
			//GENERAL
			mass = 0.05f;
			delay = 1.2f;
			damage = 20f;
			damageLevelBonus = 2f;
			energyCost = 5f;
			energyCostLevelBonus = 3f;
			projectileWidth = 0.02f;
			nProjectiles = 2;
			nProjectilesLevelBonus = 1;
			fanAngle = 5;
			fanAngleLevelBonus = 2;
			speed = 40;
		}
		
		//FAST LASER
		if (n == 14) {
			targeting = 1;
			delay = 1.2f;
			//GENERAL
			mass = 0.01f;
			delayLevelBonus = 0.9f;
			damage = 5f;
			damageLevelBonus = 1f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.06f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 1;
			speed = 47;
			speedLevelBonus = 2;
			// Gives four short gaps from getDelay, then one full delay.
			burst = 4;
			burstCounter = 4;
		} 
		
		//FAST EXPLODING SHOT
		if (n == 15) {
			targeting = 0;
			delayLevelBonus = 0.9f;
			mass = 0.05f;
			delay = 2f;
			delayLevelBonus = 0.9f;
			damage = 19f;
			damageLevelBonus = 4f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.5f;
			nProjectiles = 5;
			nProjectilesLevelBonus = 1;
			fanAngle = 1;
			fanAngleLevelBonus = 1;
			speed = 24;
			speedLevelBonus = 4;
		}
		
		//AOE SPLITTER CANNON
		if (n == 18) {
			targeting = 0;
			delayLevelBonus = 0.9f;
			//GENERAL
			mass = 0.4f;
			delay = 0.8f;
			delayLevelBonus = 0.93f;
			damage = 90f;
			damageLevelBonus = 4f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.15f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 68;
			speedLevelBonus = 2;
		}
		
		//EXPLODING SLOW SHOT
		if (n == 19) {
			targeting = 1;
			delayLevelBonus = 0.9f;
			//GENERAL
			mass = 0.1f;
			delay = 1.75f;
			delayLevelBonus = 0.9f;
			damage = 16f;
			damageLevelBonus = 4f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.3f;
			nProjectiles = 2;
			nProjectilesLevelBonus = 1;
			fanAngle = 10;
			fanAngleLevelBonus = 12;
			speed = 42;
			speedLevelBonus = 3;
			// Passed on to other instances by copy_weapon.
			slowing = true;
		}
		
		
		//AOE ROCKET
		if (n == 20) {
			targeting = 1;
			//GENERAL
			delayLevelBonus = 0.9f;
			mass = 0.5f;
			delay = 0.8f;
			delayLevelBonus = 0.9f;
			damage = 30f;
			damageLevelBonus = 5f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.15f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 5;
			speed = 16f;
			speedLevelBonus = 2;
		}
		
		//FAST REV MG
		if (n == 21) {
			targeting = 1;
			delay = 1.8f;
			//GENERAL
			mass = 0.01f;
			delayLevelBonus = 0.9f;
			damage = 6f;
			damageLevelBonus = 2f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.06f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 2;
			speed = 45;
			speedLevelBonus = 2;
			burst = 3;
			burstCounter = 3;
		} 
		
		
		//AOE SLOW MINING ROCKET
		if (n == 22) {
			targeting = 0;
			delay = 2.1f;
			//GENERAL
			mass = 0.2f;
			delayLevelBonus = 0.9f;
			damage = 18f;
			damageLevelBonus = 1f;
			energyCost = 10f;
			energyCostLevelBonus = 2f;
			projectileWidth = 0.1f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 1;
			fanAngle = 0;
			fanAngleLevelBonus = 2;
			speed = 23;
			speedLevelBonus = 2;
			burst = 5;
			burstCounter = 5;
		}
		
		
		//BURST FIRE MINIGUN
		if (n == 23) {
			targeting = 0;
			delay = 1.35f;
			delayLevelBonus = 0.95f;
			burst = 12;
			burstCounter = 12;
			//GENERAL
			mass = 0.1f;
			damage = 15f;
			damageLevelBonus = 1f;
			energyCost = 3.5f;
			energyCostLevelBonus = 0.4f;
			projectileWidth = 0.2f;
			nProjectiles = 1;
			nProjectilesLevelBonus = 0;
			fanAngle = 0;
			fanAngleLevelBonus = 0;
			speed = 280;
			speedLevelBonus = 10;
		}
	}
	
	/// <summary>
	/// Copies the live state of w into this instance. The AOE radius and force are both scaled by
	/// w_lvl.
	/// </summary>
	public void copy_weapon (int w_lvl, weapon w) {
		// Takes w's damageCalculated as it stands now, so shoot must already have run on w for the
		// damage to match its level. Fields not listed here keep this instance's own values. For
		// example, preset 4 at level 3 gives a radius of 2.2 + 0.57 = 2.77 and a force of 18 + 1.5
		// = 19.5.
		this.projectileLifetime = w.projectileLifetime;
		this.damageCalculated = w.damageCalculated;
		this.number = w.number;
		this.aoeRadius = w.aoeRadius + (w_lvl) * w.aoeRadiusLevelBonus;
		this.aoeForce = w.aoeForce + (w_lvl) * w.aoeForceLevelBonus;
		this.slowing = w.slowing;
	}

	/// <summary>
	/// Sets the values exactly as given, with no level scaling.
	/// </summary>
	public void setAOE(float r, float dmg,float f) {
		this.aoeRadius = r;
		this.damageCalculated = dmg;
		this.aoeForce = f;
	}
	
	public bool IsAoe() {
		// Both the default of 0 and any negative radius count as not AOE.
		return (aoeRadius > 0);
	}
	
	/// <summary>
	/// Returns the wait before the next shot. Without a burst, this is the level-scaled delay. With
	/// burst = 4, calls 1–4 count burstCounter from 4 to 0 and return short gaps; call 5 refills
	/// the counter and returns the full delay, so the cycle repeats every five calls.
	/// </summary>
	public float getDelay(float w_lvl) {
		
		float del;
		if (burst > 0) {
			if (burstCounter > 0) {
				burstCounter--;
				del = 0.015f;
				// Presets 21 and 23 replace the 0.015 gap with 0.03 and 0.05.
				if (number == 21) {
					del = 0.03f;
				}
				if (number == 23) {
					del = 1/20f;
				}
			} else {
				burstCounter = burst;
				// For example, preset 14 at level 2 gives 1.2 × 0.9² = 0.972.
				del = delay * Mathf.Pow(delayLevelBonus,w_lvl);
			}
		} else {
			del = delay * Mathf.Pow(delayLevelBonus,w_lvl);
		}
		// Jitters every result by up to ±4% so that shots do not fall into a fixed rhythm.
		del *= Random.Range(0.96f,1.04f);
		return del;
	}
	
	public float getEnergyCost(float damageBonus, int w_level) {
		// damageBonus scales the cost as well as the damage. For example, preset 0 at level 4 with
		// a bonus of 1 costs (0.48 + 0.2) × 1 = 0.68.
		return (energyCost + energyCostLevelBonus * w_level)*damageBonus;
	}
	
	public bool requiresTargeting() {
		// True for modes 0 and 1 and for any negative mode; false for 2, 3 and 4.
		if (targeting < 2) {
			return true;
		}
		
		return false;
	}
	
	public void shoot(float damageBonus, int w_lvl, string s, GameObject go) {
	
		// Only the aimed branch below reads the target.
		GameObject target = go.GetComponent<Ship>().player; 
		
		//APPLY ATTACK STATS
		damageCalculated = (damage + damageLevelBonus * w_lvl)*damageBonus;
		
		// The muzzle is the child at "ship/" + s, and its position and rotation are the origin for
		// every mode.
		Vector3 rp = go.transform.FindChild("ship/"+s).transform.position;
		Quaternion r = go.transform.FindChild("ship/"+s).transform.rotation;
		
		///-SPREAD PROJECTILES-///
		//MINIGUN
		//SLOWING SPREAD LASER
		//GRENADE LAUNCHER
		//AOE MINE LAUNCHER
		//AOE SUBMUNITION
		//BLAST PISTOL
		//AOE BLAST PISTOL
		if (number == 0 || number == 1  || number == 2 || number == 4 || number == 6 || number == 7 || number == 8 ||  number == 9 ) {
			r = go.transform.FindChild("ship/"+s).transform.rotation;
			
			int num = nProjectiles + nProjectilesLevelBonus * w_lvl;
			// For example, preset 1 at level 2 fires num = 4 with width 0.5 × 3 × 0.05 = 0.075, so
			// the row, stepped by projectileWidth, is centred on the muzzle.
			float width = 0.5f* (num - 1) * projectileWidth;
			
			float ang = 0.5f*(fanAngle + w_lvl * fanAngleLevelBonus);
			float da;
			// A single shot skips the division by num − 1 and flies straight. With several shots,
			// the fan spreads evenly from −ang to +ang: for preset 1 at level 2, the fan is 21°,
			// so ang = 10.5 and da = 7, giving −10.5, −3.5, 3.5 and 10.5.
			if (num == 1) {
				da = 0;
				ang = 0;
			} else {
				da = (fanAngle + w_lvl * fanAngleLevelBonus)/(num-1);
			}
			
			Vector3 rpStart = rp + r * Vector3.left * width;
			for (int i = 0; i < num ; i ++) {
				
				GameObject proj = weapons.getProjInst(number,"proj");
				
				// An empty pool ends the whole shot, so any later projectiles in this volley are
				// not spawned.
				if (proj == null) {
					return;
				}
				
				//SORT LAYER IF IS AI
				if (go.GetComponent<Ship>().isAI) {
					//AI PROJECTILES
					if (number == 0 || number == 7 || number == 8) {
						proj.layer = LayerMask.NameToLayer("enemyProjectile");
					}
					if (number == 9) {
						proj.layer = LayerMask.NameToLayer("enemyHitableProj");
					}
				} else {
					//PLAYER PROJECTILES
						if (number == 0 || number == 7 || number == 8) {
						proj.layer = LayerMask.NameToLayer("playerProjectile");
					}
					if (number == 9) {
						proj.layer = LayerMask.NameToLayer("playerHitableProj");
					}
				}
			
					
				// The offset yaw is applied after r about the world up axis.
				proj.transform.rotation = Quaternion.Euler(0,i * da - ang,0f) * r;	
				proj.transform.position = rpStart + r * Vector3.right * i * projectileWidth;
				// The velocity is the heading times the level-scaled speed. The final flag is true
				// here only for preset 6.
				proj.GetComponent<Ship>().initProj(w_lvl,this,Quaternion.Euler(0,i * da - ang,0f) * r * Vector3.forward * (speed + speedLevelBonus * w_lvl),(number == 6));
				// Mass is set on every shot because the pooled object may still carry another
				// preset's mass.
				proj.rigidbody.mass = mass;
				proj.SetActive(true);
				
			}
		}
		
		
		///-BEAM-///
		//SNIPER BEAM
		if (number == 3) {
			// For example, the duration at level 3 is 0.5 + 3 × 0.06 = 0.68. The final argument is
			// −1, where preset 5 passes a layer mask.
			go.GetComponent<beamHandler>().shoot(damageCalculated,beamDuration + w_lvl * beamDurationLevelBonus,s,-1);
		}
		
		//BLAST PISTOL
		if (number == 5) {
			
			if (!go.GetComponent<Ship>().isAI) {
				// The player's mask ORs the bits of both enemy projectile layers; the AI uses the
				// mask from Ship.enemyMask.
				go.GetComponent<beamHandler>().shoot(damageCalculated,beamDuration + w_lvl * beamDurationLevelBonus,s,(1 << LayerMask.NameToLayer("enemyProjectile") | 1 << LayerMask.NameToLayer("enemyHitableProj")));
			} else {
				go.GetComponent<beamHandler>().shoot(damageCalculated,beamDuration + w_lvl * beamDurationLevelBonus,s,go.GetComponent<Ship>().enemyMask());
			}
		}
		
		///-SINGLE PROJECTILE FIRING-///
		//HARPOON
		//FAST EXPLODING SHOT
		//SLOW EXPLODING SHOT
		//MULTI AOE BLAST PISTOL
		//AOE LASER MINES
		//AOE SPLITTER CANNON
		//AOE G MINES
		//FAST LASER
		//FAST REV MG
		//AOE SLOW MINING ROCKET
		//AOE ROCKET
		//FAST MG
		if (number == 10 || number == 11 || number == 12 || number == 13 || number == 14 || number == 15 || number == 18 || number == 19 || number == 20 || number == 21 || number == 22 || number == 23) {
			
			if (targeting == 0) { //0-Straight
				// Aims at the target's current position with world up, without leading it.
				r = Quaternion.LookRotation(target.transform.position - go.transform.position,new Vector3(0,1,0));
			}
			
			if (targeting == 1) { //1-Calc
				float dist = (target.transform.position - go.transform.position).magnitude;
				
				// Leads the target by 6 × velocity × dist / speed. For example, with dist 60 and
				// speed 30, the aim point sits 12 × velocity ahead. This needs the target to have
				// a rigidbody.
				Vector3 tp = target.transform.position + 6 * target.rigidbody.velocity * dist/(speed + speedLevelBonus * w_lvl)  - go.transform.position;
				
				r = Quaternion.LookRotation(tp,new Vector3(0,1,0));
			}
			if (targeting == 3) { //3-Straight BACKWARDS
				// Modes 3 and 4 replace r with a fixed world yaw; mode 2 matches no case here and
				// keeps the muzzle rotation.
				r = Quaternion.Euler(0,180,0);
			}
			
			if (targeting == 4) { //4-Random direction
				r = Quaternion.Euler(0,Random.Range(-180,180),0);
			}
			
			int num = nProjectiles + nProjectilesLevelBonus * w_lvl;
			float width = 0.5f* (num - 1) * projectileWidth;
			
			float ang = 0.5f*(fanAngle + w_lvl * fanAngleLevelBonus);
			float da;
			if (num == 1) {
				da = 0;
				ang = 0;
			} else {
				da = (fanAngle + w_lvl * fanAngleLevelBonus)/(num-1);
			}
			
			Vector3 rpStart = rp + r * Vector3.left * width;
			for (int i = 0; i < num ; i ++) {
				// The volley layout matches the spread branch, centred on the aimed rotation
				// instead of the muzzle.
				GameObject proj = weapons.getProjInst(number,"proj");
				
				if (proj == null) {
					return;
				}
				
				proj.transform.rotation = Quaternion.Euler(0,i * da - ang,0f) * r;	
				proj.transform.position = rpStart + r * Vector3.right * i * projectileWidth;
				// The final flag is true only for presets 11 and 23.
				proj.GetComponent<Ship>().initProj(w_lvl,this,Quaternion.Euler(0,i * da - ang,0f) * r * Vector3.forward * (speed + speedLevelBonus * w_lvl),(number == 11 || number == 23));
				proj.rigidbody.mass = mass;
				proj.SetActive(true);
				
				
			}
		}
	}
}
