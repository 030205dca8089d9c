/*
 * Writes textured quads (sprites, glyphs and boxes) into the vertex, UV and color arrays of a
 * render layer. StartDrawing binds those arrays and resets quadIndex, each draw call fills the
 * four entries at quadIndex*4 and advances it, and EndDrawing hands the final count back to the
 * layer. Every draw call scales its color by CONVERT, shifts the position by SCREEN_CENTER and
 * negates y. Any draw made once quadIndex reaches numTotalQuads is dropped without error. Sprite
 * UVs come from two per-atlas tables built in InitAtlasUVs and chosen by SetAtlas; text uses
 * separate per-character tables built in InitTextUVs.
 */
using UnityEngine;

using System;

using Random = UnityEngine.Random;

using Mathf = UnityEngine.Mathf;




namespace Ralvelia

{
	public partial class RGame {

		// Box, corner and item drawing functions.
		//---------------------------------------------------------

		void DrawCorner( Color c, float x, float y, float s, float rotation )
		{
			// s is divided by 512 before DrawSpriteRotated multiplies it by half the pixel size of
			// atlas entry 1. So a corner spans s units only when that entry is 512 pixels wide.
			DrawSpriteRotated( x*Vector2.right + y*Vector2.up, Vector2.one * (s/512f), rotation, c,1);
		}

		void DrawBox( Color c, float x, float y, float w, float h )
		{
			// The half-extent is w/128 (or h/128) times half the pixel size of atlas entry 50. A
			// 64-pixel entry with w = 128 therefore gives a quad 64 units wide.
			DrawSprite( x*Vector2.right + y*Vector2.up, w*Vector2.right/128f + h*Vector2.up/128f, c,50 );
		}

		/// <summary>
		/// Unlike DrawBox, the size is divided by 64 rather than 128, so equal sizes make a quad
		/// twice as large. The incoming alpha of c is replaced by alpha * alpha_mod.
		/// </summary>
		public void DrawBoxSize( Color c, Vector2 v1, float sx, float sy, float alpha_mod, float alpha )
		{
			Vector2 v2 = sx*Vector2.right + sy*Vector2.up;
			c.a = alpha * alpha_mod;
			DrawSprite( v1, v2/64f, c,50 );
		}

		/// <summary>
		/// Draws the under-layer of every live item. It must be called before DrawItems for those
		/// quads to come earlier in the buffer.
		/// </summary>
		void DrawItemsBack(){
			for( int i=0; i < ItemManager.MAX_ITEMS; i++ )
			{
				if( item_manager.item[ i ].alive )
				{
					Item item = item_manager.item[ i ];
					// A new random blend between color4 and color3 is picked on every call, so the
					// color changes from frame to frame.
					Color c = Color.Lerp(item.color4, item.color3, Random.Range(0f,1f));
					// Alpha is put on a 0..255 scale here, and the draw call multiplies it by
					// CONVERT afterwards. No clamp is applied, unlike in DrawItems.
					c.a = item.alpha * 255.0f;
					DrawSpriteRotated( item.position, item.scale2, item.rotation, c, item.texture_index2 ); // modded by sin wave

					switch (item.type){
						case ItemType.GOLD_SMALL:
						case ItemType.GOLD_MED:
						case ItemType.GOLD_LARGE:
						
						// Gold gets an extra quad using texture 114 at a quarter of the 255 scale.
						// It is rotated by item.timer rather than item.rotation, so it spins as
						// the timer changes.
						c.a = item.alpha * 64.0f;
						DrawSpriteRotated( item.position, item.scale2, item.timer, c, 114 );

						break;
						case ItemType.AMMO_KEY:
						c.a = item.alpha * 128.0f;
						// The ammo key's extra quad uses texture 109 at four times scale2 and half
						// of the 255 scale.
						DrawSprite( item.position, item.scale2 * 4.0f, c, 109 );
						break;
					}
				}
			}
		}


		/// <summary>
		/// Draws the main sprite of every live item. An upgrade station also gets an extra sprite
		/// and a count label, but only when CalculatePointsRemaining(0) is above zero.
		/// </summary>
		void DrawItems()
		{
			for( int i=0; i < ItemManager.MAX_ITEMS; i++ )
			{
				if( item_manager.item[ i ].alive )
				{
					Item item = item_manager.item[ i ];
					Color c = Color.Lerp(item.color, item.color2, Random.Range(0f,1f));
					// Clamped so that an item alpha above 1 still yields at most 255 before
					// CONVERT is applied.
					c.a = Mathf.Min( 255.0f, item.alpha * 255.0f);
					
					switch( item.type )
					{
						case ItemType.UPGRADE_STATION:
						int remaining = CalculatePointsRemaining(0);

						// Only draw if points are remaining.
						if( remaining > 0 )
						{
							Color c2 = Color.Lerp(item.color3, item.color4, Random.Range(0f,1f));
							c2.a = item.alpha * 255.0f;
							// Texture 25 is drawn at 0.7 times its atlas half-size around the
							// item.
							DrawSprite( item.position, Vector2.one * 0.7f, c2, 25);
						
							// Center ammo display.
							DrawStringAlignCenter("("+remaining.ToString( )+")", item.position + 24.0f * Vector2.up, 10.0f, c2);						}
						
						break;
					}

					// Drawn after the station extras for every item type, so its quad always
					// follows them in the buffer.
					DrawSpriteRotated( item.position, item.scale, item.rotation, c, item.texture_index ); // modded by sin wave

				}
			}
		}

		// Atlas and text UV setup, and the quad buffer of a layer.
		//------------------------------------------------------------

		public void InitAtlasUVs( )
		{
			// InitAtlas must fill atlas_coordinates, atlas_width and atlas_height before the pixel
			// rectangles below are turned into UVs.
			InitAtlas();
			
			int num = atlas_coordinates.Length;
			
			atlas_left_top_b = new Vector2[ num ];
			atlas_right_bottom_b = new Vector2[ num ];
			atlas_sprite_size_b = new Vector2[num];
			
			for( int i=0; i < num; i++ )
			{
				atlas_left_top_b[ i ].x = (float) atlas_coordinates[ i ].left / (float)atlas_width;
				// V is flipped because pixel rows count down from the top. Example: in a
				// 1024-pixel-high atlas, top 0 gives v 1.0.
				atlas_left_top_b[ i ].y = 1.0f - (float) atlas_coordinates[ i ].top / (float)atlas_height;
				
				atlas_right_bottom_b[ i ].x = (float) (atlas_coordinates[ i ].width+atlas_coordinates[ i ].left) / (float) atlas_width;
				// Continuing the example, top 0 with height 64 gives a bottom v of 1 - 64/1024 =
				// 0.9375.
				atlas_right_bottom_b[ i ].y = 1.0f - (float) (atlas_coordinates[ i ].height+atlas_coordinates[ i ].top) / (float) atlas_height;
				
				// Sizes are stored as half the pixel width and height, because the draw calls use
				// them as half-extents around a centre.
				atlas_sprite_size_b[i].x=atlas_coordinates[i].width*0.5f;
				atlas_sprite_size_b[i].y=atlas_coordinates[i].height*0.5f;
			}
			
			// The second atlas repeats the same conversion, using its own coordinates and
			// dimensions.
			InitAtlasN();
			
			num = atlas_coordinates_n.Length;
			
			atlas_left_top_n = new Vector2[ num ];
			atlas_right_bottom_n = new Vector2[ num ];
			atlas_sprite_size_n = new Vector2[num];
			
			for( int i=0; i < num; i++ )
			{
				atlas_left_top_n[ i ].x = (float) atlas_coordinates_n[ i ].left / (float)atlas_width_n;
				atlas_left_top_n[ i ].y = 1.0f - (float) atlas_coordinates_n[ i ].top / (float)atlas_height_n;
				
				atlas_right_bottom_n[ i ].x = (float) (atlas_coordinates_n[ i ].width+atlas_coordinates_n[ i ].left) / (float) atlas_width_n;
				atlas_right_bottom_n[ i ].y = 1.0f - (float) (atlas_coordinates_n[ i ].height+atlas_coordinates_n[ i ].top) / (float) atlas_height_n;
				
				atlas_sprite_size_n[i].x=atlas_coordinates_n[i].width*0.5f;
				atlas_sprite_size_n[i].y=atlas_coordinates_n[i].height*0.5f;
			}
			
			
			// InitCharInfo has to run before InitTextUVs, which reads char_infos together with
			// atlas_coordinates[0].
			InitCharInfo();
			InitTextUVs();
		}
		
		/// <summary>
		/// Only the array references are swapped, so InitAtlasUVs must have run first. The choice
		/// holds for every sprite draw until the next call.
		/// </summary>
		public void SetAtlas(bool normal){
			if(normal){
				atlas_left_top = atlas_left_top_n;
				atlas_right_bottom = atlas_right_bottom_n;
				atlas_sprite_size = atlas_sprite_size_n;
			}else{
				atlas_left_top = atlas_left_top_b;
				atlas_right_bottom = atlas_right_bottom_b;
				atlas_sprite_size = atlas_sprite_size_b;
			}
		}

		///////////////////////////////////////////////////////

		public void InitTextUVs( )
		{
			// One entry is made per character code, and the string drawers index these arrays
			// directly by the code.
			text_left_top = new Vector2[ NUM_TEXT_CHARS ];
			text_right_bottom = new Vector2[ NUM_TEXT_CHARS ];
			text_width_height = new Vector2[ NUM_TEXT_CHARS ];
			text_offset = new Vector2[ NUM_TEXT_CHARS ];
			text_advance = new float[ NUM_TEXT_CHARS ];

			// Glyph rectangles in char_infos are offsets from the top-left corner of atlas entry 0
			// in the first atlas. They are therefore converted with atlas_width and atlas_height,
			// whatever SetAtlas has chosen.
			int left = atlas_coordinates[ 0 ].left;
			int top = atlas_coordinates[ 0 ].top;

			char c = ' ';

			for( int i=0; i < NUM_TEXT_CHARS; i++ )
			{
				text_left_top[ i ].x = (float) (left+char_infos[ i ].x) / (float)atlas_width;
				text_left_top[ i ].y = 1.0f - (float) (top+char_infos[ i ].y) / (float)atlas_height;
				
				text_right_bottom[ i ].x = (float) (left+char_infos[ i ].x+char_infos[ i ].width) / (float) atlas_width;
				text_right_bottom[ i ].y = 1.0f - (float) (top+char_infos[ i ].y+char_infos[ i ].height) / (float) atlas_height;
				
				// Glyph metrics are divided by char_base, so the draw scale is measured in
				// character-base units. A glyph as wide as char_base spans 2*scale units, because
				// the drawers double the width.
				text_width_height[ i ].x = (float) char_infos[ i ].width / (float) char_base;
				text_width_height[ i ].y = (float) char_infos[ i ].height / (float) char_base;
				
				text_offset[ i ].x = (float) char_infos[ i ].xoffset / (float) char_base;
				text_offset[ i ].y = (float) char_infos[ i ].yoffset / (float) char_base;
				
				text_advance[ i ] = (float) char_infos[ i ].xadvance / (float) char_base;
				
				// The index itself is the character code, so the switch below tests each entry's
				// own character.
				c = (char)i;
				
				// Adjustments.
				switch( c )
				{
					case 'g':
					case 'j':
					case 'p':
					case 'q':
					case 'y':
					case '[':
					case ']':
					case '(':
					case ')':
					
					// Raising the y offset by 0.225 char_base moves these glyphs 0.225*scale lower
					// in vertex y, because the drawers negate position.y + offset.
					text_offset[i].y += 0.225f;
					
					break;
				}
				
				// Char Spacing.
				
				if(c=='j'){
					// Only 'j' gets extra advance, adding 0.08*scale*2 units of space after it.
					text_advance[i]+=0.08f;
				}
			}
		
		}

		///////////////////////////////////////////////////////

		public void FadeQuads( float fade )
		{
			// Only the quads written since StartDrawing are touched, which is quadIndex*4
			// vertices. start_index is left set to that count.
			start_index=quadIndex*4;
			for(int i=0;i<start_index;i++){
				// RGB is multiplied but alpha is not. Calling this again compounds the fade, so
				// 0.5 twice leaves a quarter.
				colors[i].r*=fade;
				colors[i].g*=fade;
				colors[i].b*=fade;
				
				// The depth push grows as the fade deepens. Fade 1 adds nothing, 0.5 adds 75, and
				// 0 adds 150. It adds again on every call.
				vertices[i].z+=150f*(1-fade);
			}
			
		}


		public void StartDrawing( UnityRenderLayer url )
		{
			// The layer's arrays are bound by reference, so every later draw writes straight into
			// them. Resetting quadIndex means this frame overwrites from the first quad.
			numTotalQuads = url.MXnumQuads;
			quadIndex = 0;
			vertices = url.MXvertices;
			UVs = url.MXUVs;
			colors = url.MXcolors;
		}

		///////////////////////////////////////////////////////

		public void EndDrawing( UnityRenderLayer url )
		{
			// quadIndex is the number of quads actually written, capped at numTotalQuads.
			url.EndDrawing( quadIndex );
		}

		// Basic Drawing Functions

		public void DrawStringAlignLeft( string s, Vector2 position, float scale, Color c )
		{
			// The colour is scaled once per string, and every glyph quad shares it.
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			int i = 0;

			// The baseline is shifted by STRING_OFFSET in proportion to scale, so text sits the
			// same way relative to position at any size.
			position.y -= STRING_OFFSET * scale;

			for( int j=0; j < s.Length; j++ ) {
				// The code is cast to a byte, so it always indexes inside 0..255 of the text
				// tables.
				i = (byte) s[ j ];

				// A space makes no quad but still advances the pen. When the buffer is full, the
				// remaining glyphs are skipped but the pen keeps moving.
				if( s[ j ] != ' ' && quadIndex < numTotalQuads ) {
					int index = quadIndex*4;

					vertices[ index ].x 	= position.x + text_offset[ i ].x * scale;
					vertices[ index+1 ].x	= position.x + text_offset[ i ].x * scale;
					vertices[ index+2 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
					vertices[ index+3 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
				
					// Vertices 0 and 3 form the lower edge and 1 and 2 the upper edge, each half a
					// glyph height from the negated centre line. The UVs below pair the low v with
					// 0 and 3 and the high v with 1 and 2.
					vertices[ index ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index+1 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+2 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+3 ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;
				
					colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;
				
					UVs[ index ].x		= text_left_top[ i ].x;
					UVs[ index+1 ].x	= text_left_top[ i ].x;
					UVs[ index+2 ].x	= text_right_bottom[ i ].x;
					UVs[ index+3 ].x	= text_right_bottom[ i ].x;
				
					UVs[ index+2 ].y = text_left_top[ i ].y;
					UVs[ index+3 ].y = text_right_bottom[ i ].y;
				
					UVs[ index ].y = text_right_bottom[ i ].y;
					UVs[ index+1 ].y = text_left_top[ i ].y;
				
					quadIndex++;
				}
				// The pen moves by twice advance*scale, which matches the doubled glyph width
				// above.
				position.x += text_advance[ i ] * scale * 2.0f;
			}
		}	

///////////////

		public void DrawStringAlignRight( string s, Vector2 position, float scale, Color c )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			int i = 0;

			position.y -= STRING_OFFSET * scale;

			for( int j=0; j < s.Length; j++ )
			{
				// Here the code is used uncast, so every character must be below NUM_TEXT_CHARS.
				// The first pass backs the pen up by the full rendered width so the string ends at
				// position.x.
				i = s[ j ];
				
				// Example: two glyphs with advance 0.5 at scale 10 move the start 20 units left,
				// and the draw pass then moves it 20 right again.
				position.x -= text_advance[ i ] * scale * 2.0f;
			}
			
			for( int j=0; j < s.Length; j++ ) {
				i = s[ j ];

				if( s[ j ] != ' ' && quadIndex < numTotalQuads ) {
					int index = quadIndex*4;

					vertices[ index ].x 	= position.x + text_offset[ i ].x * scale;
					vertices[ index+1 ].x	= position.x + text_offset[ i ].x * scale;
					vertices[ index+2 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
					vertices[ index+3 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
				
					vertices[ index ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index+1 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+2 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+3 ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;
				
					colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;
				
					UVs[ index ].x		= text_left_top[ i ].x;
					UVs[ index+1 ].x	= text_left_top[ i ].x;
					UVs[ index+2 ].x	= text_right_bottom[ i ].x;
					UVs[ index+3 ].x	= text_right_bottom[ i ].x;
				
					UVs[ index+2 ].y = text_left_top[ i ].y;
					UVs[ index+3 ].y = text_right_bottom[ i ].y;
				
					UVs[ index ].y = text_right_bottom[ i ].y;
					UVs[ index+1 ].y = text_left_top[ i ].y;
				
					quadIndex++;
				}
				position.x += text_advance[ i ] * scale * 2.0f;
			}
		}	


////////////////

		public void DrawStringAlignCenter( string s, Vector2 position, float scale, Color c )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			int i = 0;

			position.y -= STRING_OFFSET * scale;

			for( int j=0; j < s.Length; j++ )
			{
			i = s[ j ];
				
				// This subtracts only advance*scale, half of the 2*advance*scale drawn per glyph,
				// so the string is centred. With the same example the start moves 10 left of
				// position.x for a width of 20.
				position.x -= text_advance[ i ] * scale;
			}
			
			for( int j=0; j < s.Length; j++ ) {
				i = s[ j ];

				if( s[ j ] != ' ' && quadIndex < numTotalQuads ) {
					int index = quadIndex*4;

					vertices[ index ].x 	= position.x + text_offset[ i ].x * scale;
					vertices[ index+1 ].x	= position.x + text_offset[ i ].x * scale;
					vertices[ index+2 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
					vertices[ index+3 ].x	= position.x + text_offset[ i ].x * scale + text_width_height[ i ].x * scale * 2.0f;
				
					vertices[ index ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index+1 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+2 ].y = -(position.y + text_offset[ i ].y * scale) + text_width_height[ i ].y * scale;
					vertices[ index+3 ].y 	= -(position.y + text_offset[ i ].y * scale) - text_width_height[ i ].y * scale;
					vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;
				
					colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;
				
					UVs[ index ].x		= text_left_top[ i ].x;
					UVs[ index+1 ].x	= text_left_top[ i ].x;
					UVs[ index+2 ].x	= text_right_bottom[ i ].x;
					UVs[ index+3 ].x	= text_right_bottom[ i ].x;
				
					UVs[ index+2 ].y = text_left_top[ i ].y;
					UVs[ index+3 ].y = text_right_bottom[ i ].y;
				
					UVs[ index ].y = text_right_bottom[ i ].y;
					UVs[ index+1 ].y = text_left_top[ i ].y;
				
					quadIndex++;
				}
				position.x += text_advance[ i ] * scale * 2.0f;
			}
		}	

		/// <summary>
		/// Rotation is in radians via Mathf.Sin/Cos and turns the quad about its centre. At
		/// rotation 0, sin is 0 and cos is 1, so the corners reduce to those of DrawSprite.
		/// </summary>
		public void DrawSpriteRotated( Vector2 position, Vector2 scale, float rotation, Color c, int tex_index )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			// scale multiplies the atlas half-size, so scale 1 on a 64-pixel entry gives a quad 64
			// units wide.
			scale.x*=atlas_sprite_size[tex_index].x;
			scale.y*=atlas_sprite_size[tex_index].y;
			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				float sin = Mathf.Sin(rotation);
				float cos = Mathf.Cos(rotation);

				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - cos*scale.x - sin*scale.y;
				vertices[ index+1 ].x = position.x - cos*scale.x + sin*scale.y;
				vertices[ index+2 ].x = position.x + cos*scale.x + sin*scale.y;
				vertices[ index+3 ].x 	= position.x + cos*scale.x - sin*scale.y;
				
				vertices[ index ].y 	= -position.y - cos*scale.y + sin*scale.x;
				vertices[ index+1 ].y = -position.y + cos*scale.y + sin*scale.x;
				vertices[ index+2 ].y = -position.y + cos*scale.y - sin*scale.x;
				vertices[ index+3 ].y 	= -position.y - cos*scale.y - sin*scale.x;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;

				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;

				// Corners 0 and 1 take the left u and corners 2 and 3 the right u. This matches
				// the vertex order 0 lower-left, 1 upper-left, 2 upper-right, 3 lower-right before
				// rotation.
				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}

		/// <summary>
		/// This is the unrotated form of DrawSpriteRotated, with the same atlas half-size scaling
		/// and the same corner and UV order.
		/// </summary>
		public void DrawSprite( Vector2 position, Vector2 scale, Color c, int tex_index )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			scale.x*=atlas_sprite_size[tex_index].x;
			scale.y*=atlas_sprite_size[tex_index].y;
			
			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - scale.x;
				vertices[ index+1 ].x = position.x - scale.x;
				vertices[ index+2 ].x = position.x + scale.x;
				vertices[ index+3 ].x 	= position.x + scale.x;
				
				vertices[ index ].y 	= -position.y - scale.y;
				vertices[ index+1 ].y = -position.y + scale.y;
				vertices[ index+2 ].y = -position.y + scale.y;
				vertices[ index+3 ].y 	= -position.y - scale.y;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;
				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;

				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}

		/// <summary>
		/// Width and height arrive as separate scalars. Alpha comes from a, replacing any alpha
		/// already in c.
		/// </summary>
		public void DrawSpriteUI( Vector2 position, float w, float h, Color c, float a, int tex_index )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a = a*CONVERT;
			
			w*=atlas_sprite_size[tex_index].x;
			h*=atlas_sprite_size[tex_index].y;
			
			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - w;
				vertices[ index+1 ].x = position.x - w;
				vertices[ index+2 ].x = position.x + w;
				vertices[ index+3 ].x 	= position.x + w;
				
				vertices[ index ].y 	= -position.y - h;
				vertices[ index+1 ].y = -position.y + h;
				vertices[ index+2 ].y = -position.y + h;
				vertices[ index+3 ].y 	= -position.y - h;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;

				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;

				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}
		/// <summary>
		/// This combines the rotation of DrawSpriteRotated with the separate w, h and alpha of
		/// DrawSpriteUI.
		/// </summary>
		public void DrawSpriteUIRotated( Vector2 position, float w, float h,float rotation, Color c, float a, int tex_index )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a = a*CONVERT;
			
			w*=atlas_sprite_size[tex_index].x;
			h*=atlas_sprite_size[tex_index].y;
			
			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				float sin = Mathf.Sin(rotation);
				float cos = Mathf.Cos(rotation);

				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - cos*w - sin*h;
				vertices[ index+1 ].x = position.x - cos*w + sin*h;
				vertices[ index+2 ].x = position.x + cos*w + sin*h;
				vertices[ index+3 ].x 	= position.x + cos*w - sin*h;
			
				vertices[ index ].y 	= -position.y - cos*h + sin*w;
				vertices[ index+1 ].y = -position.y + cos*h + sin*w;
				vertices[ index+2 ].y = -position.y + cos*h - sin*w;
				vertices[ index+3 ].y 	= -position.y - cos*h - sin*w;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;

				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;

				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}

		/// <summary>
		/// Unlike the sprite drawers, scale is used directly as the half-extent in output units,
		/// without the atlas size. Scale (10,5) gives a 20 by 10 quad.
		/// </summary>
		public void DrawQuadRotated( Vector2 position, Vector2 scale, float rotation, Color c, int tex_index )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				float sin = Mathf.Sin(rotation);
				float cos = Mathf.Cos(rotation);

				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - cos*scale.x - sin*scale.y;
				vertices[ index+1 ].x = position.x - cos*scale.x + sin*scale.y;
				vertices[ index+2 ].x = position.x + cos*scale.x + sin*scale.y;
				vertices[ index+3 ].x 	= position.x + cos*scale.x - sin*scale.y;
				
				vertices[ index ].y 	= -position.y - cos*scale.y + sin*scale.x;
				vertices[ index+1 ].y = -position.y + cos*scale.y + sin*scale.x;
				vertices[ index+2 ].y = -position.y + cos*scale.y - sin*scale.x;
				vertices[ index+3 ].y 	= -position.y - cos*scale.y - sin*scale.x;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;

				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;

				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}

		/// <summary>
		/// Draws the same quad as DrawQuadRotated, then zeroes alpha on one side so that
		/// interpolation produces a fade across the quad's own x axis.
		/// </summary>
		public void DrawQuadRotatedFadedLR( Vector2 position, Vector2 scale, float rotation, Color c, int tex_index, bool fade_left )
		{
			c.r *= CONVERT; c.g *= CONVERT; c.b *= CONVERT; c.a *= CONVERT;

			position.x -= SCREEN_CENTER.x;
			position.y -= SCREEN_CENTER.y;

			if( quadIndex < numTotalQuads ) {
				float sin = Mathf.Sin(rotation);
				float cos = Mathf.Cos(rotation);

				int index = quadIndex*4;
				
				vertices[ index ].x 	= position.x - cos*scale.x - sin*scale.y;
				vertices[ index+1 ].x = position.x - cos*scale.x + sin*scale.y;
				vertices[ index+2 ].x = position.x + cos*scale.x + sin*scale.y;
				vertices[ index+3 ].x 	= position.x + cos*scale.x - sin*scale.y;
				
				vertices[ index ].y 	= -position.y - cos*scale.y + sin*scale.x;
				vertices[ index+1 ].y = -position.y + cos*scale.y + sin*scale.x;
				vertices[ index+2 ].y = -position.y + cos*scale.y - sin*scale.x;
				vertices[ index+3 ].y 	= -position.y - cos*scale.y - sin*scale.x;
				vertices[ index ].z=vertices[ index+1 ].z=vertices[ index+2 ].z=vertices[ index+3 ].z=z_offset;

				colors[ index ] = colors[ index+1 ] = colors[ index+2 ] = colors[ index+3 ] = c;
				
				
				
				
				// Corners 0 and 1 lie on the -scale.x side before rotation. Setting fade_left
				// therefore makes that edge transparent and leaves the opposite edge at full
				// alpha.
				if(fade_left){
					colors[ index ].a = 0;
					colors[ index+1 ].a = 0;
				}else{
					colors[ index+2 ].a = 0;
					colors[ index+3 ].a = 0;
				}
				

				UVs[ index ].x		= atlas_left_top[ tex_index ].x;
				UVs[ index+1 ].x	= atlas_left_top[ tex_index ].x;
				UVs[ index+2 ].x	= atlas_right_bottom[ tex_index ].x;
				UVs[ index+3 ].x	= atlas_right_bottom[ tex_index ].x;

				UVs[ index+2 ].y = atlas_left_top[ tex_index ].y;
				UVs[ index+3 ].y = atlas_right_bottom[ tex_index ].y;

				UVs[ index ].y = atlas_right_bottom[ tex_index ].y;
				UVs[ index+1 ].y = atlas_left_top[ tex_index ].y;

				quadIndex++;
			}
		}
	}
}
