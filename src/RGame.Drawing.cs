/*
 * Renders one gameplay frame as five passes in a fixed order: floor, base, additive, the pass
 * drawn with the alternate atlas, and top. Each pass is opened by StartDrawing and closed by
 * EndDrawing with the same layer handle, and the Draw* helpers in between only queue sprites into
 * the open pass. Many helpers also advance animation state as they draw (grid fades, blocker spin,
 * fade rotation), so calling one more than once per frame speeds those animations up. Inside each
 * pass, the order of the helper calls sets the stacking order.
 */
using UnityEngine;
using Color = UnityEngine.Color;

namespace Ralvelia
{
	public partial class RGame
	{



		/// <summary>
		/// Each pass must be closed with EndDrawing before the next StartDrawing. SetAtlas(true) is
		/// used only for the url_rr pass, and every other pass switches back to false before
		/// drawing.
		/// </summary>
		public void GameplayDraw()
		{
			StartDrawing(url_floor);
			SetAtlas(false);

			DrawGrid();
			DrawBreakableBlockers();
			DrawLaserBlockers();
			// DrawBorders sets C_level_borders, which DrawBlockers reads on the next line, so this
			// order must hold. DrawBorders2 sets edge_offset and edge_scale after DrawBlockers has
			// already used them, so DrawBlockers sees the values from the previous frame.
			DrawBorders();
			DrawBlockers();
			DrawBorders2();

			EndDrawing(url_floor);

			StartDrawing(url_base);

			// Calls run from back to front. Back layers of each entity group come before their
			// main layer, so outlines and shadows sit underneath.
			DrawParticlesBack();
			DrawParticles();
			DrawItemsBack();
			DrawItems();
			DrawFriendlies();
			DrawUIBack();
			DrawEnemies();
			DrawProjectilesBack();
			DrawProjectiles();
			DrawPlayersBack();
			DrawPlayers();
			DrawParticlesTop();

			EndDrawing(url_base);

			StartDrawing(url_add);

			SetAtlas(false);

			DrawAdditiveLayer();

			EndDrawing(url_add);

			StartDrawing(url_rr);

			SetAtlas(true);

			DrawNormalMaps();

			EndDrawing(url_rr);

			StartDrawing(url_top);

			SetAtlas(false);

			DrawAimingReticle();

			// With hide_ui set, only the reticle and the fade overlay are drawn in the top pass.
			if (!hide_ui) DrawUITop();

			DrawFadeFill();

			EndDrawing(url_top);
		}

		/// <summary>
		/// Glow pass. A tinted sprite is drawn behind each living, unphased player, then the FLARE,
		/// GLOW, FLASH and SPARKLE particle pools are drawn in that order.
		/// </summary>
		public void DrawAdditiveLayer()
		{
			Player p;
			Color C;
			Vector2 S=Vector2.one;

			// The player glow is squashed to half height.
			S.y*=0.5f;

			for(int i=0;i<player_manager.num_players;i++)
			{
				if(player_manager.player[i].alive)
				{
					p=player_manager.player[i];

					C=p.color;
					// Alpha is capped at 192 on the 0–255 scale. For example, a player alpha of
					// 0.5 gives 96.
					C.a=Mathf.Min(192f,player_manager.player[i].alpha*192f);

					if(!p.phased)
						DrawSprite(p.position,S*UnityEngine.Random.Range(0.9f,1f),C,109);
				}
			}
			ParticleManager P=particle_manager[(int)ParticleType.FLARE];

			// Each pool is scanned over its full capacity, and dead slots are skipped.
			for(int i=0;i<P.MAX_PARTICLES;i++)
			{
				if(P.particle[i].alive)
				{
					DrawSpriteRotated(P.particle[i].position,P.particle[i].scale,P.particle[i].rotation,P.particle[i].color,P.texture_index);
				}
			}

			P=particle_manager[(int)ParticleType.GLOW];

			for(int i=0;i<P.MAX_PARTICLES;i++)
			{
				if(P.particle[i].alive)
				{
					DrawSpriteRotated(P.particle[i].position,P.particle[i].scale,P.particle[i].rotation,P.particle[i].color,P.texture_index);
				}
			}

			P=particle_manager[(int)ParticleType.FLASH];

			for(int i=0;i<P.MAX_PARTICLES;i++)
			{
				if(P.particle[i].alive)
				{
					DrawSpriteRotated(P.particle[i].position,P.particle[i].scale,P.particle[i].rotation,P.particle[i].color,P.texture_index);
				}
			}

			P=particle_manager[(int)ParticleType.SPARKLE];

			for(int i=0;i<P.MAX_PARTICLES;i++)
			{
				if(P.particle[i].alive)
				{
					DrawSpriteRotated(P.particle[i].position,P.particle[i].scale,P.particle[i].rotation,P.particle[i].color,P.texture_index);
				}
			}

		}

		/// <summary>
		/// Draws into the url_rr pass in this order: breakable blockers, NORMAL_DOT particles,
		/// friendlies, enemies, then players with their health rings. Everything is tinted white,
		/// and only the alpha and texture change.
		/// </summary>
		public void DrawNormalMaps()
		{
			Color C=C_white;
			for(int i=0;i<BlockerManager.MAX_BLOCKERS;i++)
			{
				if(blocker_manager.blocker[i].alive)
				{
					switch(blocker_manager.blocker[i].type)
					{
						case BlockerType.BREAKABLE:
							// Breakable blockers are kept faint, at most 32 of 255 alpha.
							C.a=blocker_manager.blocker[i].alpha*32;
							DrawSpriteRotated(blocker_manager.blocker[i].position,blocker_manager.blocker[i].scale*1.7f,blocker_manager.blocker[i].sprite_rotation,C,0);
							// Each call turns the sprite by 0.002 and wraps at DEGREES_360. The
							// spin therefore depends on how often this runs.
							blocker_manager.blocker[i].sprite_rotation=(blocker_manager.blocker[i].sprite_rotation+0.002f)%DEGREES_360;
							break;
					}
				}
			}

			ParticleManager PM=particle_manager[(int)ParticleType.NORMAL_DOT];

			for(int i=0;i<PM.MAX_PARTICLES;i++)
			{
				if(PM.particle[i].alive)
				{
					DrawSpriteRotated(PM.particle[i].position,PM.particle[i].scale,PM.particle[i].rotation,PM.particle[i].color,PM.texture_index);
				}
			}


			for(int i=0;i<FriendlyManager.MAX_FRIENDLIES;i++)
			{
				if(friendly_manager.friendly[i].active)
				{
					Friendly F=friendly_manager.friendly[i];
					C=Color.white;
					C.a=friendly_manager.friendly[i].alpha*255;
					// A shielded friendly is drawn at half scale with texture 0 instead of its
					// texture_index3.
					if(friendly_manager.friendly[i].shield)
						DrawSpriteRotated(F.position,F.scale*0.5f,F.rotation,C,0);
					else
						DrawSpriteRotated(F.position,F.scale,F.rotation,C,F.texture_index3);
				}
			}


			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				if(enemy_manager.enemy[i].alive)
				{
					C=Color.white;
					C.a=enemy_manager.enemy[i].alpha*160;
					Enemy E=enemy_manager.enemy[i];

					DrawSpriteRotated(E.position,E.scale,E.rotation,C,E.texture_index4);
				}
			}


			for(int i=0;i<player_manager.num_players;i++)
			{
				if(player_manager.player[i].alive)
				{
					C=Color.white;
					C.a=Mathf.Min(255,player_manager.player[i].alpha*255);
					Player P=player_manager.player[i];
					// A phased player uses texture 0 at normal scale. Otherwise texture 1+shape is
					// drawn at double scale.
					if(player_manager.player[i].phased)
						DrawSpriteRotated(P.position,P.scale,P.rotation,C,0);
					else
						DrawSpriteRotated(P.position,P.scale*2,P.rotation,C,1+P.shape);


					// The health ring is skipped in the background demo. Its start angle is a
					// multiple of DEGREES_90, chosen by the translated controller number.
					if(!bg_demo)
						DrawPlayerRingHealth(P.position,P,P.health,TranslateControllerNumber(P.quad)*DEGREES_90,0,normal:true);

				}
			}
		}

		/// <summary>
		/// Draws the lightning particles above everything else in the base pass.
		/// </summary>
		public void DrawParticlesTop()
		{
			int tex=particle_manager[(int)ParticleType.LIGHTNING].texture_index;

			for(int i=0;i<particle_manager[(int)ParticleType.LIGHTNING].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.LIGHTNING].particle[i].alive)
				{
					ParticleStruct P=particle_manager[(int)ParticleType.LIGHTNING].particle[i];

					// Two counters make the sprites alternate. The parity of i+frame_counter_2
					// flips every other bolt by DEGREES_180, and (i+frame_counter_3)%3 cycles
					// through three textures starting at tex. For example, i=4 with
					// frame_counter_3=2 gives 6%3=0, so the bolt uses tex itself.
					DrawSpriteRotated(P.position,P.scale,P.rotation+((i+frame_counter_2)%2!=1?DEGREES_180:0),P.color,tex+((i+frame_counter_3)%3));
				}
			}
		}

		/// <summary>
		/// Draws one small sprite per remaining health point on a radius-40 arc around the
		/// position. All max_health slices together span DEGREES_90, so a full-health ring covers
		/// one quarter-turn starting at rot.
		/// </summary>
		public void DrawPlayerRingHealth(Vector2 position,Player player,int health,float rot,int texture_index,bool normal)
		{
			Vector2 x;
			float r;
			float DEGREE_SLICE=DEGREES_90/player.max_health;
			Color c;
			// The alpha is computed once as a byte from 0 to 255 and shared by every segment.
			byte alpha=(byte)Mathf.Min(255,player.alpha*255);


			for(int j=0;j<health;j++)
			{
				if(normal)
					c=Color.white;
				else
					c=Color.Lerp(player.color3,player.color,UnityEngine.Random.Range(0f,1f));
				
				c.a=alpha;
				// Each segment sits at the centre of its slice. With max_health 4, segment j is
				// placed at rot + (j+0.5) quarters of a slice span, so three health points sit at
				// 0.5, 1.5 and 2.5 slices.
				r=j*DEGREE_SLICE+rot+DEGREE_SLICE*0.5f;
				x=AngleToVector(r)*40;
				// Segments are scaled 0.04 in the normal pass and 0.32 otherwise.
				DrawSpriteRotated(position+x,Vector2.one*(!normal?0.32f:0.04f),r,c,texture_index);
			}
		}

		public void DebugDraw()
		{
		}

		public void DrawBGShading()
		{
		}




		/// <summary>
		/// Draws the screen-covering fade when fade_fill is above 0.005. It draws a full background
		/// fill plus two centred sprites whose sizes grow with the square and the cube of
		/// fade_fill. At fade_fill 0.5, the fill alpha is 127.5, the second sprite is scaled 6.25
		/// and the third 1.5.
		/// </summary>
		public void DrawFadeFill()
		{
			if(fade_fill>0.005f)
			{
				// fade_rot advances by 0.05 per call only while the fade is visible.
				fade_rot=(fade_rot+0.05f)%DEGREES_360;
				Color C=C_ui_bg2;
				C.a=255*fade_fill;
				// SCREEN_CENTER*3 is used as the scale so the fill overspans the screen.
				DrawSprite(SCREEN_CENTER,SCREEN_CENTER*3,C,50);
				C=C_ui_fg2;
				C.a=160*fade_fill;
				DrawSprite(SCREEN_CENTER,Vector2.one*(fade_fill*fade_fill)*25f,C,108);
				C=C_white2;
				C.a=160*fade_fill;
				DrawSprite(SCREEN_CENTER,Vector2.one*(fade_fill*fade_fill*fade_fill)*12f,C,25);
			}
		}

		void DrawPlayersBack()
		{
			Color C;
			Player P;
			for(int i=0;i<player_manager.num_players;i++)
			{
				if(player_manager.player[i].alive)
				{
					P=player_manager.player[i];
					// The outline colour moves halfway at most from color2 toward color3 as
					// pulse_out rises. The outline texture is 34+shape.
					C=Color.Lerp(P.color2,P.color3,P.pulse_out*0.5f);
					C.a=Mathf.Min(255,player_manager.player[i].alpha*255);
					DrawSpriteRotated(P.position,P.scale,P.rotation,C,34+P.shape);
				}
			}

		}

		/// <summary>
		/// Draws only player 0's reticle, at SCREEN_CENTER+aim_pos. Opacity grows with the aim
		/// offset: magnitude 50 gives alpha 0.5 (127.5 of 255), 100 or more is fully opaque, and a
		/// zero offset is invisible.
		/// </summary>
		void DrawAimingReticle()
		{
			if(aim_show_reticle)
			{

				for(int i=0;i<player_manager.num_players;i++)
				{
					if(player_manager.player[i].alive)
					{
						if(i==0)
						{
							// A dark backing sprite is drawn first, then two layers in random
							// colours that change each frame.
							Color C=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0f,1f));

							float alpha=Mathf.Min(1,aim_pos.magnitude*0.01f);
							Color F=C_black;
							F.a=255*alpha;
							C.a=255*alpha;
							DrawSprite(SCREEN_CENTER+aim_pos,Vector2.one*0.4f,F,108);
							DrawSprite(SCREEN_CENTER+aim_pos,Vector2.one*0.25f,C,9);

							C=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0f,1f));
							C.a=255*alpha;
							DrawSprite(SCREEN_CENTER+aim_pos,Vector2.one*0.15f,C,25);
						}
					}
				}
			}
		}

		void DrawPlayers()
		{
			Color C;

			for(int i=0;i<player_manager.num_players;i++)
			{
				if(player_manager.player[i].alive)
				{
					Player P=player_manager.player[i];
					// The body colour is color lerped toward color2 by pulse_out. The texture is
					// 38+shape, matching the outline offset of 34+shape used in DrawPlayersBack.
					C=Color.Lerp(P.color,P.color2,P.pulse_out);
					C.a=Mathf.Min(255,P.alpha*255);
					DrawSpriteRotated(P.position,P.scale,P.rotation,C,38+P.shape);

					if(player_manager.player[i].damage_flash)
					{
						C=Color.Lerp(player_manager.player[i].color,player_manager.player[i].color3,UnityEngine.Random.Range(0f,1f));
						// The lerped colours keep their own alpha, which is rescaled here to
						// 0–255. It is not tied to the player's alpha.
						C.a=C.a*255;
						DrawSpriteRotated(P.position,P.scale*1.8f,P.rotation,C,9);
					}
					// Phased players get two enlarged flickering overlays, at 2.75 and 2.5 times
					// scale, drawn over the body.
					if(player_manager.player[i].phased)
					{
						C=Color.Lerp(player_manager.player[i].color2,player_manager.player[i].color3,UnityEngine.Random.Range(0f,1f));
						C.a=C.a*255;
						DrawSpriteRotated(P.position,P.scale*2.75f,P.rotation,C,8);

						C=Color.Lerp(player_manager.player[i].color,player_manager.player[i].color2,UnityEngine.Random.Range(0f,1f));
						C.a=C.a*255;
						DrawSpriteRotated(P.position,P.scale*2.5f,P.rotation,C,8);
					}

				}
			}
		}

		/// <summary>
		/// Friendlies are drawn in three full passes, so every friendly's base sits under every
		/// friendly's overlay. The passes are: base with color toward color2 at up to 80% of
		/// pulse_out, then a second layer color2 toward color3, then a flickering 1.35x halo for
		/// shielded friendlies only.
		/// </summary>
		void DrawFriendlies()
		{
			Color C;
			Friendly f;

			for(int i=0;i<FriendlyManager.MAX_FRIENDLIES;i++)
			{
				if(friendly_manager.friendly[i].active)
				{
					f=friendly_manager.friendly[i];
					C=Color.Lerp(f.color,f.color2,f.pulse_out*0.8f);
					C.a=f.alpha*255;
					DrawSpriteRotated(f.position,f.scale,f.rotation,C,f.texture_index);
				}
			}

			for(int i=0;i<FriendlyManager.MAX_FRIENDLIES;i++)
			{
				if(friendly_manager.friendly[i].active)
				{
					f=friendly_manager.friendly[i];
					C=Color.Lerp(f.color2,f.color3,f.pulse_out);
					C.a=f.alpha*255;
					DrawSpriteRotated(f.position,f.scale,f.rotation,C,f.texture_index);
				}
			}

			for(int i=0;i<FriendlyManager.MAX_FRIENDLIES;i++)
			{
				if(friendly_manager.friendly[i].active)
				{
					f=friendly_manager.friendly[i];
					C=Color.Lerp(friendly_manager.friendly[i].color2,friendly_manager.friendly[i].color3,UnityEngine.Random.Range(0.2f,1f));
					C.a=friendly_manager.friendly[i].alpha*255;
					if(friendly_manager.friendly[i].shield)
						DrawSpriteRotated(f.position,f.scale*1.35f,f.rotation,C,8);
				}
			}
		}

		/// <summary>
		/// Draws a black sprite 1.25 times larger than each living enemy, using each enemy's alpha.
		/// </summary>
		void DrawEnemiesBack()
		{

			Color C;
			Enemy E;
			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				if(enemy_manager.enemy[i].alive)
				{
					E=enemy_manager.enemy[i];
					C=C_black;
					C.a=E.alpha*255;
					DrawSpriteRotated(E.position,E.scale*1.25f,E.rotation,C,57);
				}
			}
		}

		/// <summary>
		/// Enemies are drawn in four passes: shield halo for non-boss enemies, base texture, second
		/// texture, then an optional third texture. Separate passes keep one enemy's lower layer
		/// from covering another enemy's upper layer.
		/// </summary>
		void DrawEnemies()
		{
			Color C;
			Enemy E;
			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				if(enemy_manager.enemy[i].alive)
				{
					E=enemy_manager.enemy[i];
					if(E.shield)
					{
						if(!E.boss)
						{
							C=Color.Lerp(enemy_manager.enemy[i].color3,enemy_manager.enemy[i].color4,UnityEngine.Random.Range(0f,1f));
							C.a=enemy_manager.enemy[i].alpha*128f;
							// The halo is scaled by shield_draw and capped at half alpha, 128 of
							// 255.
							DrawSpriteRotated(E.position,E.scale*E.shield_draw,E.rotation,C,9);
						}
					}
				}
			}

			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				if(enemy_manager.enemy[i].alive)
				{
					E=enemy_manager.enemy[i];
					C=Color.Lerp(E.color,E.color2,E.pulse_out);
					C.a=E.alpha*255;
					DrawSpriteRotated(E.position,E.scale,E.rotation,C,E.texture_index);
				}
			}
			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				if(enemy_manager.enemy[i].alive)
				{
					E=enemy_manager.enemy[i];
					C=Color.Lerp(E.color2,E.color3,E.pulse_out);
					C.a=E.alpha*255;
					DrawSpriteRotated(E.position,E.scale,E.rotation,C,E.texture_index2);
					
				}
			}
			for(int i=0;i<EnemyManager.MAX_ENEMIES;i++)
			{
				// A texture_index3 of -1 or lower means the enemy has no third layer.
				if(enemy_manager.enemy[i].alive&&enemy_manager.enemy[i].texture_index3>-1)
				{
					E=enemy_manager.enemy[i];
					if(!E.boss)
					{
						C=Color.Lerp(enemy_manager.enemy[i].color3,enemy_manager.enemy[i].color4,UnityEngine.Random.Range(0.2f,1f));
						C.a=enemy_manager.enemy[i].alpha*255;
						DrawSpriteRotated(E.position,E.scale,E.rotation,C,E.texture_index3);
					}
					else
					{
						C=Color.Lerp(enemy_manager.enemy[i].color3,enemy_manager.enemy[i].color4,UnityEngine.Random.Range(0.2f,1f));
						C.a=enemy_manager.enemy[i].alpha*255;
						// For bosses, the third layer is scaled by Health(), so it changes size
						// with that value.
						DrawSpriteRotated(E.position,E.scale*E.Health(),E.rotation,C,E.texture_index3);
					}
				}
			}
		}

		/// <summary>
		/// Draws player projectiles in the order given by player_sorter, over the first
		/// num_player_projectiles entries. There is no alive check, so the sorter's first entries
		/// decide what is drawn. The base layers all go down before any second layer.
		/// </summary>
		void DrawProjectilesBack()
		{
			int sort=0;
			Projectile p;
			for (int i=0;i<projectile_manager.num_player_projectiles;i++)
			{
				sort=projectile_manager.player_sorter[i];
				p=projectile_manager.projectile[sort];
				DrawSpriteRotated(p.position,p.scale,p.rotation,p.color,p.texture_index);
			}
			for (int i=0;i<projectile_manager.num_player_projectiles;i++)
			{
				sort=projectile_manager.player_sorter[i];
				p=projectile_manager.projectile[sort];
				DrawSpriteRotated(p.position,p.scale2,p.rotation,p.color2,p.texture_index2);
			}
		}

		/// <summary>
		/// Enemy projectiles take three passes in sorter order: a black sprite stretched to double
		/// width, the base layer, then the scale2/color2 overlay.
		/// </summary>
		void DrawProjectiles()
		{
			int sort=0;
			Vector2 s;
			Projectile p;
			Color shadow=Color.black;
			shadow.a=255f;
			for (int i=0;i<projectile_manager.num_enemy_projectiles;i++)
			{
				sort=projectile_manager.enemy_sorter[i];
				s=projectile_manager.projectile[sort].scale;
				s.x*=2;
				p=projectile_manager.projectile[sort];
				DrawSpriteRotated(p.position,s,p.rotation,shadow,57);
			}
			for (int i=0;i<projectile_manager.num_enemy_projectiles;i++)
			{
				sort=projectile_manager.enemy_sorter[i];
				p=projectile_manager.projectile[sort];
				DrawSpriteRotated(p.position,p.scale,p.rotation,p.color,p.texture_index);
			}
			for (int i=0;i<projectile_manager.num_enemy_projectiles;i++)
			{
				sort=projectile_manager.enemy_sorter[i];
				p=projectile_manager.projectile[sort];
				DrawSpriteRotated(p.position,p.scale2,p.rotation,p.color2,p.texture_index2);
			}
		}




		/// <summary>
		/// Draws the SHIELD, TRAIL, DOT, RING and STREAK pools in that order, each pool with one
		/// shared texture index.
		/// </summary>
		void DrawParticlesBack()
		{
			ParticleStruct P;

			int tex=particle_manager[(int)ParticleType.SHIELD].texture_index;
			for(int i=0;i<particle_manager[(int)ParticleType.SHIELD].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.SHIELD].particle[i].alive)
				{
					P=particle_manager[(int)ParticleType.SHIELD].particle[i];
					DrawSpriteRotated(P.position,P.scale,P.rotation,P.color,tex);
				}
			}

			tex=particle_manager[(int)ParticleType.TRAIL].texture_index;
			for(int i=0;i<particle_manager[(int)ParticleType.TRAIL].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.TRAIL].particle[i].alive)
				{
					P=particle_manager[(int)ParticleType.TRAIL].particle[i];
					DrawSpriteRotated(P.position,P.scale,P.rotation,P.color,tex);
				}
			}

			tex=particle_manager[(int)ParticleType.DOT].texture_index;
			for(int i=0;i<particle_manager[(int)ParticleType.DOT].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.DOT].particle[i].alive)
				{
					P=particle_manager[(int)ParticleType.DOT].particle[i];
					DrawSpriteRotated(P.position,P.scale,P.rotation,P.color,tex);
				}
			}

			tex=particle_manager[(int)ParticleType.RING].texture_index;
			for(int i=0;i<particle_manager[(int)ParticleType.RING].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.RING].particle[i].alive)
				{
					P=particle_manager[(int)ParticleType.RING].particle[i];
					DrawSpriteRotated(P.position,P.scale,P.rotation,P.color,tex);
				}
			}

			tex=particle_manager[(int)ParticleType.STREAK].texture_index;
			for(int i=0;i<particle_manager[(int)ParticleType.STREAK].MAX_PARTICLES;i++)
			{
				if(particle_manager[(int)ParticleType.STREAK].particle[i].alive)
				{
					P=particle_manager[(int)ParticleType.STREAK].particle[i];
					DrawSpriteRotated(P.position,P.scale,P.rotation,P.color,tex);
				}
			}
		}

		void DrawParticles()
		{
		}

		void DrawUIBack()
		{
			// Manager 0 is drawn inside the base pass, between friendlies and enemies. Managers 1
			// and 2 go in the top pass.
			ui_manager[0].Draw();
		}
		void DrawUITop()
		{
			ui_manager[1].Draw();
			ui_manager[2].Draw();
		}

		/// <summary>
		/// Draws one tile for each cell strictly inside the arena bounds. A cell with positive fade
		/// is blended from the base tint toward C_ui_bg2 by up to 60%, and its fade drops by 0.003
		/// per call. A fade of 0.6 therefore takes 200 calls to run out.
		/// </summary>
		void DrawGrid()
		{
			// The base tint moves from C_ui_bg0 toward C_ui_bg1 by half of level_glow.
			Color C,d=Color.Lerp(C_ui_bg0,C_ui_bg1,level_glow*0.5f);
			d.a=d.a*255;
			Vector2 s=Vector2.one*0.775f;

			// When zoomed out, every arena cell is drawn without the on-screen test.
			if(ZoomedOut())
			{
				for(int i=0;i<cell_manager.num_cells;i++)
				{
					if(cell_manager.cells[i].pos.x>arena_left&&cell_manager.cells[i].pos.x<arena_right&&cell_manager.cells[i].pos.y>arena_top&&cell_manager.cells[i].pos.y<arena_bottom)
					{
						if(cell_manager.cells[i].fade>0)
						{
							C=Color.Lerp(d,C_ui_bg2,cell_manager.cells[i].fade*0.6f);
							C.a=C.a*255;
							DrawSprite(cell_manager.cells[i].pos,s,C,113);
							cell_manager.cells[i].fade-=0.003f;
						}
						else
						{
							DrawSprite(cell_manager.cells[i].pos,s,d,113);
						}
					}
				}
			}
			else
			{
				for(int i=0;i<cell_manager.num_cells;i++)
				{
					if (cell_manager.cells[i].pos.x>arena_left&&cell_manager.cells[i].pos.x<arena_right&&cell_manager.cells[i].pos.y>arena_top&&cell_manager.cells[i].pos.y<arena_bottom)
					{
						if(OnScreen(cell_manager.cells[i].pos,75f))
						{
							if(cell_manager.cells[i].fade>0)
							{
								C=Color.Lerp(d,C_ui_bg2,cell_manager.cells[i].fade*0.6f);
								C.a=C.a*255;
								DrawSprite(cell_manager.cells[i].pos,s,C,113);
								cell_manager.cells[i].fade-=0.003f;
							}
							else
							{
								DrawSprite(cell_manager.cells[i].pos,s,d,113);
							}
						}
						else if(cell_manager.cells[i].fade>0)
						{
							cell_manager.cells[i].fade-=0.003f;
						}
					}
				}
			}
		}

		/// <summary>
		/// Draws the four arena walls and four corner pieces in a colour that flickers between
		/// C_ui_bg1 and C_ui_fg1, pushed further by level_glow. The colour is stored in
		/// C_level_borders so that DrawBlockers uses the same tint.
		/// </summary>
		void DrawBorders()
		{
			C_level_borders=Color.Lerp(C_ui_bg1,C_ui_fg1,UnityEngine.Random.Range(0.1f,0.2f)+level_glow);
			Color C=C_level_borders;
			C.a=C.a*255;

			// The side walls are extended by 4*BORDERS_THICK in height so they overlap the top and
			// bottom walls.
			DrawBox(C,arena_left-BORDERS_THICK,ARENA_CENTER.y,2*BORDERS_THICK+0.5f,(arena_height)+4*BORDERS_THICK);
			DrawBox(C,arena_right+BORDERS_THICK,ARENA_CENTER.y,2*BORDERS_THICK+0.5f,(arena_height)+4*BORDERS_THICK);
			DrawBox(C,ARENA_CENTER.x,arena_top-BORDERS_THICK,arena_width,2*BORDERS_THICK+0.5f);
			DrawBox(C,ARENA_CENTER.x,arena_bottom+BORDERS_THICK,arena_width,2*BORDERS_THICK+0.5f);

			DrawCorner(C,arena_left+arena_corner*0.5f,arena_top+arena_corner*0.5f,arena_corner,DEGREES_180);
			DrawCorner(C,arena_right-arena_corner*0.5f,arena_top+arena_corner*0.5f,arena_corner,DEGREES_270);
			DrawCorner(C,arena_right-arena_corner*0.5f,arena_bottom-arena_corner*0.5f,arena_corner,0);
			DrawCorner(C,arena_left+arena_corner*0.5f,arena_bottom-arena_corner*0.5f,arena_corner,(DEGREES_90));
		}

		/// <summary>
		/// Draws black versions of the walls and corners slightly inset, EDGE_2 thinner, over
		/// DrawBorders' coloured ones. This leaves a coloured rim showing.
		/// </summary>
		void DrawBorders2()
		{
			Color C=C_black;
			C.a=C.a*255;
			DrawBox(C,arena_left-BORDERS_THICK,ARENA_CENTER.y,(2*BORDERS_THICK+0.5f)-EDGE_2,(arena_height)+4*BORDERS_THICK);
			DrawBox(C,arena_right+BORDERS_THICK,ARENA_CENTER.y,(2*BORDERS_THICK+0.5f)-EDGE_2,(arena_height)+4*BORDERS_THICK);
			DrawBox(C,ARENA_CENTER.x,arena_top-BORDERS_THICK,(arena_width)+EDGE_2,(2*BORDERS_THICK+0.5f)-EDGE_2);
			DrawBox(C,ARENA_CENTER.x,arena_bottom+BORDERS_THICK,(arena_width)+EDGE_2,(2*BORDERS_THICK+0.5f)-EDGE_2);

			// Only corner sizes 50 and 100 have their own tuning; any other size uses offset 1 and
			// scale 0.6. These two fields also shape the CORNER blocker insets in DrawBlockers.
			edge_offset=arena_corner==50?3:arena_corner==100?1.5f:1;
			edge_scale=arena_corner==50?0.5f:arena_corner==100?0.530f:0.6f;
			DrawCorner(C,arena_left+arena_corner*(0.5f-(EDGE*edge_offset)),arena_top+arena_corner*(0.5f-(EDGE*edge_offset)),arena_corner+EDGE_2*edge_scale,DEGREES_180);
			DrawCorner(C,arena_right-arena_corner*(0.5f-(EDGE*edge_offset)),arena_top+arena_corner*(0.5f-(EDGE*edge_offset)),arena_corner+EDGE_2*edge_scale,DEGREES_270);
			DrawCorner(C,arena_right-arena_corner*(0.5f-(EDGE*edge_offset)),arena_bottom-arena_corner*(0.5f-(EDGE*edge_offset)),arena_corner+EDGE_2*edge_scale,0);
			DrawCorner(C,arena_left+arena_corner*(0.5f-(EDGE*edge_offset)),arena_bottom-arena_corner*(0.5f-(EDGE*edge_offset)),arena_corner+EDGE_2*edge_scale,(DEGREES_90));
		}

		/// <summary>
		/// Draws a 4x-scaled backing sprite under each breakable blocker in the floor pass. It is
		/// skipped when the blocker is more than size+50 off screen.
		/// </summary>
		void DrawBreakableBlockers()
		{
			Color C=C_ui_bg2;
			C.a=C.a*255;
			for(int i=0;i<BlockerManager.MAX_BLOCKERS;i++)
			{
				if (blocker_manager.blocker[i].alive)
				{
					switch(blocker_manager.blocker[i].type)
					{
						case BlockerType.BREAKABLE:
							if(OnScreen(blocker_manager.blocker[i].position,blocker_manager.blocker[i].size+50))
								DrawSprite(blocker_manager.blocker[i].position,blocker_manager.blocker[i].scale*4f,C,108);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Draws laser blockers. LASER_CIRCLE is an outer flickering ring plus two coloured rings
		/// turning in opposite directions. LASER_BOX is two parallel beams, each with a glow
		/// underneath. Every alpha scales with death_timer, so the sprites vanish as it reaches 0.
		/// </summary>
		void DrawLaserBlockers()
		{
			Color C,D;
			Vector2 offset=Vector2.zero;

			for(int i=0;i<BlockerManager.MAX_BLOCKERS;i++)
			{
				if(blocker_manager.blocker[i].alive)
				{
					switch(blocker_manager.blocker[i].type)
					{
						case BlockerType.LASER_CIRCLE:
							// The spin advances by FRAMETIME_ACTUAL on each draw and wraps at
							// DEGREES_360.
							blocker_manager.blocker[i].sprite_rotation=(blocker_manager.blocker[i].sprite_rotation+FRAMETIME_ACTUAL)%DEGREES_360;

							C=Color.Lerp(C_ui_fg1,C_ui_fg2,UnityEngine.Random.Range(0f,1f));
							C.a=150*blocker_manager.blocker[i].death_timer;
							DrawSpriteRotated(blocker_manager.blocker[i].position,blocker_manager.blocker[i].scale+(Vector2.one*0.07f),blocker_manager.blocker[i].sprite_rotation,C,112);
							C=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0.2f,1f));
							D=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0.2f,1f));
							if(blocker_manager.blocker[i].death_timer<1)
							{
								// The blend toward white is f = max(0, 2*death_timer - 1). At
								// death_timer 0.75, f is 0.5, so the colour is halfway to white.
								// At 0.5 or below, f is 0 and the base colour stays.
								float f=Mathf.Max(0,(blocker_manager.blocker[i].death_timer*2)-1);
								C=Color.Lerp(C,C_white,f);
								D=Color.Lerp(D,C_white,f);
							}
							C.a=120*blocker_manager.blocker[i].death_timer;
							D.a=C.a;
							DrawSpriteRotated(blocker_manager.blocker[i].position,blocker_manager.blocker[i].scale-(Vector2.one*0.09f),blocker_manager.blocker[i].sprite_rotation,C,blocker_manager.blocker[i].texture_index);
							DrawSpriteRotated(blocker_manager.blocker[i].position,blocker_manager.blocker[i].scale+(Vector2.one*0.07f),-blocker_manager.blocker[i].sprite_rotation,D,blocker_manager.blocker[i].texture_index);
							break;
							
						case BlockerType.LASER_BOX:
							// The two beams sit 8 units either side of the centre, across the
							// blocker's long axis: horizontal blockers are offset vertically.
							offset=8*(blocker_manager.blocker[i].horizontal?Vector2.up:Vector2.right);
							C=D=Color.Lerp(C_ui_fg1,C_ui_fg2,UnityEngine.Random.Range(0f,1f));
							C.a=D.a=160*blocker_manager.blocker[i].death_timer;
							DrawSprite(blocker_manager.blocker[i].position+offset,blocker_manager.blocker[i].scale+(Vector2.one*0.15f),D,25);
							DrawSprite(blocker_manager.blocker[i].position-offset,blocker_manager.blocker[i].scale+(Vector2.one*0.15f),C,25);
							C=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0.2f,1f));
							D=Color.Lerp(C_ff1,C_ff2,UnityEngine.Random.Range(0.2f,1f));
							if(blocker_manager.blocker[i].death_timer<1)
							{
								float f=Mathf.Max(0,(blocker_manager.blocker[i].death_timer*2)-1);
								C=Color.Lerp(C,C_white,f);
								D=Color.Lerp(D,C_white,f);
							}
							C.a=200*blocker_manager.blocker[i].death_timer;
							D.a=C.a;
							DrawSprite(blocker_manager.blocker[i].position+offset,blocker_manager.blocker[i].scale,C,108);
							DrawSprite(blocker_manager.blocker[i].position-offset,blocker_manager.blocker[i].scale,D,108);
							break;
					}
				}
			}
		}


		/// <summary>
		/// Draws solid blockers in two passes. The first fills each shape with C_level_borders, and
		/// the second draws a black copy shrunk by EDGE on top, so that only a border-coloured rim
		/// is left. FAKE_BOX is drawn the same way as BOX.
		/// </summary>
		void DrawBlockers()
		{
			Color C=C_level_borders;
			C.a=C.a*255;
			Blocker B;

			for(int i=0;i<BlockerManager.MAX_BLOCKERS;i++)
			{
				if(blocker_manager.blocker[i].alive)
				{
					B=blocker_manager.blocker[i];

					switch(B.type)
					{
						case BlockerType.CIRCLE:
							DrawSprite(B.position,B.scale,C,56);
							break;
						case BlockerType.BOX:
							DrawSprite(B.position,B.scale,C,50);
							break;
						case BlockerType.FAKE_BOX:
							DrawSprite(B.position,B.scale,C,50);
							break;
						case BlockerType.CORNER:
							DrawSpriteRotated(B.position+B.sprite_offset,B.scale,B.sprite_rotation,C,1);
							break;
					}
				}
			}

			C=C_black;
			C.a=C.a*255;
			for(int i=0;i<BlockerManager.MAX_BLOCKERS;i++)
			{
				if(blocker_manager.blocker[i].alive)
				{
					B=blocker_manager.blocker[i];

					switch(B.type)
					{
						case BlockerType.CIRCLE:
							DrawSprite(B.position,B.scale-(Vector2.one*EDGE),C,56);
							break;
						case BlockerType.BOX:
							// Only the thickness is shrunk, by 4*EDGE along the short axis. This
							// keeps the rim on the long sides only.
							if(B.horizontal)
								DrawSprite(B.position,B.scale-((Vector2.up*EDGE)*4),C,50);
							else
								DrawSprite(B.position,B.scale-((Vector2.right*EDGE)*4),C,50);
							break;
						case BlockerType.FAKE_BOX:
							if(B.horizontal)
								DrawSprite(B.position,B.scale-((Vector2.up*EDGE)*4),C,50);
							else
								DrawSprite(B.position,B.scale-((Vector2.right*EDGE)*4),C,50);
							break;
						case BlockerType.CORNER:
							// The corner inset pushes the sprite outward along sprite_offset and
							// enlarges it using edge_offset and edge_scale. Those values come from
							// DrawBorders2 on the previous frame.
							DrawSpriteRotated(B.position+(B.sprite_offset*(1f+(EDGE*2)*edge_offset)),B.scale+((Vector2.one)*(EDGE*edge_scale)),B.sprite_rotation,C,1);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Maps a size to a ring index, with 0.01 added before truncating so that float rounding
		/// just below a whole size still matches. For example, 149.995 becomes 150 and returns 45.
		/// Any size other than 100, 150 or 200 falls back to 44.
		/// </summary>
		public int GetRing(float size)
		{
			int s=(int)(size+0.01f);
			switch(s)
			{
				case 100:
					return 44;
				case 150:
					return 45;
				case 200:
					return 46;
				default:
					return 44;
			}
		}

	}
}
