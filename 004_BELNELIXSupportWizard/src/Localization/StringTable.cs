/*
 * Maps 355 numbered accessors, Text0 to Text354, onto byte slices of one shared UTF-8 buffer, and
 * turns each slice into a string only when it is first requested. Every accessor checks the shared
 * Cache array at its own index. On a miss it calls Decode with that index, a byte offset and a
 * byte length, and Decode converts the slice, stores the result in the slot and returns it. The
 * slices sit back to back: each offset is the previous offset plus its length, running from byte 0
 * up to byte 8563. Both static arrays must be assigned before the first accessor runs, because
 * nothing here creates them.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace Localization
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal partial class StringTable
	{
		/// <summary>
		/// Holds the UTF-8 bytes of every string joined together with no separators or terminators,
		/// so offsets are byte positions, not character positions. The highest slice, read by
		/// Text354, ends at byte 8563. The array therefore needs at least 8563 bytes, or the last
		/// accessors throw ArgumentOutOfRangeException when they decode.
		/// </summary>
		internal static byte[] Utf8Data;
		/// <summary>
		/// Has one slot per accessor, indexed 0 to 354, so its length must be at least 355. A null
		/// slot means the text has not been decoded yet. Any non-null value is returned as is
		/// without reading Utf8Data again, so changing the bytes after a string is cached does not
		/// change that string.
		/// </summary>
		internal static string[] Cache;
		/// <summary>
		/// Runs only on a cache miss. The index picks the Cache slot to fill, and offset and length
		/// pick the bytes. Each accessor passes its own number as the index; passing another
		/// accessor's number would store this text in that other slot, where the other accessor
		/// would later return it.
		/// </summary>
		private static string Decode(int index, int offset, int length)
		{
			// Length counts bytes, not characters, so a slice holding multi-byte characters gives
			// a shorter string. For example, a 3-byte slice holding one three-byte character
			// decodes to a string of length 1. A slice that cuts a multi-byte sequence in half
			// decodes the broken part to the replacement character U+FFFD and does not throw. A
			// range that runs past the end of the array does throw.
			string text = Encoding.UTF8.GetString(StringTable.Utf8Data, offset, length);
			// Storing the text before returning it lets later calls hit the cache. No lock is
			// taken, so two threads that miss at the same moment both decode the same bytes and
			// each writes an equal string; the last write stays. A reference write is atomic, so a
			// reader never sees a half-written value.
			StringTable.Cache[index] = text;
			// Returns the instance just decoded, not a fresh read of the slot, so the caller gets
			// a correct value even if another thread has meanwhile stored its own equal copy.
			return text;
		}
		/// <summary>
		/// All accessors follow this pattern: the first call decodes and later calls return the
		/// cached reference. Text0 reads bytes 0 through 49, and its end, 50, is where Text1
		/// begins.
		/// </summary>
		public static string Text0()
		{
			// The ?? operator calls Decode only when Cache[0] is null, so after the first call
			// Utf8Data is not read for this entry. If Cache itself is still null, indexing it
			// throws NullReferenceException before Decode is reached.
			return StringTable.Cache[0] ?? StringTable.Decode(0, 0, 50);
		}
		public static string Text1()
		{
			// Reads bytes 50 to 93, which is 44 bytes. 50 + 44 = 94, the offset Text2 uses.
			return StringTable.Cache[1] ?? StringTable.Decode(1, 50, 44);
		}
		public static string Text2()
		{
			// 94 + 24 = 118, the start of Text3. Inserting an entry or changing a length means
			// shifting the offset of every later accessor by the same number of bytes, or the
			// following slices will straddle their neighbours.
			return StringTable.Cache[2] ?? StringTable.Decode(2, 94, 24);
		}
		public static string Text3()
		{
			// Reads five bytes from offset 118, and Text4 starts at 123. Short entries follow the
			// same rule as long ones: 118 + 5 = 123.
			return StringTable.Cache[3] ?? StringTable.Decode(3, 118, 5);
		}
		public static string Text4()
		{
			return StringTable.Cache[4] ?? StringTable.Decode(4, 123, 7);
		}
		public static string Text5()
		{
			return StringTable.Cache[5] ?? StringTable.Decode(5, 130, 8);
		}
		public static string Text6()
		{
			return StringTable.Cache[6] ?? StringTable.Decode(6, 138, 11);
		}
		public static string Text7()
		{
			// Reads 10 bytes at 149, ending at 158. Text8 then starts at 159.
			return StringTable.Cache[7] ?? StringTable.Decode(7, 149, 10);
		}
		public static string Text8()
		{
			return StringTable.Cache[8] ?? StringTable.Decode(8, 159, 7);
		}
		public static string Text9()
		{
			return StringTable.Cache[9] ?? StringTable.Decode(9, 166, 8);
		}
		public static string Text10()
		{
			return StringTable.Cache[10] ?? StringTable.Decode(10, 174, 6);
		}
		public static string Text11()
		{
			return StringTable.Cache[11] ?? StringTable.Decode(11, 180, 10);
		}
		public static string Text12()
		{
			// Text12 to Text14 have lengths 16, 17 and 16, covering bytes 190 to 238 with no gap.
			// Text15 starts at 239.
			return StringTable.Cache[12] ?? StringTable.Decode(12, 190, 16);
		}
		public static string Text13()
		{
			return StringTable.Cache[13] ?? StringTable.Decode(13, 206, 17);
		}
		public static string Text14()
		{
			return StringTable.Cache[14] ?? StringTable.Decode(14, 223, 16);
		}
		public static string Text15()
		{
			// Text15 to Text17 each read a single byte, at 239, 240 and 241. A one-byte slice
			// decodes to exactly one character when that byte is below 0x80. A lone byte from a
			// multi-byte sequence would decode to U+FFFD.
			return StringTable.Cache[15] ?? StringTable.Decode(15, 239, 1);
		}
		public static string Text16()
		{
			return StringTable.Cache[16] ?? StringTable.Decode(16, 240, 1);
		}
		public static string Text17()
		{
			return StringTable.Cache[17] ?? StringTable.Decode(17, 241, 1);
		}
		public static string Text18()
		{
			// Has length 0 at offset 242. Decoding an empty range returns a non-null empty string,
			// so the slot is filled and later calls still hit the cache. Text19 starts at the same
			// offset, 242, because this entry uses no bytes.
			return StringTable.Cache[18] ?? StringTable.Decode(18, 242, 0);
		}
		public static string Text19()
		{
			// Reads two bytes at 242, straight after the zero-length entry, ending before 244.
			return StringTable.Cache[19] ?? StringTable.Decode(19, 242, 2);
		}
		public static string Text20()
		{
			// Text20 to Text27 are eight single-byte entries at 244 through 251, one per accessor
			// in index order. Their order in the buffer must match their index order for the
			// offsets to stay consecutive.
			return StringTable.Cache[20] ?? StringTable.Decode(20, 244, 1);
		}
		public static string Text21()
		{
			return StringTable.Cache[21] ?? StringTable.Decode(21, 245, 1);
		}
		public static string Text22()
		{
			return StringTable.Cache[22] ?? StringTable.Decode(22, 246, 1);
		}
		public static string Text23()
		{
			return StringTable.Cache[23] ?? StringTable.Decode(23, 247, 1);
		}
		public static string Text24()
		{
			return StringTable.Cache[24] ?? StringTable.Decode(24, 248, 1);
		}
		public static string Text25()
		{
			return StringTable.Cache[25] ?? StringTable.Decode(25, 249, 1);
		}
		public static string Text26()
		{
			return StringTable.Cache[26] ?? StringTable.Decode(26, 250, 1);
		}
		public static string Text27()
		{
			return StringTable.Cache[27] ?? StringTable.Decode(27, 251, 1);
		}
		public static string Text28()
		{
			// After the run of single bytes, Text28 reads 16 bytes from 252, ending before 268.
			return StringTable.Cache[28] ?? StringTable.Decode(28, 252, 16);
		}
		public static string Text29()
		{
			return StringTable.Cache[29] ?? StringTable.Decode(29, 268, 20);
		}
		public static string Text30()
		{
			return StringTable.Cache[30] ?? StringTable.Decode(30, 288, 20);
		}
		public static string Text31()
		{
			// Reads 50 bytes, from 308 to 357, one of the longer slices so far. Text32 starts at
			// 358.
			return StringTable.Cache[31] ?? StringTable.Decode(31, 308, 50);
		}
		public static string Text32()
		{
			return StringTable.Cache[32] ?? StringTable.Decode(32, 358, 22);
		}
		public static string Text33()
		{
			// A one-byte entry at 380 between two longer ones. Text34 starts at 381.
			return StringTable.Cache[33] ?? StringTable.Decode(33, 380, 1);
		}
		public static string Text34()
		{
			return StringTable.Cache[34] ?? StringTable.Decode(34, 381, 24);
		}
		public static string Text35()
		{
			return StringTable.Cache[35] ?? StringTable.Decode(35, 405, 32);
		}
		public static string Text36()
		{
			return StringTable.Cache[36] ?? StringTable.Decode(36, 437, 21);
		}
		public static string Text37()
		{
			// Reads three bytes at 458, ending before 461, which is Text38's offset.
			return StringTable.Cache[37] ?? StringTable.Decode(37, 458, 3);
		}
		public static string Text38()
		{
			return StringTable.Cache[38] ?? StringTable.Decode(38, 461, 6);
		}
		public static string Text39()
		{
			return StringTable.Cache[39] ?? StringTable.Decode(39, 467, 24);
		}
		public static string Text40()
		{
			// A single byte at 491, followed by Text41's 19 bytes starting at 492.
			return StringTable.Cache[40] ?? StringTable.Decode(40, 491, 1);
		}
		public static string Text41()
		{
			return StringTable.Cache[41] ?? StringTable.Decode(41, 492, 19);
		}
		public static string Text42()
		{
			return StringTable.Cache[42] ?? StringTable.Decode(42, 511, 2);
		}
		public static string Text43()
		{
			return StringTable.Cache[43] ?? StringTable.Decode(43, 513, 17);
		}
		public static string Text44()
		{
			// Reads 47 bytes from 530, and 530 + 47 = 577 is Text45's offset.
			return StringTable.Cache[44] ?? StringTable.Decode(44, 530, 47);
		}
		public static string Text45()
		{
			return StringTable.Cache[45] ?? StringTable.Decode(45, 577, 27);
		}
		public static string Text46()
		{
			return StringTable.Cache[46] ?? StringTable.Decode(46, 604, 8);
		}
		public static string Text47()
		{
			return StringTable.Cache[47] ?? StringTable.Decode(47, 612, 17);
		}
		public static string Text48()
		{
			return StringTable.Cache[48] ?? StringTable.Decode(48, 629, 3);
		}
		public static string Text49()
		{
			return StringTable.Cache[49] ?? StringTable.Decode(49, 632, 7);
		}
		public static string Text50()
		{
			// Another single-byte entry, at 639. Text51 continues at 640.
			return StringTable.Cache[50] ?? StringTable.Decode(50, 639, 1);
		}
		public static string Text51()
		{
			return StringTable.Cache[51] ?? StringTable.Decode(51, 640, 6);
		}
		public static string Text52()
		{
			return StringTable.Cache[52] ?? StringTable.Decode(52, 646, 10);
		}
		public static string Text53()
		{
			return StringTable.Cache[53] ?? StringTable.Decode(53, 656, 4);
		}
		public static string Text54()
		{
			return StringTable.Cache[54] ?? StringTable.Decode(54, 660, 10);
		}
		public static string Text55()
		{
			return StringTable.Cache[55] ?? StringTable.Decode(55, 670, 29);
		}
		public static string Text56()
		{
			// Reads 42 bytes from 699, ending before 741.
			return StringTable.Cache[56] ?? StringTable.Decode(56, 699, 42);
		}
		public static string Text57()
		{
			return StringTable.Cache[57] ?? StringTable.Decode(57, 741, 3);
		}
		public static string Text58()
		{
			return StringTable.Cache[58] ?? StringTable.Decode(58, 744, 2);
		}
		public static string Text59()
		{
			return StringTable.Cache[59] ?? StringTable.Decode(59, 746, 2);
		}
		public static string Text60()
		{
			return StringTable.Cache[60] ?? StringTable.Decode(60, 748, 8);
		}
		public static string Text61()
		{
			return StringTable.Cache[61] ?? StringTable.Decode(61, 756, 11);
		}
		public static string Text62()
		{
			return StringTable.Cache[62] ?? StringTable.Decode(62, 767, 17);
		}
		public static string Text63()
		{
			return StringTable.Cache[63] ?? StringTable.Decode(63, 784, 24);
		}
		public static string Text64()
		{
			// Text64 and Text65 both read 47 bytes, at 808 and 855. Equal lengths do not imply
			// equal content, since each slot decodes its own range.
			return StringTable.Cache[64] ?? StringTable.Decode(64, 808, 47);
		}
		public static string Text65()
		{
			return StringTable.Cache[65] ?? StringTable.Decode(65, 855, 47);
		}
		public static string Text66()
		{
			// A single byte at 902 between two longer entries, Text65 with 47 bytes and Text67
			// with 49 bytes.
			return StringTable.Cache[66] ?? StringTable.Decode(66, 902, 1);
		}
		public static string Text67()
		{
			return StringTable.Cache[67] ?? StringTable.Decode(67, 903, 49);
		}
		public static string Text68()
		{
			return StringTable.Cache[68] ?? StringTable.Decode(68, 952, 5);
		}
		public static string Text69()
		{
			return StringTable.Cache[69] ?? StringTable.Decode(69, 957, 36);
		}
		public static string Text70()
		{
			return StringTable.Cache[70] ?? StringTable.Decode(70, 993, 14);
		}
		public static string Text71()
		{
			return StringTable.Cache[71] ?? StringTable.Decode(71, 1007, 36);
		}
		public static string Text72()
		{
			return StringTable.Cache[72] ?? StringTable.Decode(72, 1043, 47);
		}
		public static string Text73()
		{
			return StringTable.Cache[73] ?? StringTable.Decode(73, 1090, 4);
		}
		public static string Text74()
		{
			// Text74 to Text78 each read three bytes, at 1094, 1097, 1100, 1103 and 1106. The run
			// ends before 1109, where Text79 begins.
			return StringTable.Cache[74] ?? StringTable.Decode(74, 1094, 3);
		}
		public static string Text75()
		{
			return StringTable.Cache[75] ?? StringTable.Decode(75, 1097, 3);
		}
		public static string Text76()
		{
			return StringTable.Cache[76] ?? StringTable.Decode(76, 1100, 3);
		}
		public static string Text77()
		{
			return StringTable.Cache[77] ?? StringTable.Decode(77, 1103, 3);
		}
		public static string Text78()
		{
			return StringTable.Cache[78] ?? StringTable.Decode(78, 1106, 3);
		}
		public static string Text79()
		{
			return StringTable.Cache[79] ?? StringTable.Decode(79, 1109, 5);
		}
		public static string Text80()
		{
			return StringTable.Cache[80] ?? StringTable.Decode(80, 1114, 6);
		}
		public static string Text81()
		{
			return StringTable.Cache[81] ?? StringTable.Decode(81, 1120, 8);
		}
		public static string Text82()
		{
			return StringTable.Cache[82] ?? StringTable.Decode(82, 1128, 11);
		}
		public static string Text83()
		{
			return StringTable.Cache[83] ?? StringTable.Decode(83, 1139, 11);
		}
		public static string Text84()
		{
			// Text84 and Text85 are both 41 bytes long, at 1150 and 1191. Text86 starts at 1232.
			return StringTable.Cache[84] ?? StringTable.Decode(84, 1150, 41);
		}
		public static string Text85()
		{
			return StringTable.Cache[85] ?? StringTable.Decode(85, 1191, 41);
		}
		public static string Text86()
		{
			return StringTable.Cache[86] ?? StringTable.Decode(86, 1232, 33);
		}
		public static string Text87()
		{
			return StringTable.Cache[87] ?? StringTable.Decode(87, 1265, 42);
		}
		public static string Text88()
		{
			return StringTable.Cache[88] ?? StringTable.Decode(88, 1307, 14);
		}
		public static string Text89()
		{
			return StringTable.Cache[89] ?? StringTable.Decode(89, 1321, 17);
		}
		public static string Text90()
		{
			return StringTable.Cache[90] ?? StringTable.Decode(90, 1338, 7);
		}
		public static string Text91()
		{
			return StringTable.Cache[91] ?? StringTable.Decode(91, 1345, 8);
		}
		public static string Text92()
		{
			return StringTable.Cache[92] ?? StringTable.Decode(92, 1353, 2);
		}
		public static string Text93()
		{
			return StringTable.Cache[93] ?? StringTable.Decode(93, 1355, 2);
		}
		public static string Text94()
		{
			// A single byte at 1357. The two entries before it, Text92 and Text93, read two bytes
			// each, at 1353 and 1355.
			return StringTable.Cache[94] ?? StringTable.Decode(94, 1357, 1);
		}
		public static string Text95()
		{
			return StringTable.Cache[95] ?? StringTable.Decode(95, 1358, 6);
		}
		public static string Text96()
		{
			return StringTable.Cache[96] ?? StringTable.Decode(96, 1364, 9);
		}
		public static string Text97()
		{
			return StringTable.Cache[97] ?? StringTable.Decode(97, 1373, 8);
		}
		public static string Text98()
		{
			return StringTable.Cache[98] ?? StringTable.Decode(98, 1381, 14);
		}
		public static string Text99()
		{
			return StringTable.Cache[99] ?? StringTable.Decode(99, 1395, 8);
		}
		public static string Text100()
		{
			// A single byte at 1403, between Text99, which reads eight bytes, and Text101, which
			// reads nine.
			return StringTable.Cache[100] ?? StringTable.Decode(100, 1403, 1);
		}
		public static string Text101()
		{
			return StringTable.Cache[101] ?? StringTable.Decode(101, 1404, 9);
		}
		public static string Text102()
		{
			return StringTable.Cache[102] ?? StringTable.Decode(102, 1413, 2);
		}
		public static string Text103()
		{
			return StringTable.Cache[103] ?? StringTable.Decode(103, 1415, 7);
		}
		public static string Text104()
		{
			// Text104, Text105 and Text106 are 18 bytes each, at 1422, 1440 and 1458. Together
			// they end before 1476.
			return StringTable.Cache[104] ?? StringTable.Decode(104, 1422, 18);
		}
		public static string Text105()
		{
			return StringTable.Cache[105] ?? StringTable.Decode(105, 1440, 18);
		}
		public static string Text106()
		{
			return StringTable.Cache[106] ?? StringTable.Decode(106, 1458, 18);
		}
		public static string Text107()
		{
			return StringTable.Cache[107] ?? StringTable.Decode(107, 1476, 29);
		}
		public static string Text108()
		{
			return StringTable.Cache[108] ?? StringTable.Decode(108, 1505, 19);
		}
		public static string Text109()
		{
			return StringTable.Cache[109] ?? StringTable.Decode(109, 1524, 20);
		}
		public static string Text110()
		{
			return StringTable.Cache[110] ?? StringTable.Decode(110, 1544, 39);
		}
		public static string Text111()
		{
			return StringTable.Cache[111] ?? StringTable.Decode(111, 1583, 36);
		}
		public static string Text112()
		{
			// Reads 44 bytes from 1619, ending before 1663.
			return StringTable.Cache[112] ?? StringTable.Decode(112, 1619, 44);
		}
		public static string Text113()
		{
			return StringTable.Cache[113] ?? StringTable.Decode(113, 1663, 41);
		}
		public static string Text114()
		{
			return StringTable.Cache[114] ?? StringTable.Decode(114, 1704, 15);
		}
		public static string Text115()
		{
			return StringTable.Cache[115] ?? StringTable.Decode(115, 1719, 16);
		}
		public static string Text116()
		{
			return StringTable.Cache[116] ?? StringTable.Decode(116, 1735, 16);
		}
		public static string Text117()
		{
			return StringTable.Cache[117] ?? StringTable.Decode(117, 1751, 26);
		}
		public static string Text118()
		{
			return StringTable.Cache[118] ?? StringTable.Decode(118, 1777, 22);
		}
		public static string Text119()
		{
			return StringTable.Cache[119] ?? StringTable.Decode(119, 1799, 21);
		}
		public static string Text120()
		{
			return StringTable.Cache[120] ?? StringTable.Decode(120, 1820, 24);
		}
		public static string Text121()
		{
			return StringTable.Cache[121] ?? StringTable.Decode(121, 1844, 23);
		}
		public static string Text122()
		{
			return StringTable.Cache[122] ?? StringTable.Decode(122, 1867, 4);
		}
		public static string Text123()
		{
			return StringTable.Cache[123] ?? StringTable.Decode(123, 1871, 5);
		}
		public static string Text124()
		{
			return StringTable.Cache[124] ?? StringTable.Decode(124, 1876, 2);
		}
		public static string Text125()
		{
			return StringTable.Cache[125] ?? StringTable.Decode(125, 1878, 13);
		}
		public static string Text126()
		{
			return StringTable.Cache[126] ?? StringTable.Decode(126, 1891, 46);
		}
		public static string Text127()
		{
			return StringTable.Cache[127] ?? StringTable.Decode(127, 1937, 8);
		}
		public static string Text128()
		{
			// A single byte at 1945. Text129 follows at 1946.
			return StringTable.Cache[128] ?? StringTable.Decode(128, 1945, 1);
		}
		public static string Text129()
		{
			return StringTable.Cache[129] ?? StringTable.Decode(129, 1946, 13);
		}
		public static string Text130()
		{
			return StringTable.Cache[130] ?? StringTable.Decode(130, 1959, 26);
		}
		public static string Text131()
		{
			return StringTable.Cache[131] ?? StringTable.Decode(131, 1985, 10);
		}
		public static string Text132()
		{
			return StringTable.Cache[132] ?? StringTable.Decode(132, 1995, 14);
		}
		public static string Text133()
		{
			return StringTable.Cache[133] ?? StringTable.Decode(133, 2009, 19);
		}
		public static string Text134()
		{
			return StringTable.Cache[134] ?? StringTable.Decode(134, 2028, 32);
		}
		public static string Text135()
		{
			// Reads 75 bytes, from 2060 to 2134, the longest slice up to this point. Text136
			// starts at 2135.
			return StringTable.Cache[135] ?? StringTable.Decode(135, 2060, 75);
		}
		public static string Text136()
		{
			return StringTable.Cache[136] ?? StringTable.Decode(136, 2135, 4);
		}
		public static string Text137()
		{
			return StringTable.Cache[137] ?? StringTable.Decode(137, 2139, 43);
		}
		public static string Text138()
		{
			return StringTable.Cache[138] ?? StringTable.Decode(138, 2182, 36);
		}
		public static string Text139()
		{
			return StringTable.Cache[139] ?? StringTable.Decode(139, 2218, 55);
		}
		public static string Text140()
		{
			return StringTable.Cache[140] ?? StringTable.Decode(140, 2273, 37);
		}
		public static string Text141()
		{
			return StringTable.Cache[141] ?? StringTable.Decode(141, 2310, 49);
		}
		public static string Text142()
		{
			return StringTable.Cache[142] ?? StringTable.Decode(142, 2359, 35);
		}
		public static string Text143()
		{
			return StringTable.Cache[143] ?? StringTable.Decode(143, 2394, 41);
		}
		public static string Text144()
		{
			return StringTable.Cache[144] ?? StringTable.Decode(144, 2435, 9);
		}
		public static string Text145()
		{
			return StringTable.Cache[145] ?? StringTable.Decode(145, 2444, 9);
		}
		public static string Text146()
		{
			// Reads three bytes at 2453. Text147 follows at 2456.
			return StringTable.Cache[146] ?? StringTable.Decode(146, 2453, 3);
		}
		public static string Text147()
		{
			return StringTable.Cache[147] ?? StringTable.Decode(147, 2456, 28);
		}
		public static string Text148()
		{
			return StringTable.Cache[148] ?? StringTable.Decode(148, 2484, 41);
		}
		public static string Text149()
		{
			return StringTable.Cache[149] ?? StringTable.Decode(149, 2525, 16);
		}
		public static string Text150()
		{
			return StringTable.Cache[150] ?? StringTable.Decode(150, 2541, 13);
		}
		public static string Text151()
		{
			return StringTable.Cache[151] ?? StringTable.Decode(151, 2554, 59);
		}
		public static string Text152()
		{
			// Reads 79 bytes from 2613, ending before 2692.
			return StringTable.Cache[152] ?? StringTable.Decode(152, 2613, 79);
		}
		public static string Text153()
		{
			// Text153, Text154 and Text155 are 36 bytes each, at 2692, 2728 and 2764. Text156
			// starts at 2800.
			return StringTable.Cache[153] ?? StringTable.Decode(153, 2692, 36);
		}
		public static string Text154()
		{
			return StringTable.Cache[154] ?? StringTable.Decode(154, 2728, 36);
		}
		public static string Text155()
		{
			return StringTable.Cache[155] ?? StringTable.Decode(155, 2764, 36);
		}
		public static string Text156()
		{
			return StringTable.Cache[156] ?? StringTable.Decode(156, 2800, 22);
		}
		public static string Text157()
		{
			return StringTable.Cache[157] ?? StringTable.Decode(157, 2822, 15);
		}
		public static string Text158()
		{
			return StringTable.Cache[158] ?? StringTable.Decode(158, 2837, 23);
		}
		public static string Text159()
		{
			return StringTable.Cache[159] ?? StringTable.Decode(159, 2860, 30);
		}
		public static string Text160()
		{
			return StringTable.Cache[160] ?? StringTable.Decode(160, 2890, 9);
		}
		public static string Text161()
		{
			return StringTable.Cache[161] ?? StringTable.Decode(161, 2899, 6);
		}
		public static string Text162()
		{
			return StringTable.Cache[162] ?? StringTable.Decode(162, 2905, 7);
		}
		public static string Text163()
		{
			return StringTable.Cache[163] ?? StringTable.Decode(163, 2912, 36);
		}
		public static string Text164()
		{
			return StringTable.Cache[164] ?? StringTable.Decode(164, 2948, 12);
		}
		public static string Text165()
		{
			return StringTable.Cache[165] ?? StringTable.Decode(165, 2960, 9);
		}
		public static string Text166()
		{
			return StringTable.Cache[166] ?? StringTable.Decode(166, 2969, 7);
		}
		public static string Text167()
		{
			return StringTable.Cache[167] ?? StringTable.Decode(167, 2976, 19);
		}
		public static string Text168()
		{
			return StringTable.Cache[168] ?? StringTable.Decode(168, 2995, 27);
		}
		public static string Text169()
		{
			return StringTable.Cache[169] ?? StringTable.Decode(169, 3022, 23);
		}
		public static string Text170()
		{
			return StringTable.Cache[170] ?? StringTable.Decode(170, 3045, 26);
		}
		public static string Text171()
		{
			return StringTable.Cache[171] ?? StringTable.Decode(171, 3071, 47);
		}
		public static string Text172()
		{
			return StringTable.Cache[172] ?? StringTable.Decode(172, 3118, 41);
		}
		public static string Text173()
		{
			return StringTable.Cache[173] ?? StringTable.Decode(173, 3159, 15);
		}
		public static string Text174()
		{
			return StringTable.Cache[174] ?? StringTable.Decode(174, 3174, 12);
		}
		public static string Text175()
		{
			return StringTable.Cache[175] ?? StringTable.Decode(175, 3186, 5);
		}
		public static string Text176()
		{
			// A single byte at 3191. Text177 follows at 3192.
			return StringTable.Cache[176] ?? StringTable.Decode(176, 3191, 1);
		}
		public static string Text177()
		{
			return StringTable.Cache[177] ?? StringTable.Decode(177, 3192, 8);
		}
		public static string Text178()
		{
			// Text178 and Text179 are 31 bytes each, at 3200 and 3231. Text180 starts at 3262.
			return StringTable.Cache[178] ?? StringTable.Decode(178, 3200, 31);
		}
		public static string Text179()
		{
			return StringTable.Cache[179] ?? StringTable.Decode(179, 3231, 31);
		}
		public static string Text180()
		{
			return StringTable.Cache[180] ?? StringTable.Decode(180, 3262, 5);
		}
		public static string Text181()
		{
			return StringTable.Cache[181] ?? StringTable.Decode(181, 3267, 26);
		}
		public static string Text182()
		{
			return StringTable.Cache[182] ?? StringTable.Decode(182, 3293, 3);
		}
		public static string Text183()
		{
			return StringTable.Cache[183] ?? StringTable.Decode(183, 3296, 6);
		}
		public static string Text184()
		{
			return StringTable.Cache[184] ?? StringTable.Decode(184, 3302, 14);
		}
		public static string Text185()
		{
			return StringTable.Cache[185] ?? StringTable.Decode(185, 3316, 26);
		}
		public static string Text186()
		{
			// From here through Text196, most entries are 19 bytes long: 3342, 3361 and 3380 step
			// by 19.
			return StringTable.Cache[186] ?? StringTable.Decode(186, 3342, 19);
		}
		public static string Text187()
		{
			return StringTable.Cache[187] ?? StringTable.Decode(187, 3361, 19);
		}
		public static string Text188()
		{
			return StringTable.Cache[188] ?? StringTable.Decode(188, 3380, 19);
		}
		public static string Text189()
		{
			// Reads 20 bytes, one more than its neighbours, so the offsets from 3419 onward are
			// shifted by one compared with a steady 19-byte step.
			return StringTable.Cache[189] ?? StringTable.Decode(189, 3399, 20);
		}
		public static string Text190()
		{
			return StringTable.Cache[190] ?? StringTable.Decode(190, 3419, 19);
		}
		public static string Text191()
		{
			return StringTable.Cache[191] ?? StringTable.Decode(191, 3438, 19);
		}
		public static string Text192()
		{
			return StringTable.Cache[192] ?? StringTable.Decode(192, 3457, 19);
		}
		public static string Text193()
		{
			return StringTable.Cache[193] ?? StringTable.Decode(193, 3476, 19);
		}
		public static string Text194()
		{
			return StringTable.Cache[194] ?? StringTable.Decode(194, 3495, 19);
		}
		public static string Text195()
		{
			return StringTable.Cache[195] ?? StringTable.Decode(195, 3514, 19);
		}
		public static string Text196()
		{
			return StringTable.Cache[196] ?? StringTable.Decode(196, 3533, 19);
		}
		public static string Text197()
		{
			// A two-byte entry at 3552 breaks the run of 19-byte slices. Text198 resumes with 19
			// bytes at 3554.
			return StringTable.Cache[197] ?? StringTable.Decode(197, 3552, 2);
		}
		public static string Text198()
		{
			return StringTable.Cache[198] ?? StringTable.Decode(198, 3554, 19);
		}
		public static string Text199()
		{
			return StringTable.Cache[199] ?? StringTable.Decode(199, 3573, 27);
		}
		public static string Text200()
		{
			return StringTable.Cache[200] ?? StringTable.Decode(200, 3600, 21);
		}
		public static string Text201()
		{
			return StringTable.Cache[201] ?? StringTable.Decode(201, 3621, 20);
		}
		public static string Text202()
		{
			return StringTable.Cache[202] ?? StringTable.Decode(202, 3641, 13);
		}
		public static string Text203()
		{
			return StringTable.Cache[203] ?? StringTable.Decode(203, 3654, 15);
		}
		public static string Text204()
		{
			return StringTable.Cache[204] ?? StringTable.Decode(204, 3669, 24);
		}
		public static string Text205()
		{
			return StringTable.Cache[205] ?? StringTable.Decode(205, 3693, 4);
		}
		public static string Text206()
		{
			return StringTable.Cache[206] ?? StringTable.Decode(206, 3697, 8);
		}
		public static string Text207()
		{
			return StringTable.Cache[207] ?? StringTable.Decode(207, 3705, 52);
		}
		public static string Text208()
		{
			return StringTable.Cache[208] ?? StringTable.Decode(208, 3757, 38);
		}
		public static string Text209()
		{
			return StringTable.Cache[209] ?? StringTable.Decode(209, 3795, 46);
		}
		public static string Text210()
		{
			return StringTable.Cache[210] ?? StringTable.Decode(210, 3841, 53);
		}
		public static string Text211()
		{
			return StringTable.Cache[211] ?? StringTable.Decode(211, 3894, 12);
		}
		public static string Text212()
		{
			// Reads 56 bytes from 3906, ending before 3962.
			return StringTable.Cache[212] ?? StringTable.Decode(212, 3906, 56);
		}
		public static string Text213()
		{
			return StringTable.Cache[213] ?? StringTable.Decode(213, 3962, 22);
		}
		public static string Text214()
		{
			return StringTable.Cache[214] ?? StringTable.Decode(214, 3984, 36);
		}
		public static string Text215()
		{
			return StringTable.Cache[215] ?? StringTable.Decode(215, 4020, 59);
		}
		public static string Text216()
		{
			// Reads 62 bytes from 4079, ending before 4141, where the five-byte Text217 sits.
			return StringTable.Cache[216] ?? StringTable.Decode(216, 4079, 62);
		}
		public static string Text217()
		{
			return StringTable.Cache[217] ?? StringTable.Decode(217, 4141, 5);
		}
		public static string Text218()
		{
			return StringTable.Cache[218] ?? StringTable.Decode(218, 4146, 24);
		}
		public static string Text219()
		{
			return StringTable.Cache[219] ?? StringTable.Decode(219, 4170, 34);
		}
		public static string Text220()
		{
			return StringTable.Cache[220] ?? StringTable.Decode(220, 4204, 15);
		}
		public static string Text221()
		{
			return StringTable.Cache[221] ?? StringTable.Decode(221, 4219, 22);
		}
		public static string Text222()
		{
			return StringTable.Cache[222] ?? StringTable.Decode(222, 4241, 20);
		}
		public static string Text223()
		{
			return StringTable.Cache[223] ?? StringTable.Decode(223, 4261, 5);
		}
		public static string Text224()
		{
			return StringTable.Cache[224] ?? StringTable.Decode(224, 4266, 21);
		}
		public static string Text225()
		{
			return StringTable.Cache[225] ?? StringTable.Decode(225, 4287, 41);
		}
		public static string Text226()
		{
			return StringTable.Cache[226] ?? StringTable.Decode(226, 4328, 42);
		}
		public static string Text227()
		{
			return StringTable.Cache[227] ?? StringTable.Decode(227, 4370, 29);
		}
		public static string Text228()
		{
			return StringTable.Cache[228] ?? StringTable.Decode(228, 4399, 20);
		}
		public static string Text229()
		{
			return StringTable.Cache[229] ?? StringTable.Decode(229, 4419, 20);
		}
		public static string Text230()
		{
			// Reads 21 bytes at 4439, ending before 4460.
			return StringTable.Cache[230] ?? StringTable.Decode(230, 4439, 21);
		}
		public static string Text231()
		{
			return StringTable.Cache[231] ?? StringTable.Decode(231, 4460, 27);
		}
		public static string Text232()
		{
			return StringTable.Cache[232] ?? StringTable.Decode(232, 4487, 18);
		}
		public static string Text233()
		{
			return StringTable.Cache[233] ?? StringTable.Decode(233, 4505, 22);
		}
		public static string Text234()
		{
			return StringTable.Cache[234] ?? StringTable.Decode(234, 4527, 36);
		}
		public static string Text235()
		{
			return StringTable.Cache[235] ?? StringTable.Decode(235, 4563, 40);
		}
		public static string Text236()
		{
			return StringTable.Cache[236] ?? StringTable.Decode(236, 4603, 36);
		}
		public static string Text237()
		{
			return StringTable.Cache[237] ?? StringTable.Decode(237, 4639, 29);
		}
		public static string Text238()
		{
			return StringTable.Cache[238] ?? StringTable.Decode(238, 4668, 30);
		}
		public static string Text239()
		{
			return StringTable.Cache[239] ?? StringTable.Decode(239, 4698, 43);
		}
		public static string Text240()
		{
			return StringTable.Cache[240] ?? StringTable.Decode(240, 4741, 36);
		}
		public static string Text241()
		{
			return StringTable.Cache[241] ?? StringTable.Decode(241, 4777, 8);
		}
		public static string Text242()
		{
			return StringTable.Cache[242] ?? StringTable.Decode(242, 4785, 41);
		}
		public static string Text243()
		{
			return StringTable.Cache[243] ?? StringTable.Decode(243, 4826, 10);
		}
		public static string Text244()
		{
			return StringTable.Cache[244] ?? StringTable.Decode(244, 4836, 16);
		}
		public static string Text245()
		{
			return StringTable.Cache[245] ?? StringTable.Decode(245, 4852, 25);
		}
		public static string Text246()
		{
			return StringTable.Cache[246] ?? StringTable.Decode(246, 4877, 22);
		}
		public static string Text247()
		{
			return StringTable.Cache[247] ?? StringTable.Decode(247, 4899, 22);
		}
		public static string Text248()
		{
			return StringTable.Cache[248] ?? StringTable.Decode(248, 4921, 17);
		}
		public static string Text249()
		{
			return StringTable.Cache[249] ?? StringTable.Decode(249, 4938, 35);
		}
		public static string Text250()
		{
			// From about here, 36-byte entries recur often, for example at 4973, 5050, 5086 and
			// 5122. Each is still located only by its own offset, so a change to one length shifts
			// all later offsets.
			return StringTable.Cache[250] ?? StringTable.Decode(250, 4973, 36);
		}
		public static string Text251()
		{
			return StringTable.Cache[251] ?? StringTable.Decode(251, 5009, 41);
		}
		public static string Text252()
		{
			return StringTable.Cache[252] ?? StringTable.Decode(252, 5050, 36);
		}
		public static string Text253()
		{
			return StringTable.Cache[253] ?? StringTable.Decode(253, 5086, 36);
		}
		public static string Text254()
		{
			return StringTable.Cache[254] ?? StringTable.Decode(254, 5122, 36);
		}
		public static string Text255()
		{
			return StringTable.Cache[255] ?? StringTable.Decode(255, 5158, 39);
		}
		public static string Text256()
		{
			return StringTable.Cache[256] ?? StringTable.Decode(256, 5197, 36);
		}
		public static string Text257()
		{
			// Reads 61 bytes from 5233, ending before 5294.
			return StringTable.Cache[257] ?? StringTable.Decode(257, 5233, 61);
		}
		public static string Text258()
		{
			return StringTable.Cache[258] ?? StringTable.Decode(258, 5294, 36);
		}
		public static string Text259()
		{
			return StringTable.Cache[259] ?? StringTable.Decode(259, 5330, 35);
		}
		public static string Text260()
		{
			return StringTable.Cache[260] ?? StringTable.Decode(260, 5365, 36);
		}
		public static string Text261()
		{
			return StringTable.Cache[261] ?? StringTable.Decode(261, 5401, 43);
		}
		public static string Text262()
		{
			return StringTable.Cache[262] ?? StringTable.Decode(262, 5444, 36);
		}
		public static string Text263()
		{
			return StringTable.Cache[263] ?? StringTable.Decode(263, 5480, 41);
		}
		public static string Text264()
		{
			return StringTable.Cache[264] ?? StringTable.Decode(264, 5521, 36);
		}
		public static string Text265()
		{
			return StringTable.Cache[265] ?? StringTable.Decode(265, 5557, 49);
		}
		public static string Text266()
		{
			return StringTable.Cache[266] ?? StringTable.Decode(266, 5606, 36);
		}
		public static string Text267()
		{
			return StringTable.Cache[267] ?? StringTable.Decode(267, 5642, 38);
		}
		public static string Text268()
		{
			return StringTable.Cache[268] ?? StringTable.Decode(268, 5680, 49);
		}
		public static string Text269()
		{
			// Reads 61 bytes from 5729. Text270 follows at 5790.
			return StringTable.Cache[269] ?? StringTable.Decode(269, 5729, 61);
		}
		public static string Text270()
		{
			return StringTable.Cache[270] ?? StringTable.Decode(270, 5790, 43);
		}
		public static string Text271()
		{
			return StringTable.Cache[271] ?? StringTable.Decode(271, 5833, 36);
		}
		public static string Text272()
		{
			return StringTable.Cache[272] ?? StringTable.Decode(272, 5869, 47);
		}
		public static string Text273()
		{
			return StringTable.Cache[273] ?? StringTable.Decode(273, 5916, 9);
		}
		public static string Text274()
		{
			return StringTable.Cache[274] ?? StringTable.Decode(274, 5925, 36);
		}
		public static string Text275()
		{
			return StringTable.Cache[275] ?? StringTable.Decode(275, 5961, 11);
		}
		public static string Text276()
		{
			return StringTable.Cache[276] ?? StringTable.Decode(276, 5972, 14);
		}
		public static string Text277()
		{
			// Reads 91 bytes from 5986 to 6076, the longest slice in the table. Text278 starts at
			// 6077.
			return StringTable.Cache[277] ?? StringTable.Decode(277, 5986, 91);
		}
		public static string Text278()
		{
			return StringTable.Cache[278] ?? StringTable.Decode(278, 6077, 11);
		}
		public static string Text279()
		{
			return StringTable.Cache[279] ?? StringTable.Decode(279, 6088, 5);
		}
		public static string Text280()
		{
			return StringTable.Cache[280] ?? StringTable.Decode(280, 6093, 5);
		}
		public static string Text281()
		{
			// Text281 and Text282 read three bytes each, at 6098 and 6101. Text283 starts at 6104.
			return StringTable.Cache[281] ?? StringTable.Decode(281, 6098, 3);
		}
		public static string Text282()
		{
			return StringTable.Cache[282] ?? StringTable.Decode(282, 6101, 3);
		}
		public static string Text283()
		{
			return StringTable.Cache[283] ?? StringTable.Decode(283, 6104, 36);
		}
		public static string Text284()
		{
			return StringTable.Cache[284] ?? StringTable.Decode(284, 6140, 27);
		}
		public static string Text285()
		{
			return StringTable.Cache[285] ?? StringTable.Decode(285, 6167, 36);
		}
		public static string Text286()
		{
			return StringTable.Cache[286] ?? StringTable.Decode(286, 6203, 33);
		}
		public static string Text287()
		{
			return StringTable.Cache[287] ?? StringTable.Decode(287, 6236, 36);
		}
		public static string Text288()
		{
			// Reads 67 bytes from 6272, ending before 6339.
			return StringTable.Cache[288] ?? StringTable.Decode(288, 6272, 67);
		}
		public static string Text289()
		{
			return StringTable.Cache[289] ?? StringTable.Decode(289, 6339, 36);
		}
		public static string Text290()
		{
			return StringTable.Cache[290] ?? StringTable.Decode(290, 6375, 31);
		}
		public static string Text291()
		{
			return StringTable.Cache[291] ?? StringTable.Decode(291, 6406, 11);
		}
		public static string Text292()
		{
			return StringTable.Cache[292] ?? StringTable.Decode(292, 6417, 36);
		}
		public static string Text293()
		{
			return StringTable.Cache[293] ?? StringTable.Decode(293, 6453, 31);
		}
		public static string Text294()
		{
			return StringTable.Cache[294] ?? StringTable.Decode(294, 6484, 19);
		}
		public static string Text295()
		{
			return StringTable.Cache[295] ?? StringTable.Decode(295, 6503, 36);
		}
		public static string Text296()
		{
			return StringTable.Cache[296] ?? StringTable.Decode(296, 6539, 47);
		}
		public static string Text297()
		{
			return StringTable.Cache[297] ?? StringTable.Decode(297, 6586, 36);
		}
		public static string Text298()
		{
			// Reads 76 bytes from 6622. Text299 follows at 6698.
			return StringTable.Cache[298] ?? StringTable.Decode(298, 6622, 76);
		}
		public static string Text299()
		{
			return StringTable.Cache[299] ?? StringTable.Decode(299, 6698, 36);
		}
		public static string Text300()
		{
			return StringTable.Cache[300] ?? StringTable.Decode(300, 6734, 49);
		}
		public static string Text301()
		{
			return StringTable.Cache[301] ?? StringTable.Decode(301, 6783, 36);
		}
		public static string Text302()
		{
			return StringTable.Cache[302] ?? StringTable.Decode(302, 6819, 36);
		}
		public static string Text303()
		{
			// A single byte at 6855, between two 36-byte entries.
			return StringTable.Cache[303] ?? StringTable.Decode(303, 6855, 1);
		}
		public static string Text304()
		{
			return StringTable.Cache[304] ?? StringTable.Decode(304, 6856, 36);
		}
		public static string Text305()
		{
			return StringTable.Cache[305] ?? StringTable.Decode(305, 6892, 35);
		}
		public static string Text306()
		{
			return StringTable.Cache[306] ?? StringTable.Decode(306, 6927, 36);
		}
		public static string Text307()
		{
			return StringTable.Cache[307] ?? StringTable.Decode(307, 6963, 46);
		}
		public static string Text308()
		{
			return StringTable.Cache[308] ?? StringTable.Decode(308, 7009, 36);
		}
		public static string Text309()
		{
			return StringTable.Cache[309] ?? StringTable.Decode(309, 7045, 53);
		}
		public static string Text310()
		{
			// A single byte at 7098. Text311 resumes with 36 bytes at 7099.
			return StringTable.Cache[310] ?? StringTable.Decode(310, 7098, 1);
		}
		public static string Text311()
		{
			return StringTable.Cache[311] ?? StringTable.Decode(311, 7099, 36);
		}
		public static string Text312()
		{
			return StringTable.Cache[312] ?? StringTable.Decode(312, 7135, 47);
		}
		public static string Text313()
		{
			return StringTable.Cache[313] ?? StringTable.Decode(313, 7182, 36);
		}
		public static string Text314()
		{
			return StringTable.Cache[314] ?? StringTable.Decode(314, 7218, 51);
		}
		public static string Text315()
		{
			return StringTable.Cache[315] ?? StringTable.Decode(315, 7269, 36);
		}
		public static string Text316()
		{
			return StringTable.Cache[316] ?? StringTable.Decode(316, 7305, 58);
		}
		public static string Text317()
		{
			return StringTable.Cache[317] ?? StringTable.Decode(317, 7363, 13);
		}
		public static string Text318()
		{
			// Reads two bytes at 7376, ending before 7378.
			return StringTable.Cache[318] ?? StringTable.Decode(318, 7376, 2);
		}
		public static string Text319()
		{
			return StringTable.Cache[319] ?? StringTable.Decode(319, 7378, 36);
		}
		public static string Text320()
		{
			return StringTable.Cache[320] ?? StringTable.Decode(320, 7414, 51);
		}
		public static string Text321()
		{
			return StringTable.Cache[321] ?? StringTable.Decode(321, 7465, 19);
		}
		public static string Text322()
		{
			return StringTable.Cache[322] ?? StringTable.Decode(322, 7484, 36);
		}
		public static string Text323()
		{
			return StringTable.Cache[323] ?? StringTable.Decode(323, 7520, 57);
		}
		public static string Text324()
		{
			return StringTable.Cache[324] ?? StringTable.Decode(324, 7577, 20);
		}
		public static string Text325()
		{
			return StringTable.Cache[325] ?? StringTable.Decode(325, 7597, 36);
		}
		public static string Text326()
		{
			return StringTable.Cache[326] ?? StringTable.Decode(326, 7633, 58);
		}
		public static string Text327()
		{
			return StringTable.Cache[327] ?? StringTable.Decode(327, 7691, 15);
		}
		public static string Text328()
		{
			return StringTable.Cache[328] ?? StringTable.Decode(328, 7706, 7);
		}
		public static string Text329()
		{
			return StringTable.Cache[329] ?? StringTable.Decode(329, 7713, 36);
		}
		public static string Text330()
		{
			return StringTable.Cache[330] ?? StringTable.Decode(330, 7749, 53);
		}
		public static string Text331()
		{
			return StringTable.Cache[331] ?? StringTable.Decode(331, 7802, 17);
		}
		public static string Text332()
		{
			// Reads three bytes at 7819, between 17-byte and 36-byte entries.
			return StringTable.Cache[332] ?? StringTable.Decode(332, 7819, 3);
		}
		public static string Text333()
		{
			return StringTable.Cache[333] ?? StringTable.Decode(333, 7822, 36);
		}
		public static string Text334()
		{
			return StringTable.Cache[334] ?? StringTable.Decode(334, 7858, 55);
		}
		public static string Text335()
		{
			return StringTable.Cache[335] ?? StringTable.Decode(335, 7913, 20);
		}
		public static string Text336()
		{
			return StringTable.Cache[336] ?? StringTable.Decode(336, 7933, 36);
		}
		public static string Text337()
		{
			return StringTable.Cache[337] ?? StringTable.Decode(337, 7969, 58);
		}
		public static string Text338()
		{
			return StringTable.Cache[338] ?? StringTable.Decode(338, 8027, 14);
		}
		public static string Text339()
		{
			return StringTable.Cache[339] ?? StringTable.Decode(339, 8041, 36);
		}
		public static string Text340()
		{
			return StringTable.Cache[340] ?? StringTable.Decode(340, 8077, 52);
		}
		public static string Text341()
		{
			return StringTable.Cache[341] ?? StringTable.Decode(341, 8129, 12);
		}
		public static string Text342()
		{
			return StringTable.Cache[342] ?? StringTable.Decode(342, 8141, 36);
		}
		public static string Text343()
		{
			return StringTable.Cache[343] ?? StringTable.Decode(343, 8177, 50);
		}
		public static string Text344()
		{
			return StringTable.Cache[344] ?? StringTable.Decode(344, 8227, 21);
		}
		public static string Text345()
		{
			return StringTable.Cache[345] ?? StringTable.Decode(345, 8248, 36);
		}
		public static string Text346()
		{
			return StringTable.Cache[346] ?? StringTable.Decode(346, 8284, 59);
		}
		public static string Text347()
		{
			// Reads seven bytes at 8343. Text348 follows at 8350.
			return StringTable.Cache[347] ?? StringTable.Decode(347, 8343, 7);
		}
		public static string Text348()
		{
			return StringTable.Cache[348] ?? StringTable.Decode(348, 8350, 36);
		}
		public static string Text349()
		{
			return StringTable.Cache[349] ?? StringTable.Decode(349, 8386, 45);
		}
		public static string Text350()
		{
			return StringTable.Cache[350] ?? StringTable.Decode(350, 8431, 17);
		}
		public static string Text351()
		{
			return StringTable.Cache[351] ?? StringTable.Decode(351, 8448, 36);
		}
		public static string Text352()
		{
			return StringTable.Cache[352] ?? StringTable.Decode(352, 8484, 55);
		}
		public static string Text353()
		{
			// Reads 21 bytes from 8539, ending exactly at 8560, where the last entry begins.
			return StringTable.Cache[353] ?? StringTable.Decode(353, 8539, 21);
		}
		public static string Text354()
		{
			// The last accessor reads three bytes at 8560, so the table's data ends at byte 8563.
			// Adding an entry means a new Cache slot at index 355, which makes the array's
			// required length 356, and an offset of 8563 or higher in Utf8Data.
			return StringTable.Cache[354] ?? StringTable.Decode(354, 8560, 3);
		}
	}
}
