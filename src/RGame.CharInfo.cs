/*
 * Builds screen geometry and lookup data for a partial RGame class, and drives music crossfades.
 * DrawSpriteBarHorizontal writes three adjacent quads into the shared vertices, colors and UVs
 * buffers at the slot given by quadIndex, which it advances, so every draw into those buffers
 * shares one running counter bounded by numTotalQuads. InitCharInfo zeroes the whole char_infos
 * table and then fills fixed metrics for selected indices between 32 and 125. The EnemyColor
 * helpers blend between pairs of stored colors. PlayMusicTrack only records a request, and
 * UpdateMusicTrack, called repeatedly, fades the current track out, switches, and ramps the volume
 * back up.
 */
using UnityEngine;
 
namespace Ralvelia {
public partial class RGame {
		
		/// <summary>
		/// Draws a horizontally stretchable bar centred on position as three quads: a left cap
		/// textured from the left half of the atlas sprite, a middle strip textured from the
		/// sprite's vertical centre line, and a right cap from the right half. w, h and middle are
		/// multipliers of the sprite's pixel size. Each cap is w wide, the middle is middle wide,
		/// and every quad is 2h tall. For example, a 32x16 sprite with w=0.5, h=0.5 and middle=4
		/// gives caps 16 wide, a middle 128 wide and a height of 16, so the bar is 160 wide.
		/// </summary>
		public void DrawSpriteBarHorizontal( Vector2 position, float w, float h, float middle, Color c, int tex_index ) {
			// Every channel, alpha included, is scaled by CONVERT before being stored. c is a
			// struct parameter, so the caller's Color is not changed.
			c.r = c.r * CONVERT;
			c.g = c.g * CONVERT;
			c.b = c.b * CONVERT;
			c.a = c.a * CONVERT;
			// The scaling happens here, before the centring below, so the half-middle shift is
			// measured in pixels and not in sprite units.
			w *= atlas_sprite_size[ tex_index ].x;
			h *= atlas_sprite_size[ tex_index ].y;
			middle *= atlas_sprite_size[ tex_index ].x;

			// Converts the point to coordinates relative to SCREEN_CENTER and moves left by half
			// the middle width, so the middle quad straddles the requested x. With position.x
			// equal to SCREEN_CENTER.x and a middle of 128, position.x becomes -64. The quads then
			// span -80..-64, -64..64 and 64..80.
			position.x = position.x - SCREEN_CENTER.x - middle * 0.5f;
			// Only the centre is subtracted here. The sign flip happens per vertex, where y is
			// written as -position.y, so a larger input y lands lower.
			position.y = position.y - SCREEN_CENTER.y;
			
			// All three quads are written only when slots quadIndex, quadIndex+1 and quadIndex+2
			// all exist. With numTotalQuads=100, quadIndex 97 writes slots 97 to 99, while 98
			// skips the whole bar. No partial bar is written, and quadIndex is left unchanged.
			if ( quadIndex < (numTotalQuads-2) ) {
				//left part
				int j = quadIndex*4;
				
				// Each quad uses four consecutive vertices in this order: j is bottom-left, j+1
				// top-left, j+2 top-right and j+3 bottom-right, with y increasing upward. The
				// colors and UVs entries at the same indices must follow this order.
				vertices[ j ].x = position.x - w ;
				vertices[ j + 1 ].x = position.x - w ;
				vertices[ j + 2 ].x = position.x ;
				vertices[ j + 3 ].x = position.x;
				
				vertices[ j ].y = -position.y - h;
				vertices[ j + 1 ].y = -position.y + h;
				vertices[ j + 2 ].y = -position.y + h;
				vertices[ j + 3 ].y = -position.y - h;
				
				// All three quads sit at the current z_offset depth.
				vertices[ j ].z = vertices[ j + 1 ].z = vertices[ j + 2 ].z = vertices[ j + 3 ].z = z_offset;
				
				colors[ j ] = c;
				colors[ j +1 ] = c;
				colors[ j +2 ] = c;
				colors[ j +3 ] = c;
				
				UVs[ j ].x = atlas_left_top[ tex_index ].x;
				UVs[ j +1 ].x =  atlas_left_top[ tex_index ].x;
				// The left cap's right edge samples the midpoint of the sprite's U range, so the
				// cap shows exactly the left half of the sprite.
				UVs[ j + 3 ].x = UVs[ j + 2 ].x = (atlas_left_top[ tex_index ].x+atlas_right_bottom[ tex_index ].x)*0.5f;
				
				// The top vertices (j+1, j+2) take atlas_left_top.y and the bottom ones (j, j+3)
				// take atlas_right_bottom.y, which keeps the sprite upright after the y flip
				// above.
				UVs[ j  + 2].y = atlas_left_top[ tex_index ].y;
				UVs[ j + 3 ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ j ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ j +1 ].y = atlas_left_top[ tex_index ].y;
				
				// The counter advances after each quad, so j for the next part points at the
				// following four-vertex block.
				quadIndex++;
				
				// middle part
				j = quadIndex*4;
				
				// The middle quad begins exactly where the left cap ends, so the parts share edges
				// without gaps.
				vertices[ j ].x = position.x ;
				vertices[ j + 1 ].x = position.x ;
				vertices[ j + 2 ].x = position.x + middle;
				vertices[ j + 3 ].x = position.x + middle;
				
				vertices[ j ].y = -position.y - h;
				vertices[ j + 1 ].y = -position.y + h;
				vertices[ j + 2 ].y = -position.y + h;
				vertices[ j + 3 ].y = -position.y - h;
				
				vertices[ j ].z = vertices[ j + 1 ].z = vertices[ j + 2 ].z = vertices[ j + 3 ].z = z_offset;
				
				colors[ j ] = c;
				colors[ j +1 ] = c;
				colors[ j +2 ] = c;
				colors[ j +3 ] = c;
				
				// All four corners use the same U midpoint, so the middle strip samples only the
				// sprite's centre column. It can be stretched to any width without distorting the
				// caps. With middle=0 this quad has zero width and still occupies a slot.
				UVs[ j + 3 ].x = UVs[ j + 2 ].x = UVs[ j +1 ].x = UVs[ j ].x = (atlas_left_top[ tex_index ].x+atlas_right_bottom[ tex_index ].x)*0.5f;

				UVs[ j  + 2].y = atlas_left_top[ tex_index ].y;
				UVs[ j + 3 ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ j ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ j +1 ].y = atlas_left_top[ tex_index ].y;
				
				quadIndex++;
				
				// right part
				
				j = quadIndex*4;
				
				// The right cap starts at the middle's right edge, which after the earlier
				// half-middle shift is position.x + middle.
				vertices[ j ].x = position.x + middle ;
				vertices[ j + 1 ].x = position.x + middle ;
				vertices[ j + 2 ].x = position.x + middle + w;
				vertices[ j + 3 ].x = position.x + middle + w;
				
				vertices[ j ].y = -position.y - h;
				vertices[ j + 1 ].y = -position.y + h;
				vertices[ j + 2 ].y = -position.y + h;
				vertices[ j + 3 ].y = -position.y - h;
				
				vertices[ j ].z = vertices[ j + 1 ].z = vertices[ j + 2 ].z = vertices[ j + 3 ].z = z_offset;
				
				colors[ j ] = c;
				colors[ j +1 ] = c;
				colors[ j +2 ] = c;
				colors[ j +3 ] = c;
				
				// The left edge starts at the U midpoint and the right edge at
				// atlas_right_bottom.x, so this cap mirrors the left one by showing the right half
				// of the sprite.
				UVs[ j ].x = UVs[ j +1 ].x = (atlas_left_top[ tex_index ].x+atlas_right_bottom[ tex_index ].x)*0.5f;
				UVs[ j +2 ].x =  atlas_right_bottom[ tex_index ].x;
				UVs[ j + 3 ].x = atlas_right_bottom[ tex_index ].x;
				
				UVs[ j + 2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ j + 3 ].y = atlas_right_bottom[ tex_index ].y;
				
				UVs[ j ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ j +1 ].y = atlas_left_top[ tex_index ].y;
				
				// After a successful draw quadIndex has grown by exactly three.
				quadIndex++;
			}
		}
		
		
		/// <summary>
		/// Fills char_infos with fixed per-index metrics: x, y, width, height, xoffset, yoffset and
		/// xadvance. Indices 32 to 125 are written directly, so NUM_TEXT_CHARS must be greater than
		/// 125, or the assignments throw IndexOutOfRangeException. Within that range, indices 35,
		/// 36, 38, 42, 92 and 124 are never assigned, so they keep the all-zero values from the
		/// loop, as do every index below 32 and every index from 126 up.
		/// </summary>
		public void InitCharInfo() {
			// Clears every field first, so unassigned indices have a defined zero xadvance and
			// size, and calling this method again gives the same table.
			for (int i = 0 ; i < NUM_TEXT_CHARS ; i++ ) {
				char_infos[i].x = 0;
				char_infos[i].y =  0;
				char_infos[i].width = 0;
				char_infos[i].height =  0;
				char_infos[i].xoffset = 0;
				char_infos[i].yoffset =  0;
				char_infos[i].xadvance =  0;
	        }
			
			// Offsets can be negative: index 32 has xoffset -1, and indices 40, 41, 91, 93, 123
			// and 125 have yoffset -1. Code reading this table must keep these values signed.
			char_infos[32].x = 251;
			char_infos[32].y =  29;
			char_infos[32].width = 3;
			char_infos[32].height =  3;
			char_infos[32].xoffset = -1;
			char_infos[32].yoffset =  40;
			char_infos[32].xadvance =  11;
			
			char_infos[33].x = 116;
			char_infos[33].y =  183;
			char_infos[33].width = 8;
			char_infos[33].height =  29;
			char_infos[33].xoffset = 8;
			char_infos[33].yoffset =  4;
			char_infos[33].xadvance =  7;
			
			char_infos[34].x = 240;
			char_infos[34].y =  214;
			char_infos[34].width = 16;
			char_infos[34].height =  12;
			char_infos[34].xoffset = 5;
			char_infos[34].yoffset =  4;
			char_infos[34].xadvance =  14;
			
			char_infos[37].x = 111;
			char_infos[37].y =  38;
			char_infos[37].width = 35;
			char_infos[37].height =  29;
			char_infos[37].xoffset = 8;
			char_infos[37].yoffset =  4;
			char_infos[37].xadvance =  36;
			
			char_infos[39].x = 0;
			char_infos[39].y =  237;
			char_infos[39].width = 10;
			char_infos[39].height =  12;
			char_infos[39].xoffset = 5;
			char_infos[39].yoffset =  4;
			char_infos[39].xadvance =  7;
			
			char_infos[40].x = 26;
			char_infos[40].y =  0;
			char_infos[40].width = 10;
			char_infos[40].height =  40;
			char_infos[40].xoffset = 8;
			char_infos[40].yoffset =  -1;
			char_infos[40].xadvance =  11;
			
			char_infos[41].x = 36;
			char_infos[41].y =  0;
			char_infos[41].width = 10;
			char_infos[41].height =  40;
			char_infos[41].xoffset = 8;
			char_infos[41].yoffset =  -1;
			char_infos[41].xadvance =  11;
			
			char_infos[43].x = 0;
			char_infos[43].y =  214;
			char_infos[43].width = 26;
			char_infos[43].height =  23;
			char_infos[43].xoffset = 8;
			char_infos[43].yoffset =  7;
			char_infos[43].xadvance =  26;
			
			char_infos[44].x = 231;
			char_infos[44].y =  223;
			char_infos[44].width = 9;
			char_infos[44].height =  13;
			char_infos[44].xoffset = 6;
			char_infos[44].yoffset =  26;
			char_infos[44].xadvance =  7;
			
			char_infos[45].x = 49;
			char_infos[45].y =  237;
			char_infos[45].width = 19;
			char_infos[45].height =  7;
			char_infos[45].xoffset = 8;
			char_infos[45].yoffset =  15;
			char_infos[45].xadvance =  20;
			
			char_infos[46].x = 248;
			char_infos[46].y =  177;
			char_infos[46].width = 7;
			char_infos[46].height =  7;
			char_infos[46].xoffset = 8;
			char_infos[46].yoffset =  26;
			char_infos[46].xadvance =  7;
			
			char_infos[47].x = 128;
			char_infos[47].y =  154;
			char_infos[47].width = 26;
			char_infos[47].height =  29;
			char_infos[47].xoffset = 8;
			char_infos[47].yoffset =  4;
			char_infos[47].xadvance =  27;
			
			char_infos[48].x = 160;
			char_infos[48].y =  61;
			char_infos[48].width = 32;
			char_infos[48].height =  29;
			char_infos[48].xoffset = 8;
			char_infos[48].yoffset =  4;
			char_infos[48].xadvance =  32;
			
			// xadvance is independent of width. Index 49 is 20 wide but advances 32, matching its
			// 32-wide neighbours, while index 33 is 8 wide and advances only 7.
			char_infos[49].x = 96;
			char_infos[49].y =  183;
			char_infos[49].width = 20;
			char_infos[49].height =  29;
			char_infos[49].xoffset = 13;
			char_infos[49].yoffset =  4;
			char_infos[49].xadvance =  32;
			
			char_infos[50].x = 192;
			char_infos[50].y =  61;
			char_infos[50].width = 32;
			char_infos[50].height =  29;
			char_infos[50].xoffset = 8;
			char_infos[50].yoffset =  4;
			char_infos[50].xadvance =  32;
			
			char_infos[51].x = 224;
			char_infos[51].y =  61;
			char_infos[51].width = 32;
			char_infos[51].height =  29;
			char_infos[51].xoffset = 8;
			char_infos[51].yoffset =  4;
			char_infos[51].xadvance =  32;
			
			char_infos[52].x = 181;
			char_infos[52].y =  32;
			char_infos[52].width = 35;
			char_infos[52].height =  29;
			char_infos[52].xoffset = 8;
			char_infos[52].yoffset =  4;
			char_infos[52].xadvance =  36;
			
			char_infos[53].x = 0;
			char_infos[53].y =  98;
			char_infos[53].width = 32;
			char_infos[53].height =  29;
			char_infos[53].xoffset = 8;
			char_infos[53].yoffset =  4;
			char_infos[53].xadvance =  32;
			
			char_infos[54].x = 32;
			char_infos[54].y =  98;
			char_infos[54].width = 32;
			char_infos[54].height =  29;
			char_infos[54].xoffset = 8;
			char_infos[54].yoffset =  4;
			char_infos[54].xadvance =  32;
			
			char_infos[55].x = 64;
			char_infos[55].y =  98;
			char_infos[55].width = 32;
			char_infos[55].height =  29;
			char_infos[55].xoffset = 8;
			char_infos[55].yoffset =  4;
			char_infos[55].xadvance =  32;
			
			char_infos[56].x = 96;
			char_infos[56].y =  96;
			char_infos[56].width = 32;
			char_infos[56].height =  29;
			char_infos[56].xoffset = 8;
			char_infos[56].yoffset =  4;
			char_infos[56].xadvance =  32;
			
			char_infos[57].x = 128;
			char_infos[57].y =  96;
			char_infos[57].width = 32;
			char_infos[57].height =  29;
			char_infos[57].xoffset = 8;
			char_infos[57].yoffset =  4;
			char_infos[57].xadvance =  32;
			
			char_infos[58].x = 145;
			char_infos[58].y =  183;
			char_infos[58].width = 7;
			char_infos[58].height =  26;
			char_infos[58].xoffset = 8;
			char_infos[58].yoffset =  7;
			char_infos[58].xadvance =  7;
			
			char_infos[59].x = 226;
			char_infos[59].y =  0;
			char_infos[59].width = 9;
			char_infos[59].height =  32;
			char_infos[59].xoffset = 6;
			char_infos[59].yoffset =  7;
			char_infos[59].xadvance =  7;
			
			char_infos[60].x = 232;
			char_infos[60].y =  148;
			char_infos[60].width = 23;
			char_infos[60].height =  29;
			char_infos[60].xoffset = 8;
			char_infos[60].yoffset =  4;
			char_infos[60].xadvance =  23;
			
			char_infos[61].x = 205;
			char_infos[61].y =  229;
			char_infos[61].width = 26;
			char_infos[61].height =  15;
			char_infos[61].xoffset = 8;
			char_infos[61].yoffset =  11;
			char_infos[61].xadvance =  26;
			
			char_infos[62].x = 52;
			char_infos[62].y =  185;
			char_infos[62].width = 23;
			char_infos[62].height =  29;
			char_infos[62].xoffset = 8;
			char_infos[62].yoffset =  4;
			char_infos[62].xadvance =  23;
			
			char_infos[63].x = 160;
			char_infos[63].y =  90;
			char_infos[63].width = 32;
			char_infos[63].height =  29;
			char_infos[63].xoffset = 8;
			char_infos[63].yoffset =  4;
			char_infos[63].xadvance =  32;
			
			char_infos[64].x = 66;
			char_infos[64].y =  0;
			char_infos[64].width = 41;
			char_infos[64].height =  38;
			char_infos[64].xoffset = 8;
			char_infos[64].yoffset =  0;
			char_infos[64].xadvance =  42;
			
			char_infos[65].x = 192;
			char_infos[65].y =  90;
			char_infos[65].width = 32;
			char_infos[65].height =  29;
			char_infos[65].xoffset = 8;
			char_infos[65].yoffset =  4;
			char_infos[65].xadvance =  32;
			
			char_infos[66].x = 224;
			char_infos[66].y =  90;
			char_infos[66].width = 32;
			char_infos[66].height =  29;
			char_infos[66].xoffset = 8;
			char_infos[66].yoffset =  4;
			char_infos[66].xadvance =  32;
			
			char_infos[67].x = 0;
			char_infos[67].y =  127;
			char_infos[67].width = 32;
			char_infos[67].height =  29;
			char_infos[67].xoffset = 8;
			char_infos[67].yoffset =  4;
			char_infos[67].xadvance =  32;
			
			char_infos[68].x = 32;
			char_infos[68].y =  127;
			char_infos[68].width = 32;
			char_infos[68].height =  29;
			char_infos[68].xoffset = 8;
			char_infos[68].yoffset =  4;
			char_infos[68].xadvance =  32;
			
			char_infos[69].x = 0;
			char_infos[69].y =  156;
			char_infos[69].width = 32;
			char_infos[69].height =  29;
			char_infos[69].xoffset = 8;
			char_infos[69].yoffset =  4;
			char_infos[69].xadvance =  32;
			
			char_infos[70].x = 64;
			char_infos[70].y =  127;
			char_infos[70].width = 32;
			char_infos[70].height =  29;
			char_infos[70].xoffset = 8;
			char_infos[70].yoffset =  4;
			char_infos[70].xadvance =  32;
			
			char_infos[71].x = 96;
			char_infos[71].y =  125;
			char_infos[71].width = 32;
			char_infos[71].height =  29;
			char_infos[71].xoffset = 8;
			char_infos[71].yoffset =  4;
			char_infos[71].xadvance =  32;
			
			char_infos[72].x = 128;
			char_infos[72].y =  125;
			char_infos[72].width = 32;
			char_infos[72].height =  29;
			char_infos[72].xoffset = 8;
			char_infos[72].yoffset =  4;
			char_infos[72].xadvance =  32;
			
			char_infos[73].x = 124;
			char_infos[73].y =  183;
			char_infos[73].width = 7;
			char_infos[73].height =  29;
			char_infos[73].xoffset = 8;
			char_infos[73].yoffset =  4;
			char_infos[73].xadvance =  7;
			
			char_infos[74].x = 26;
			char_infos[74].y =  185;
			char_infos[74].width = 26;
			char_infos[74].height =  29;
			char_infos[74].xoffset = 8;
			char_infos[74].yoffset =  4;
			char_infos[74].xadvance =  26;
			
			char_infos[75].x = 160;
			char_infos[75].y =  119;
			char_infos[75].width = 32;
			char_infos[75].height =  29;
			char_infos[75].xoffset = 8;
			char_infos[75].yoffset =  4;
			char_infos[75].xadvance =  32;
			
			char_infos[76].x = 192;
			char_infos[76].y =  119;
			char_infos[76].width = 32;
			char_infos[76].height =  29;
			char_infos[76].xoffset = 8;
			char_infos[76].yoffset =  4;
			char_infos[76].xadvance =  32;
			
			char_infos[77].x = 38;
			char_infos[77].y =  40;
			char_infos[77].width = 38;
			char_infos[77].height =  29;
			char_infos[77].xoffset = 8;
			char_infos[77].yoffset =  4;
			char_infos[77].xadvance =  39;
			
			char_infos[78].x = 76;
			char_infos[78].y =  38;
			char_infos[78].width = 35;
			char_infos[78].height =  29;
			char_infos[78].xoffset = 8;
			char_infos[78].yoffset =  4;
			char_infos[78].xadvance =  36;
			
			char_infos[79].x = 224;
			char_infos[79].y =  119;
			char_infos[79].width = 32;
			char_infos[79].height =  29;
			char_infos[79].xoffset = 8;
			char_infos[79].yoffset =  4;
			char_infos[79].xadvance =  32;
			
			char_infos[80].x = 128;
			char_infos[80].y =  67;
			char_infos[80].width = 32;
			char_infos[80].height =  29;
			char_infos[80].xoffset = 8;
			char_infos[80].yoffset =  4;
			char_infos[80].xadvance =  32;
			
			// This entry advances less than its width (35 wide, advance 33), so the next entry
			// placed after it overlaps its last columns unless other code spaces it out.
			char_infos[81].x = 216;
			char_infos[81].y =  32;
			char_infos[81].width = 35;
			char_infos[81].height =  29;
			char_infos[81].xoffset = 8;
			char_infos[81].yoffset =  4;
			char_infos[81].xadvance =  33;
			
			char_infos[82].x = 32;
			char_infos[82].y =  156;
			char_infos[82].width = 32;
			char_infos[82].height =  29;
			char_infos[82].xoffset = 8;
			char_infos[82].yoffset =  4;
			char_infos[82].xadvance =  32;
			
			char_infos[83].x = 64;
			char_infos[83].y =  156;
			char_infos[83].width = 32;
			char_infos[83].height =  29;
			char_infos[83].xoffset = 8;
			char_infos[83].yoffset =  4;
			char_infos[83].xadvance =  32;
			
			char_infos[84].x = 96;
			char_infos[84].y =  154;
			char_infos[84].width = 32;
			char_infos[84].height =  29;
			char_infos[84].xoffset = 8;
			char_infos[84].yoffset =  4;
			char_infos[84].xadvance =  32;
			
			char_infos[85].x = 0;
			char_infos[85].y =  69;
			char_infos[85].width = 32;
			char_infos[85].height =  29;
			char_infos[85].xoffset = 8;
			char_infos[85].yoffset =  4;
			char_infos[85].xadvance =  32;
			
			char_infos[86].x = 32;
			char_infos[86].y =  69;
			char_infos[86].width = 32;
			char_infos[86].height =  29;
			char_infos[86].xoffset = 8;
			char_infos[86].yoffset =  4;
			char_infos[86].xadvance =  32;
			
			char_infos[87].x = 0;
			char_infos[87].y =  40;
			char_infos[87].width = 38;
			char_infos[87].height =  29;
			char_infos[87].xoffset = 8;
			char_infos[87].yoffset =  4;
			char_infos[87].xadvance =  39;
			
			char_infos[88].x = 146;
			char_infos[88].y =  32;
			char_infos[88].width = 35;
			char_infos[88].height =  29;
			char_infos[88].xoffset = 8;
			char_infos[88].yoffset =  4;
			char_infos[88].xadvance =  36;
			
			char_infos[89].x = 64;
			char_infos[89].y =  69;
			char_infos[89].width = 32;
			char_infos[89].height =  29;
			char_infos[89].xoffset = 8;
			char_infos[89].yoffset =  4;
			char_infos[89].xadvance =  32;
			
			char_infos[90].x = 96;
			char_infos[90].y =  67;
			char_infos[90].width = 32;
			char_infos[90].height =  29;
			char_infos[90].xoffset = 8;
			char_infos[90].yoffset =  4;
			char_infos[90].xadvance =  32;
			
			char_infos[91].x = 56;
			char_infos[91].y =  0;
			char_infos[91].width = 10;
			char_infos[91].height =  40;
			char_infos[91].xoffset = 8;
			char_infos[91].yoffset =  -1;
			char_infos[91].xadvance =  11;
			
			char_infos[93].x = 46;
			char_infos[93].y =  0;
			char_infos[93].width = 10;
			char_infos[93].height =  40;
			char_infos[93].xoffset = 8;
			char_infos[93].yoffset =  -1;
			char_infos[93].xadvance =  11;
			
			char_infos[94].x = 234;
			char_infos[94].y =  200;
			char_infos[94].width = 21;
			char_infos[94].height =  14;
			char_infos[94].xoffset = 8;
			char_infos[94].yoffset =  2;
			char_infos[94].xadvance =  22;
			
			char_infos[95].x = 20;
			char_infos[95].y =  237;
			char_infos[95].width = 29;
			char_infos[95].height =  7;
			char_infos[95].xoffset = 8;
			char_infos[95].yoffset =  26;
			char_infos[95].xadvance =  29;
			
			char_infos[96].x = 10;
			char_infos[96].y =  237;
			char_infos[96].width = 10;
			char_infos[96].height =  12;
			char_infos[96].xoffset = 8;
			char_infos[96].yoffset =  4;
			char_infos[96].xadvance =  7;
			
			char_infos[97].x = 26;
			char_infos[97].y =  214;
			char_infos[97].width = 26;
			char_infos[97].height =  23;
			char_infos[97].xoffset = 8;
			char_infos[97].yoffset =  10;
			char_infos[97].xadvance =  26;
			
			char_infos[98].x = 154;
			char_infos[98].y =  154;
			char_infos[98].width = 26;
			char_infos[98].height =  29;
			char_infos[98].xoffset = 8;
			char_infos[98].yoffset =  4;
			char_infos[98].xadvance =  26;
			
			char_infos[99].x = 52;
			char_infos[99].y =  214;
			char_infos[99].width = 26;
			char_infos[99].height =  23;
			char_infos[99].xoffset = 8;
			char_infos[99].yoffset =  10;
			char_infos[99].xadvance =  26;
			
			char_infos[100].x = 206;
			char_infos[100].y =  148;
			char_infos[100].width = 26;
			char_infos[100].height =  29;
			char_infos[100].xoffset = 8;
			char_infos[100].yoffset =  4;
			char_infos[100].xadvance =  26;
			
			char_infos[101].x = 78;
			char_infos[101].y =  214;
			char_infos[101].width = 26;
			char_infos[101].height =  23;
			char_infos[101].xoffset = 8;
			char_infos[101].yoffset =  10;
			char_infos[101].xadvance =  26;
			
			char_infos[102].x = 235;
			char_infos[102].y =  0;
			char_infos[102].width = 21;
			char_infos[102].height =  29;
			char_infos[102].xoffset = 5;
			char_infos[102].yoffset =  4;
			char_infos[102].xadvance =  18;
			
			char_infos[103].x = 122;
			char_infos[103].y =  0;
			char_infos[103].width = 26;
			char_infos[103].height =  32;
			char_infos[103].xoffset = 8;
			char_infos[103].yoffset =  10;
			char_infos[103].xadvance =  26;
			
			char_infos[104].x = 0;
			char_infos[104].y =  185;
			char_infos[104].width = 26;
			char_infos[104].height =  29;
			char_infos[104].xoffset = 8;
			char_infos[104].yoffset =  4;
			char_infos[104].xadvance =  26;
			
			char_infos[105].x = 138;
			char_infos[105].y =  183;
			char_infos[105].width = 7;
			char_infos[105].height =  29;
			char_infos[105].xoffset = 8;
			char_infos[105].yoffset =  4;
			char_infos[105].xadvance =  7;
			
			// Index 106 has xoffset 0 and width 15 but an advance of 7, so most of its width
			// extends past the advance.
			char_infos[106].x = 107;
			char_infos[106].y =  0;
			char_infos[106].width = 15;
			char_infos[106].height =  38;
			char_infos[106].xoffset = 0;
			char_infos[106].yoffset =  4;
			char_infos[106].xadvance =  7;
			
			char_infos[107].x = 180;
			char_infos[107].y =  148;
			char_infos[107].width = 26;
			char_infos[107].height =  29;
			char_infos[107].xoffset = 8;
			char_infos[107].yoffset =  4;
			char_infos[107].xadvance =  26;
			
			char_infos[108].x = 131;
			char_infos[108].y =  183;
			char_infos[108].width = 7;
			char_infos[108].height =  29;
			char_infos[108].xoffset = 8;
			char_infos[108].yoffset =  4;
			char_infos[108].xadvance =  7;
			
			char_infos[109].x = 152;
			char_infos[109].y =  183;
			char_infos[109].width = 38;
			char_infos[109].height =  23;
			char_infos[109].xoffset = 8;
			char_infos[109].yoffset =  10;
			char_infos[109].xadvance =  39;
			
			char_infos[110].x = 104;
			char_infos[110].y =  212;
			char_infos[110].width = 26;
			char_infos[110].height =  23;
			char_infos[110].xoffset = 8;
			char_infos[110].yoffset =  10;
			char_infos[110].xadvance =  26;
			
			char_infos[111].x = 130;
			char_infos[111].y =  212;
			char_infos[111].width = 26;
			char_infos[111].height =  23;
			char_infos[111].xoffset = 8;
			char_infos[111].yoffset =  10;
			char_infos[111].xadvance =  26;
			
			char_infos[112].x = 174;
			char_infos[112].y =  0;
			char_infos[112].width = 26;
			char_infos[112].height =  32;
			char_infos[112].xoffset = 8;
			char_infos[112].yoffset =  10;
			char_infos[112].xadvance =  26;
			
			char_infos[113].x = 200;
			char_infos[113].y =  0;
			char_infos[113].width = 26;
			char_infos[113].height =  32;
			char_infos[113].xoffset = 8;
			char_infos[113].yoffset =  10;
			char_infos[113].xadvance =  26;
			
			char_infos[114].x = 182;
			char_infos[114].y =  229;
			char_infos[114].width = 23;
			char_infos[114].height =  23;
			char_infos[114].xoffset = 8;
			char_infos[114].yoffset =  10;
			char_infos[114].xadvance =  23;
			
			char_infos[115].x = 156;
			char_infos[115].y =  206;
			char_infos[115].width = 26;
			char_infos[115].height =  23;
			char_infos[115].xoffset = 8;
			char_infos[115].yoffset =  10;
			char_infos[115].xadvance =  26;
			
			char_infos[116].x = 75;
			char_infos[116].y =  185;
			char_infos[116].width = 21;
			char_infos[116].height =  29;
			char_infos[116].xoffset = 5;
			char_infos[116].yoffset =  4;
			char_infos[116].xadvance =  18;
			
			char_infos[117].x = 182;
			char_infos[117].y =  206;
			char_infos[117].width = 26;
			char_infos[117].height =  23;
			char_infos[117].xoffset = 8;
			char_infos[117].yoffset =  10;
			char_infos[117].xadvance =  26;
			
			char_infos[118].x = 208;
			char_infos[118].y =  200;
			char_infos[118].width = 26;
			char_infos[118].height =  23;
			char_infos[118].xoffset = 8;
			char_infos[118].yoffset =  10;
			char_infos[118].xadvance =  26;
			
			char_infos[119].x = 190;
			char_infos[119].y =  177;
			char_infos[119].width = 29;
			char_infos[119].height =  23;
			char_infos[119].xoffset = 8;
			char_infos[119].yoffset =  10;
			char_infos[119].xadvance =  29;
			
			char_infos[120].x = 219;
			char_infos[120].y =  177;
			char_infos[120].width = 29;
			char_infos[120].height =  23;
			char_infos[120].xoffset = 8;
			char_infos[120].yoffset =  10;
			char_infos[120].xadvance =  29;
			
			char_infos[121].x = 148;
			char_infos[121].y =  0;
			char_infos[121].width = 26;
			char_infos[121].height =  32;
			char_infos[121].xoffset = 8;
			char_infos[121].yoffset =  10;
			char_infos[121].xadvance =  26;
			
			char_infos[122].x = 156;
			char_infos[122].y =  229;
			char_infos[122].width = 26;
			char_infos[122].height =  23;
			char_infos[122].xoffset = 8;
			char_infos[122].yoffset =  10;
			char_infos[122].xadvance =  26;
			
			char_infos[123].x = 13;
			char_infos[123].y =  0;
			char_infos[123].width = 13;
			char_infos[123].height =  40;
			char_infos[123].xoffset = 8;
			char_infos[123].yoffset =  -1;
			char_infos[123].xadvance =  14;
			
			// Entries 123 and 125 share the same size and metrics and differ only in x, so only
			// the source rectangle distinguishes them.
			char_infos[125].x = 0;
			char_infos[125].y =  0;
			char_infos[125].width = 13;
			char_infos[125].height =  40;
			char_infos[125].xoffset = 8;
			char_infos[125].yoffset =  -1;
			char_infos[125].xadvance =  14;
			
        }
		
		/// <summary>
		/// Blends C_enemy_c1_1 toward C_enemy_c2_1. Unity's Color.Lerp clamps range to 0..1, so 0
		/// returns the first color, 1 the second, and values outside that range stop at the ends.
		/// For example, 0.25 gives 75% of the first and 25% of the second, per channel. EnemyColor2
		/// to EnemyColor4 do the same with the _2 to _4 color pairs.
		/// </summary>
		public Color EnemyColor1( float range ) {
			return Color.Lerp( C_enemy_c1_1, C_enemy_c2_1, range );
		}
		public Color EnemyColor2( float range ) {
			return Color.Lerp( C_enemy_c1_2, C_enemy_c2_2, range );
		}
		public Color EnemyColor3( float range ) {
			return Color.Lerp( C_enemy_c1_3, C_enemy_c2_3, range );
		}
		public Color EnemyColor4( float range ) {
			return Color.Lerp( C_enemy_c1_4, C_enemy_c2_4, range );
		}
		
		/// <summary>
		/// The Red variants blend c0 toward c1, ending where the plain variants start. For each
		/// suffix the three families cover c0→c1, c1→c2 and c2→c3 as one chain.
		/// </summary>
		public Color EnemyColor1Red( float range ) {
			return Color.Lerp( C_enemy_c0_1, C_enemy_c1_1, range );
		}
		public Color EnemyColor2Red( float range ) {
			return Color.Lerp( C_enemy_c0_2, C_enemy_c1_2, range );
		}
		public Color EnemyColor3Red( float range ) {
			return Color.Lerp( C_enemy_c0_3, C_enemy_c1_3, range );
		}
		public Color EnemyColor4Red( float range ) {
			return Color.Lerp( C_enemy_c0_4, C_enemy_c1_4, range );
		}
		
		/// <summary>
		/// The Aqua variants start at c2, where the plain variants end, and blend toward c3, using
		/// the same clamped range.
		/// </summary>
		public Color EnemyColor1Aqua( float range ) {
			return Color.Lerp( C_enemy_c2_1, C_enemy_c3_1, range );
		}
		public Color EnemyColor2Aqua( float range ) {
			return Color.Lerp( C_enemy_c2_2, C_enemy_c3_2, range );
		}
		public Color EnemyColor3Aqua( float range ) {
			return Color.Lerp( C_enemy_c2_3, C_enemy_c3_3, range );
		}
		public Color EnemyColor4Aqua( float range ) {
			return Color.Lerp( C_enemy_c2_4, C_enemy_c3_4, range );
		}
		
		
		/// <summary>
		/// Only stores the request. Nothing is audible until UpdateMusicTrack runs, and calling
		/// this again before the switch simply replaces the pending track.
		/// </summary>
		public void PlayMusicTrack( int track ) {
			music_track_next = track;
		}

		/// <summary>
		/// Needs to be called once per frame. Each call moves either the fade or the volume by
		/// twice FRAMETIME_ACTUAL, and then pushes the combined level to audio.
		/// </summary>
		public void UpdateMusicTrack() {

			// While a different track is pending, music_fade falls and is clamped at 0. The switch
			// happens once the effective level music_fade*music_volume is at or below 0.2, not at
			// silence. With music_volume 1 and FRAMETIME_ACTUAL 1/60, fade drops 1/30 per call and
			// reaches the threshold after about 24 calls. A lower music_volume reaches it sooner,
			// and with music_volume 0 it switches on the first call.
			if ( music_track_next != music_track_playing ) {
				music_fade = Mathf.Max( 0, music_fade - FRAMETIME_ACTUAL * 2 );
				if ( music_fade * music_volume <= 0.2f ) {
					// The new track starts with music_fade reset to 1, so the level jumps straight
					// back to music_volume rather than fading in. music_track_playing is updated
					// in the same step, so later calls take the else branch.
					audio.PlayMusic( music_track_next );
					music_fade = 1;
					music_track_playing = music_track_next;
				}
			} else {
				// When no change is pending, music_volume rises toward 1 at the same rate and is
				// capped there. music_fade is not touched in this branch.
				music_volume = Mathf.Min( 1, music_volume + FRAMETIME_ACTUAL * 2 );
			}

			// The level sent every call is the product of both factors, so either one at 0
			// silences the music.
			audio.AdjustMusicVolume( music_fade * music_volume );
		}
		/// <summary>
		/// Sets each of the eight sound counters back to zero together. Any new counter added to
		/// the class has to be added here as well, or it will not be reset.
		/// </summary>
		public void ResetSoundCounts() {
			sound_spawn = 0;
			sound_hit = 0;
			sound_shield = 0;
			sound_small_die = 0;
			sound_large_die = 0;
			sound_drone_spawn = 0;
			sound_player_shield = 0;
			sound_electro = 0;
		}
}
}
