/*
 * Shared movement, spatial-cell bookkeeping and collision for game entities. Create places the
 * entity and registers it in a cell through game.cell_manager. Each frame a subclass calls
 * UpdateMotionComplex or UpdateMotionSimple, which advance position by movement scaled by
 * RGame.FRAMETIME_RATIO, and then UpdateCells moves enemies and projectiles between cells.
 * CollideWithBorders keeps the entity inside an arena rectangle with rounded corners.
 * CollideWithBlockers checks every live blocker in game.blocker_manager: non-projectiles are
 * pushed out and bounced, while projectiles mostly just get collide_normal set and a true result.
 * game must be assigned before Create, because AddToCell reads game.cell_manager.
 */
using UnityEngine;

namespace Ralvelia {
    //base class for all entities (players, enemies, projectiles)
    public class EntityBase {
        /// <summary>
        /// Centre of the entity. Every distance and overlap test treats size as a radius around
        /// this point.
        /// </summary>
        public Vector2 position;
        /// <summary>
        /// Index of the cell_manager cell the entity is currently registered in. RemoveEntity is
        /// called with this stored value, so it must change only after the old registration is
        /// removed.
        /// </summary>
        public int cell;
        public EntityType entity_type;
        /// <summary>
        /// Slot number passed to cell_manager together with entity_type to identify this entity.
        /// </summary>
        public int entity_num;
        /// <summary>
        /// Unit vector of travel while speed is positive. UpdateMotionComplex sets it to zero when
        /// the entity stops; AddMotion leaves the old value when movement becomes zero.
        /// </summary>
        public Vector2 direction;
        /// <summary>
        /// Magnitude of movement. The AddMotion methods and UpdateMotionComplex keep it in step
        /// with movement.
        /// </summary>
        public float speed;
        /// <summary>
        /// Velocity per ideal frame. It is multiplied by FRAMETIME_RATIO before being added to
        /// position.
        /// </summary>
        public Vector2 movement;
        /// <summary>
        /// Fraction of speed removed per ideal frame in UpdateMotionComplex. At 0.01 and a ratio of
        /// 1, a speed of 5 becomes 4.95.
        /// </summary>
        public float deceleration = 0.01f;
        /// <summary>
        /// Speed cap used by UpdateMotionComplex. Any value of zero or below turns the cap off, so
        /// the default of -1 means no cap.
        /// </summary>
        public float max_speed = -1f;
        public float rotation;
        /// <summary>
        /// Floor applied after the cap. When direction is zero, it adds no movement.
        /// </summary>
        public float min_speed;
        public float size;
        public bool alive;
        /// <summary>
        /// Restitution. Axis bounces multiply the reversed component by max(0, 2*bounce-1): the
        /// default 0.55 gives 0.1, so hitting a wall at 4 leaves -0.4. Any bounce of 0.5 or less
        /// stops that component dead.
        /// </summary>
        public float bounce = 0.55f;
        /// <summary>
        /// Normal of the most recent contact, written by the collision methods. It is never
        /// cleared, so it keeps its old value on frames with no contact.
        /// </summary>
        public Vector2 collide_normal = Vector2.zero;
        public RGame game;

        /// <summary>
        /// Entities start dead, and only Create marks them alive.
        /// </summary>
        public EntityBase() {
            alive = false;
        }

        /// <summary>
        /// Copies the position and direction and registers the cell before setting speed. movement
        /// is speed*dir, so dir must be unit length for speed to equal the magnitude of movement.
        /// </summary>
        public virtual void Create (Vector2 pos, Vector2 dir, float spd, float rot, float sz) {
            position.x = pos.x;
            position.y = pos.y;
            direction.x = dir.x;
            direction.y = dir.y;
            // Must come after position is set, because the cell is derived from position.
            AddToCell();
            speed = spd;
            movement = speed * direction;
            rotation = rot;
            size = sz;
            alive = true;
        }

        /// <summary>
        /// Computes the cell from the current position, stores it and registers the entity there.
        /// </summary>
        public void AddToCell() {
            cell = game.cell_manager.GetCellFromPosition(position);
            game.cell_manager.AddEntity(cell, entity_num, entity_type);
        }

        /// <summary>
        /// Unregisters from the stored cell, so it has to run before cell is overwritten.
        /// </summary>
        public void RemoveFromCell() {
            game.cell_manager.RemoveEntity(cell, entity_num, entity_type);
        }

        /// <summary>
        /// Adds an instant impulse without frame-time scaling, then derives speed and direction
        /// again. Example: movement (3,0) plus (0,4) gives speed 5 and direction (0.6,0.8).
        /// </summary>
        public void AddMotion (Vector2 motion) {
            movement.x += motion.x;
            movement.y += motion.y;
            speed = movement.magnitude;
            if (speed > 0f) {
                direction.x = movement.x / speed;
                direction.y = movement.y / speed;
            }
        }

        /// <summary>
        /// Same as AddMotion, but the impulse is scaled by FRAMETIME_RATIO. Forces applied every
        /// frame therefore add up to the same amount at any frame rate.
        /// </summary>
        public void AddMotionSmooth (Vector2 motion) {
            movement.x += motion.x * RGame.FRAMETIME_RATIO;
            movement.y += motion.y * RGame.FRAMETIME_RATIO;
            speed = movement.magnitude;
            if (speed > 0f) {
                direction.x = movement.x / speed;
                direction.y = movement.y / speed;
            }
        }

        /// <summary>
        /// Derives speed and direction from movement, decays and clamps speed, then rebuilds
        /// movement and advances position. Example: movement (6,8), deceleration 0.01, ratio 1
        /// gives speed 10 -&gt; 9.9, movement (5.94,7.92), and position moves by that amount.
        /// </summary>
        public void UpdateMotionComplex() {
            speed = movement.magnitude;
            
            // A NaN velocity would spread into position and the cell lookup, so movement is reset
            // to rest.
            if (float.IsNaN(speed)) {
                movement = Vector2.zero;
                speed = 0f;
            }

            direction = movement;
            if (speed > 0f) {
                direction.x = movement.x / speed;
                direction.y = movement.y / speed;
            } else {
                direction.x = 0f;
                direction.y = 0f;
            }

            speed *= 1f -deceleration * RGame.FRAMETIME_RATIO;
            if (max_speed > 0f && speed > max_speed) {
                speed = max_speed;
            }
            // Applied after the cap, so min_speed wins if it is larger than max_speed.
            if (speed < min_speed) {
                speed = min_speed;
            }
            movement.x = direction.x * speed;
            movement.y = direction.y * speed;

            // Position advances only after the clamps, so the clamped speed is the one that is
            // used.
            position.x += movement.x * RGame.FRAMETIME_RATIO;
            position.y += movement.y * RGame.FRAMETIME_RATIO;

            UpdateCells();
        }

        /// <summary>
        /// Moves at constant speed with no decay or caps. movement is rebuilt from direction and
        /// speed, so edits written straight into movement, such as the axis bounces, do not carry
        /// over here.
        /// </summary>
        public void UpdateMotionSimple() {
            movement.x = direction.x * speed;
            movement.y = direction.y * speed;

            position.x += movement.x * RGame.FRAMETIME_RATIO;
            position.y += movement.y * RGame.FRAMETIME_RATIO;

            UpdateCells();
        }

        /// <summary>
        /// Only enemies and projectiles change cells as they move. Other types keep the cell
        /// assigned in Create. The old cell is removed before the new one is added, and only then
        /// is the cell field updated.
        /// </summary>
        public void UpdateCells() {
            if (entity_type == EntityType.ENEMY || entity_type == EntityType.PROJECTILE) {
                int new_cell = game.cell_manager.GetCellFromPosition(position);
                if (new_cell == cell) {
                    return;
                }
                game.cell_manager.RemoveEntity(cell, entity_num, entity_type);
                game.cell_manager.AddEntity(new_cell, entity_num, entity_type);
                cell = new_cell;
            }
        }

        /// <summary>
        /// Tests the x axis first. In the left and right corner bands it defers to
        /// CollideWithCorner; between them it clamps to the straight edge. The y axis is then
        /// checked on its own, so one call can resolve both. Returns true on any contact and only
        /// then moves the entity to its new cell.
        /// </summary>
        public bool CollideWithBorders() {
            bool ret_val = false;
            bool check_rectangle = false;
            bool bounce_off = false;
            float xy = 0f;
            //x-axis
            if (position.x < game.arena_left + size + game.arena_corner) {
                //near left edge
                if (position.y < game.arena_top + size + game.arena_corner) {
                    //near top left corner
                    if (CollideWithCorner(game.arena_left + size + game.arena_corner, game.arena_top + size + game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.y > game.arena_bottom - size - game.arena_corner) {
                    //near bottom left corner
                    if (CollideWithCorner(game.arena_left + size + game.arena_corner, game.arena_bottom - size - game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.x < game.arena_left + size) {
                    //just return boolean & add bounce pos/motion
                    check_rectangle = true;
                    bounce_off = true;
                    // Places the entity a quarter unit inside the limit, so it ends just clear of
                    // the edge.
                    xy = game.arena_left + size + 0.25f;
                    collide_normal = Vector2.right;
                }
            } else if (position.x > game.arena_right - size - game.arena_corner) {
                //near right edge
                if (position.y < game.arena_top + size + game.arena_corner) {
                    //near top right corner
                    if (CollideWithCorner(game.arena_right - size - game.arena_corner, game.arena_top + size + game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.y > game.arena_bottom - size - game.arena_corner) {
                    //near bottom right corner
                    if (CollideWithCorner(game.arena_right - size - game.arena_corner, game.arena_bottom - size - game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.x > game.arena_right - size) {
                    //just return boolean & add bounce pos/motion
                    check_rectangle = true;
                    bounce_off = true;
                    xy = game.arena_right - size - 0.25f;
                    collide_normal = -Vector2.right;
                }
            }
            if (bounce_off) {
                // Reverses and damps only the x component. speed and direction are not updated
                // here; UpdateMotionComplex derives them again from movement.
                movement.x *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                position.x = xy;
            }
            ret_val = check_rectangle;
            // Flags are reset so the y pass reports its own contact separately from the x pass.
            check_rectangle = false;
            bounce_off = false;

            //y-axis
            if (position.y < game.arena_top + size) {
                //just return boolean & add bounce pos/motion
                check_rectangle = true;
                bounce_off = true;
                xy = game.arena_top + size + 0.25f;
                collide_normal = Vector2.up;
            } else if (position.y > game.arena_bottom - size) {
                //just return boolean & add bounce pos/motion
                check_rectangle = true;
                bounce_off = true;
                xy = game.arena_bottom - size - 0.25f;
                collide_normal = -Vector2.up;
            }
            if (bounce_off) {
                movement.y *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                position.y = xy;
            }
            // The result is true if either axis touched. collide_normal keeps the y normal when
            // both axes touched.
            ret_val = check_rectangle || ret_val;
            // Only a contact can have moved the entity here, so the cell is refreshed only then.
            if (ret_val) {
                UpdateCells();
            }

            return ret_val;
        }

        /// <summary>
        /// Detects contact in the same way as CollideWithBorders and sets collide_normal. On
        /// straight edges, however, position and movement are left unchanged; only the corner arcs
        /// move the entity, through CollideWithCorner.
        /// </summary>
        public bool CollideWithBordersSimple() {
            bool ret_val = false;
            bool check_rectangle = false;
            bool bounce_off = false;
            float xy = 0f;
            //x-axis
            if (position.x < game.arena_left + size + game.arena_corner) {
                //near left edge
                if (position.y < game.arena_top + size + game.arena_corner) {
                    //near top left corner
                    if (CollideWithCorner(game.arena_left + size + game.arena_corner, game.arena_top + size + game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.y > game.arena_bottom - size - game.arena_corner) {
                    //near bottom left corner
                    if (CollideWithCorner(game.arena_left + size + game.arena_corner, game.arena_bottom - size - game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.x < game.arena_left + size) {
                    //just return boolean & add bounce pos/motion
                    check_rectangle = true;
                    bounce_off = true;
                    xy = game.arena_left + size + 0.25f;
                    collide_normal = Vector2.right;
                }
            } else if (position.x > game.arena_right - size - game.arena_corner) {
                //near right edge
                if (position.y < game.arena_top + size + game.arena_corner) {
                    //near top right corner
                    if (CollideWithCorner(game.arena_right - size - game.arena_corner, game.arena_top + size + game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.y > game.arena_bottom - size - game.arena_corner) {
                    //near bottom right corner
                    if (CollideWithCorner(game.arena_right - size - game.arena_corner, game.arena_bottom - size - game.arena_corner, game.arena_corner)) {
                        check_rectangle = true;
                    }
                } else if (position.x > game.arena_right - size) {
                    //just return boolean & add bounce pos/motion
                    check_rectangle = true;
                    bounce_off = true;
                    xy = game.arena_right - size - 0.25f;
                    collide_normal = -Vector2.right;
                }
            }
            // The x result is kept before the flags are reused for the y pass.
            ret_val = check_rectangle;
            check_rectangle = false;
            bounce_off = false;

            //y-axis
            if (position.y < game.arena_top + size) {
                //just return boolean & add bounce pos/motion
                check_rectangle = true;
                bounce_off = true;
                xy = game.arena_top + size + 0.25f;
                collide_normal = Vector2.up;
            } else if (position.y > game.arena_bottom - size) {
                //just return boolean & add bounce pos/motion
                check_rectangle = true;
                bounce_off = true;
                xy = game.arena_bottom - size - 0.25f;
                collide_normal = -Vector2.up;
            }
            ret_val = check_rectangle || ret_val;
            if (ret_val) {
                UpdateCells();
            }

            return ret_val;
        }

        /// <summary>
        /// Tests the entity against every live blocker in turn. It returns true if any blocker
        /// counted as a contact, and collide_normal holds the last one. Positions changed here are
        /// not moved to a new cell by this method.
        /// </summary>
        public bool CollideWithBlockers() {
            Vector2 offset = Vector2.zero;
            float dist_sq, dot, lock_dist;
            bool ret_val = false;
            for (int b = 0; b < game.blocker_manager.num_blockers; b++) {
                Blocker blocker = game.blocker_manager.blocker[b];
                if (!blocker.alive) {
                    continue;
                }
                switch (blocker.type) {
                    // A ring of radius blocker.size. lock_dist widens the forbidden band around it
                    // by entity type (projectile 17.5, player 5, others 12.5), and the entity is
                    // pushed to whichever edge of the band is on its side.
                    case BlockerType.LASER_CIRCLE:
                        offset = position - blocker.position;
                        dist_sq = offset.SqrMagnitude();
                        if (entity_type == EntityType.PROJECTILE) {
                            lock_dist = 17.5f;
                        } else if (entity_type == EntityType.PLAYER) {
                            lock_dist = 5f;
                        } else {
                            lock_dist = 12.5f;
                        }
                        if (dist_sq > blocker.size * blocker.size) {
                            //less likely to be hit by laser on the outside
                            if (dist_sq < (blocker.size + size + lock_dist) * (blocker.size + size + lock_dist)) {
                                if (entity_type != EntityType.PROJECTILE) {
                                    // A player holding keys spends one to switch the laser off,
                                    // unless the laser is already dying or it is a boss wave. The
                                    // player is still pushed back on this frame.
                                    if (entity_type == EntityType.PLAYER && ((Player)this).ammo_keys > 0 && !blocker.dying && !game.BossWave()) {
                                        ((Player)this).UseKey();
                                        blocker.Deactivate(true);
                                    }
                                    offset.Normalize();
                                    position = blocker.position + offset * (size + lock_dist + blocker.size);
                                    dot = Vector2.Dot(offset, direction);
                                    // Reflection impulse along the normal,
                                    // (speed+1)*-2*dot*bounce. Example: speed 4 moving straight in
                                    // (dot -1), bounce 0.55, gives 5.5 outward.
                                    AddMotion(offset * ((speed + 1f) * -2f * dot * bounce));
                                }
                                collide_normal = offset;
                                ret_val = true;
                            }
                        } else if (dist_sq > (blocker.size - size - lock_dist) * (blocker.size - size - lock_dist)) {
                            //less likely to be hit by laser on the inside
                            if (entity_type != EntityType.PROJECTILE) {
                                if (entity_type == EntityType.PLAYER && ((Player)this).ammo_keys > 0 && !blocker.dying && !game.BossWave()) {
                                    ((Player)this).UseKey();
                                    blocker.Deactivate(true);
                                }
                                offset.Normalize();
                                position = blocker.position + offset * (-size - lock_dist + blocker.size);
                                //add bounce motion
                                dot = Vector2.Dot(offset, direction);
                                AddMotion(offset * ((speed + 1f) * -2f * dot * bounce));
                            }
                            // The normal points towards the ring centre here, the opposite of the
                            // outside case.
                            collide_normal = -offset;
                            ret_val = true;
                        }
                        break;
                    case BlockerType.CIRCLE:
                    case BlockerType.BREAKABLE:
                        // A cheap x-overlap test comes before the squared-distance check.
                        if (position.x + size > blocker.position.x - blocker.size && position.x - size < blocker.position.x + blocker.size) {
                            offset = position - blocker.position;
                            dist_sq = offset.SqrMagnitude();
                            if (dist_sq < (blocker.size + size) * (blocker.size + size)) {
                                if (entity_type != EntityType.PROJECTILE) {
                                    offset.Normalize();
                                    position = blocker.position + offset * (size + blocker.size);
                                    //add bounce motion
                                    dot = Vector2.Dot(offset, direction);
                                    // Head-on at speed 4 with bounce 0.55, the impulse is 4.4
                                    // outward, turning the inward -4 into +0.4. This matches the
                                    // 2*bounce-1 factor used for axis bounces.
                                    AddMotion(offset * (speed * -2f * dot * bounce));
                                } else if (blocker.type == BlockerType.BREAKABLE) {
                                    blocker.ApplyDamage(((Projectile)this).damage);
                                }
                                collide_normal = offset;
                                ret_val = true;
                            }
                        }
                        break;
                    case BlockerType.CORNER:
                        // A box check around corner_pos comes first. CollideWithCorner then keeps
                        // the entity centre within blocker.size - size of blocker.position.
                        Vector2 corner_pos = blocker.position + blocker.GetCornerOffset(blocker.corner) * blocker.box.x;
                        if (position.x > corner_pos.x - blocker.box.x && position.x < corner_pos.x + blocker.box.x
                            && position.y > corner_pos.y - blocker.box.y && position.y < corner_pos.y + blocker.box.y) {
                            offset = blocker.position;
                            if (CollideWithCorner(offset.x, offset.y, blocker.size - size)) {
                                ret_val = true;
                            }
                        }
                        break;
                    case BlockerType.TRIGGER:
                        // Only players trigger traps, and only when their centre is inside the
                        // box. A trigger never counts as a contact.
                        if (entity_type == EntityType.PLAYER && position.x > blocker.position.x - blocker.box.x
                            && position.x < blocker.position.x + blocker.box.x && position.y > blocker.position.y - blocker.box.y 
                            && position.y < blocker.position.y + blocker.box.y) {
                            blocker.TriggerTrap();
                        }
                        break;
                    // The box is expanded by size plus lock_dist (projectile 15, player 2.5,
                    // others 10). Non-projectiles are pushed 0.5 past the expanded face.
                    case BlockerType.LASER_BOX:
                        if (entity_type == EntityType.PROJECTILE) {
                            lock_dist = 15f;
                        } else if (entity_type == EntityType.PLAYER) {
                            lock_dist = 2.5f;
                        } else {
                            lock_dist = 12.5f - 2.5f;
                        }
                        if (position.x + size + lock_dist > blocker.position.x - blocker.box.x && position.x - size - lock_dist < blocker.position.x + blocker.box.x
                            && position.y + size + lock_dist > blocker.position.y - blocker.box.y && position.y - size - lock_dist < blocker.position.y + blocker.box.y) {
                            if (blocker.horizontal) {
                                if (entity_type != EntityType.PROJECTILE) {
                                    if (entity_type == EntityType.PLAYER && ((Player)this).ammo_keys > 0 && !blocker.dying && !game.BossWave()) {
                                        ((Player)this).UseKey();
                                        blocker.Deactivate(true);
                                    }
                                    // position minus movement approximates the previous position,
                                    // which picks the side the entity came from. movement here is
                                    // not frame-time scaled.
                                    if (position.y - movement.y > blocker.position.y) {
                                        position.y = blocker.position.y + blocker.box.y + size + lock_dist + 0.5f;
                                        collide_normal = Vector2.up;
                                    } else {
                                        position.y = blocker.position.y - blocker.box.y - size - lock_dist - 0.5f;
                                        collide_normal = -Vector2.up;
                                    }
                                    // Only the component across the laser is reversed and damped,
                                    // with the same factor as the border bounce.
                                    movement.y *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                                } else { //projectile
                                    if (position.y - movement.y > blocker.position.y) {
                                        collide_normal = Vector2.up;
                                    } else {
                                        collide_normal = -Vector2.up;
                                    }
                                }
                                ret_val = true;
                            } else { //vertical
                                if (entity_type != EntityType.PROJECTILE) {
                                    if (entity_type == EntityType.PLAYER && ((Player)this).ammo_keys > 0 && !blocker.dying && !game.BossWave()) {
                                        ((Player)this).UseKey();
                                        blocker.Deactivate(true);
                                    }
                                    if (position.x - movement.x > blocker.position.x) {
                                        position.x = blocker.position.x + blocker.box.x + size + lock_dist + 0.5f;
                                        collide_normal = Vector2.right;
                                    } else {
                                        position.x = blocker.position.x - blocker.box.x - size - lock_dist - 0.5f;
                                        collide_normal = -Vector2.right;
                                    }
                                    movement.x *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                                } else { //projectile
                                    if (position.x - movement.x > blocker.position.x) {
                                        collide_normal = Vector2.right;
                                    } else {
                                        collide_normal = -Vector2.right;
                                    }
                                }
                                ret_val = true;
                            }
                        }
                        break;
                    case BlockerType.BOX:
                    case BlockerType.FAKE_BOX:
                    case BlockerType.INVIS_BOX:
                        // CanCollide filters by blocker type first. Horizontal boxes only resolve
                        // when the entity centre lies within their x span, and vertical ones only
                        // when it lies within their y span. An entity touching near an end by its
                        // radius alone is therefore left alone.
                        if (CanCollide(blocker.type) && position.x + size > blocker.position.x - blocker.box.x
                            && position.x - size < blocker.position.x + blocker.box.x
                            && position.y + size > blocker.position.y - blocker.box.y
                            && position.y - size < blocker.position.y + blocker.box.y) {
                            if (blocker.horizontal) {
                                if (position.x > blocker.position.x - blocker.box.x && position.x < blocker.position.x + blocker.box.x) {
                                    if (entity_type != EntityType.PROJECTILE) {
                                        if (position.y - movement.y > blocker.position.y) {
                                            // Pushes the entity to exactly touching the face, with
                                            // no extra margin as the laser box has.
                                            position.y = blocker.position.y + blocker.box.y + size;
                                            collide_normal = Vector2.up;
                                        } else {
                                            position.y = blocker.position.y - blocker.box.y - size;
                                            collide_normal = -Vector2.up;
                                        }
                                        movement.y *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                                    } else {
                                        if (position.y - movement.y > blocker.position.y) {
                                            collide_normal = Vector2.up;
                                        } else {
                                            collide_normal = -Vector2.up;
                                        }
                                    }
                                    ret_val = true;
                                }
                            } else {
                                if (position.y > blocker.position.y - blocker.box.y && position.y < blocker.position.y + blocker.box.y) {
                                    if (entity_type != EntityType.PROJECTILE) {
                                        if (position.x - movement.x > blocker.position.x) {
                                            position.x = blocker.position.x + blocker.box.x + size;
                                            collide_normal = Vector2.right;
                                        } else {
                                            position.x = blocker.position.x - blocker.box.x - size;
                                            collide_normal = -Vector2.right;
                                        }
                                        movement.x *= -1f * Mathf.Max(0f, (bounce * 2f) - 1f);
                                    } else {
                                        if (position.x - movement.x > blocker.position.x) {
                                            collide_normal = Vector2.right;
                                        } else {
                                            collide_normal = -Vector2.right;
                                        }
                                    }                                    
                                    ret_val = true;
                                }
                            }                            
                        }
                        break;

                }
            }

            return ret_val;
        }

        /// <summary>
        /// BOX blocks everyone. INVIS_BOX blocks only SKATER and BOSS2 enemies. Any other type
        /// blocks everything except player-team projectiles, players and friendlies. The casts rely
        /// on entity_type matching the object's actual class.
        /// </summary>
        public bool CanCollide (BlockerType bt) {
            if (bt == BlockerType.BOX) {
                return true;
            } else if (bt == BlockerType.INVIS_BOX) {
                if (entity_type == EntityType.ENEMY) {
                    if (((Enemy)this).type == EnemyType.SKATER || ((Enemy)this).type == EnemyType.BOSS2) {
                        return true;
                    } else {
                        return false;
                    }
                } else {
                    return false;
                }
            } else {
                if (entity_type == EntityType.PROJECTILE && ((Projectile)this).team == TeamType.PLAYER) {
                    return false;
                } else if (entity_type == EntityType.PLAYER) {
                    return false;
                } else if (entity_type == EntityType.FRIENDLY) {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Keeps the entity centre inside a circle of radius corner_size around (x,y), and returns
        /// false while it is inside. Outside, a projectile only gets a normal, which is not
        /// normalised. Anything else is pulled back onto the circle and given the same reflection
        /// impulse as circle blockers.
        /// </summary>
        public bool CollideWithCorner(float x, float y, float corner_size) {
            Vector2 corner = Vector2.right * x + Vector2.up * y;
            float dist_sq, dot;
            Vector2 diff = position - corner;
            dist_sq = diff.SqrMagnitude();
            if (dist_sq > corner_size * corner_size) {
                if (entity_type == EntityType.PROJECTILE) {
                    collide_normal = -diff;
                    return true;
                }
                diff.Normalize();
                position = corner + diff * corner_size;
                dot = Vector2.Dot(diff, direction);
                AddMotion(diff * (speed * -2f * dot * bounce));
                // -diff points from the entity towards the circle centre, that is, back into the
                // allowed area.
                collide_normal = -diff;
                return true;
            }
            return false;
        }
    }
}
