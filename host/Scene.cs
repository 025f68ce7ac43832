// The host's stand-in for the game's scene and prefab files: builds in code only the objects that
// the scripts find by name, load by path or look up with GetComponent.
using System;
using UnityEngine;

public static class Scene {
	/// <summary>
	/// These names take layers 8 upward in this order, playerShip 8 through powerup 14, and Build
	/// sets them before any NameToLayer call.
	/// </summary>
	static readonly string[] layers = {
		"playerShip", "enemyShip", "playerProjectile", "enemyProjectile",
		"playerHitableProj", "enemyHitableProj", "powerup"
	};

	/// <summary>Pairs of layers that collide: where Ship.enemyMask of one names the other, and pickups with the player.</summary>
	static readonly string[,] colliding = {
		{"playerShip", "enemyShip"}, {"playerShip", "enemyProjectile"}, {"playerShip", "enemyHitableProj"},
		{"enemyShip", "playerProjectile"}, {"enemyShip", "playerHitableProj"},
		{"playerProjectile", "enemyHitableProj"}, {"enemyProjectile", "playerHitableProj"},
		{"playerHitableProj", "enemyHitableProj"}, {"powerup", "playerShip"}
	};

	static readonly string[] ships = {
		"0_asteroid1", "1_ufo1", "2_ship1", "3_mine1", "4_ship2", "5_ship3", "6_ship4", "7_ship5", "8_ship6", "9_ship7",
		"10_ship8", "11_ship9", "12_ship10", "13_ship11", "14_ufo2", "15_mine2", "16_ship12", "17_ufo3", "18_ufo4", "19_final_boss"
	};

	static readonly int[] projectiles = {0, 1, 2, 4, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 18, 19, 20, 21, 22, 23};

	static readonly string[] effects = {
		"impact_proj_w0", "impact_proj_w1", "impact_proj_w2", "impact_beam1", "impact_proj_w4", "impact_proj_w7",
		"impact_proj_w8", "impact_proj_w10", "impact_proj_w12", "impact_proj_w13", "impact_proj_w15", "impact_proj_w19",
		"impact_proj_w20", "impact_proj_w21", "impact_proj_w22", "impact_proj_w23", "impact_proj_w24",
		"death_soil_small", "death_soil_big", "death_ship_small"
	};

	public static void Build() {
		for (int i = 0; i < layers.Length; i++) {
			LayerMask.layerNames[8 + i] = layers[i];
		}
		// Every pair of the 32 layers is ignored first, and then only the pairs in colliding are
		// turned back on; running the two loops the other way round would leave nothing colliding.
		for (int a = 0; a < 32; a++) {
			for (int b = 0; b < 32; b++) {
				Physics.IgnoreLayerCollision(a, b, true);
			}
		}
		for (int i = 0; i < colliding.GetLength(0); i++) {
			Physics.IgnoreLayerCollision(LayerMask.NameToLayer(colliding[i, 0]), LayerMask.NameToLayer(colliding[i, 1]), false);
		}

		GameObject camera = Make("Main Camera", null, typeof(Camera));
		camera.transform.position = new Vector3(0f, 20f, 0f);
		GameCamera game = camera.AddComponent<GameCamera>();
		// No prefab is registered under textures/, so each Load gives a blank Texture2D named
		// after the path's last part, and that name is what reports show as the background.
		game.styleMain = Style("gui_menu_button");
		game.styleBars1 = Style("gui_bar_energy");
		game.styleBars2 = Style("gui_bar_shield");
		game.styleBars3 = Style("gui_bar_health");
		camera.AddComponent<levels>();
		camera.AddComponent<sound>();
		camera.AddComponent<music>();
		camera.AddComponent<AudioListener>();

		// The player is never registered, so it stays in the scene; Register takes each registered
		// prefab out of the scene, and from then on it is reached only by path.
		GameObject player = Body("player_ship", "playerShip", 0.6f, typeof(Ship), typeof(grav_to_zero), typeof(weapons), typeof(beamHandler), typeof(slower));
		Muzzles(player);
		Make("slowed", player);
		GameObject deathEffects = Make("playerDestroyedEffects", player);
		Make("smoke", deathEffects, typeof(ParticleSystem));
		Make("fire", deathEffects, typeof(ParticleSystem));

		foreach (string plain in new string[] {"stars", "stars_fast", "bg_plane_0", "bg_plane_1", "bg_plane_fast", "bg_plane_2", "credits_bg", "credits_stars", "menu_ship"}) {
			Make(plain, null);
		}

		for (int i = 0; i < ships.Length; i++) {
			GameObject ship = Body(ships[i], "enemyShip", 0.6f, typeof(Ship), typeof(grav_to_zero), typeof(poolIndex), typeof(movingBehaviors), typeof(beamHandler));
			Muzzles(ship);
			// Only the first ship also spins its "ship" child with meshRotating.
			if (i == 0) {
				ship.transform.FindChild("ship").gameObject.AddComponent<meshRotating>();
			}
			Resources.Register("prefabs/ships/" + ships[i], ship);
		}
		foreach (int n in projectiles) {
			// Numbers up to 9 go on the player's projectile layer and higher ones on the enemy's;
			// number 9 alone also gets a beamHandler and muzzles.
			GameObject shot = Body("proj_w" + n, n <= 9 ? "playerProjectile" : "enemyProjectile", 0.15f, typeof(Ship), typeof(grav_to_zero), typeof(poolIndex));
			if (n == 9) {
				shot.AddComponent<beamHandler>();
				Muzzles(shot);
			}
			Resources.Register("prefabs/projectiles/proj_w" + n, shot);
		}
		foreach (string effect in effects) {
			// When their time runs out, these effects go back through weapons.takeThisBack because
			// they carry a poolIndex; powerup_pickup has none, so timed_kill_imp only deactivates
			// it.
			Resources.Register("prefabs/effects/" + effect, Effect(effect, typeof(poolIndex), typeof(timed_kill_imp)));
		}
		Resources.Register("prefabs/effects/powerup_pickup", Effect("powerup_pickup", typeof(timed_kill_imp)));

		GameObject powerup = Body("powerup", "powerup", 0.5f, typeof(Ship), typeof(grav_to_zero), typeof(movingBehaviors));
		for (int i = 0; i < 5; i++) {
			// mesh0 to mesh4 go under the "ship" child that Body made.
			Make("mesh" + i, powerup.transform.FindChild("ship").gameObject);
		}
		Resources.Register("prefabs/powerup", powerup);

		// Default is in no pair of colliding, so no collision is turned back on for the black
		// hole's layer. It is also the only poolIndex that Build sets to -1.
		GameObject blackHole = Body("black_hole", "Default", 1.0f, typeof(Ship), typeof(grav_adder), typeof(movingBehaviors), typeof(poolIndex));
		blackHole.GetComponent<poolIndex>().index = -1;
		Resources.Register("prefabs/black_hole", blackHole);
	}

	static GameObject Make(string name, GameObject parent, params Type[] components) {
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		// Components are added in the given order, which is the order in which EngineLoop.Send
		// calls their methods on one object.
		foreach (Type t in components) {
			go.AddComponent(t);
		}
		return go;
	}

	/// <summary>A moving object with its scripts, a rigidbody, a sphere collider and the child "ship".</summary>
	static GameObject Body(string name, string layer, float radius, params Type[] scripts) {
		// Scripts are added before the rigidbody and collider, so their messages come first on
		// this object. Every body gets the "ship" child that Muzzles and the FindChild calls in
		// Build rely on.
		GameObject go = Make(name, null, scripts);
		go.layer = LayerMask.NameToLayer(layer);
		go.AddComponent<Rigidbody>();
		go.AddComponent<SphereCollider>().radius = radius;
		Make("ship", go);
		return go;
	}

	/// <summary>The three weapon mounts under "ship", each with the line its beam draws.</summary>
	static void Muzzles(GameObject body) {
		GameObject ship = body.transform.FindChild("ship").gameObject;
		// The main mount sits 0.7 along z; the side mounts sit 0.5 to either side on x and 0.2
		// along z.
		Make("wMain", ship, typeof(LineRenderer)).transform.localPosition = new Vector3(0f, 0f, 0.7f);
		Make("wLeft", ship, typeof(LineRenderer)).transform.localPosition = new Vector3(-0.5f, 0f, 0.2f);
		Make("wRight", ship, typeof(LineRenderer)).transform.localPosition = new Vector3(0.5f, 0f, 0.2f);
	}

	static GameObject Effect(string name, params Type[] scripts) {
		GameObject go = Make(name, null, scripts);
		Make("particles", go, typeof(ParticleSystem));
		return go;
	}

	static GUIStyle Style(string background) {
		GUIStyle style = new GUIStyle();
		style.normal.background = (Texture2D)Resources.Load("textures/" + background, typeof(Texture2D));
		return style;
	}
}
