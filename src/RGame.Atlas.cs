/*
 * Holds two tables of atlas rectangles and the per-frame draw entry points for RGame. InitAtlas
 * and InitAtlasN fill atlas_coordinates and atlas_coordinates_n with fixed left, top, width and
 * height values, one rectangle per index. InitDrawing caches five render-layer objects from
 * game_manager. MenuDraw later passes those cached layers to StartDrawing and EndDrawing, so
 * InitDrawing has to run before the first menu frame. Draw picks MenuDraw or GameplayDraw from
 * game_state, and MenuDraw fills the five layers in a fixed sequence, calling SetAtlas with false
 * or true before the draws of most passes.
 */
namespace Ralvelia
{
	public partial class RGame
	{
		/// <summary>
		/// Writes all four fields of entries 0 through 128 of atlas_coordinates from constants
		/// only, so calling it again rewrites the same 129 rectangles. The table must already hold
		/// at least 129 entries, or the writes at index 128 run past its end. Neighbouring
		/// rectangles keep a two-unit gap, for example entry 1 covers x 1 to 512 and entry 56
		/// starts at 515, and entry 41 ends at 1161 + 256 - 1 = 1416 while entry 40 starts at 1419.
		/// </summary>
		public void InitAtlas()
		{
			// Entry 0 is a 256 by 256 square with its top-left corner at (1549, 775), so it covers
			// x 1549 to 1804 and y 775 to 1030. A changed size here must not run into entry 45,
			// which starts at x 1807 on the same top row.
			atlas_coordinates[0].left = 1549;
			atlas_coordinates[0].top = 775;
			atlas_coordinates[0].width = 256;
			atlas_coordinates[0].height = 256;

			atlas_coordinates[1].left = 1;
			atlas_coordinates[1].top = 1;
			atlas_coordinates[1].width = 512;
			atlas_coordinates[1].height = 512;

			atlas_coordinates[2].left = 1695;
			atlas_coordinates[2].top = 1619;
			atlas_coordinates[2].width = 64;
			atlas_coordinates[2].height = 128;

			atlas_coordinates[3].left = 1935;
			atlas_coordinates[3].top = 1;
			atlas_coordinates[3].width = 64;
			atlas_coordinates[3].height = 256;

			atlas_coordinates[4].left = 1937;
			atlas_coordinates[4].top = 517;
			atlas_coordinates[4].width = 64;
			atlas_coordinates[4].height = 256;

			atlas_coordinates[5].left = 1935;
			atlas_coordinates[5].top = 259;
			atlas_coordinates[5].width = 64;
			atlas_coordinates[5].height = 256;

			atlas_coordinates[6].left = 1029;
			atlas_coordinates[6].top = 1;
			atlas_coordinates[6].width = 64;
			atlas_coordinates[6].height = 512;

			atlas_coordinates[7].left = 1095;
			atlas_coordinates[7].top = 1;
			atlas_coordinates[7].width = 64;
			atlas_coordinates[7].height = 512;

			atlas_coordinates[8].left = 905;
			atlas_coordinates[8].top = 1033;
			atlas_coordinates[8].width = 128;
			atlas_coordinates[8].height = 128;

			atlas_coordinates[9].left = 1291;
			atlas_coordinates[9].top = 775;
			atlas_coordinates[9].width = 256;
			atlas_coordinates[9].height = 256;

			atlas_coordinates[10].left = 1821;
			atlas_coordinates[10].top = 1489;
			atlas_coordinates[10].width = 128;
			atlas_coordinates[10].height = 128;

			atlas_coordinates[11].left = 1563;
			atlas_coordinates[11].top = 1619;
			atlas_coordinates[11].width = 64;
			atlas_coordinates[11].height = 128;

			atlas_coordinates[12].left = 1629;
			atlas_coordinates[12].top = 1619;
			atlas_coordinates[12].width = 64;
			atlas_coordinates[12].height = 128;

			atlas_coordinates[13].left = 1761;
			atlas_coordinates[13].top = 1619;
			atlas_coordinates[13].width = 64;
			atlas_coordinates[13].height = 128;

			atlas_coordinates[14].left = 1951;
			atlas_coordinates[14].top = 1489;
			atlas_coordinates[14].width = 64;
			atlas_coordinates[14].height = 128;

			atlas_coordinates[15].left = 1431;
			atlas_coordinates[15].top = 1553;
			atlas_coordinates[15].width = 64;
			atlas_coordinates[15].height = 128;

			atlas_coordinates[16].left = 1497;
			atlas_coordinates[16].top = 1619;
			atlas_coordinates[16].width = 64;
			atlas_coordinates[16].height = 128;

			atlas_coordinates[17].left = 1827;
			atlas_coordinates[17].top = 1619;
			atlas_coordinates[17].width = 64;
			atlas_coordinates[17].height = 128;

			atlas_coordinates[18].left = 1893;
			atlas_coordinates[18].top = 1619;
			atlas_coordinates[18].width = 64;
			atlas_coordinates[18].height = 128;

			atlas_coordinates[19].left = 1959;
			atlas_coordinates[19].top = 1619;
			atlas_coordinates[19].width = 64;
			atlas_coordinates[19].height = 128;

			atlas_coordinates[20].left = 1945;
			atlas_coordinates[20].top = 1099;
			atlas_coordinates[20].width = 64;
			atlas_coordinates[20].height = 128;

			atlas_coordinates[21].left = 1937;
			atlas_coordinates[21].top = 969;
			atlas_coordinates[21].width = 64;
			atlas_coordinates[21].height = 128;

			atlas_coordinates[22].left = 1951;
			atlas_coordinates[22].top = 1359;
			atlas_coordinates[22].width = 64;
			atlas_coordinates[22].height = 128;

			atlas_coordinates[23].left = 1951;
			atlas_coordinates[23].top = 1229;
			atlas_coordinates[23].width = 64;
			atlas_coordinates[23].height = 128;

			atlas_coordinates[24].left = 1171;
			atlas_coordinates[24].top = 1423;
			atlas_coordinates[24].width = 128;
			atlas_coordinates[24].height = 128;

			atlas_coordinates[25].left = 781;
			atlas_coordinates[25].top = 1423;
			atlas_coordinates[25].width = 128;
			atlas_coordinates[25].height = 128;

			atlas_coordinates[26].left = 911;
			atlas_coordinates[26].top = 1423;
			atlas_coordinates[26].width = 128;
			atlas_coordinates[26].height = 128;

			atlas_coordinates[27].left = 1561;
			atlas_coordinates[27].top = 1489;
			atlas_coordinates[27].width = 128;
			atlas_coordinates[27].height = 128;

			atlas_coordinates[28].left = 1691;
			atlas_coordinates[28].top = 1489;
			atlas_coordinates[28].width = 128;
			atlas_coordinates[28].height = 128;

			atlas_coordinates[29].left = 1301;
			atlas_coordinates[29].top = 1423;
			atlas_coordinates[29].width = 128;
			atlas_coordinates[29].height = 128;

			atlas_coordinates[30].left = 1431;
			atlas_coordinates[30].top = 1423;
			atlas_coordinates[30].width = 128;
			atlas_coordinates[30].height = 128;

			// Entries 31 and 109 are the two 256 by 64 strips, on the same row at top 1681: 31
			// starts at x 141 and ends at 141 + 256 - 1 = 396, and 109 starts at 399 after the
			// usual two-unit gap.
			atlas_coordinates[31].left = 141;
			atlas_coordinates[31].top = 1681;
			atlas_coordinates[31].width = 256;
			atlas_coordinates[31].height = 64;

			// Entries 32 and 63 are the only 68 by 68 rectangles, side by side at top 1681 (x 1 to
			// 68 and x 71 to 138). Their bottom edge, 1681 + 68 - 1 = 1748, is the lowest row any
			// entry in this table uses.
			atlas_coordinates[32].left = 1;
			atlas_coordinates[32].top = 1681;
			atlas_coordinates[32].width = 68;
			atlas_coordinates[32].height = 68;

			atlas_coordinates[33].left = 1;
			atlas_coordinates[33].top = 1421;
			atlas_coordinates[33].width = 128;
			atlas_coordinates[33].height = 128;

			atlas_coordinates[34].left = 1677;
			atlas_coordinates[34].top = 1;
			atlas_coordinates[34].width = 256;
			atlas_coordinates[34].height = 256;

			atlas_coordinates[35].left = 259;
			atlas_coordinates[35].top = 515;
			atlas_coordinates[35].width = 256;
			atlas_coordinates[35].height = 256;

			atlas_coordinates[36].left = 517;
			atlas_coordinates[36].top = 515;
			atlas_coordinates[36].width = 256;
			atlas_coordinates[36].height = 256;

			atlas_coordinates[37].left = 1;
			atlas_coordinates[37].top = 515;
			atlas_coordinates[37].width = 256;
			atlas_coordinates[37].height = 256;

			atlas_coordinates[38].left = 1677;
			atlas_coordinates[38].top = 259;
			atlas_coordinates[38].width = 256;
			atlas_coordinates[38].height = 256;

			atlas_coordinates[39].left = 1419;
			atlas_coordinates[39].top = 259;
			atlas_coordinates[39].width = 256;
			atlas_coordinates[39].height = 256;

			atlas_coordinates[40].left = 1419;
			atlas_coordinates[40].top = 1;
			atlas_coordinates[40].width = 256;
			atlas_coordinates[40].height = 256;

			atlas_coordinates[41].left = 1161;
			atlas_coordinates[41].top = 1;
			atlas_coordinates[41].width = 256;
			atlas_coordinates[41].height = 256;

			atlas_coordinates[42].left = 131;
			atlas_coordinates[42].top = 1421;
			atlas_coordinates[42].width = 128;
			atlas_coordinates[42].height = 128;

			// Entry 43 is 512 wide but only 128 tall, covering x 1 to 512 at top 1031. Entries 84
			// and 83 continue the same row at x 515 and 645.
			atlas_coordinates[43].left = 1;
			atlas_coordinates[43].top = 1031;
			atlas_coordinates[43].width = 512;
			atlas_coordinates[43].height = 128;

			atlas_coordinates[44].left = 1691;
			atlas_coordinates[44].top = 1359;
			atlas_coordinates[44].width = 128;
			atlas_coordinates[44].height = 128;

			// Entry 45 is the only 192 by 192 square, at (1807, 775). Entries 85 and 21 start
			// below it at y 969, which is 775 + 192 plus the two-unit gap.
			atlas_coordinates[45].left = 1807;
			atlas_coordinates[45].top = 775;
			atlas_coordinates[45].width = 192;
			atlas_coordinates[45].height = 192;

			atlas_coordinates[46].left = 1161;
			atlas_coordinates[46].top = 259;
			atlas_coordinates[46].width = 256;
			atlas_coordinates[46].height = 256;

			atlas_coordinates[47].left = 1821;
			atlas_coordinates[47].top = 1359;
			atlas_coordinates[47].width = 128;
			atlas_coordinates[47].height = 128;

			atlas_coordinates[48].left = 2003;
			atlas_coordinates[48].top = 541;
			atlas_coordinates[48].width = 16;
			atlas_coordinates[48].height = 128;

			// Entry 49, 36 wide from x 2001, ends at x 2036, the rightmost column any entry here
			// uses. The narrow entries 48 and 115 to 117 share this strip along the right edge.
			atlas_coordinates[49].left = 2001;
			atlas_coordinates[49].top = 1;
			atlas_coordinates[49].width = 36;
			atlas_coordinates[49].height = 148;

			atlas_coordinates[50].left = 521;
			atlas_coordinates[50].top = 1421;
			atlas_coordinates[50].width = 128;
			atlas_coordinates[50].height = 128;

			atlas_coordinates[51].left = 651;
			atlas_coordinates[51].top = 1421;
			atlas_coordinates[51].width = 128;
			atlas_coordinates[51].height = 128;

			atlas_coordinates[52].left = 261;
			atlas_coordinates[52].top = 1421;
			atlas_coordinates[52].width = 128;
			atlas_coordinates[52].height = 128;

			atlas_coordinates[53].left = 391;
			atlas_coordinates[53].top = 1421;
			atlas_coordinates[53].width = 128;
			atlas_coordinates[53].height = 128;

			atlas_coordinates[54].left = 1041;
			atlas_coordinates[54].top = 1553;
			atlas_coordinates[54].width = 128;
			atlas_coordinates[54].height = 128;

			atlas_coordinates[55].left = 911;
			atlas_coordinates[55].top = 1553;
			atlas_coordinates[55].width = 128;
			atlas_coordinates[55].height = 128;

			atlas_coordinates[56].left = 515;
			atlas_coordinates[56].top = 1;
			atlas_coordinates[56].width = 512;
			atlas_coordinates[56].height = 512;

			atlas_coordinates[57].left = 1301;
			atlas_coordinates[57].top = 1553;
			atlas_coordinates[57].width = 128;
			atlas_coordinates[57].height = 128;

			atlas_coordinates[58].left = 723;
			atlas_coordinates[58].top = 1683;
			atlas_coordinates[58].width = 64;
			atlas_coordinates[58].height = 64;

			atlas_coordinates[59].left = 657;
			atlas_coordinates[59].top = 1681;
			atlas_coordinates[59].width = 64;
			atlas_coordinates[59].height = 64;

			atlas_coordinates[60].left = 1561;
			atlas_coordinates[60].top = 1163;
			atlas_coordinates[60].width = 64;
			atlas_coordinates[60].height = 64;

			atlas_coordinates[61].left = 789;
			atlas_coordinates[61].top = 1683;
			atlas_coordinates[61].width = 64;
			atlas_coordinates[61].height = 64;

			atlas_coordinates[62].left = 987;
			atlas_coordinates[62].top = 1683;
			atlas_coordinates[62].width = 64;
			atlas_coordinates[62].height = 64;

			atlas_coordinates[63].left = 71;
			atlas_coordinates[63].top = 1681;
			atlas_coordinates[63].width = 68;
			atlas_coordinates[63].height = 68;

			atlas_coordinates[64].left = 921;
			atlas_coordinates[64].top = 1683;
			atlas_coordinates[64].width = 64;
			atlas_coordinates[64].height = 64;

			atlas_coordinates[65].left = 651;
			atlas_coordinates[65].top = 1551;
			atlas_coordinates[65].width = 128;
			atlas_coordinates[65].height = 128;

			atlas_coordinates[66].left = 261;
			atlas_coordinates[66].top = 1551;
			atlas_coordinates[66].width = 128;
			atlas_coordinates[66].height = 128;

			atlas_coordinates[67].left = 1;
			atlas_coordinates[67].top = 1551;
			atlas_coordinates[67].width = 128;
			atlas_coordinates[67].height = 128;

			atlas_coordinates[68].left = 131;
			atlas_coordinates[68].top = 1551;
			atlas_coordinates[68].width = 128;
			atlas_coordinates[68].height = 128;

			atlas_coordinates[69].left = 1171;
			atlas_coordinates[69].top = 1553;
			atlas_coordinates[69].width = 128;
			atlas_coordinates[69].height = 128;

			atlas_coordinates[70].left = 781;
			atlas_coordinates[70].top = 1553;
			atlas_coordinates[70].width = 128;
			atlas_coordinates[70].height = 128;

			atlas_coordinates[71].left = 1041;
			atlas_coordinates[71].top = 1423;
			atlas_coordinates[71].width = 128;
			atlas_coordinates[71].height = 128;

			atlas_coordinates[72].left = 1555;
			atlas_coordinates[72].top = 1033;
			atlas_coordinates[72].width = 128;
			atlas_coordinates[72].height = 128;

			atlas_coordinates[73].left = 1685;
			atlas_coordinates[73].top = 1099;
			atlas_coordinates[73].width = 128;
			atlas_coordinates[73].height = 128;

			atlas_coordinates[74].left = 1425;
			atlas_coordinates[74].top = 1033;
			atlas_coordinates[74].width = 128;
			atlas_coordinates[74].height = 128;

			atlas_coordinates[75].left = 1165;
			atlas_coordinates[75].top = 1033;
			atlas_coordinates[75].width = 128;
			atlas_coordinates[75].height = 128;

			atlas_coordinates[76].left = 1295;
			atlas_coordinates[76].top = 1033;
			atlas_coordinates[76].width = 128;
			atlas_coordinates[76].height = 128;

			atlas_coordinates[77].left = 1815;
			atlas_coordinates[77].top = 1099;
			atlas_coordinates[77].width = 128;
			atlas_coordinates[77].height = 128;

			atlas_coordinates[78].left = 391;
			atlas_coordinates[78].top = 1161;
			atlas_coordinates[78].width = 128;
			atlas_coordinates[78].height = 128;

			atlas_coordinates[79].left = 521;
			atlas_coordinates[79].top = 1161;
			atlas_coordinates[79].width = 128;
			atlas_coordinates[79].height = 128;

			atlas_coordinates[80].left = 261;
			atlas_coordinates[80].top = 1161;
			atlas_coordinates[80].width = 128;
			atlas_coordinates[80].height = 128;

			atlas_coordinates[81].left = 1;
			atlas_coordinates[81].top = 1161;
			atlas_coordinates[81].width = 128;
			atlas_coordinates[81].height = 128;

			atlas_coordinates[82].left = 131;
			atlas_coordinates[82].top = 1161;
			atlas_coordinates[82].width = 128;
			atlas_coordinates[82].height = 128;

			atlas_coordinates[83].left = 645;
			atlas_coordinates[83].top = 1031;
			atlas_coordinates[83].width = 128;
			atlas_coordinates[83].height = 128;

			atlas_coordinates[84].left = 515;
			atlas_coordinates[84].top = 1031;
			atlas_coordinates[84].width = 128;
			atlas_coordinates[84].height = 128;

			atlas_coordinates[85].left = 1807;
			atlas_coordinates[85].top = 969;
			atlas_coordinates[85].width = 128;
			atlas_coordinates[85].height = 128;

			atlas_coordinates[86].left = 775;
			atlas_coordinates[86].top = 773;
			atlas_coordinates[86].width = 256;
			atlas_coordinates[86].height = 256;

			atlas_coordinates[87].left = 1;
			atlas_coordinates[87].top = 773;
			atlas_coordinates[87].width = 256;
			atlas_coordinates[87].height = 256;

			atlas_coordinates[88].left = 1033;
			atlas_coordinates[88].top = 517;
			atlas_coordinates[88].width = 256;
			atlas_coordinates[88].height = 256;

			atlas_coordinates[89].left = 775;
			atlas_coordinates[89].top = 515;
			atlas_coordinates[89].width = 256;
			atlas_coordinates[89].height = 256;

			atlas_coordinates[90].left = 1549;
			atlas_coordinates[90].top = 517;
			atlas_coordinates[90].width = 256;
			atlas_coordinates[90].height = 256;

			atlas_coordinates[91].left = 775;
			atlas_coordinates[91].top = 1031;
			atlas_coordinates[91].width = 128;
			atlas_coordinates[91].height = 128;

			atlas_coordinates[92].left = 651;
			atlas_coordinates[92].top = 1161;
			atlas_coordinates[92].width = 128;
			atlas_coordinates[92].height = 128;

			atlas_coordinates[93].left = 651;
			atlas_coordinates[93].top = 1291;
			atlas_coordinates[93].width = 128;
			atlas_coordinates[93].height = 128;

			atlas_coordinates[94].left = 781;
			atlas_coordinates[94].top = 1293;
			atlas_coordinates[94].width = 128;
			atlas_coordinates[94].height = 128;

			atlas_coordinates[95].left = 521;
			atlas_coordinates[95].top = 1291;
			atlas_coordinates[95].width = 128;
			atlas_coordinates[95].height = 128;

			atlas_coordinates[96].left = 261;
			atlas_coordinates[96].top = 1291;
			atlas_coordinates[96].width = 128;
			atlas_coordinates[96].height = 128;

			atlas_coordinates[97].left = 391;
			atlas_coordinates[97].top = 1291;
			atlas_coordinates[97].width = 128;
			atlas_coordinates[97].height = 128;

			atlas_coordinates[98].left = 911;
			atlas_coordinates[98].top = 1293;
			atlas_coordinates[98].width = 128;
			atlas_coordinates[98].height = 128;

			atlas_coordinates[99].left = 1431;
			atlas_coordinates[99].top = 1293;
			atlas_coordinates[99].width = 128;
			atlas_coordinates[99].height = 128;

			atlas_coordinates[100].left = 1561;
			atlas_coordinates[100].top = 1359;
			atlas_coordinates[100].width = 128;
			atlas_coordinates[100].height = 128;

			atlas_coordinates[101].left = 1301;
			atlas_coordinates[101].top = 1293;
			atlas_coordinates[101].width = 128;
			atlas_coordinates[101].height = 128;

			atlas_coordinates[102].left = 1041;
			atlas_coordinates[102].top = 1293;
			atlas_coordinates[102].width = 128;
			atlas_coordinates[102].height = 128;

			atlas_coordinates[103].left = 1171;
			atlas_coordinates[103].top = 1293;
			atlas_coordinates[103].width = 128;
			atlas_coordinates[103].height = 128;

			atlas_coordinates[104].left = 1171;
			atlas_coordinates[104].top = 1163;
			atlas_coordinates[104].width = 128;
			atlas_coordinates[104].height = 128;

			atlas_coordinates[105].left = 1301;
			atlas_coordinates[105].top = 1163;
			atlas_coordinates[105].width = 128;
			atlas_coordinates[105].height = 128;

			atlas_coordinates[106].left = 1041;
			atlas_coordinates[106].top = 1163;
			atlas_coordinates[106].width = 128;
			atlas_coordinates[106].height = 128;

			atlas_coordinates[107].left = 781;
			atlas_coordinates[107].top = 1163;
			atlas_coordinates[107].width = 128;
			atlas_coordinates[107].height = 128;

			atlas_coordinates[108].left = 911;
			atlas_coordinates[108].top = 1163;
			atlas_coordinates[108].width = 128;
			atlas_coordinates[108].height = 128;

			atlas_coordinates[109].left = 399;
			atlas_coordinates[109].top = 1681;
			atlas_coordinates[109].width = 256;
			atlas_coordinates[109].height = 64;

			atlas_coordinates[110].left = 1431;
			atlas_coordinates[110].top = 1163;
			atlas_coordinates[110].width = 128;
			atlas_coordinates[110].height = 128;

			atlas_coordinates[111].left = 1;
			atlas_coordinates[111].top = 1291;
			atlas_coordinates[111].width = 128;
			atlas_coordinates[111].height = 128;

			atlas_coordinates[112].left = 131;
			atlas_coordinates[112].top = 1291;
			atlas_coordinates[112].width = 128;
			atlas_coordinates[112].height = 128;

			atlas_coordinates[113].left = 855;
			atlas_coordinates[113].top = 1683;
			atlas_coordinates[113].width = 64;
			atlas_coordinates[113].height = 64;

			atlas_coordinates[114].left = 1807;
			atlas_coordinates[114].top = 517;
			atlas_coordinates[114].width = 128;
			atlas_coordinates[114].height = 256;

			atlas_coordinates[115].left = 2003;
			atlas_coordinates[115].top = 411;
			atlas_coordinates[115].width = 32;
			atlas_coordinates[115].height = 128;

			atlas_coordinates[116].left = 2001;
			atlas_coordinates[116].top = 281;
			atlas_coordinates[116].width = 32;
			atlas_coordinates[116].height = 128;

			atlas_coordinates[117].left = 2001;
			atlas_coordinates[117].top = 151;
			atlas_coordinates[117].width = 32;
			atlas_coordinates[117].height = 128;

			atlas_coordinates[118].left = 1561;
			atlas_coordinates[118].top = 1229;
			atlas_coordinates[118].width = 128;
			atlas_coordinates[118].height = 128;

			atlas_coordinates[119].left = 1291;
			atlas_coordinates[119].top = 517;
			atlas_coordinates[119].width = 256;
			atlas_coordinates[119].height = 256;

			atlas_coordinates[120].left = 1691;
			atlas_coordinates[120].top = 1229;
			atlas_coordinates[120].width = 128;
			atlas_coordinates[120].height = 128;

			atlas_coordinates[121].left = 1035;
			atlas_coordinates[121].top = 1033;
			atlas_coordinates[121].width = 128;
			atlas_coordinates[121].height = 128;

			atlas_coordinates[122].left = 1821;
			atlas_coordinates[122].top = 1229;
			atlas_coordinates[122].width = 128;
			atlas_coordinates[122].height = 128;

			atlas_coordinates[123].left = 521;
			atlas_coordinates[123].top = 1551;
			atlas_coordinates[123].width = 128;
			atlas_coordinates[123].height = 128;

			atlas_coordinates[124].left = 391;
			atlas_coordinates[124].top = 1551;
			atlas_coordinates[124].width = 128;
			atlas_coordinates[124].height = 128;

			atlas_coordinates[125].left = 1033;
			atlas_coordinates[125].top = 775;
			atlas_coordinates[125].width = 256;
			atlas_coordinates[125].height = 256;

			atlas_coordinates[126].left = 259;
			atlas_coordinates[126].top = 773;
			atlas_coordinates[126].width = 256;
			atlas_coordinates[126].height = 256;

			atlas_coordinates[127].left = 517;
			atlas_coordinates[127].top = 773;
			atlas_coordinates[127].width = 256;
			atlas_coordinates[127].height = 256;

			// Entry 128 is the last index written, a 64 by 64 square at (1685, 1033). It ends at y
			// 1096, and entry 73 starts at y 1099 in the same column, keeping the two-unit gap.
			atlas_coordinates[128].left = 1685;
			atlas_coordinates[128].top = 1033;
			atlas_coordinates[128].width = 64;
			atlas_coordinates[128].height = 64;
		}

		/// <summary>
		/// Fills entries 0 through 24 of atlas_coordinates_n from constants, the same way InitAtlas
		/// fills its table, so this table needs at least 25 entries. Every rectangle here is a 256
		/// or 128 square, and all of them stay within x 1 to 904 and y 1 to 778. For example,
		/// entries 19 and 20 end at 777 + 128 - 1 = 904, and entry 10 ends at 651 + 128 - 1 = 778.
		/// An index here names a different rectangle than the same index in atlas_coordinates;
		/// entry 0, for one, differs between the two tables.
		/// </summary>
		public void InitAtlasN()
		{
			// Entries 0, 7, 12, 21 and 22 are the 256 by 256 squares. On the first row, entry 12
			// starts at x 1, entry 7 at 259 and entry 22 at 517, each 256 plus a two-unit gap
			// after the one before.
			atlas_coordinates_n[0].left = 259;
			atlas_coordinates_n[0].top = 259;
			atlas_coordinates_n[0].width = 256;
			atlas_coordinates_n[0].height = 256;

			atlas_coordinates_n[1].left = 1;
			atlas_coordinates_n[1].top = 517;
			atlas_coordinates_n[1].width = 128;
			atlas_coordinates_n[1].height = 128;

			atlas_coordinates_n[2].left = 1;
			atlas_coordinates_n[2].top = 647;
			atlas_coordinates_n[2].width = 128;
			atlas_coordinates_n[2].height = 128;

			atlas_coordinates_n[3].left = 261;
			atlas_coordinates_n[3].top = 517;
			atlas_coordinates_n[3].width = 128;
			atlas_coordinates_n[3].height = 128;

			atlas_coordinates_n[4].left = 651;
			atlas_coordinates_n[4].top = 521;
			atlas_coordinates_n[4].width = 128;
			atlas_coordinates_n[4].height = 128;

			atlas_coordinates_n[5].left = 781;
			atlas_coordinates_n[5].top = 521;
			atlas_coordinates_n[5].width = 128;
			atlas_coordinates_n[5].height = 128;

			atlas_coordinates_n[6].left = 521;
			atlas_coordinates_n[6].top = 521;
			atlas_coordinates_n[6].width = 128;
			atlas_coordinates_n[6].height = 128;

			atlas_coordinates_n[7].left = 259;
			atlas_coordinates_n[7].top = 1;
			atlas_coordinates_n[7].width = 256;
			atlas_coordinates_n[7].height = 256;

			atlas_coordinates_n[8].left = 391;
			atlas_coordinates_n[8].top = 519;
			atlas_coordinates_n[8].width = 128;
			atlas_coordinates_n[8].height = 128;

			atlas_coordinates_n[9].left = 391;
			atlas_coordinates_n[9].top = 649;
			atlas_coordinates_n[9].width = 128;
			atlas_coordinates_n[9].height = 128;

			atlas_coordinates_n[10].left = 521;
			atlas_coordinates_n[10].top = 651;
			atlas_coordinates_n[10].width = 128;
			atlas_coordinates_n[10].height = 128;

			atlas_coordinates_n[11].left = 261;
			atlas_coordinates_n[11].top = 647;
			atlas_coordinates_n[11].width = 128;
			atlas_coordinates_n[11].height = 128;

			atlas_coordinates_n[12].left = 1;
			atlas_coordinates_n[12].top = 1;
			atlas_coordinates_n[12].width = 256;
			atlas_coordinates_n[12].height = 256;

			atlas_coordinates_n[13].left = 131;
			atlas_coordinates_n[13].top = 647;
			atlas_coordinates_n[13].width = 128;
			atlas_coordinates_n[13].height = 128;

			atlas_coordinates_n[14].left = 131;
			atlas_coordinates_n[14].top = 517;
			atlas_coordinates_n[14].width = 128;
			atlas_coordinates_n[14].height = 128;

			atlas_coordinates_n[15].left = 647;
			atlas_coordinates_n[15].top = 261;
			atlas_coordinates_n[15].width = 128;
			atlas_coordinates_n[15].height = 128;

			atlas_coordinates_n[16].left = 517;
			atlas_coordinates_n[16].top = 259;
			atlas_coordinates_n[16].width = 128;
			atlas_coordinates_n[16].height = 128;

			atlas_coordinates_n[17].left = 775;
			atlas_coordinates_n[17].top = 1;
			atlas_coordinates_n[17].width = 128;
			atlas_coordinates_n[17].height = 128;

			atlas_coordinates_n[18].left = 775;
			atlas_coordinates_n[18].top = 131;
			atlas_coordinates_n[18].width = 128;
			atlas_coordinates_n[18].height = 128;

			atlas_coordinates_n[19].left = 777;
			atlas_coordinates_n[19].top = 261;
			atlas_coordinates_n[19].width = 128;
			atlas_coordinates_n[19].height = 128;

			atlas_coordinates_n[20].left = 777;
			atlas_coordinates_n[20].top = 391;
			atlas_coordinates_n[20].width = 128;
			atlas_coordinates_n[20].height = 128;

			atlas_coordinates_n[21].left = 1;
			atlas_coordinates_n[21].top = 259;
			atlas_coordinates_n[21].width = 256;
			atlas_coordinates_n[21].height = 256;

			atlas_coordinates_n[22].left = 517;
			atlas_coordinates_n[22].top = 1;
			atlas_coordinates_n[22].width = 256;
			atlas_coordinates_n[22].height = 256;

			atlas_coordinates_n[23].left = 517;
			atlas_coordinates_n[23].top = 389;
			atlas_coordinates_n[23].width = 128;
			atlas_coordinates_n[23].height = 128;

			atlas_coordinates_n[24].left = 647;
			atlas_coordinates_n[24].top = 391;
			atlas_coordinates_n[24].width = 128;
			atlas_coordinates_n[24].height = 128;
		}

		/// <summary>
		/// Copies five references out of game_manager.render_layer_script into the url_ fields, and
		/// MenuDraw reads only these fields. Until this runs, MenuDraw would hand StartDrawing
		/// whatever the fields were initialised with. Calling it again refreshes the fields from
		/// the array's current contents.
		/// </summary>
		public void InitDrawing()
		{
			// Each UNITY_RENDER_LAYER value is cast to int and used as a position in
			// render_layer_script, so every one of these five enum values has to be a valid index
			// into that array.
			url_floor = game_manager.render_layer_script[(int)UNITY_RENDER_LAYER.URL_FLOOR];
			url_base = game_manager.render_layer_script[(int)UNITY_RENDER_LAYER.URL_BASE];
			url_add = game_manager.render_layer_script[(int)UNITY_RENDER_LAYER.URL_ADD];
			url_rr = game_manager.render_layer_script[(int)UNITY_RENDER_LAYER.URL_RR];
			url_top = game_manager.render_layer_script[(int)UNITY_RENDER_LAYER.URL_TOP];
		}

		/// <summary>
		/// Chooses the frame's draw path from game_state alone. A GameState value not named in the
		/// switch matches no case, so that frame issues no draw calls at all. A new state that has
		/// to render must be added to one of the two groups.
		/// </summary>
		public void Draw()
		{
			switch (game_state)
			{
				// The stacked labels all reach the single MenuDraw call, so start, both controls
				// screens, achievements, main menu and ending share one layer sequence.
				case GameState.GS_START:
				case GameState.GS_CONTROLS:
				case GameState.GS_CONTROLS_GAMEPAD:
				case GameState.GS_ACHIEVEMENTS:
				case GameState.GS_MAIN_MENU:
				case GameState.GS_ENDING:
					MenuDraw();
					break;
				// In GS_GAMEPLAY this switch calls only GameplayDraw, never MenuDraw.
				case GameState.GS_GAMEPLAY:
					GameplayDraw();
					break;
			}
		}

		/// <summary>
		/// Renders a frame as five passes in the order floor, base, add, rr, top, each opened with
		/// StartDrawing and closed with EndDrawing on the same cached layer. Besides the UI calls,
		/// it also issues the world draw calls for the grid, blockers, particles, items,
		/// friendlies, enemies, projectiles and players, so every menu state listed in Draw runs
		/// all of them.
		/// </summary>
		public void MenuDraw()
		{
			StartDrawing(url_floor);
			// The floor pass calls SetAtlas(false) before any of its draws. The base pass that
			// follows makes no SetAtlas call of its own.
			SetAtlas(false);
			DrawGrid();
			DrawBreakableBlockers();
			DrawLaserBlockers();
			DrawBorders();
			DrawBlockers();
			DrawBorders2();
			EndDrawing(url_floor);

			// With no SetAtlas call here, this pass starts after the floor pass's SetAtlas(false),
			// with no other SetAtlas call in between. Moving or removing that earlier call changes
			// what this pass draws with. Within the pass, each Back call comes right before its
			// matching call (particles, items, projectiles, players), DrawUIBack sits between
			// friendlies and enemies, and DrawParticlesTop is the last call.
			StartDrawing(url_base);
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
			// The explicit SetAtlas(false) keeps this pass from depending on earlier passes, so it
			// still gets false if the rr pass is moved ahead of it.
			SetAtlas(false);
			DrawAdditiveLayer();
			EndDrawing(url_add);

			StartDrawing(url_rr);
			// The rr pass is the only one that calls SetAtlas(true), and it does so right before
			// DrawNormalMaps.
			SetAtlas(true);
			DrawNormalMaps();
			EndDrawing(url_rr);

			StartDrawing(url_top);
			// This switches back to SetAtlas(false) right after the rr pass's SetAtlas(true).
			// Without it, DrawUITop and DrawFadeFill would run with true as the last SetAtlas call
			// made.
			SetAtlas(false);
			// hide_ui skips only DrawUITop. DrawUIBack in the base pass still runs, and
			// DrawFadeFill below runs either way.
			if (!hide_ui)
			{
				DrawUITop();
			}
			// DrawFadeFill is the final call of the final pass, so it is issued after every other
			// draw in the menu frame.
			DrawFadeFill();
			EndDrawing(url_top);
		}
	}
}
