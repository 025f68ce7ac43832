/*
 * Computes each tick's movement vector for a ship from a numbered movement pattern. Init or
 * InitBoss prepare the route or boss waypoints, and both reset the timers through Start. The
 * caller then passes a pattern number to getVelocity, which steers using timers advanced in
 * FixedUpdate, the sibling Ship's player, physics overlaps and those waypoints. The route and boss
 * patterns also park and restore the Ship's weapons and moveSpeed, so saveWeapons must run first
 * to give them values to restore.
 */
using UnityEngine;

public class movingBehaviors : MonoBehaviour {
	/// <summary>
	/// Stored heading, with x for world x and y for world z, reused between re-rolls by patterns 3,
	/// 4, 5 and 7; zero magnitude forces a re-roll in 3, 4 and 5.
	/// </summary>
	private Vector2 targetPoint = Vector2.zero;
	/// <summary>
	/// Seconds since the last Start; drives the wave patterns 1 and 2.
	/// </summary>
	private float timer = 0.0f;
	/// <summary>
	/// Countdown for re-roll intervals and pauses; it keeps falling below zero, so checks use &lt;=
	/// 0.
	/// </summary>
	private float subTimer = 0.0f;
	/// <summary>
	/// Once pattern 10 sets this, every later call ignores the passed pattern until Start runs
	/// again.
	/// </summary>
	private bool isRandom = false;
	
	/// <summary>
	/// Waypoints in the x/z plane; Init fills only the first routeLength entries.
	/// </summary>
	public Vector2[] route5;
	/// <summary>
	/// Saved by saveWeapons and put back by giveWeaponsBack and takeWeapons; -1 is the same value
	/// takeWeapons writes to clear a slot.
	/// </summary>
	public float store_speed = 0.0f;
	public int store_wm = -1;
	public int store_wl = -1;
	public int store_wr = -1;
	/// <summary>
	/// Pattern used while isRandom is set, 0..9 because the int Random.Range excludes its upper
	/// bound.
	/// </summary>
	private int randomPattern = -1;
	
	int bossMoveState = 0;
	/// <summary>
	/// 0 while moving; otherwise the giveWeaponsBack mode in effect.
	/// </summary>
	int bossAttackState = 0;
	
	/// <summary>
	/// Pattern 13 waypoints as fractions of the play area, turned into world units by InitBoss.
	/// </summary>
	Vector2[] bossPoints;
	Vector2 boss1NextPoint = new Vector2(0.0f, 0.0f);
	
	/// <summary>
	/// Starts at 1 because route5[0] is the spawn point.
	/// </summary>
	private int routeIndex = 1;
	public int routeLength = 2;
	
	private float a = 3.0f, b = 3.0f, freq = 2.0f;
	
	/// <summary>
	/// Starting negative makes pattern 8's first switch pick the forward value.
	/// </summary>
	private float advance = -1;
	
	/*
	0 - прямо вверх
	1 - по синусоиде
	2 - по косинусоиде
	3 - случайное движение по экрану
	4 - идти на игрока
	5 - преследовать игрока
	6 - избегать других кораблей
	7 - бежать подальше от остальных кораблей
	8 - стрейфиться туда-сюда
	9 - закручиваться вокруг местоположения игрока (орбита)
	10 - действовать случайно, не так, как задумывался изначальный паттерн
	11 - вдоль route5.
	12 - route5, но с остановками (запоминает, убирает оружие).
	13 - Босс 1
	*/
	public void Init(int pattN, int routeL) {
		// Resets timers and routeIndex before the new route is built.
		Start();
		
		route5 = new Vector2[5] {new Vector2(0.0f, 0.0f),
			new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f),
			new Vector2(0.0f, 0.0f), new Vector2(0.0f, 0.0f)};
		
		this.routeLength = routeL;
		// альтернативные паттерны (1, 2 - парные), для героев не работает:
		if (pattN == 1 || pattN == 2 ||
			pattN == 6 || pattN == 7 || pattN == 9 ||
			pattN > 11) {
			// Flips the shared sign before copying, so this spawn already uses the new side and
			// the next mirrored spawn gets the other.
			weapons.alternatingK *= -1;
		}
		
		// Copies routeLength waypoints for pattN, mirroring x; e.g. (2, 5) with alternatingK -1
		// becomes (-2, 5).
		for (int i = 0; i < routeLength; i++) {
			//считывание из массива
			route5[i] = weapons.routes[pattN, i];
			//изменение x
			route5[i].x = route5[i].x * weapons.alternatingK;
		}
		
		// Spawns on the first waypoint, route y mapping to world z at height 0.
		transform.position = new Vector3(route5[0].x, 0, route5[0].y);
	}
	
	public void InitBoss() {
		Start();
		
		bossMoveState = 0;
		bossAttackState = 0;
		
		bossPoints = new Vector2[7] { new Vector2(0, 0.75f),
			new Vector2(0, 0.3f), new Vector2(-0.8f, 0.93f),
			new Vector2(0.8f, 0.93f), new Vector2(-0.8f, 0.1f),
			new Vector2(0.8f, 0.1f), new Vector2(0, -0.3f)};
		
		// Pattern 14's first target; multiplying by -rect.x and -rect.y turns fractions into world
		// units, e.g. with rect.y = -10, 0.85 becomes 8.5.
		boss1NextPoint = new Vector2(0, 0.85f);
		boss1NextPoint.x *= -playArea.rect.x;
		boss1NextPoint.y *= -playArea.rect.y;
		
		// Same scaling per waypoint, e.g. (-0.8, 0.93) with rect at (-6, -10) becomes (-4.8, 9.3).
		for (int i = 0; i < bossPoints.Length; i++) {
			bossPoints[i].x *= -playArea.rect.x;
			bossPoints[i].y *= -playArea.rect.y;
		}
	}
	
	void Start() {
		isRandom = false;
		// Pattern used if pattern 10 later latches random mode.
		randomPattern = Random.Range(0, 10);
		timer = 0.0f;
		subTimer = 0.0f;
		
		routeIndex = 1;
	}
	
	public void clean() {
		Start();
	}
	
	void FixedUpdate() {
		// getVelocity never changes timer itself; subTimer is also set there.
		timer += Time.fixedDeltaTime;
		subTimer -= Time.fixedDeltaTime;
	}
	
	//возвратить есть направление движения и скоростью.
	public Vector3 getVelocity(int n, bool attacked) { //attacked - атакуется ли
		if (n == 10) { //флаг на рандом получен
			isRandom = true;
		}
		// n is replaced by randomPattern, which has a 1 in 250 chance per call of being re-rolled.
		if (isRandom) {
			n = randomPattern;
			if (Random.Range(0, 250) == 50) {
				randomPattern = Random.Range(0, 10);
			}
		}
		
		// The result lies in the x/z plane; some patterns normalize it and others do not, so its
		// length depends on the pattern.
		Vector3 v = Vector3.zero;
		
		if (n == 0) {
			v.z = -0.001f;
		}
		
		if (n == 1) {
			// Side-to-side sway with amplitude a and a period of 2π/freq, about 3.14 s.
			v.x = a * Mathf.Cos(freq * timer);
		}
		
		// Mirrored sway of pattern 1 plus a z sway of amplitude b at the same frequency.
		if (n == 2) {
			v.x = -a * Mathf.Cos(freq * timer);
			v.z = b * Mathf.Sin(freq * timer + 180);
		}
		
		// New random heading every 1 to 2.3 s; x leans toward the centre, e.g. at x = 4 it is
		// drawn from [-1, 0.5].
		if (n == 3) {
			if (subTimer <= 0.0f
				|| targetPoint.magnitude == 0.0f) {
				subTimer = Random.Range(1.0f, 2.3f);
				if (transform.position.x > 0) {
					targetPoint.x = Random.Range(-1.0f, 0.5f);
				}
				else {
					targetPoint.x = Random.Range(-0.5f, 1.0f);
				}
				targetPoint.y = Random.Range(-1.0f, 1.1f);
			}
			v.x = targetPoint.x;
			v.z = targetPoint.y;
		}
		
		// Aims at the player with up to ±100 degrees of random yaw, re-aimed every 0.5 to 1 s; the
		// call that re-aims returns zero.
		if (n == 4) {
			if (subTimer <= 0.0f
				|| targetPoint.magnitude == 0.0f) {
				Vector3 t = (this.GetComponent<Ship>().player.transform.position -
						this.transform.position).normalized;
				
				t = Quaternion.Euler(0.0f, Random.Range(-100, 101), 0.0f) * t;
				
				subTimer = Random.Range(0.5f, 1.0f);
				
				targetPoint.x = t.x;
				targetPoint.y = t.z;
			}
			else {
				v.x = targetPoint.x;
				v.z = targetPoint.y;
			}
		}
		
		// Like pattern 4 but ±10 degrees and re-aimed every 0.2 to 0.5 s, so it chases closely.
		if (n == 5) {
			if (subTimer <= 0.0f
				|| targetPoint.magnitude == 0.0f) {
				Vector3 t = (this.GetComponent<Ship>().player.transform.position -
						this.transform.position).normalized;
				
				t = Quaternion.Euler(0.0f, Random.Range(-10, 11), 0.0f) * t;
				
				subTimer = Random.Range(0.2f, 0.5f);
				
				targetPoint.x = t.x;
				targetPoint.y = t.z;
			}
			else {
				v.x = targetPoint.x;
				v.z = targetPoint.y;
			}
		}
		
		// Sums unit vectors pointing away from each enemyType 0 ship within 3 units, without
		// normalizing, so more neighbours push harder; the ship's own collider normalizes to a
		// zero vector and adds nothing.
		if (n == 6) {
			Collider[] overlapped = Physics.OverlapSphere(transform.position, 3.0f,
				1 << LayerMask.NameToLayer("enemyShip"));
			Vector3 v3 = Vector3.zero;
			
			for (int i = 0; i < overlapped.Length; i++) {
				if (overlapped[i].collider.GetComponent<Ship>() != null
					&& overlapped[i].collider.GetComponent<Ship>().enemyType == 0) {
					
					v3 += (this.transform.position -
					overlapped[i].transform.position).normalized;
				}
			}
			
			v.x = v3.x;
			v.z = v3.z;
		}
		
		if (n == 7) {
			// Every 0.3 to 0.5 s, searches a sphere shifted 4.9 units toward -z for the nearest
			// ship of another enemyType; if none is found, it takes a small random heading
			// instead.
			if (subTimer <= 0.0f) {
				subTimer = Random.Range(0.3f, 0.5f);
				
				Vector3 v3 = Vector3.zero;
				
				Collider[] overlapped = Physics.OverlapSphere(transform.position + new Vector3(0, 0, -4.9f), 5.0f,
				1 << LayerMask.NameToLayer("enemyShip"));
				if (overlapped.Length > 1) { //сам в себя попадет тоже
					//найдем ближйший к нам корабль, кроме нашего типа.
					int minI = -1;
					float minL = 0.0f;
					for (int i = 0; i < overlapped.Length; i++) {
						if (overlapped[i].collider != this.collider && this.GetComponent<Ship>().enemyType != overlapped[i].collider.GetComponent<Ship>().enemyType) {
							if (minI == -1) {
								minI = i;
								minL = (this.transform.position - overlapped[i].collider.transform.position).magnitude;
							}
							else
							if (minL > (this.transform.position - overlapped[i].collider.transform.position).magnitude) {
								minI = i;
								minL = (this.transform.position - overlapped[i].collider.transform.position).magnitude;
							}
						}
					}
					
					
					if (minI != -1) {
						// Point 2 units beyond the chosen ship on the line from the player, so
						// that ship sits between them.
						v3 = overlapped[minI].collider.transform.position + 2* (overlapped[minI].collider.transform.position - GetComponent<Ship>().player.transform.position).normalized;
						targetPoint.x = (v3 - this.transform.position).normalized.x;
						targetPoint.y = (v3 - this.transform.position).normalized.z;
					}
					else {
						targetPoint.x = Random.Range(-0.5f, 0.5f);
						targetPoint.y = Random.Range(-0.5f, 0.5f);
					}
				}
				else {
					targetPoint.x = Random.Range(-0.5f, 0.5f);
					targetPoint.y = Random.Range(-0.5f, 0.5f);
				}
			}
			else {
				v.x = targetPoint.x;
				v.z = targetPoint.y;
			}
		}
		
		if (n == 8) {
			// Pulls x toward 0 in proportion to the offset, e.g. -0.05 at x = 5.
			v.x = -0.01f * transform.position.x;
			
			if (subTimer <= 0.0f) {
				if (advance <= 0.0f) {
					// advance alternates between about 3 (moving down toward the player) and about -1
					// (backing up) every 2.6 to 3.4 s.
					advance = 3 + Random.Range(-0.3f, 0.2f);
				}
				else {
					advance = -1 + Random.Range(-0.1f, 0.1f);
				}
				
				subTimer = 2.6f + Random.Range(0.0f, 0.8f);
			}
			// advance near 3 gives z ≈ -0.15; near -1 it gives about +0.05.
			v.z = -0.05f * advance;
			
			// Projectile check 7 units toward -z; any hit triples the centring pull and pushes
			// away from the projectiles' mean x.
			Collider[] overlapped = Physics.OverlapSphere(transform.position + new Vector3(0, 0, -7.0f), 6.0f,
				1 << LayerMask.NameToLayer("playerProjectile")
				| 1 << LayerMask.NameToLayer("playerHitableProj"));
			
			if (overlapped.Length > 0) {
				v.x = -0.03f * transform.position.x;
				
				float middleX = overlapped[0].transform.position.x;
				for (int i = 1; i < overlapped.Length; i++) {
					middleX += overlapped[i].transform.position.x;
				}
				middleX /= overlapped.Length;
				
				if (Mathf.Abs(transform.position.x - middleX) < 3.0f) {
					// Grows as the gap shrinks, e.g. a gap of 1 gives 0.14 pointed away from
					// middleX.
					float push = 0.07f * (3.0f - Mathf.Abs(transform.position.x - middleX));
					if (transform.position.x - middleX < 0.0f) {
						push *= -1.0f;
					}
					v.x += push;
				}
			}
		}
		
		if (n == 9) {
			float r = 5.0f; //радиус.
			
			Vector3 v3 = transform.position - this.GetComponent<Ship>().player.transform.position;
			float d = v3.magnitude;
			
			// Tangent to the circle around the player, turned 90 degrees about y from the
			// player-to-ship offset.
			v3 = Quaternion.Euler(0, 90, 0) * v3;
			v3 = v3.normalized;
			
			// Outside radius 5, heads to the circle point a quarter turn from its own bearing, so
			// it spirals in; inside, it moves along the tangent.
			if (d > r) {
				v3 = GetComponent<Ship>().player.transform.position + r*v3 - transform.position;
				v3 = v3.normalized; //v3 кратчайший вектор к окружности радиуса r.
			}
			
			// Fixed magnitude 0.7 in either case.
			v.x = 0.7f * v3.x;
			v.z = 0.7f * v3.z;
		}
		
		if (n == 11) {
			// Advances once within 0.7 of a waypoint; on the last one it keeps flying along the
			// final leg's direction instead of stopping.
			if (routeIndex < routeLength - 1) {
				if (reachedRouteNode()) {
					routeIndex += 1;
				}
				v.x = route5[routeIndex].x - transform.position.x;
				v.z = route5[routeIndex].y - transform.position.z;
			}
			else {
				v.x = route5[routeIndex].x - route5[routeIndex - 1].x;
				v.z = route5[routeIndex].y - route5[routeIndex - 1].y;
			}
			v = v.normalized;
		}
		
		if (n == 12) {
			// While subTimer runs the ship is parked with zero velocity, moveSpeed 0 and every
			// stored weapon back; afterwards takeWeapons runs on every call.
			if (subTimer > 0.0f) {
				v = Vector2.zero;
				
				giveWeaponsBack(1);
			}
			else {
				takeWeapons();
				//тоже что и 11, но сначала паузы по 2.1с, на поворот.
				if (routeIndex < routeLength - 1) {
					if (reachedRouteNode()) {
						routeIndex += 1;
						subTimer = 2.1f;
					}
					v.x = route5[routeIndex].x - transform.position.x;
					v.z = route5[routeIndex].y - transform.position.z;
				}
				else {
					v.x = route5[routeIndex].x - route5[routeIndex - 1].x;
					v.z = route5[routeIndex].y - route5[routeIndex - 1].y;
				}
				v = v.normalized;
			}
		}
		
		if (n == 13) {
			// Cycle: fly to bossPoints[bossMoveState] until within 0.3, stop and fire in random
			// mode 1..3, then, when subTimer expires, pick a new waypoint and disarm; zero
			// velocity while firing.
			if (subTimer <= 0.0f) {
				if (bossAttackState > 0) {
					bossAttackState = 0;
					bossMoveState = bossNewMoveState();
					takeWeapons();
				}
				else {
					if (bossReachedDestination() == false) {
						v.x = bossPoints[bossMoveState].x - transform.position.x;
						v.z = bossPoints[bossMoveState].y - transform.position.z;
						v = v.normalized;
					}
					else {
						bossAttackState = Random.Range(1,4);
						giveWeaponsBack(bossAttackState);
						// Ints, so mode 1 fires 2..4 s and mode 3 fires 4..6 s.
						subTimer = Random.Range(1+bossAttackState, 4+bossAttackState);
					}
				}
			}
		}
		
		if (n == 14) { //это босс 2-й вертикальной лини.
			if (bossAttackState == 0) {
				// On arrival, fires everything for 2, 3 or 4 whole seconds.
				if (boss1ReachedDestination()) {
					bossAttackState = 1;
					giveWeaponsBack(1);
					
					subTimer = Random.Range(2, 5);
				}
				else {
					v.x = boss1NextPoint.x - transform.position.x;
					v.z = boss1NextPoint.y - transform.position.z;
					v = v.normalized;
				}
			}
			else {
				if (subTimer <= 0.0f) {
					bossAttackState = 0;
					takeWeapons();
					// Next target at least 1 unit inside the side borders, with y at 0.1 or 0.85
					// of InitBoss's scale, since Random.Range(0, 2) gives 0 or 1.
					boss1NextPoint.x = Random.Range(playArea.rect.x+1, playArea.rect.x+playArea.rect.width-1);
					boss1NextPoint.y = (0.1f + 0.75f*Random.Range(0, 2)) * -playArea.rect.y;
				}
			}
		}
		
		return v;
	}
	
	/// <summary>
	/// Square test: within 0.7 on both x and z of the current waypoint.
	/// </summary>
	bool reachedRouteNode() {
		bool b = false;
		if (Mathf.Abs(transform.position.x - route5[routeIndex].x) < 0.7f) {
			if (Mathf.Abs(transform.position.z - route5[routeIndex].y) < 0.7f) {
				b = true;
			}
		}
		
		return b;
	}
	
	/// <summary>
	/// Same square test with 0.3 against the boss waypoint.
	/// </summary>
	bool bossReachedDestination() {
		bool b = false;
		if (Mathf.Abs(transform.position.x - bossPoints[bossMoveState].x) < 0.3f) {
			if (Mathf.Abs(transform.position.z - bossPoints[bossMoveState].y) < 0.3f) {
				b = true;
			}
		}
		
		return b;
	}
	
	/// <summary>
	/// Box of 0.4 in x and 0.3 in z around boss1NextPoint.
	/// </summary>
	bool boss1ReachedDestination() {
		bool b = false;
		if (Mathf.Abs(transform.position.x - boss1NextPoint.x) < 0.4f) {
			if (Mathf.Abs(transform.position.z - boss1NextPoint.y) < 0.3f) {
				b = true;
			}
		}
		
		return b;
	}
	
	//wm, wl, wr - int, speed - float
	public void saveWeapons(int wm, int wl, int wr, float s) {
		// Stores the loadout and speed, then disarms the ship at speed s until a pattern restores
		// them.
		store_wm = wm;
		store_wl = wl;
		store_wr = wr;
		store_speed = s;
		
		takeWeapons();
	}
	
	private void giveWeaponsBack(int mode) { //0 - не за что не отвечает. 1 - все. 2 - просто мейн.
		// Always halts the ship, whatever the mode; mode 3 restores only the side weapons, and
		// other modes restore nothing.
		GetComponent<Ship>().moveSpeed = 0.0f;
		if (mode == 1) {
			GetComponent<Ship>().weapon_main = store_wm;
			GetComponent<Ship>().weapon_left = store_wl;
			GetComponent<Ship>().weapon_right = store_wr;
		}
		if (mode == 2) {
			GetComponent<Ship>().weapon_main = store_wm;
		}
		if (mode == 3) {
			GetComponent<Ship>().weapon_left = store_wl;
			GetComponent<Ship>().weapon_right = store_wr;
		}
	}
	
	/// <summary>
	/// Restores store_speed, clears every slot to -1 and stops aiming.
	/// </summary>
	private void takeWeapons() {
		GetComponent<Ship>().moveSpeed = store_speed;
		GetComponent<Ship>().weapon_main = -1;
		GetComponent<Ship>().weapon_left = -1;
		GetComponent<Ship>().weapon_right = -1;
		
		GetComponent<Ship>().aiming = false;
	}
	
	/// <summary>
	/// Next waypoint options: 0→{1,2,3}, 1→{0,2,3,4,5,6}, 2→{0,1,4}, 3→{0,1,5}, 4→{1,2,6},
	/// 5→{1,3,6}, 6→{1,4,5}; the current state is never repeated.
	/// </summary>
	private int bossNewMoveState() {
		int temp = 0;
		
		if (bossMoveState == 0) {
			temp = Random.Range(1, 4);
		}
		
		if (bossMoveState == 1) {
			temp = Random.Range(1, 7);
			if (temp == 1) { temp = 0; }
		}
		
		if (bossMoveState == 2) {
			temp = Random.Range(0, 3);
			if (temp == 2) { temp = 4; }
		}
		
		if (bossMoveState == 3) {
			temp = Random.Range(0, 3);
			if (temp == 2) { temp = 5; }
		}
		
		if (bossMoveState == 4) {
			temp = Random.Range(1, 4);
			if (temp == 3) { temp = 6; }
		}
		
		if (bossMoveState == 5) {
			temp = Random.Range(1, 4);
			if (temp == 2) { temp = 6; }
		}
		
		if (bossMoveState == 6) {
			temp = Random.Range(3, 6);
			if (temp == 3) { temp = 1; }
		}
		
		return temp;
	}
}
