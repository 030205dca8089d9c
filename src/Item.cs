/*
 * Each instance is a world pickup (key, bomb, drone or health ammo, three sizes of gold, exits, an
 * upgrade station or a hint), kept alive and reused through Create. The constructor only stores
 * the game, and Create must run before Update or CollideWithPlayers: it resets every field and
 * then picks textures, scales, a pickup radius and four palette colours by ItemType. Update fades
 * the item in, slows and moves it, and runs a sine pulse for gold. CollideWithPlayers tests each
 * live, visible player against a circle and applies the effect for the type. Destroy, when given a
 * player index, spawns that type's particle burst, and it lowers item_manager.num_items once per
 * life.
 */
using UnityEngine;

namespace Ralvelia
{
    public class Item : EntityBase
    {
        /// <summary>
        /// Slot number given to Create and copied into entity_num there.
        /// </summary>
        public int item_num;
        /// <summary>
        /// Chosen per type in Create. A type with no case in Create's switch keeps the indices left
        /// by the previous use of this instance.
        /// </summary>
        public int texture_index, texture_index2;

        /// <summary>
        /// Create sets this to 0, and Update raises it toward 1 while fade_die is false.
        /// CollideWithPlayers tests player alpha, not this value, so an item can be picked up while
        /// still transparent.
        /// </summary>
        public float alpha;
        /// <summary>
        /// All four colours come from the game palette in Create. Destroy uses different pairs per
        /// type: for example HEALTH uses color3/color4 for its flash and color/color2 for its
        /// flare.
        /// </summary>
        public Color color;
        public Color color2;
        public Color color3;
        public Color color4;

        public int attract_player = -1;

        /// <summary>
        /// Both scales are set uniformly (x equals y) in Create, from a default of 0.3 that each
        /// listed type overrides.
        /// </summary>
        public Vector2 scale;
        public Vector2 scale2;

        /// <summary>
        /// Sine of timer for the three gold types, so it ranges from -1 to 1. For every other type
        /// it stays at the 0 set by Create.
        /// </summary>
        public float pulse_out;
        /// <summary>
        /// Alpha gain per unit of FRAMETIME_ACTUAL. With the default of 2, alpha reaches 1 once
        /// FRAMETIME_ACTUAL has summed to 0.5.
        /// </summary>
        public float fade_speed;

        /// <summary>
        /// Phase in radians for the gold pulse. Update keeps it wrapped into [0, 2π).
        /// </summary>
        public float timer;

        public ItemType type;
        /// <summary>
        /// While true, Update stops raising alpha. This class never sets it, apart from the reset
        /// to false in Create.
        /// </summary>
        public bool fade_die;

        /// <summary>
        /// Index into ui_manager[0].ui_element of the shop prompt, or -1 when there is none.
        /// </summary>
        public int button_id = -1;

        /// <summary>
        /// Reset to false by Create. For UPGRADE_STATION it records that the shop has been opened
        /// once, so the door check runs only once per Create. For HINT it is passed straight to
        /// ShowHint.
        /// </summary>
        public bool alternate;

        /// <summary>
        /// Only stores the game reference. Create reads palette colours from it, so a game must be
        /// supplied before Create is called.
        /// </summary>
        public Item(RGame g)
        {
            game = g;
        }
        /// <summary>
        /// p is the index of the player who collected the item. Any value above -1 plays the burst
        /// for the type, while -1 removes the item silently. Because of the alive guard, a second
        /// call does nothing.
        /// </summary>
        public void Destroy(int p)
        {
            if (alive)
            {
                alive = false;

                // UPGRADE_STATION and HINT have no case below, so they disappear with no particles
                // even when a player index is given.
                if (p > -1)
                {
                    switch (type)
                    {
                        case ItemType.EXIT:
                        case ItemType.BONUS_EXIT:
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color, color2, 0.4f, 0.02f, 0.03f, 1.2f, 1.4f, 1);
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color, color2, 0.55f, 0.03f, 0.04f, 1.2f, 1.4f, 1);
                            break;
                        case ItemType.HEALTH:
                            game.particle_manager[(int)ParticleType.FLASH].CreateSimpleExplosionRot(position, 2, color3, color4, 0.2f, 0.3f, 0.3f, 0.02f, 0.035f, 1f, 1.2f, 1);
                            game.particle_manager[(int)ParticleType.FLARE].CreateFlareExplosion(position, color, color2, 0.05f, 0.07f, Vector2.right * 1.3f + Vector2.up * 0.8f, 1.5f);
                            game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color3, color4, 0.5f, 0.1f, 0.15f, 0.8f, 1f, 0.8f);
                            // Both NORMAL_DOT bursts drop from 40 to 25 particles when
                            // reduced_effects is on. The other cases use the same pattern with
                            // their own counts.
                            game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, (game.reduced_effects) ? 25 : 40, 1.5f, 3.5f, Color.white, Color.white, 0.14f, 0.16f, -0.003f, 0.2f, 0.3f, 1);
                            game.particle_manager[(int)ParticleType.NORMAL_DOT].CreateDotExplosion2(position, (game.reduced_effects) ? 25 : 40, 0f, 2f, Color.white, Color.white, 0.16f, 0.2f, -0.003f, 0.2f, 0.3f, 1);
                            break;
                        case ItemType.AMMO_DRONE:
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color3, color4, 0.3f, 0.02f, 0.035f, 1f, 1.2f, 1);
                            game.particle_manager[(int)ParticleType.GLOW].CreateSimpleExplosion(position, 1, color3, color4, 0.5f, 0.02f, 0.03f, 1f, 1.2f, 0.8f);
                            game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(position, (game.reduced_effects) ? 25 : 40, 1f, 2f, color3, color4, 0.12f, 0.16f, -0.003f, 0.7f, 1.0f, 1, 25);
                            game.particle_manager[(int)ParticleType.DOT].CreateDotExplosion2(position, (game.reduced_effects) ? 25 : 40, 3f, 4f, color3, color4, 0.1f, 0.12f, -0.002f, 0.7f, 1.0f, 1);
                            break;
                        case ItemType.AMMO_BOMB:
                            game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 50, 3f, 5f, color, color2, -0.012f, -0.007f, Vector2.right * 0.3f + Vector2.up * 0.7f);
                            game.particle_manager[(int)ParticleType.GLOW].CreateDotExplosion2(position, 60, 0f, 3f, color, color2, 0.13f, 0.16f, -0.0015f, 0.8f, 1.0f, 0.9f);
                            game.particle_manager[(int)ParticleType.DOT].CreateDotExplosionOffset(position, (game.reduced_effects) ? 30 : 40, 0.75f, 2.5f, color, color2, 0.1f, 0.13f, -0.003f, 0.9f, 1.2f, 1, 15);
                            break;
                        case ItemType.AMMO_KEY:
                            game.particle_manager[(int)ParticleType.DOT].CreateSimpleExplosion(position, 1, color2, color, 0.4f, 0.02f, 0.03f, 1f, 1.2f, 0.8f);
                            // Two single FLARE particles are drawn a quarter turn apart (rotation
                            // 0 and π/2), with different scales.
                            game.particle_manager[(int)ParticleType.FLARE].CreateParticles(position, 1, Vector2.zero, 0f, 0.9f, 0f, 0f, 0f, Vector2.one * 1f, Vector2.right * 0.03f, color, color2, 0.8f);
                            game.particle_manager[(int)ParticleType.FLARE].CreateParticles(position, 1, Vector2.zero, 0f, 0.8f, 0f, Mathf.PI * 0.5f, 0f, Vector2.one * 0.5f, Vector2.one * 0.02f, color, color2, 0.8f);
                            // Four streak fans point at π/2, 3π/2, 0 and π. The first pair uses 10
                            // as the third count argument and a 7 upper bound, and the horizontal
                            // pair uses 5 and 5.
                            game.particle_manager[(int)ParticleType.STREAK].CreateDirectionalStreaks(position, 10, 15, 10, Mathf.PI * 0.5f, 1f, 7f, color3, color2, -0.020f, -0.015f, 0.4f, 0.8f, 1, 0.7f);
                            game.particle_manager[(int)ParticleType.STREAK].CreateDirectionalStreaks(position, 10, 15, 10, Mathf.PI * 1.5f, 1f, 7f, color3, color2, -0.020f, -0.015f, 0.4f, 0.8f, 1, 0.7f);
                            game.particle_manager[(int)ParticleType.STREAK].CreateDirectionalStreaks(position, 10, 15, 5, Mathf.PI * 0f, 1f, 5f, color3, color2, -0.020f, -0.015f, 0.4f, 0.8f, 1, 0.7f);
                            game.particle_manager[(int)ParticleType.STREAK].CreateDirectionalStreaks(position, 10, 15, 5, Mathf.PI * 1f, 1f, 5f, color3, color2, -0.020f, -0.015f, 0.4f, 0.8f, 1, 0.7f);
                            break;
                        case ItemType.GOLD_SMALL:
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 1, color, color2, 0.2f, 0.02f, 0.035f, 1.6f, 1.8f, 1);
                            game.particle_manager[(int)ParticleType.SPARKLE].CreateSimpleExplosionRot(position, 1, color, color2, 0.020f, 0.04f, 0.1f, 0.015f, 0.02f, 1.6f, 1.8f, 1);
                            game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, (game.reduced_effects) ? 15 : 25, 3f, 4f, color2, color, -0.015f, -0.012f, Vector2.right * 0.3f + Vector2.up * 0.3f);
                            break;
                        case ItemType.GOLD_MED:
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 2, color, color2, 0.3f, 0.015f, 0.035f, 1.2f, 1.4f, 1);
                            game.particle_manager[(int)ParticleType.SPARKLE].CreateSimpleExplosionRot(position, 2, color, color2, 0.030f, 0.07f, 0.15f, 0.015f, 0.02f, 1.2f, 1.4f, 1);
                            game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, (game.reduced_effects) ? 25 : 35, 3.5f, 5f, color3, color4, -0.015f, -0.012f, Vector2.right * 0.35f + Vector2.up * 0.4f);
                            // Only GOLD_MED and GOLD_LARGE flash the screen, and the large one
                            // passes stronger values.
                            game.ScreenFlash(0f, 0.1f, 0f);
                            break;
                        case ItemType.GOLD_LARGE:
                            game.particle_manager[(int)ParticleType.RING].CreateSimpleExplosion(position, 3, color, color2, 0.4f, 0.015f, 0.035f, 1f, 1.2f, 1);
                            game.particle_manager[(int)ParticleType.SPARKLE].CreateSimpleExplosionRot(position, 3, color, color2, 0.050f, 0.09f, 0.2f, 0.015f, 0.02f, 1f, 1.2f, 1);
                            game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 50, 4f, 5.5f, color2, color, -0.015f, -0.012f, Vector2.right * 0.4f + Vector2.up * 0.5f);
                            game.particle_manager[(int)ParticleType.STREAK].CreateStreakExplosion(position, 50, 6f, 8.5f, color3, color4, -0.016f, -0.013f, Vector2.right * 0.4f + Vector2.up * 0.6f);
                            game.ScreenFlash(0.0f, 0.2f, 0.1f);
                            break;
                    }
                }

                // Runs for every kill, whether p is -1 or a player. It is inside the alive guard,
                // so the count drops exactly once per Create.
                game.item_manager.num_items--;
            }
        }
        /// <summary>
        /// Prepares a pooled instance for reuse. Every shared field is reset first (size 10, scales
        /// 0.3, alpha 0, at rest), then the switch overrides by type. A type missing from the
        /// switch keeps these defaults but also keeps the previous textures and colours.
        /// </summary>
        public void Create(Vector2 pos, int i_num, ItemType it)
        {
            position = pos;
            item_num = i_num;
            entity_num = item_num;
            size = 10f;
            scale.x = scale.y = 0.3f;
            scale2.x = scale2.y = 0.3f;
            alpha = 0f;
            timer = 0f;
            type = it;
            rotation = 0;
            alive = true;
            fade_die = false;
            alternate = false;

            fade_speed = 2f;

            pulse_out = 0f;

            attract_player = -1;

            speed = 0f;
            // Clears any leftover drift from the previous use. Update rebuilds movement from
            // direction and speed on each tick.
            movement = direction = Vector2.zero;

            switch (type)
            {
                case ItemType.AMMO_KEY:
                    texture_index = 64;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.75f;
                    scale2.x = scale2.y = 0.4f;
                    size = 25f;
                    color = game.C_ff1;
                    color2 = game.C_ff2;
                    color3 = game.C_ui_bg2;
                    color4 = game.C_ui_fg1;
                    break;
                case ItemType.AMMO_BOMB:
                    texture_index = 60;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.75f;
                    scale2.x = scale2.y = 0.4f;
                    size = 25f;
                    color = game.C_friendly2;
                    color2 = game.C_friendly1;
                    color3 = game.C_ui_fg2;
                    color4 = game.C_ui_fg1;
                    break;
                case ItemType.AMMO_DRONE:
                    texture_index = 61;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.5f;
                    scale2.x = scale2.y = 0.275f;
                    size = 15f;
                    color = game.C_ui_bg2;
                    color2 = game.C_ui_fg2;
                    color3 = game.C_friendly1;
                    color4 = game.C_friendly2;
                    break;
                case ItemType.UPGRADE_STATION:
                    texture_index = 47;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.75f;
                    scale2.x = scale2.y = 0.775f;
                    size = 45f;
                    color = game.C_friendly2;
                    color2 = game.C_friendly3;
                    color3 = game.C_friendly0;
                    color4 = game.C_friendly1;
                    break;
                case ItemType.HEALTH:
                    texture_index = 63;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.5f;
                    scale2.x = scale2.y = 0.275f;
                    size = 20f;
                    color = game.C_friendly0;
                    color2 = game.C_friendly1;
                    color3 = game.C_friendly2;
                    color4 = game.C_friendly1;
                    break;
                case ItemType.HINT:
                    texture_index = 33;
                    texture_index2 = 9;
                    scale.x = scale.y = 0.75f;
                    scale2.x = scale2.y = 0.775f;
                    size = 45f;
                    color = game.C_ui_fg1;
                    color2 = game.C_ff2;
                    color3 = game.C_ui_bg1;
                    color4 = game.C_ui_bg2;
                    break;
                case ItemType.EXIT:
                case ItemType.BONUS_EXIT:
                    texture_index = 29;
                    texture_index2 = 9;
                    // BONUS_EXIT shares the EXIT setup and differs only in its first texture
                    // index.
                    if (type == ItemType.BONUS_EXIT)
                        texture_index = 30;
                    scale.x = scale.y = 0.75f;
                    scale2.x = scale2.y = 0.775f;
                    size = 25f;
                    color = game.C_ui_fg1;
                    color2 = game.C_ui_fg2;
                    color3 = game.C_ui_bg1;
                    color4 = game.C_ui_bg2;
                    break;
                case ItemType.GOLD_SMALL:
                    texture_index = 8;
                    texture_index2 = 32;
                    scale.x = scale.y = 0.24f;
                    scale2.x = scale2.y = 0.4f;
                    size = 20f;
                    color = game.C_friendly0;
                    color2 = game.C_friendly1;
                    color3 = game.C_friendly2;
                    color4 = game.C_friendly1;
                    // Gives the coin a random starting phase. Update's modulo brings it into [0,
                    // 2π) on the first tick, so coins placed together do not pulse in step.
                    timer = UnityEngine.Random.Range(0, RGame.DEGREES_360);
                    break;
                case ItemType.GOLD_MED:
                    texture_index = 8;
                    texture_index2 = 32;
                    scale.x = scale.y = 0.36f;
                    scale2.x = scale2.y = 0.6f;
                    size = 30f;
                    color = game.C_friendly0;
                    color2 = game.C_friendly2;
                    color3 = game.C_friendly3;
                    color4 = game.C_friendly1;
                    timer = UnityEngine.Random.Range(0, RGame.DEGREES_360);
                    break;
                case ItemType.GOLD_LARGE:
                    texture_index = 8;
                    texture_index2 = 32;
                    scale.x = scale.y = 0.48f;
                    scale2.x = scale2.y = 0.8f;
                    size = 40f;
                    color = game.C_friendly1;
                    color2 = game.C_friendly3;
                    color3 = game.C_friendly4;
                    color4 = game.C_friendly2;
                    timer = UnityEngine.Random.Range(0, RGame.DEGREES_360);
                    break;
            }
        }

        /// <summary>
        /// Runs in this order: fade-in, speed decay, movement, then the pulse.
        /// </summary>
        public void Update()
        {
            if (!fade_die && alpha < 1)
                alpha = Mathf.Min(1f, alpha + RGame.FRAMETIME_ACTUAL * fade_speed);

            // Decays by 2% per call, not scaled by frame time. For example, after 35 calls 0.98^35
            // ≈ 0.49, so about half the starting speed remains.
            speed *= 0.98f;
            // Rebuilt from direction × speed on every call, so any movement written elsewhere
            // between ticks is overwritten before UpdateMotionSimple runs.
            movement = direction * speed;
            UpdateMotionSimple();

            switch (type)
            {
                case ItemType.GOLD_SMALL:
                    // Phase step of 0.020 radians times FRAMETIME_RATIO. At a ratio of 1 a full
                    // pulse takes about 314 ticks, against about 349 for medium (0.018) and 419
                    // for large (0.015).
                    timer = (timer + 0.020f * RGame.FRAMETIME_RATIO) % (Mathf.PI * 2f);
                    pulse_out = Mathf.Sin(timer);
                    break;
                case ItemType.GOLD_MED:
                    timer = (timer + 0.018f * RGame.FRAMETIME_RATIO) % (Mathf.PI * 2f);
                    pulse_out = Mathf.Sin(timer);
                    break;
                case ItemType.GOLD_LARGE:
                    timer = (timer + 0.015f * RGame.FRAMETIME_RATIO) % (Mathf.PI * 2f);
                    pulse_out = Mathf.Sin(timer);
                    break;
            }
        }

        /// <summary>
        /// Called per item. The loop condition checks alive, so once one player collects the item
        /// the remaining players are not tested. Without a pickup, every overlapping player is
        /// handled in the same call.
        /// </summary>
        public void CollideWithPlayers()
        {
            Vector2 distv = Vector2.zero;
            float dist_sq;
            float pickup_size;
            for (int i = 0; alive && i < PlayerManager.MAX_PLAYERS; i++)
            {
                // Dead or fully transparent players can neither collect nor attract items.
                if (game.player_manager.player[i].alive && game.player_manager.player[i].alpha > 0)
                {
                    distv = game.player_manager.player[i].position - position;
                    dist_sq = distv.SqrMagnitude();
                    // Squared distances are compared to avoid a square root. Example: HEALTH has
                    // size 20 and a player of size 10 gives pickup_size 15, so the threshold is
                    // 35² = 1225. A player 30 away (900) touches the item, and one 40 away (1600)
                    // does not.
                    pickup_size = game.player_manager.player[i].size * 1.5f;

                    if (dist_sq < (size + pickup_size) * (size + pickup_size))
                    {
                        switch (type)
                        {
                            case ItemType.AMMO_KEY:
                                // A false return leaves the item alive, so the same test repeats
                                // on every call while the player stays on it.
                                if (game.player_manager.player[i].AddKey())
                                {
                                    Destroy(i);
                                    game.audio.PlayCuePos(28, position);
                                }
                                break;
                            case ItemType.AMMO_BOMB:
                                if (game.player_manager.player[i].AddBomb())
                                {
                                    Destroy(i);
                                    game.audio.PlayCuePos(22, position);
                                }
                                break;
                            case ItemType.AMMO_DRONE:
                                if (game.player_manager.player[i].AddDrone())
                                {
                                    Destroy(i);
                                    game.audio.PlayCuePos(23, position);
                                }
                                break;
                            case ItemType.HEALTH:
                                if (game.player_manager.player[i].AddHealth())
                                {
                                    Destroy(i);
                                    game.audio.PlayCuePos(27, position);
                                }
                                else
                                {
                                    // Shown when health is refused. If alt-select is pushed, the
                                    // item is taken as a drone instead. The type is switched first
                                    // so Destroy plays the drone burst, drawn with this item's
                                    // HEALTH colour3/colour4.
                                    game.player_manager.player[i].ShowConvertHint();

                                    if (game.input.PushedAltSelect())
                                    {
                                        if (game.player_manager.player[i].AddDrone())
                                        {
                                            type = ItemType.AMMO_DRONE;
                                            Destroy(i);
                                            game.audio.PlayCuePos(23, position);
                                        }
                                    }
                                }
                                break;
                            case ItemType.GOLD_SMALL:
                                // Gold is always accepted. The STAT_GOLD achievement receives ten
                                // times the amount added, and the same rule applies for medium and
                                // large.
                                game.player_manager.player[i].AddGold(game.gold_small);
                                game.achievements.AchieveAddValue((int)Achievement.STAT_GOLD, game.gold_small * 10);
                                Destroy(i);
                                game.audio.PlayCuePos(24, position);
                                break;
                            case ItemType.GOLD_MED:
                                game.player_manager.player[i].AddGold(game.gold_medium);
                                game.achievements.AchieveAddValue((int)Achievement.STAT_GOLD, game.gold_medium * 10);
                                Destroy(i);
                                game.audio.PlayCuePos(26, position);
                                break;
                            case ItemType.GOLD_LARGE:
                                game.player_manager.player[i].AddGold(game.gold_large);
                                game.achievements.AchieveAddValue((int)Achievement.STAT_GOLD, game.gold_large * 10);
                                Destroy(i);
                                game.audio.PlayCuePos(25, position);
                                break;
                            case ItemType.EXIT:
                            case ItemType.BONUS_EXIT:
                                // The touched exit is not destroyed here; only the other exit type
                                // is removed through DestroyType, credited to player i. Taking the
                                // bonus exit also sets game.bonus_exit.
                                game.player_manager.player[i].Exit();
                                if (type == ItemType.BONUS_EXIT)
                                {
                                    game.item_manager.DestroyType(ItemType.EXIT, i);
                                    game.bonus_exit = true;
                                }
                                else
                                {
                                    game.item_manager.DestroyType(ItemType.BONUS_EXIT, i);
                                }
                                break;
                            case ItemType.UPGRADE_STATION:
                                // Alt-select pauses the game, opens the shop and gathers level
                                // gold. These three steps repeat on every push while the player
                                // overlaps the station.
                                if (game.input.PushedAltSelect())
                                {
                                    game.paused = true;
                                    game.show_shop = true;
                                    game.player_manager.GatherLevelGold();

                                    if (!alternate)
                                    {
                                        // The closest door opens only on the first shop use of
                                        // this station, only on wave 2 and only outside new game
                                        // plus.
                                        if (game.wave_num == 2 && !game.new_game_plus) game.OpenClosestDoor(position);
                                        alternate = true;
                                    }
                                }

                                // Reuses an existing BUTTON_MESSAGE element if there is one,
                                // otherwise creates a prompt 100 units above the item. While a
                                // player overlaps, its death_timer is set back to 0.05 on each
                                // call.
                                button_id = game.ui_manager[0].FirstOfType(UIElementType.BUTTON_MESSAGE);
                                if (button_id == -1)
                                    button_id = game.ui_manager[0].CreateUIElement(position + Vector2.up * 100f, 8000, UIElementType.BUTTON_MESSAGE, "ENTER SHOP");
                                if (button_id > -1)
                                    game.ui_manager[0].ui_element[button_id].death_timer = 0.05f;

                                break;
                            case ItemType.HINT:
                                // Called on every collision check while a player is in range, not
                                // only on first contact.
                                game.ShowHint(alternate);
                                break;
                        }
                    }
                    else if (type == ItemType.GOLD_SMALL || (type == ItemType.GOLD_MED && game.new_game_plus))
                    {
                        // Only small gold, or medium gold in new game plus, pulls toward a nearby
                        // player. The squared threshold is scaled by 20 or 16, which multiplies
                        // the contact radius by about 4.47 or 4. For example, small gold (20) and
                        // pickup_size 15 give 35² × 20 = 24500, a radius of about 156.
                        if (dist_sq < (size + pickup_size) * (size + pickup_size) * ((type != ItemType.GOLD_SMALL) ? 16 : 20))
                        {
                            // Normalising after the range test makes the push independent of
                            // distance: 0.4 for small gold, 0.3 for medium. With several players
                            // in range, each adds its own push in the same call.
                            distv.Normalize();
                            AddMotionSmooth(distv * ((type != ItemType.GOLD_SMALL) ? 0.30f : 0.4f));
                        }
                    }
                }
            }
        }
    }
}
