namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// The byte table is not part of the code: it is left as blank storage (spaces) of the size
        /// the slots above state (19542 bytes), with one cache slot per index, so each text reads
        /// as blank. The accessors below are called by the forms but defined nowhere else; their
        /// slices are not known, so each is a blank slot of one byte, chained after the last slice
        /// (19542). Indexes from 1005 serve the named accessors.
        /// </summary>
        static StringTable()
        {
            Utf8Data = new byte[19542 + 122];
            for (int i = 0; i < Utf8Data.Length; i++)
                Utf8Data[i] = (byte)' ';
            Cache = new string[1028];
        }

        public static string StringAt742()
        {
            return StringTable.Cache[742] ?? StringTable.Decode(742, 19542, 1);
        }
        public static string StringAt749()
        {
            return StringTable.Cache[749] ?? StringTable.Decode(749, 19543, 1);
        }
        public static string StringAt750()
        {
            return StringTable.Cache[750] ?? StringTable.Decode(750, 19544, 1);
        }
        public static string StringAt767()
        {
            return StringTable.Cache[767] ?? StringTable.Decode(767, 19545, 1);
        }
        public static string StringAt769()
        {
            return StringTable.Cache[769] ?? StringTable.Decode(769, 19546, 1);
        }
        public static string StringAt774()
        {
            return StringTable.Cache[774] ?? StringTable.Decode(774, 19547, 1);
        }
        public static string StringAt784()
        {
            return StringTable.Cache[784] ?? StringTable.Decode(784, 19548, 1);
        }
        public static string StringAt785()
        {
            return StringTable.Cache[785] ?? StringTable.Decode(785, 19549, 1);
        }
        public static string StringAt786()
        {
            return StringTable.Cache[786] ?? StringTable.Decode(786, 19550, 1);
        }
        public static string StringAt829()
        {
            return StringTable.Cache[829] ?? StringTable.Decode(829, 19551, 1);
        }
        public static string StringAt830()
        {
            return StringTable.Cache[830] ?? StringTable.Decode(830, 19552, 1);
        }
        public static string StringAt836()
        {
            return StringTable.Cache[836] ?? StringTable.Decode(836, 19553, 1);
        }
        public static string StringAt850()
        {
            return StringTable.Cache[850] ?? StringTable.Decode(850, 19554, 1);
        }
        public static string StringAt851()
        {
            return StringTable.Cache[851] ?? StringTable.Decode(851, 19555, 1);
        }
        public static string StringAt852()
        {
            return StringTable.Cache[852] ?? StringTable.Decode(852, 19556, 1);
        }
        public static string StringAt853()
        {
            return StringTable.Cache[853] ?? StringTable.Decode(853, 19557, 1);
        }
        public static string StringAt854()
        {
            return StringTable.Cache[854] ?? StringTable.Decode(854, 19558, 1);
        }
        public static string StringAt855()
        {
            return StringTable.Cache[855] ?? StringTable.Decode(855, 19559, 1);
        }
        public static string StringAt856()
        {
            return StringTable.Cache[856] ?? StringTable.Decode(856, 19560, 1);
        }
        public static string StringAt857()
        {
            return StringTable.Cache[857] ?? StringTable.Decode(857, 19561, 1);
        }
        public static string StringAt858()
        {
            return StringTable.Cache[858] ?? StringTable.Decode(858, 19562, 1);
        }
        public static string StringAt859()
        {
            return StringTable.Cache[859] ?? StringTable.Decode(859, 19563, 1);
        }
        public static string StringAt860()
        {
            return StringTable.Cache[860] ?? StringTable.Decode(860, 19564, 1);
        }
        public static string StringAt861()
        {
            return StringTable.Cache[861] ?? StringTable.Decode(861, 19565, 1);
        }
        public static string StringAt862()
        {
            return StringTable.Cache[862] ?? StringTable.Decode(862, 19566, 1);
        }
        public static string StringAt863()
        {
            return StringTable.Cache[863] ?? StringTable.Decode(863, 19567, 1);
        }
        public static string StringAt864()
        {
            return StringTable.Cache[864] ?? StringTable.Decode(864, 19568, 1);
        }
        public static string StringAt865()
        {
            return StringTable.Cache[865] ?? StringTable.Decode(865, 19569, 1);
        }
        public static string StringAt866()
        {
            return StringTable.Cache[866] ?? StringTable.Decode(866, 19570, 1);
        }
        public static string StringAt867()
        {
            return StringTable.Cache[867] ?? StringTable.Decode(867, 19571, 1);
        }
        public static string StringAt868()
        {
            return StringTable.Cache[868] ?? StringTable.Decode(868, 19572, 1);
        }
        public static string StringAt869()
        {
            return StringTable.Cache[869] ?? StringTable.Decode(869, 19573, 1);
        }
        public static string StringAt870()
        {
            return StringTable.Cache[870] ?? StringTable.Decode(870, 19574, 1);
        }
        public static string StringAt871()
        {
            return StringTable.Cache[871] ?? StringTable.Decode(871, 19575, 1);
        }
        public static string StringAt872()
        {
            return StringTable.Cache[872] ?? StringTable.Decode(872, 19576, 1);
        }
        public static string StringAt873()
        {
            return StringTable.Cache[873] ?? StringTable.Decode(873, 19577, 1);
        }
        public static string StringAt874()
        {
            return StringTable.Cache[874] ?? StringTable.Decode(874, 19578, 1);
        }
        public static string StringAt875()
        {
            return StringTable.Cache[875] ?? StringTable.Decode(875, 19579, 1);
        }
        public static string StringAt876()
        {
            return StringTable.Cache[876] ?? StringTable.Decode(876, 19580, 1);
        }
        public static string StringAt877()
        {
            return StringTable.Cache[877] ?? StringTable.Decode(877, 19581, 1);
        }
        public static string StringAt878()
        {
            return StringTable.Cache[878] ?? StringTable.Decode(878, 19582, 1);
        }
        public static string StringAt879()
        {
            return StringTable.Cache[879] ?? StringTable.Decode(879, 19583, 1);
        }
        public static string StringAt880()
        {
            return StringTable.Cache[880] ?? StringTable.Decode(880, 19584, 1);
        }
        public static string StringAt881()
        {
            return StringTable.Cache[881] ?? StringTable.Decode(881, 19585, 1);
        }
        public static string StringAt882()
        {
            return StringTable.Cache[882] ?? StringTable.Decode(882, 19586, 1);
        }
        public static string StringAt883()
        {
            return StringTable.Cache[883] ?? StringTable.Decode(883, 19587, 1);
        }
        public static string StringAt884()
        {
            return StringTable.Cache[884] ?? StringTable.Decode(884, 19588, 1);
        }
        public static string StringAt885()
        {
            return StringTable.Cache[885] ?? StringTable.Decode(885, 19589, 1);
        }
        public static string StringAt886()
        {
            return StringTable.Cache[886] ?? StringTable.Decode(886, 19590, 1);
        }
        public static string StringAt887()
        {
            return StringTable.Cache[887] ?? StringTable.Decode(887, 19591, 1);
        }
        public static string StringAt888()
        {
            return StringTable.Cache[888] ?? StringTable.Decode(888, 19592, 1);
        }
        public static string StringAt889()
        {
            return StringTable.Cache[889] ?? StringTable.Decode(889, 19593, 1);
        }
        public static string StringAt890()
        {
            return StringTable.Cache[890] ?? StringTable.Decode(890, 19594, 1);
        }
        public static string StringAt891()
        {
            return StringTable.Cache[891] ?? StringTable.Decode(891, 19595, 1);
        }
        public static string StringAt892()
        {
            return StringTable.Cache[892] ?? StringTable.Decode(892, 19596, 1);
        }
        public static string StringAt893()
        {
            return StringTable.Cache[893] ?? StringTable.Decode(893, 19597, 1);
        }
        public static string StringAt894()
        {
            return StringTable.Cache[894] ?? StringTable.Decode(894, 19598, 1);
        }
        public static string StringAt895()
        {
            return StringTable.Cache[895] ?? StringTable.Decode(895, 19599, 1);
        }
        public static string StringAt896()
        {
            return StringTable.Cache[896] ?? StringTable.Decode(896, 19600, 1);
        }
        public static string StringAt897()
        {
            return StringTable.Cache[897] ?? StringTable.Decode(897, 19601, 1);
        }
        public static string StringAt898()
        {
            return StringTable.Cache[898] ?? StringTable.Decode(898, 19602, 1);
        }
        public static string StringAt899()
        {
            return StringTable.Cache[899] ?? StringTable.Decode(899, 19603, 1);
        }
        public static string StringAt900()
        {
            return StringTable.Cache[900] ?? StringTable.Decode(900, 19604, 1);
        }
        public static string StringAt901()
        {
            return StringTable.Cache[901] ?? StringTable.Decode(901, 19605, 1);
        }
        public static string StringAt902()
        {
            return StringTable.Cache[902] ?? StringTable.Decode(902, 19606, 1);
        }
        public static string StringAt903()
        {
            return StringTable.Cache[903] ?? StringTable.Decode(903, 19607, 1);
        }
        public static string StringAt904()
        {
            return StringTable.Cache[904] ?? StringTable.Decode(904, 19608, 1);
        }
        public static string StringAt905()
        {
            return StringTable.Cache[905] ?? StringTable.Decode(905, 19609, 1);
        }
        public static string StringAt906()
        {
            return StringTable.Cache[906] ?? StringTable.Decode(906, 19610, 1);
        }
        public static string StringAt907()
        {
            return StringTable.Cache[907] ?? StringTable.Decode(907, 19611, 1);
        }
        public static string StringAt908()
        {
            return StringTable.Cache[908] ?? StringTable.Decode(908, 19612, 1);
        }
        public static string StringAt909()
        {
            return StringTable.Cache[909] ?? StringTable.Decode(909, 19613, 1);
        }
        public static string StringAt910()
        {
            return StringTable.Cache[910] ?? StringTable.Decode(910, 19614, 1);
        }
        public static string StringAt911()
        {
            return StringTable.Cache[911] ?? StringTable.Decode(911, 19615, 1);
        }
        public static string StringAt912()
        {
            return StringTable.Cache[912] ?? StringTable.Decode(912, 19616, 1);
        }
        public static string StringAt913()
        {
            return StringTable.Cache[913] ?? StringTable.Decode(913, 19617, 1);
        }
        public static string StringAt914()
        {
            return StringTable.Cache[914] ?? StringTable.Decode(914, 19618, 1);
        }
        public static string StringAt915()
        {
            return StringTable.Cache[915] ?? StringTable.Decode(915, 19619, 1);
        }
        public static string StringAt916()
        {
            return StringTable.Cache[916] ?? StringTable.Decode(916, 19620, 1);
        }
        public static string StringAt917()
        {
            return StringTable.Cache[917] ?? StringTable.Decode(917, 19621, 1);
        }
        public static string StringAt918()
        {
            return StringTable.Cache[918] ?? StringTable.Decode(918, 19622, 1);
        }
        public static string StringAt919()
        {
            return StringTable.Cache[919] ?? StringTable.Decode(919, 19623, 1);
        }
        public static string StringAt920()
        {
            return StringTable.Cache[920] ?? StringTable.Decode(920, 19624, 1);
        }
        public static string StringAt921()
        {
            return StringTable.Cache[921] ?? StringTable.Decode(921, 19625, 1);
        }
        public static string StringAt922()
        {
            return StringTable.Cache[922] ?? StringTable.Decode(922, 19626, 1);
        }
        public static string StringAt923()
        {
            return StringTable.Cache[923] ?? StringTable.Decode(923, 19627, 1);
        }
        public static string StringAt924()
        {
            return StringTable.Cache[924] ?? StringTable.Decode(924, 19628, 1);
        }
        public static string StringAt925()
        {
            return StringTable.Cache[925] ?? StringTable.Decode(925, 19629, 1);
        }
        public static string StringAt926()
        {
            return StringTable.Cache[926] ?? StringTable.Decode(926, 19630, 1);
        }
        public static string StringAt927()
        {
            return StringTable.Cache[927] ?? StringTable.Decode(927, 19631, 1);
        }
        public static string StringAt928()
        {
            return StringTable.Cache[928] ?? StringTable.Decode(928, 19632, 1);
        }
        public static string StringAt929()
        {
            return StringTable.Cache[929] ?? StringTable.Decode(929, 19633, 1);
        }
        public static string StringAt930()
        {
            return StringTable.Cache[930] ?? StringTable.Decode(930, 19634, 1);
        }
        public static string StringAt931()
        {
            return StringTable.Cache[931] ?? StringTable.Decode(931, 19635, 1);
        }
        public static string StringAt932()
        {
            return StringTable.Cache[932] ?? StringTable.Decode(932, 19636, 1);
        }
        public static string StringAt933()
        {
            return StringTable.Cache[933] ?? StringTable.Decode(933, 19637, 1);
        }
        public static string StringAt934()
        {
            return StringTable.Cache[934] ?? StringTable.Decode(934, 19638, 1);
        }
        public static string StringAt988()
        {
            return StringTable.Cache[988] ?? StringTable.Decode(988, 19639, 1);
        }
        public static string StringAt1004()
        {
            return StringTable.Cache[1004] ?? StringTable.Decode(1004, 19640, 1);
        }
        public static string UiKey1()
        {
            return StringTable.Cache[1005] ?? StringTable.Decode(1005, 19641, 1);
        }
        public static string UiKey2()
        {
            return StringTable.Cache[1006] ?? StringTable.Decode(1006, 19642, 1);
        }
        public static string UiKey3()
        {
            return StringTable.Cache[1007] ?? StringTable.Decode(1007, 19643, 1);
        }
        public static string UiKey5()
        {
            return StringTable.Cache[1008] ?? StringTable.Decode(1008, 19644, 1);
        }
        public static string UiKey6()
        {
            return StringTable.Cache[1009] ?? StringTable.Decode(1009, 19645, 1);
        }
        public static string UiKey7()
        {
            return StringTable.Cache[1010] ?? StringTable.Decode(1010, 19646, 1);
        }
        public static string UiKey8()
        {
            return StringTable.Cache[1011] ?? StringTable.Decode(1011, 19647, 1);
        }
        public static string UiKey9()
        {
            return StringTable.Cache[1012] ?? StringTable.Decode(1012, 19648, 1);
        }
        public static string UiKey10()
        {
            return StringTable.Cache[1013] ?? StringTable.Decode(1013, 19649, 1);
        }
        public static string UiKey11()
        {
            return StringTable.Cache[1014] ?? StringTable.Decode(1014, 19650, 1);
        }
        public static string UiKey12()
        {
            return StringTable.Cache[1015] ?? StringTable.Decode(1015, 19651, 1);
        }
        public static string UiKey13()
        {
            return StringTable.Cache[1016] ?? StringTable.Decode(1016, 19652, 1);
        }
        public static string UiKey14()
        {
            return StringTable.Cache[1017] ?? StringTable.Decode(1017, 19653, 1);
        }
        public static string UiKey15()
        {
            return StringTable.Cache[1018] ?? StringTable.Decode(1018, 19654, 1);
        }
        public static string hE()
        {
            return StringTable.Cache[1019] ?? StringTable.Decode(1019, 19655, 1);
        }
        public static string AlternateButtonName()
        {
            return StringTable.Cache[1020] ?? StringTable.Decode(1020, 19656, 1);
        }
        public static string AlternateButtonText()
        {
            return StringTable.Cache[1021] ?? StringTable.Decode(1021, 19657, 1);
        }
        public static string HeadingLabelText()
        {
            return StringTable.Cache[1022] ?? StringTable.Decode(1022, 19658, 1);
        }
        public static string MutexBusyText()
        {
            return StringTable.Cache[1023] ?? StringTable.Decode(1023, 19659, 1);
        }
        public static string StartButtonName()
        {
            return StringTable.Cache[1024] ?? StringTable.Decode(1024, 19660, 1);
        }
        public static string StartButtonText()
        {
            return StringTable.Cache[1025] ?? StringTable.Decode(1025, 19661, 1);
        }
        public static string StartupFormName()
        {
            return StringTable.Cache[1026] ?? StringTable.Decode(1026, 19662, 1);
        }
        public static string StartupFormTitle()
        {
            return StringTable.Cache[1027] ?? StringTable.Decode(1027, 19663, 1);
        }
    }
}
