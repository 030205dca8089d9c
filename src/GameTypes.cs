using UnityEngine;

namespace Ralvelia {

	public enum GameState {
		GS_START,
		GS_MAIN_MENU,
		GS_CONTROLS,
		GS_CONTROLS_GAMEPAD,
		GS_ACHIEVEMENTS,
		GS_GAMEPLAY,
		GS_ENDING
	}

	public enum UIElementType {
		BASIC_TEXT, JUST_TEXT, MEDIUM_TEXT, BUTTON_MESSAGE, UNLOCK_MESSAGE, HINT,
		MAIN_MENU, PAUSE_MENU, DIED_MENU, CONTROL_MENU, CONTROLS_MOUSEKB_MENU, CONTROLS_GAMEPAD_MENU,
		ACHIEVEMENT_MENU, ACHIEVEMENT_ADD, GOLD_COUNT, BONUS_TIMER, BOSS_HEALTH,
		PLAYER_RING, PLAYER_STATS, PLAYER_DONE, SHOP_BACKDROP, SHOP_HELP, SHOP_PLAYER,
		ENDING, CREDIT, CREDIT_TITLE
	}

	public enum StringOffset { LEFT, CENTER, RIGHT }

	/// <summary>
	/// NONE is 0, so a default EnemyType value is NONE.
	/// </summary>
	public enum EnemyType {
		NONE, CHASER, FIGHTER, CIRCLER, SPINNER, MINISPIN, SWARM, TANK, BULK, MINE, ROCKET,
		LEAPER, SKATER, WARPER, PULSAR, JAMMER, GENERATOR, BOSS1, BOSS2, BOSS3, BOSS4
	}

	public enum ItemType {
		GOLD_SMALL, GOLD_MED, GOLD_LARGE, HEALTH, AMMO_BOMB, AMMO_DRONE, AMMO_KEY,
		HINT, UPGRADE_STATION, EXIT, BONUS_EXIT
	}

	public enum ProjectileType {
		PLAYER_LASER, PLAYER_HOMING, PLAYER_HOMING_LASER, PLAYER_REFLEX, PLAYER_REFLEX_LASER, PLAYER_VULCAN,
		ENEMY_HOMING, ENEMY_MINE, ENEMY_REFLECT, ENEMY_SPINNER, ENEMY_TANK, ENEMY_WARPER
	}

	public enum TeamType { PLAYER, ENEMY }

	// NONE first: Item never sets its entity_type, and must not pass for a player in CollideWithBlockers
	public enum EntityType { NONE, PLAYER, ENEMY, FRIENDLY, PROJECTILE }

	public enum BlockerType {
		BOX, CIRCLE, CORNER, BREAKABLE, FAKE_BOX, INVIS_BOX, LASER_BOX, LASER_CIRCLE, TRIGGER
	}

	public enum CameraShakeType { PLAYER_HIT, PLAYER_DIE, ENEMY_DIE, BOSS_DIE, BOMB, EXIT }

	// the action indices of InputManager.GetKeyboardButtonName / GetMouseButtonName
	// (0 select, 1 back, 5 pause are never named by the scripts)
	public enum ButtonAction {
		JOIN = 2,		// kc_kb_alt_select
		SHIELD = 3,
		BOMB = 4,
		FIRE = 6,		// kc_ms_fire (mouse only)
		FIRE_UP = 7,
		FIRE_DOWN = 8,
		FIRE_LEFT = 9,
		FIRE_RIGHT = 10,
		MOVE_UP = 11,
		MOVE_DOWN = 12,
		MOVE_LEFT = 13,
		MOVE_RIGHT = 14
	}

	// the upgrade slots of GetUpgradeName / upgrade_unlocks (0 health .. 9 drones):
	// 3 is the repulsor (electro) shield, 7 the homing (reflex) shots
	public enum UpgradeType { REPULSOR = 3, REFLEKTOR = 7, COUNT = 10 }

	// the render layers in UnityManager.render_layer, in render queue order: floor first, top last
	public enum UNITY_RENDER_LAYER { URL_FLOOR, URL_BASE, URL_ADD, URL_RR, URL_TOP }

	public class GlobalGame {
		// RGame.sub_state in GameplayUpdate: 4 is LEVEL UPDATE, the wave running
		public enum GameSubState { GAME_RUNNING = 4 }

		// slots of UnityAudioLayer.sound_effects (45): 2/3 drone lost/spawn, 4-16 enemy sounds, 17 back,
		// 18 refuse, 19 move, 20 shop move, 21 select, 22-28 pickups, 42/43 upgrade on/refused,
		// and the ones named below (the four shot sounds are the quiet ones, 33-36, volume 0.18-0.19)
		public enum Cue {
			player_hit = 0,
			player_shield_on = 1,
			/// <summary>
			/// pause and menu_select share the value 21. C# allows this, but turning 21 back into a
			/// name can yield either one.
			/// </summary>
			pause = 21,				// opens the pause menu: the menu select sound (Player.cs)
			menu_select = 21,		// every menu select
			player_shield_hit = 29,
			player_shield_off = 30,
			player_die = 31,
			bomb_alarm = 32,
			fire_normal = 33,
			fire_strong = 34,
			fire_laser = 35,
			fire_blaster = 36,
			exit = 40,
			player_alive = 41,
			player_dash = 44		// played pitched every frame of a dash: the quiet 0.20 slot
		}
	}

	// a glyph of the font atlas, as InitCharInfo fills it
	public struct CharacterInfo {
		/// <summary>
		/// Inside this namespace the unqualified name CharacterInfo resolves to this struct, not to
		/// Unity's.
		/// </summary>
		public int x, y, width, height, xoffset, yoffset, xadvance;
	}
}
