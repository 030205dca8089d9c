/*
 * Appends textured, tinted quads from an atlas into CPU-side vertex, color and UV arrays that act
 * as one shared batch, four vertices per quad. Each method scales the incoming color by CONVERT,
 * moves the position so SCREEN_CENTER becomes the origin, negates y, and writes the corners of the
 * next free quad slot. The slot cursor is quadIndex and the capacity is numTotalQuads. A call made
 * when no slot is free writes nothing and raises no error. The variants differ only in rotation,
 * depth, alpha override, texture flipping, edge fading, partial height, or emitting three quads
 * for a stretchable bar.
 */
using UnityEngine;

namespace Ralvelia
{
    public partial class RGame
    {
        /// <summary>
        /// Writes one quad rotated by `rotation` radians around `position`, with `scale` as
        /// half-width and half-height. It is the only method here whose z includes a
        /// caller-supplied depth.
        /// </summary>
        public void DrawQuadRotatedDepth(Vector2 position, float depth, Vector2 scale, float rotation, Color c, int tex_index)
        {
            // Each channel of the local copy is multiplied by CONVERT. Color is a struct, so the
            // caller's value is unchanged, and the scaling runs even when the quad is later
            // dropped for lack of room.
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            // With the x line above, this makes coordinates relative to the screen center. For
            // example, if SCREEN_CENTER is (400, 300), an input of (400, 300) lands at (0, 0).
            position.y = position.y - SCREEN_CENTER.y;
            // Capacity guard. Once quadIndex reaches numTotalQuads the quad is silently skipped.
            // This assumes vertices, colors and UVs each hold at least numTotalQuads * 4 entries.
            if (quadIndex < numTotalQuads)
            {
                // Mathf.Sin and Mathf.Cos take radians. A rotation of 0 gives sin 0 and cos 1,
                // which reduces the formulas below to the axis-aligned corners DrawQuad writes.
                float sin = Mathf.Sin(rotation);
                float cos = Mathf.Cos(rotation);
                // Quad n owns vertex slots 4n to 4n+3 in all three arrays, so quad 5 starts at
                // vertex 20.
                int vert = quadIndex * 4;

                // Corners are the local offsets (-sx,-sy), (-sx,+sy), (+sx,+sy), (+sx,-sy), turned
                // clockwise in the y-up vertex space. Example: rotation π/2, scale (2,1) moves
                // corner 0 from offset (-2,-1) to (-1,+2).
                vertices[vert].x = position.x - cos * scale.x - sin * scale.y;
                vertices[vert + 1].x = position.x - cos * scale.x + sin * scale.y;
                vertices[vert + 2].x = position.x + cos * scale.x + sin * scale.y;
                vertices[vert + 3].x = position.x + cos * scale.x - sin * scale.y;

                // Caller y is negated so that values growing downward on screen become
                // upward-growing vertex y. Corner 0 is therefore the bottom-left corner before
                // rotation, and corner 1 is the top-left.
                vertices[vert].y = -position.y - cos * scale.y + sin * scale.x;
                vertices[vert + 1].y = -position.y + cos * scale.y + sin * scale.x;
                vertices[vert + 2].y = -position.y + cos * scale.y - sin * scale.x;
                vertices[vert + 3].y = -position.y - cos * scale.y - sin * scale.x;

                // All four corners share one z of depth + z_offset, so the whole quad sits on a
                // single plane.
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = (depth + z_offset);

                // One color for all four corners gives a flat tint with no gradient.
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                // Corners 0 to 3 take the atlas entry's left-bottom, left-top, right-top and
                // right-bottom UVs. The sprite stays upright on the unrotated quad, and tex_index
                // must be a valid index into both atlas tables.
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                // Advancing the cursor only after all writes means a skipped quad consumes no
                // slot.
                quadIndex++;
            }
        }


        /// <summary>
        /// Axis-aligned quad with no rotation. `scale` is a half-extent, so the quad is 2*scale.x
        /// wide and 2*scale.y tall.
        /// </summary>
        public void DrawQuad(Vector2 position, Vector2 scale, Color c, int tex_index)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                int vert = quadIndex * 4;
                // Example: a position that lands at (10, 20) with scale (4, 3) gives x spanning
                // 6..14 and y spanning -23..-17, since y is negated.
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                vertices[vert].y = -position.y - scale.y;
                vertices[vert + 1].y = -position.y + scale.y;
                vertices[vert + 2].y = -position.y + scale.y;
                vertices[vert + 3].y = -position.y - scale.y;
                // Unlike DrawQuadRotatedDepth, z is z_offset alone, so these quads share one
                // plane.
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }

        /// <summary>
        /// Axis-aligned quad taking half-width w and half-height h as separate floats, plus an
        /// explicit alpha.
        /// </summary>
        public void DrawQuadUI(Vector2 position, float w, float h, Color c, float a, int tex_index)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                // The `a` argument replaces the alpha already multiplied by CONVERT, so it is
                // stored exactly as given while r, g and b stay scaled.
                c.a = a;
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - w;
                vertices[vert + 1].x = position.x - w;
                vertices[vert + 2].x = position.x + w;
                vertices[vert + 3].x = position.x + w;
                vertices[vert].y = -position.y - h;
                vertices[vert + 1].y = -position.y + h;
                vertices[vert + 2].y = -position.y + h;
                vertices[vert + 3].y = -position.y - h;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }

        /// <summary>
        /// Rotated version of DrawQuadUI. It uses the same corner formulas as DrawQuadRotatedDepth
        /// with w and h as half-extents, z_offset for z, and the raw `a` as alpha.
        /// </summary>
        public void DrawQuadUIRotated(Vector2 position, float w, float h, float rotation, Color c, float a, int tex_index)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                float sin = Mathf.Sin(rotation);
                float cos = Mathf.Cos(rotation);
                // As in DrawQuadUI, this raw alpha overrides the CONVERT-scaled one.
                c.a = a;
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - cos * w - sin * h;
                vertices[vert + 1].x = position.x - cos * w + sin * h;
                vertices[vert + 2].x = position.x + cos * w + sin * h;
                vertices[vert + 3].x = position.x + cos * w - sin * h;
                vertices[vert].y = -position.y - cos * h + sin * w;
                vertices[vert + 1].y = -position.y + cos * h + sin * w;
                vertices[vert + 2].y = -position.y + cos * h - sin * w;
                vertices[vert + 3].y = -position.y - cos * h - sin * w;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }

        /// <summary>
        /// Same geometry and alpha handling as DrawQuadUIRotated, but the texture is mirrored
        /// vertically on the quad.
        /// </summary>
        public void DrawQuadUIRotatedFlip(Vector2 position, float w, float h, float rotation, Color c, float a, int tex_index)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                float sin = Mathf.Sin(rotation);
                float cos = Mathf.Cos(rotation);
                c.a = a;
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - cos * w - sin * h;
                vertices[vert + 1].x = position.x - cos * w + sin * h;
                vertices[vert + 2].x = position.x + cos * w + sin * h;
                vertices[vert + 3].x = position.x + cos * w - sin * h;
                vertices[vert].y = -position.y - cos * h + sin * w;
                vertices[vert + 1].y = -position.y + cos * h + sin * w;
                vertices[vert + 2].y = -position.y + cos * h - sin * w;
                vertices[vert + 3].y = -position.y - cos * h - sin * w;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                // The vertical UVs are swapped relative to the unflipped mapping: the bottom
                // corners (0 and 3) take the atlas top and the top corners take the atlas bottom.
                // The horizontal UVs are unchanged.
                UVs[vert].y = atlas_left_top[tex_index].y;
                UVs[vert + 1].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 2].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 3].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }

        /// <summary>
        /// Builds a vertically stretchable bar from three stacked quads sharing one texture. The
        /// lower half of the sprite forms a bottom cap, the sprite's middle row is stretched over
        /// `height`, and the upper half forms a top cap.
        /// </summary>
        public void DrawBarVertical(Vector2 position, Vector2 scale, float height, Color c, int tex_index)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            // Three slots are needed, so at least three must be free. For example, with
            // numTotalQuads 100, quadIndex 97 passes and fills 97, 98 and 99, while 98 writes
            // nothing at all.
            if (quadIndex < numTotalQuads - 2)
            {
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                // Bottom cap: a full scale.y tall, not a half-extent, spanning from scale.y below
                // the offset position up to it. Example: with y at 0 after negation, scale.y 8 and
                // height 40, the caps cover -8..0 and 40..48 and the middle covers 0..40.
                vertices[vert].y = -position.y - scale.y;
                vertices[vert + 1].y = -position.y;
                vertices[vert + 2].y = -position.y;
                vertices[vert + 3].y = -position.y - scale.y;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                // This is the v coordinate halfway between the atlas top and bottom, where the
                // bottom cap's texture ends.
                UVs[vert + 2].y = (atlas_left_top[tex_index].y + atlas_right_bottom[tex_index].y) * 0.5f;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = UVs[vert + 2].y;

                quadIndex++;
                // Middle section: starts at the position and extends `height` upward in vertex
                // space.
                vert = quadIndex * 4;
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                vertices[vert].y = -position.y;
                vertices[vert + 1].y = -position.y + height;
                vertices[vert + 2].y = -position.y + height;
                vertices[vert + 3].y = -position.y;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                // All four corners sample the same v, so one horizontal row of the texture is
                // stretched over any height without visible distortion along y.
                UVs[vert + 2].y = (atlas_left_top[tex_index].y + atlas_right_bottom[tex_index].y) * 0.5f;
                UVs[vert + 3].y = UVs[vert + 2].y;
                UVs[vert].y = UVs[vert + 2].y;
                UVs[vert + 1].y = UVs[vert + 2].y;
                quadIndex++;

                // Top cap: begins where the middle section ends and adds another scale.y.
                vert = quadIndex * 4;
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                vertices[vert].y = -position.y + height;
                vertices[vert + 1].y = -position.y + height + scale.y;
                vertices[vert + 2].y = -position.y + height + scale.y;
                vertices[vert + 3].y = -position.y + height;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                // The top cap samples from the atlas midpoint up to the atlas top, mirroring the
                // bottom cap so the two halves meet the middle row seamlessly.
                UVs[vert + 3].y = (atlas_left_top[tex_index].y + atlas_right_bottom[tex_index].y) * 0.5f;
                UVs[vert].y = UVs[vert + 3].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }



        /// <summary>
        /// Rotated quad like DrawQuadRotatedDepth without depth. One edge chosen by `dir` is given
        /// zero alpha.
        /// </summary>
        public void DrawQuadRotatedFaded(Vector2 position, Vector2 scale, float rotation, Color c, int tex_index, int dir)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                float sin = Mathf.Sin(rotation);
                float cos = Mathf.Cos(rotation);
                int vert = quadIndex * 4;

                vertices[vert].x = position.x - cos * scale.x - sin * scale.y;
                vertices[vert + 1].x = position.x - cos * scale.x + sin * scale.y;
                vertices[vert + 2].x = position.x + cos * scale.x + sin * scale.y;
                vertices[vert + 3].x = position.x + cos * scale.x - sin * scale.y;

                vertices[vert].y = -position.y - cos * scale.y + sin * scale.x;
                vertices[vert + 1].y = -position.y + cos * scale.y + sin * scale.x;
                vertices[vert + 2].y = -position.y + cos * scale.y - sin * scale.x;
                vertices[vert + 3].y = -position.y - cos * scale.y - sin * scale.x;

                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;

                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;

                // Each case zeroes alpha on two adjacent corners, so one whole edge is
                // transparent. Any dir outside 0 to 3 leaves all four corners at the converted
                // alpha.
                switch (dir)
                {
                    // Corners 0 and 1 form the left edge (local -x side) before rotation.
                    case 0:
                        colors[vert].a = colors[vert + 1].a = 0.0f;
                        break;
                    // Corners 1 and 2 form the top edge (local +y side).
                    case 1:
                        colors[vert + 1].a = colors[vert + 2].a = 0.0f;
                        break;
                    // Corners 2 and 3 form the right edge (local +x side).
                    case 2:
                        colors[vert + 2].a = colors[vert + 3].a = 0.0f;
                        break;
                    // Corners 3 and 0 form the bottom edge (local -y side).
                    case 3:
                        colors[vert + 3].a = colors[vert].a = 0.0f;
                        break;
                }

                UVs[vert].x = atlas_left_top[tex_index].x;
                UVs[vert + 1].x = atlas_left_top[tex_index].x;
                UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                UVs[vert + 2].y = atlas_left_top[tex_index].y;
                UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                UVs[vert].y = atlas_right_bottom[tex_index].y;
                UVs[vert + 1].y = atlas_left_top[tex_index].y;
                quadIndex++;
            }
        }


        /// <summary>
        /// Axis-aligned quad whose texture can be mirrored vertically with `flip`. Geometry matches
        /// DrawQuad.
        /// </summary>
        public void DrawQuadFlip(Vector2 position, Vector2 scale, Color c, int tex_index, bool flip)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                vertices[vert].y = -position.y - scale.y;
                vertices[vert + 1].y = -position.y + scale.y;
                vertices[vert + 2].y = -position.y + scale.y;
                vertices[vert + 3].y = -position.y - scale.y;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                // Unflipped: the same corner-to-atlas mapping used by DrawQuad.
                if (!flip)
                {
                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 2].y = atlas_left_top[tex_index].y;
                    UVs[vert + 3].y = atlas_right_bottom[tex_index].y;
                    UVs[vert].y = atlas_right_bottom[tex_index].y;
                    UVs[vert + 1].y = atlas_left_top[tex_index].y;
                }
                else
                {
                    // Flipped: the vertical UVs are exchanged so the sprite appears upside down,
                    // while the horizontal UVs stay the same.
                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert].y = atlas_left_top[tex_index].y;
                    UVs[vert + 1].y = atlas_right_bottom[tex_index].y;
                    UVs[vert + 2].y = atlas_right_bottom[tex_index].y;
                    UVs[vert + 3].y = atlas_left_top[tex_index].y;
                }
                quadIndex++;
            }
        }



        /// <summary>
        /// Axis-aligned quad whose height is shrunk toward its center by `partial`, with the
        /// texture cropped to match so the visible part is not squashed.
        /// </summary>
        public void DrawQuadPartial(Vector2 position, Vector2 scale, Color c, float partial, int tex_index, bool flip)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;
            if (quadIndex < numTotalQuads)
            {
                int vert = quadIndex * 4;
                vertices[vert].x = position.x - scale.x;
                vertices[vert + 1].x = position.x - scale.x;
                vertices[vert + 2].x = position.x + scale.x;
                vertices[vert + 3].x = position.x + scale.x;
                // Only the vertical half-extent is scaled. With partial 1 the quad is full height,
                // and with 0.5 it is half as tall around the same center.
                vertices[vert].y = -position.y - scale.y * partial;
                vertices[vert + 1].y = -position.y + scale.y * partial;
                vertices[vert + 2].y = -position.y + scale.y * partial;
                vertices[vert + 3].y = -position.y - scale.y * partial;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                // The weights are 0.5 - partial/2 and 0.5 + partial/2. Partial 1 gives 0 and 1,
                // partial 0.5 gives 0.25 and 0.75, and partial 0 gives 0.5 for both, so the
                // cropped band stays centered on the sprite.
                float uv_top = WeightedAverage(atlas_left_top[tex_index].y, atlas_right_bottom[tex_index].y, 0.5f - partial * 0.5f);
                float uv_bottom = WeightedAverage(atlas_left_top[tex_index].y, atlas_right_bottom[tex_index].y, 0.5f + partial * 0.5f);


                // Same corner order as DrawQuad, with uv_top and uv_bottom in place of the full
                // atlas top and bottom.
                if (!flip)
                {
                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 2].y = uv_top;
                    UVs[vert + 3].y = uv_bottom;
                    UVs[vert].y = uv_bottom;
                    UVs[vert + 1].y = uv_top;
                }
                else
                {

                    // Flipped ordering: the bottom corners take uv_top and the top corners take
                    // uv_bottom, as in DrawQuadFlip.
                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert].y = uv_top;
                    UVs[vert + 1].y = uv_bottom;
                    UVs[vert + 2].y = uv_bottom;
                    UVs[vert + 3].y = uv_top;
                }
                quadIndex++;
            }
        }

        /// <summary>
        /// Rotated version of DrawQuadPartial. The same centered crop is applied before the quad is
        /// turned by `rotation` radians.
        /// </summary>
        public void DrawQuadPartialRotated(Vector2 position, Vector2 scale, float rotation, Color c, float partial, int tex_index, bool flip)
        {
            c.r *= CONVERT;
            c.g *= CONVERT;
            c.b *= CONVERT;
            c.a *= CONVERT;
            //modify screen position
            position.x = position.x - SCREEN_CENTER.x;
            position.y = position.y - SCREEN_CENTER.y;

            if (quadIndex < numTotalQuads)
            {
                float sin = Mathf.Sin(rotation);
                float cos = Mathf.Cos(rotation);
                int vert = quadIndex * 4;
                // Partial multiplies only the scale.y terms, so the quad is shortened along its
                // own local y axis before rotation, not along screen y.
                vertices[vert].x = position.x - cos * scale.x - sin * scale.y * partial;
                vertices[vert + 1].x = position.x - cos * scale.x + sin * scale.y * partial;
                vertices[vert + 2].x = position.x + cos * scale.x + sin * scale.y * partial;
                vertices[vert + 3].x = position.x + cos * scale.x - sin * scale.y * partial;
                vertices[vert].y = -position.y - cos * scale.y * partial + sin * scale.x;
                vertices[vert + 1].y = -position.y + cos * scale.y * partial + sin * scale.x;
                vertices[vert + 2].y = -position.y + cos * scale.y * partial - sin * scale.x;
                vertices[vert + 3].y = -position.y - cos * scale.y * partial - sin * scale.x;
                vertices[vert].z = vertices[vert + 1].z = vertices[vert + 2].z = vertices[vert + 3].z = z_offset;
                colors[vert] = colors[vert + 1] = colors[vert + 2] = colors[vert + 3] = c;
                // The same centered UV crop as in DrawQuadPartial. The flip branches that follow
                // also repeat its corner ordering.
                float uv_top = WeightedAverage(atlas_left_top[tex_index].y, atlas_right_bottom[tex_index].y, 0.5f - partial * 0.5f);
                float uv_bottom = WeightedAverage(atlas_left_top[tex_index].y, atlas_right_bottom[tex_index].y, 0.5f + partial * 0.5f);
                if (!flip)
                {
                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 2].y = uv_top;
                    UVs[vert + 3].y = uv_bottom;
                    UVs[vert].y = uv_bottom;
                    UVs[vert + 1].y = uv_top;
                }
                else
                {

                    UVs[vert].x = atlas_left_top[tex_index].x;
                    UVs[vert + 1].x = atlas_left_top[tex_index].x;
                    UVs[vert + 2].x = atlas_right_bottom[tex_index].x;
                    UVs[vert + 3].x = atlas_right_bottom[tex_index].x;
                    UVs[vert].y = uv_top;
                    UVs[vert + 1].y = uv_bottom;
                    UVs[vert + 2].y = uv_bottom;
                    UVs[vert + 3].y = uv_top;
                }
                quadIndex++;
            }
        }
    }
}
