using System.Globalization;
using UnityEngine;
using Xunit;

public class LevelTests : GameTest {
	static float X(GameObject go) { return go.transform.position.x; }
	static float Z(GameObject go) { return go.transform.position.z; }

	[Fact]
	public void ALevelSpawnsFightsAndTiltMovesTheShipToTheBorder() {
		PlayFirstLevel();
		string fight = Do("wait 14");
		string scene = Do("scene");
		Assert.Contains("enemy_ship", scene);
		Assert.Contains("projectile", scene);
		Assert.True(levels.killsTotal > 0 && levels.score > 0);
		Assert.Contains("sound explosion", fight);
		Assert.Contains("box gui_bar_shield [245,1228," + Mathf.RoundToInt(230 * Player.getShieldFraction()) + ",32]", scene);
		Assert.Equal(0, weapons.ImpactCursors[0] + weapons.ImpactCursors[18] - CountActive(weapons.ImpactPool, 0) - CountActive(weapons.ImpactPool, 18));

		Do("tilt 0.3 0", "wait 3");
		Assert.InRange(X(GameCamera.playerGO), playArea.borderRight() - 0.7f, playArea.borderRight() - 0.5f);
		Do("wait 1");
		Assert.InRange(X(GameCamera.playerGO), playArea.borderRight() - 0.7f, playArea.borderRight() - 0.5f);
	}

	static int CountActive(GameObject[,] pool, int row) {
		int n = 0;
		for (int j = 0; j < pool.GetLength(1); j++) {
			n += pool[row, j].activeSelf ? 1 : 0;
		}
		return n;
	}

	[Fact]
	public void ATapInTheHudTogglesFiringWithAFadingMessage() {
		PlayFirstLevel();
		Assert.Contains("label \"Fire Off\"", Do("tap 360 640"));
		Assert.DoesNotContain("launch_w0", Do("wait 2"));
		Assert.Contains("label \"Fire On\"", Do("tap 100 1200"));
		Assert.Contains("launch_w0", Do("wait 1"));
		Assert.DoesNotContain("Fire On", Do("wait 4"));
	}

	[Fact]
	public void SoundsFollowDoSoundAndMusicFadesToTheLevelsTrack() {
		Game.Start();
		Do("click Start new game");
		string cutscene = Do("wait 1");
		Assert.Contains("music beginning volume 1.00", cutscene);
		Assert.DoesNotContain("music key_theme", cutscene);

		sound.doSound("impact", 0, 3f, 0f, 0.02f);
		PlayedSound p = AudioListener.played[AudioListener.played.Count - 1];
		Assert.Equal("impact_w0", p.clip);
		Assert.Equal(0.36f, p.pan, 3);
		Assert.InRange(p.pitch, 0.95f, 1.05f);
		Assert.InRange(p.volume, 0.02f * 11f * 0.8f - 1e-4f, 0.02f * 11f + 1e-4f);

		Do("click Go!");
		Assert.Contains("launch_w0", Do("wait 1"));
		sound.soundOn = false;
		sound.musicOn = false;
		string quiet = Do("wait 2");
		Assert.DoesNotContain("sound ", quiet);
		Assert.DoesNotContain("music ", quiet);
	}

	[Fact]
	public void LaunchSoundsMatchTheirWeapons() {
		Game.Start();
		foreach (int n in new int[] {0, 5, 15, 18, 19, 20, 21, 22, 23}) {
			sound.doSound("launch", n, 0f, 0f, 0.02f);
			Assert.Equal("launch_w" + n, AudioListener.played[AudioListener.played.Count - 1].clip);
		}
	}

	[Fact]
	public void PoolsHandOutAndTakeBackPacked() {
		Game.Start();
		GameObject a = weapons.getProjInst(0, "proj");
		GameObject b = weapons.getProjInst(0, "proj");
		GameObject c = weapons.getProjInst(0, "proj");
		weapons.takeThisBack(0, b, "proj");
		Assert.Equal(2, weapons.projIts[0]);
		Assert.Same(a, weapons.proj[0, 0]);
		Assert.Same(c, weapons.proj[0, 1]);
		Assert.Same(b, weapons.proj[0, 2]);
		for (int j = 0; j < weapons.projPoolSize; j++) {
			Assert.Equal(j, weapons.proj[0, j].GetComponent<poolIndex>().index);
		}
		for (int i = 0; i < weapons.projPoolSize; i++) {
			weapons.getProjInst(0, "proj");
		}
		Assert.Null(weapons.getProjInst(0, "proj"));

		GameObject impact = weapons.getProjInst(4, "impact");
		impact.GetComponent<timed_kill_imp>().duration = 0.5f;
		impact.SetActive(true);
		GameObject pickup = weapons.getProjInst(-1, "powerupPickup");
		pickup.GetComponent<timed_kill_imp>().duration = 0.5f;
		pickup.SetActive(true);
		Do("wait 0.4");
		Assert.True(impact.activeSelf && pickup.activeSelf);
		Do("wait 0.2");
		Assert.False(impact.activeSelf || pickup.activeSelf);
		Assert.Equal(0, weapons.ImpactCursors[4]);
	}

	[Fact]
	public void TheShieldTakesDamageBeforeTheHullAndRegenerates() {
		PlayFirstLevel();
		Player.damage(50f);
		Assert.Equal(46f / 96f, Player.getShieldFraction(), 3);
		Assert.Equal(1f, Player.getHpFraction());
		Player.damage(66f);
		Assert.Equal(0f, Player.getShieldFraction());
		Assert.Equal(0.8f, Player.getHpFraction(), 3);
		Player.damage(79f);
		Do("wait 0.1");
		Assert.False(Ship.playerDestroyed);
		Assert.InRange(Player.getShieldFraction() * 96f, 0.5f, 0.6f);
		Player.damage(2f);
		Do("wait 0.1");
		Assert.True(Ship.playerDestroyed);
	}

	[Fact]
	public void AnAreaBlastHurtsTheOtherSideOnly() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		Ship friend = Spawn(2, X(player) + 1.4f, Z(player) + 1.4f, "0");
		Ship mine = Spawn(3, X(player), Z(player) + 1.4f, "0");
		float friendHp = friend.hp;
		mine.damage(100f);
		Do("wait 0.1");
		Assert.False(mine.gameObject.activeSelf);
		Assert.Equal((96f - 30f) / 96f, Player.getShieldFraction(), 2);
		Assert.Equal(friendHp, friend.hp);
	}

	[Fact]
	public void AnAreaBlastsForceGrowsWithTheWeaponLevel() {
		weapon shot = new weapon(0);
		shot.copy_weapon(0, new weapon(12));
		Assert.Equal(30f, shot.aoeForce);
		Assert.Equal(2f, shot.aoeRadius);
		shot.copy_weapon(3, new weapon(12));
		Assert.Equal(36f, shot.aoeForce);
		Assert.Equal(2.6f, shot.aoeRadius, 4);
	}

	[Fact]
	public void EnemyShotsPassTheirOwnSideAndHitThePlayer() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		Ship shooter = Spawn(2, X(player), Z(player) + 8f, "0");
		Ship between = Spawn(14, X(player), Z(player) + 4f, "0");
		float hp = between.hp;
		weapons.shoot(10, 1f, 0, "wMain", shooter.gameObject);
		Do("wait 1.2");
		Assert.Equal(hp, between.hp);
		Assert.InRange(Player.getShieldFraction(), (96f - 16f) / 96f, (96f - 13f) / 96f);
	}

	[Fact]
	public void APointyBeamHitsOnceWithItsWholeDamage() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		Ship target = Spawn(2, X(player), Z(player) + 3f, "0");
		player.GetComponent<beamHandler>().shoot(10f, 0.5f, "wMain", Player.enemyMask());
		Do("wait 0.5");
		Assert.Equal(13f, target.hp, 3);
	}

	[Fact]
	public void APickedUpPowerupRaisesItsWeaponAndMakesItMain() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		for (int i = 0; i < 200 && !weapons.powerup.activeSelf; i++) {
			levels.powerupAllowed = true;
			Spawn(0, X(player) + 2f, Z(player) + 1.5f, "0").damage(10000f);
			Do("wait 0.04");
		}
		Ship powerup = weapons.powerup.GetComponent<Ship>();
		Assert.True(powerup.gameObject.activeSelf);
		int kind = powerup.powerup;
		int levelBefore = Player.weaponLevels[kind];
		powerup.transform.position = player.transform.position + new Vector3(0f, 0f, 1f);
		string picked = Do("wait 0.2");
		Assert.Contains("bonus_pickup", picked);
		Assert.False(powerup.gameObject.activeSelf);
		Assert.Equal(levelBefore + 1, Player.weaponLevels[kind]);
		Assert.Equal(kind, Player.weapon_main);
		Assert.True(weapons.powerupPickup.activeSelf);
		Do("wait 1.3");
		Assert.False(weapons.powerupPickup.activeSelf);
	}

	[Fact]
	public void ABlackHolePullsAndHurtsWhatComesClose() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		float z = Z(player);
		new shipSpawn(0f, -1, new Vector2(X(player), z + 5f), 0, 0, "0", -1f).spawn();
		Do("wait 0.1");
		Assert.True(Z(player) > z);
		Assert.Equal(1f, Player.getShieldFraction());
		Do("wait 0.5");
		Assert.True(Player.getShieldFraction() < 1f);
	}

	[Fact]
	public void ASlowingShotSlowsTheShipForAWhile() {
		PlayFirstLevel();
		Do("tap 360 640");
		GameObject player = GameCamera.playerGO;
		Ship shooter = Spawn(2, X(player), Z(player) + 5f, "0");
		weapons.shoot(19, 1f, 0, "wMain", shooter.gameObject);
		Do("wait 1");
		Assert.Equal(13.7f, Player.moveSpeed, 2);
		Assert.NotNull(GameObject.Find("player_ship/slowed"));
		Do("wait 2.5");
		Assert.Equal(137f, Player.moveSpeed, 2);
		Assert.Null(GameObject.Find("player_ship/slowed"));
	}
}
