/*
 * Drives whole waves through the host as a player would, queuing frames of held keys and mouse
 * axes, then checks the game's managers and counters directly. Each test starts from a fresh game
 * on a chosen wave, or from an emptied wave 1. It places enemies, blockers, items and shots
 * straight into the managers, runs frames, and asserts on positions, flags and gold. The helpers
 * supply shared moves: Step steers and fires for one frame, and RespawnWithTheUIFull forces a
 * respawn while no UI slot is free.
 */
using UnityEngine;
using Ralvelia;
using Xunit;

public class WaveTests {

	// wave 1 emptied: no enemies, shots, items or blockers, the player at the arena's centre, past its spawn flashing
	static Host EmptyWave() {
		Host host = TestGame.NewGame(1);
		RGame g = host.game;
		// All four managers are cleared, so later counts and positions see only what the test
		// itself creates.
		g.enemy_manager.DestroyAll();
		g.projectile_manager.DestroyAll();
		g.item_manager.DestroyAll();
		g.blocker_manager.DestroyAll();
		// With the player on ARENA_CENTER, offsets built by At are measured from the ship's
		// starting spot.
		g.player_manager.player[0].position = RGame.ARENA_CENTER;
		host.Run("keys 180");
		return host;
	}

	/// <summary>
	/// Offsets are from the arena centre, the same frame AddBlocker and AddItem take, so At(250, 0)
	/// is 250 units right of where EmptyWave leaves the player.
	/// </summary>
	static Vector2 At(float x, float y) {
		return RGame.ARENA_CENTER + new Vector2(x, y);
	}

	static Enemy Boss(RGame g) {
		// Returns the first live boss in array order, or null when there is none.
		foreach (Enemy e in g.enemy_manager.enemy) if (e.alive && e.boss) return e;
		return null;
	}

	static Vector2 ItemAt(RGame g, ItemType t) {
		// Returns the first live match in array order; with none it returns Vector2.zero, a real
		// position that callers can't tell apart from a hit.
		foreach (Item it in g.item_manager.item) if (it.alive && it.type == t) return it.position;
		return Vector2.zero;
	}

	static int CountItems(RGame g, ItemType t) {
		int n = 0;
		foreach (Item it in g.item_manager.item) if (it.alive && it.type == t) n++;
		return n;
	}

	// a life lost while both UI layers are full: the player comes back where it was without its ring and stats,
	// then the layers free up
	static void RespawnWithTheUIFull(Host host) {
		Player pl = host.game.player_manager.player[0];
		Vector2 at = pl.position;
		// With two lives and one health point, this single hit costs a life but leaves the game
		// running; ApplyDamage must report true for it.
		pl.lives = 2;
		pl.damage_timer = 0f;
		pl.health = 1;
		Assert.True(pl.ApplyDamage(pl.position, Vector2.zero, false));
		// On every frame of the respawn delay, both UI layers are refilled with empty text until
		// CreateUIElement returns -1, so the respawn finds no free slot.
		while (pl.respawn_delay > 0f) {
			for (int m = 0; m < 2; m++)
				while (host.game.ui_manager[m].CreateUIElement(pl.position, 1000, UIElementType.JUST_TEXT, "") > -1) {}
			host.Run("keys 1");
		}
		Assert.True(pl.alive);
		// -1 is the same index CreateUIElement gives back when full, meaning no ring or stats
		// element was made.
		Assert.Equal(-1, pl.ui_ring);
		Assert.Equal(-1, pl.ui_stats);
		// Only the JUST_TEXT fillers are destroyed, which frees the slots again without touching
		// other elements.
		for (int m = 0; m < 2; m++) host.game.ui_manager[m].DestroyType(UIElementType.JUST_TEXT);
		pl.position = at;
	}

	// one frame as a player would play it: WASD towards the target, the arrow key that fires nearest the closest enemy
	static void Step(Host host, Vector2 target) {
		Player pl = host.game.player_manager.player[0];
		string k = "keys 1";
		Vector2 d = target - pl.position;
		// There is a 20-unit dead zone on each axis, so a target 15 units to the right adds no D
		// and the ship stops instead of jittering. Positive y maps to S and DownArrow, so y grows
		// downward.
		if (d.x > 20) k += " D"; else if (d.x < -20) k += " A";
		if (d.y > 20) k += " S"; else if (d.y < -20) k += " W";
		Enemy near = null;
		// This finds the nearest live enemy that isn't dying, by squared distance; on a tie the
		// earlier one in the array is kept.
		foreach (Enemy e in host.game.enemy_manager.enemy)
			if (e.alive && !e.dying && (near == null || (e.position - pl.position).SqrMagnitude() < (near.position - pl.position).SqrMagnitude())) near = e;
		if (near != null) {
			d = near.position - pl.position;
			// The shot goes along the larger axis of the offset. An enemy at (+100, -300) from the
			// ship gives UpArrow. With no enemy, no fire key is added.
			k += Mathf.Abs(d.x) > Mathf.Abs(d.y) ? (d.x > 0 ? " RightArrow" : " LeftArrow") : (d.y > 0 ? " DownArrow" : " UpArrow");
		}
		host.Run(k);
	}

	[Fact]
	public void BossWaveIsFoughtLootedAndLeftThroughTheExitIntoTheNextWave() {
		// Wave 10 is asserted below to be a boss wave, with the exit held inside a laser circle.
		Host host = TestGame.NewGame(10);
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		Enemy boss = Boss(g);
		Vector2 exit = ItemAt(g, ItemType.EXIT);
		Assert.True(g.BossWave());
		Assert.Equal(GameState.GS_GAMEPLAY, g.game_state);
		Assert.Equal(4, g.sub_state);
		Assert.NotNull(boss);
		Assert.Contains("LEVEL 10", host.Print());
		// Blocker slot 4 is the laser circle that sits on the exit.
		Blocker door = g.blocker_manager.blocker[4];
		Assert.Equal(BlockerType.LASER_CIRCLE, door.type);
		Assert.Equal(door.position, exit);

		// the drones lie just above the start: flying over them sends one out
		for (int f = 0; f < 60; f++) Step(host, At(-1050, -280));
		Assert.True(g.friendly_manager.friendly[0].active);
		RespawnWithTheUIFull(host);

		// a boss of 12000 would take minutes: a weak one dies to the shots, spews gold and opens the door
		boss.hp = 60;
		// Stepping towards the ship's own position means it stands still and only fires at the
		// nearest enemy, for up to 600 frames.
		for (int f = 0; f < 600 && !boss.dying; f++) Step(host, pl.position);
		Assert.True(boss.dying);
		Vector2 spew = boss.position;
		Assert.Equal(15, CountItems(g, ItemType.GOLD_SMALL));
		host.Run("keys 40");
		Assert.False(door.alive);

		// The player walks to where the boss died, stopping within 60 units, to collect the spewed
		// gold.
		for (int f = 0; f < 300 && (pl.position - spew).magnitude > 60; f++) Step(host, spew);
		int gold = pl.gold;
		Assert.True(gold > 0);
		// Gold picked up counts in level_gold only; total_gold stays 0 until the wave is left.
		Assert.Equal(gold, g.level_gold);
		Assert.Equal(0, g.total_gold);

		// The loop ends once pl.alive turns false, and the next assert shows that this happens
		// through exiting.
		for (int f = 0; f < 600 && pl.alive; f++) Step(host, exit);
		Assert.True(pl.exited);
		Assert.True(g.total_gold >= gold);
		host.Run("keys 100");
		Assert.Equal(11, g.wave_num);
		Assert.Equal(4, g.sub_state);
		Assert.True(pl.alive);
		Assert.Contains("LEVEL 11", host.Print());

		// the third boss's last spawn stage sends its chasers out all around it
		g.enemy_manager.DestroyAll();
		// With stage 8 and respawn 0, the very next frame runs the boss's last spawn stage.
		boss = g.enemy_manager.enemy[g.enemy_manager.CreateEnemy(At(600, 0), 0, EnemyType.BOSS3)];
		boss.stage = 8;
		boss.respawn = 0;
		host.Run("keys 1");
		int[] sides = new int[4];
		foreach (Enemy e in g.enemy_manager.enemy)
			if (e.alive && e.type == EnemyType.CHASER) {
				Vector2 d = e.position - boss.position;
				// The index is a quadrant: bit 0 for right of the boss and bit 1 for below it. An
				// offset of (-5, 7) gives index 2.
				sides[(d.x > 0 ? 1 : 0) + (d.y > 0 ? 2 : 0)]++;
			}
		Assert.Equal(new[] { 1, 1, 1, 1 }, sides);
	}

	[Fact]
	public void WallsStopThePlayerAndItsShotsRocksBreakUnderFireAndFakeWallsStopOnlyEnemies() {
		Host host = EmptyWave();
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		g.spawn_manager.AddBlockerTall(300, 0, 50, 300);
		host.Run("keys 30 RightArrow");
		int shots = 0;
		foreach (Projectile p in g.projectile_manager.projectile)
			if (p.alive && p.team == TeamType.PLAYER) {
				shots++;
				// Every player shot must stay left of x 250, the wall's near face as these
				// assertions take it.
				Assert.True(p.position.x < At(250, 0).x);
			}
		Assert.True(shots > 0);
		host.Run("keys 60 D");
		// The ship stops 30 units short of that face: 250 - 30 = 220 from the centre.
		Assert.Equal(At(250 - 30, 0), pl.position);

		// a rock: Mouse0 fires towards the mouse (moved to the right of the ship) and wears it down
		g.blocker_manager.DestroyAll();
		g.spawn_manager.AddBlockerBreakable(300, 0, 50);
		Blocker rock = g.blocker_manager.blocker[0];
		pl.position = At(0, 0);
		// Moving Mouse X by 50 for 10 frames leaves the cursor to the right of the ship; zeroing
		// the axis holds it there while Mouse0 fires.
		host.Run("axis Mouse X 50", "keys 10", "axis Mouse X 0", "keys 10 Mouse0");
		Assert.True(rock.alive);
		Assert.True(rock.hp < rock.base_hp);
		host.Run("keys 60 Mouse0");
		Assert.False(rock.alive);

		g.blocker_manager.DestroyAll();
		g.spawn_manager.AddBlockerFakeTall(300, 0, 50, 300);
		pl.position = At(0, 0);
		Projectile shot = g.projectile_manager.projectile[g.projectile_manager.CreateProjectile(At(0, 100), Mathf.PI / 2, ProjectileType.ENEMY_TANK)];
		host.Run("keys 80 D");
		// The ship passes the fake wall to beyond x 350, while the enemy shot ends no further than
		// its near face at 250.
		Assert.True(pl.position.x > At(350, 0).x);
		Assert.False(shot.alive);
		Assert.True(shot.position.x <= At(250, 0).x);
	}

	[Fact]
	public void LaserDoorsOpenToAKeyAndMovingItemsBounceOffThemWithoutSpringingTraps() {
		Host host = EmptyWave();
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		g.spawn_manager.AddBlockerLaserTall(200, 0, 15, 300);
		g.spawn_manager.AddTrigger(0, 250, 100, 50);
		g.spawn_manager.AddBlockerTall(-400, 0, 50, 50, true);
		Blocker door = g.blocker_manager.blocker[0];
		Blocker trap = g.blocker_manager.blocker[2];
		// gold flung at the door and through the trigger, as a dying enemy spews it
		Item gold = g.item_manager.item[g.item_manager.CreateItem(At(100, -200), ItemType.GOLD_MED)];
		// This gold flies right at speed 4 towards the laser door, and gold2 flies up through the
		// trigger at (0, 250).
		gold.speed = 4;
		gold.direction = Vector2.right;
		Item gold2 = g.item_manager.item[g.item_manager.CreateItem(At(0, 150), ItemType.GOLD_MED)];
		gold2.speed = 4;
		gold2.direction = Vector2.up;
		host.Run("keys 60 D");
		// The door at x 200, 15 wide, holds the ship short of 185.
		Assert.True(pl.position.x < At(185, 0).x);
		Assert.True(gold.alive);
		Assert.True(gold.position.x < At(185, 0).x);
		Assert.True(gold2.position.y > At(0, 200).y);
		Assert.True(door.alive && !door.dying);
		// Items crossing the trigger don't spring it, and the trap stays.
		Assert.False(g.first_trigger);
		Assert.True(trap.alive);

		// The key lies at x 150, between the ship and the door, so two frames pick it up.
		g.spawn_manager.AddItem(150, 0, ItemType.AMMO_KEY);
		host.Run("keys 2");
		Assert.Equal(1, pl.ammo_keys);
		host.Run("keys 60 D");
		Assert.Equal(0, pl.ammo_keys);
		Assert.False(door.alive);
		Assert.True(pl.position.x > At(215, 0).x);

		// Standing on the trigger springs it and removes the trap.
		pl.position = At(0, 250);
		host.Run("keys 2");
		Assert.True(g.first_trigger);
		Assert.False(trap.alive);

		// in a boss wave a key opens no laser, from the inside as from the outside
		g.wave_num = 10;
		g.spawn_manager.AddBlockerLaserCircle(0, 250, 150);
		Blocker ring = null;
		foreach (Blocker b in g.blocker_manager.blocker) if (b.alive && b.type == BlockerType.LASER_CIRCLE) ring = b;
		pl.AddKey();
		host.Run("keys 60 D");
		Assert.Equal(1, pl.ammo_keys);
		Assert.False(ring.dying);
		// The ship starts inside the ring, radius 150 around (0, 250), and stays in it with its
		// key unspent.
		Assert.True(pl.position.x < At(150, 0).x);
	}

	[Fact]
	public void EnemiesDieToShotsAndBombsAndDropGoldThatThePlayerPicksUp() {
		Host host = EmptyWave();
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		// a bulk closes in on a player in its range, and not on one beyond it
		Enemy bulk = g.enemy_manager.enemy[g.enemy_manager.CreateEnemy(At(-500, 0), 0, EnemyType.BULK)];
		host.Run("keys 60");
		Assert.True(bulk.position.x > At(-480, 0).x);
		// Put 1800 units apart with no leftover movement, the bulk must not move at all.
		pl.position = At(900, 0);
		bulk.position = At(-900, 0);
		bulk.movement = Vector2.zero;
		host.Run("keys 10");
		Assert.Equal(At(-900, 0), bulk.position);
		g.enemy_manager.DestroyAll();
		pl.position = RGame.ARENA_CENTER;

		// a rocket near the player runs at it, and rests when the run is over
		Enemy rocket = g.enemy_manager.enemy[g.enemy_manager.CreateEnemy(At(-400, 0), 0, EnemyType.ROCKET)];
		// This waits up to 300 frames for the rocket's run, stage 2, then parts the two so the run
		// ends and the stage returns to 0.
		for (int f = 0; f < 300 && rocket.stage < 2; f++) host.Run("keys 1");
		Assert.Equal(2, rocket.stage);
		pl.position = At(900, 700);
		rocket.position = At(-900, -700);
		for (int f = 0; f < 300 && rocket.stage == 2; f++) host.Run("keys 1");
		Assert.Equal(0, rocket.stage);
		g.enemy_manager.DestroyAll();
		pl.position = RGame.ARENA_CENTER;

		Enemy tank = g.enemy_manager.enemy[g.enemy_manager.CreateEnemy(At(300, 0), 0, EnemyType.TANK)];
		host.Run("keys 30 RightArrow");
		Assert.True(tank.hp < tank.base_hp);
		for (int f = 0; f < 300 && !tank.dying; f++) host.Run("keys 1 RightArrow");
		Assert.True(tank.dying);
		// The tank drops one small gold per point of its gold value, and each is worth
		// g.gold_small when picked up.
		Assert.Equal(tank.gold, CountItems(g, ItemType.GOLD_SMALL));
		host.Run("keys 60 D");
		Assert.Equal(0, CountItems(g, ItemType.GOLD_SMALL));
		Assert.Equal(tank.gold * g.gold_small, pl.gold);
		Assert.Equal(pl.gold, g.level_gold);
		Assert.Equal(0, g.total_gold);

		// a bomb picked up and set off (Mouse2) clears the enemies around
		g.spawn_manager.AddItem(pl.position.x - RGame.ARENA_CENTER.x, 0, ItemType.AMMO_BOMB);
		host.Run("keys 2");
		Assert.Equal(1, pl.ammo_bombs);
		Enemy swarm = g.enemy_manager.enemy[g.enemy_manager.CreateEnemy(pl.position + Vector2.up * 300, 0, EnemyType.SWARM)];
		// A negative stored value is treated as zero, so the count is compared from a floor of 0.
		long bomb_kills = System.Math.Max(0L, g.achievements.achieve_value[(int)Achievement.STAT_KILL_BURST]);
		host.Run("keys 2 Mouse2", "keys 60");
		Assert.Equal(0, pl.ammo_bombs);
		Assert.False(swarm.alive);
		// the blast lasts many frames: the enemy it destroyed counts once toward the bomb achievement
		Assert.Equal(bomb_kills + 1, g.achievements.achieve_value[(int)Achievement.STAT_KILL_BURST]);
	}

	[Fact]
	public void EnemyShotsHurtUnlessShieldedAndTheLastHitEndsTheGameDroppingTheGold() {
		Host host = EmptyWave();
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		RespawnWithTheUIFull(host);
		host.Run("keys 300");
		g.spawn_manager.AddItem(0, 0, ItemType.AMMO_BOMB);
		g.spawn_manager.AddItem(0, 0, ItemType.GOLD_MED);
		host.Run("keys 2");
		// 25 is the value of the one medium gold picked up.
		Assert.Equal(25, g.level_gold);
		Assert.Equal(3, pl.health);

		// a shot is spent on the first it hits: the drone beside the player is spared
		g.spawn_manager.AddItem(0, 0, ItemType.AMMO_DRONE);
		host.Run("keys 60");
		Friendly drone = g.friendly_manager.friendly[0];
		Assert.True(drone.active);
		drone.position = pl.position;
		// The shot starts 20 units beside the ship, where the drone was moved, and it must hit the
		// player.
		Projectile shot = g.projectile_manager.projectile[g.projectile_manager.CreateProjectile(pl.position - Vector2.right * 20, Mathf.PI / 2, ProjectileType.ENEMY_TANK)];
		host.Run("keys 1");
		Assert.False(shot.alive);
		Assert.True(drone.active);
		Assert.Equal(2, pl.health);
		g.friendly_manager.DestroyAll();

		// The 200-frame waits separate the hits; holding LeftShift below shields the ship, and
		// health stays at 2.
		host.Run("keys 200");
		shot = g.projectile_manager.projectile[g.projectile_manager.CreateProjectile(At(-100, 0), Mathf.PI / 2, ProjectileType.ENEMY_TANK)];
		host.Run("keys 15 LeftShift");
		Assert.False(shot.alive);
		Assert.Equal(2, pl.health);

		// Two unshielded hits take the health from 2 to 0 on the last life left after the respawn.
		for (int hit = 0; hit < 2; hit++) {
			host.Run("keys 200");
			g.projectile_manager.CreateProjectile(At(-100, 0), Mathf.PI / 2, ProjectileType.ENEMY_TANK);
			host.Run("keys 15");
		}
		Assert.False(pl.alive);
		Assert.Equal(0, g.level_gold);
		// The 25 carried gold is dropped back as one medium gold, and level_gold returns to 0.
		Assert.Equal(1, CountItems(g, ItemType.GOLD_MED));
		host.Run("keys 150");
		Assert.Equal(8, g.sub_state);
		Assert.Contains("DIED_MENU", host.Print());
	}

	[Fact]
	public void TheBonusExitLeadsToTheSecretWaveWhoseTimerLeadsOnToTheWaveAfter() {
		Host host = TestGame.NewGame(3);
		RGame g = host.game;
		Player pl = g.player_manager.player[0];
		pl.position = ItemAt(g, ItemType.BONUS_EXIT);
		host.Run("keys 2");
		Assert.True(pl.exited);
		Assert.True(g.bonus_exit);
		Assert.Equal(0, CountItems(g, ItemType.EXIT));
		host.Run("keys 100");
		// Wave 41 is the secret wave, asserted next.
		Assert.Equal(41, g.wave_num);
		Assert.True(g.SecretWave());
		Assert.Contains("BONUS 1", host.Print());
		UIElement timer = g.ui_manager[1].ui_element[g.ui_timer];
		Assert.Equal(UIElementType.BONUS_TIMER, timer.type);
		host.Run("keys 90");
		// The timer counts down from 30; after 90 frames it is below that.
		Assert.True(timer.anim_state < 30);
		// the last moments of the 30 seconds
		timer.anim_state = 0.1f;
		host.Run("keys 10");
		Assert.True(pl.exited);
		host.Run("keys 100");
		// The game goes on to wave 4, the one after the wave 3 that was left by the bonus exit.
		Assert.Equal(4, g.wave_num);
		Assert.True(pl.alive);
	}

	[Fact]
	public void EnteringTheShopOfWaveTwoOpensTheClosestDoorOnce() {
		Host host = TestGame.NewGame(2);
		RGame g = host.game;
		// Slots 20 and 21 are both laser boxes; which one is nearer follows from the shop's
		// position.
		Blocker near = g.blocker_manager.blocker[20], far = g.blocker_manager.blocker[21];
		Assert.Equal(BlockerType.LASER_BOX, near.type);
		Assert.Equal(BlockerType.LASER_BOX, far.type);
		g.player_manager.player[0].position = ItemAt(g, ItemType.UPGRADE_STATION);
		host.Run("keys 2", "keys 2 Space", "keys 5");
		Assert.True(g.show_shop);
		Assert.True(near.dying);
		Assert.False(far.dying);
		// A second call, aimed at the far door's own position, still leaves it closed, so a door
		// opens only once.
		g.OpenClosestDoor(far.position);
		Assert.False(far.dying);
	}
}
