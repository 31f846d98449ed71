/*
 * Supplies one static accessor for each string slot from 355 through 708. Each accessor returns
 * the entry held in Cache at its own index when that entry is non-null; otherwise it returns
 * whatever Decode yields for that index. Every Decode call passes the slot number followed by two
 * integers, and those integers chain: each slot's second argument equals the previous slot's
 * second plus third arguments, from 8563 for slot 355 up to 19536 plus 6 for slot 708. The
 * accessors keep no state of their own, since Cache is the only shared state they read and none of
 * them writes to it directly. No call order is needed, because each accessor tests only its own
 * slot.
 */
namespace Localization
{
    internal partial class StringTable
    {
        /// <summary>
        /// Slot 355 opens the chain for this range. Decode gets 355, 8563 and 36, and 8563 plus 36
        /// gives 8599, which is the second argument of slot 356. Every accessor below repeats this
        /// shape, so the comments that follow trace the chain and the rules for keeping it
        /// unbroken.
        /// </summary>
        public static string GetString355()
        {
            // Only a null entry sends control to Decode, and any non-null value in Cache[355] is
            // handed back as it is, without a Decode call. On this miss path the method returns
            // Decode's result directly and does not read Cache again, so if Decode returns null,
            // this accessor returns null as well.
            if (Cache[355] == null)
                return Decode(355, 8563, 36);
            // Reached only when the check above found a non-null entry. The index here, the index
            // in the check and the first Decode argument are all the same number. If a copied
            // accessor let them differ, a cache hit would return another slot's entry while a miss
            // would decode this one.
            return Cache[355];
        }

        /// <summary>
        /// The second argument 8599 is slot 355's 8563 plus its 36. Adding this slot's 59 gives
        /// 8658, which is the second argument passed by slot 357.
        /// </summary>
        public static string GetString356()
        {
            if (Cache[356] == null)
                return Decode(356, 8599, 59);
            return Cache[356];
        }

        /// <summary>
        /// 8658 plus 24 gives 8682 for slot 358. Each second argument is built from the one before
        /// it, so changing the third argument here would mean moving the second argument of every
        /// later slot by the same difference to keep the chain intact.
        /// </summary>
        public static string GetString357()
        {
            if (Cache[357] == null)
                return Decode(357, 8658, 24);
            return Cache[357];
        }

        /// <summary>
        /// 8682 plus 36 gives 8718 for slot 359. The same 36 recurs at many slots in this range,
        /// and each occurrence still adds to the running total in the same way.
        /// </summary>
        public static string GetString358()
        {
            if (Cache[358] == null)
                return Decode(358, 8682, 36);
            return Cache[358];
        }

        /// <summary>
        /// 8718 plus 62 gives 8780. Among slots 355 through 361, 62 is the largest third argument.
        /// </summary>
        public static string GetString359()
        {
            if (Cache[359] == null)
                return Decode(359, 8718, 62);
            return Cache[359];
        }

        /// <summary>
        /// 13 added to 8780 gives 8793, the second argument of slot 361.
        /// </summary>
        public static string GetString360()
        {
            if (Cache[360] == null)
                return Decode(360, 8780, 13);
            return Cache[360];
        }

        public static string GetString361()
        {
            if (Cache[361] == null)
                return Decode(361, 8793, 36);
            return Cache[361];
        }

        /// <summary>
        /// 8829 plus 51 gives 8880, and slot 363 then adds 13 to reach 8893.
        /// </summary>
        public static string GetString362()
        {
            if (Cache[362] == null)
                return Decode(362, 8829, 51);
            return Cache[362];
        }

        public static string GetString363()
        {
            if (Cache[363] == null)
                return Decode(363, 8880, 13);
            return Cache[363];
        }

        public static string GetString364()
        {
            if (Cache[364] == null)
                return Decode(364, 8893, 36);
            return Cache[364];
        }

        public static string GetString365()
        {
            if (Cache[365] == null)
                return Decode(365, 8929, 51);
            return Cache[365];
        }

        /// <summary>
        /// This is a small step: 8980 plus 6 gives 8986, so the second argument of slot 367 is only
        /// six past this one.
        /// </summary>
        public static string GetString366()
        {
            if (Cache[366] == null)
                return Decode(366, 8980, 6);
            return Cache[366];
        }

        public static string GetString367()
        {
            if (Cache[367] == null)
                return Decode(367, 8986, 36);
            return Cache[367];
        }

        public static string GetString368()
        {
            if (Cache[368] == null)
                return Decode(368, 9022, 44);
            return Cache[368];
        }

        public static string GetString369()
        {
            if (Cache[369] == null)
                return Decode(369, 9066, 36);
            return Cache[369];
        }

        /// <summary>
        /// 9102 plus 54 gives 9156. Slots 376 and 380 carry the same 54, taking 9312 to 9366 and
        /// 9463 to 9517.
        /// </summary>
        public static string GetString370()
        {
            if (Cache[370] == null)
                return Decode(370, 9102, 54);
            return Cache[370];
        }

        public static string GetString371()
        {
            if (Cache[371] == null)
                return Decode(371, 9156, 15);
            return Cache[371];
        }

        public static string GetString372()
        {
            if (Cache[372] == null)
                return Decode(372, 9171, 36);
            return Cache[372];
        }

        /// <summary>
        /// 9207 plus 53 gives 9260, the second argument of slot 374.
        /// </summary>
        public static string GetString373()
        {
            if (Cache[373] == null)
                return Decode(373, 9207, 53);
            return Cache[373];
        }

        public static string GetString374()
        {
            if (Cache[374] == null)
                return Decode(374, 9260, 16);
            return Cache[374];
        }

        public static string GetString375()
        {
            if (Cache[375] == null)
                return Decode(375, 9276, 36);
            return Cache[375];
        }

        public static string GetString376()
        {
            if (Cache[376] == null)
                return Decode(376, 9312, 54);
            return Cache[376];
        }

        public static string GetString377()
        {
            if (Cache[377] == null)
                return Decode(377, 9366, 36);
            return Cache[377];
        }

        public static string GetString378()
        {
            if (Cache[378] == null)
                return Decode(378, 9402, 25);
            return Cache[378];
        }

        public static string GetString379()
        {
            if (Cache[379] == null)
                return Decode(379, 9427, 36);
            return Cache[379];
        }

        public static string GetString380()
        {
            if (Cache[380] == null)
                return Decode(380, 9463, 54);
            return Cache[380];
        }

        public static string GetString381()
        {
            if (Cache[381] == null)
                return Decode(381, 9517, 36);
            return Cache[381];
        }

        /// <summary>
        /// 9553 plus 83 gives 9636. Among slots 355 through 390, 83 is the largest third argument.
        /// </summary>
        public static string GetString382()
        {
            if (Cache[382] == null)
                return Decode(382, 9553, 83);
            return Cache[382];
        }

        public static string GetString383()
        {
            if (Cache[383] == null)
                return Decode(383, 9636, 36);
            return Cache[383];
        }

        /// <summary>
        /// 9672 plus 65 gives 9737. The slots that follow drop to third arguments of 7, 3 and 13.
        /// </summary>
        public static string GetString384()
        {
            if (Cache[384] == null)
                return Decode(384, 9672, 65);
            return Cache[384];
        }

        public static string GetString385()
        {
            if (Cache[385] == null)
                return Decode(385, 9737, 7);
            return Cache[385];
        }

        /// <summary>
        /// With a third argument of 3, 9744 moves to 9747 for slot 387.
        /// </summary>
        public static string GetString386()
        {
            if (Cache[386] == null)
                return Decode(386, 9744, 3);
            return Cache[386];
        }

        public static string GetString387()
        {
            if (Cache[387] == null)
                return Decode(387, 9747, 13);
            return Cache[387];
        }

        public static string GetString388()
        {
            if (Cache[388] == null)
                return Decode(388, 9760, 22);
            return Cache[388];
        }

        /// <summary>
        /// 9782 plus 4 gives 9786 for slot 390.
        /// </summary>
        public static string GetString389()
        {
            if (Cache[389] == null)
                return Decode(389, 9782, 4);
            return Cache[389];
        }

        public static string GetString390()
        {
            if (Cache[390] == null)
                return Decode(390, 9786, 24);
            return Cache[390];
        }

        /// <summary>
        /// 9810 plus 74 gives 9884, where slot 392 picks up the chain.
        /// </summary>
        public static string GetString391()
        {
            if (Cache[391] == null)
                return Decode(391, 9810, 74);
            return Cache[391];
        }

        /// <summary>
        /// 9884 plus 111 gives 9995. Slot 393 then adds 8, which puts slot 394's second argument at
        /// 10003.
        /// </summary>
        public static string GetString392()
        {
            if (Cache[392] == null)
                return Decode(392, 9884, 111);
            return Cache[392];
        }

        public static string GetString393()
        {
            if (Cache[393] == null)
                return Decode(393, 9995, 8);
            return Cache[393];
        }

        public static string GetString394()
        {
            if (Cache[394] == null)
                return Decode(394, 10003, 16);
            return Cache[394];
        }

        /// <summary>
        /// 10019 plus 205 gives 10224. This is the first third argument above 200 in this range.
        /// </summary>
        public static string GetString395()
        {
            if (Cache[395] == null)
                return Decode(395, 10019, 205);
            return Cache[395];
        }

        public static string GetString396()
        {
            if (Cache[396] == null)
                return Decode(396, 10224, 8);
            return Cache[396];
        }

        /// <summary>
        /// 10232 plus 312 gives 10544 for slot 398.
        /// </summary>
        public static string GetString397()
        {
            if (Cache[397] == null)
                return Decode(397, 10232, 312);
            return Cache[397];
        }

        public static string GetString398()
        {
            if (Cache[398] == null)
                return Decode(398, 10544, 8);
            return Cache[398];
        }

        /// <summary>
        /// 10552 plus 4 gives 10556, and slot 400 then adds 8 to reach 10564.
        /// </summary>
        public static string GetString399()
        {
            if (Cache[399] == null)
                return Decode(399, 10552, 4);
            return Cache[399];
        }

        public static string GetString400()
        {
            if (Cache[400] == null)
                return Decode(400, 10556, 8);
            return Cache[400];
        }

        /// <summary>
        /// 10564 plus 336 gives 10900, the second argument of slot 402.
        /// </summary>
        public static string GetString401()
        {
            if (Cache[401] == null)
                return Decode(401, 10564, 336);
            return Cache[401];
        }

        public static string GetString402()
        {
            if (Cache[402] == null)
                return Decode(402, 10900, 58);
            return Cache[402];
        }

        public static string GetString403()
        {
            if (Cache[403] == null)
                return Decode(403, 10958, 8);
            return Cache[403];
        }

        /// <summary>
        /// 428 is the largest third argument anywhere from slot 355 to 708. Here 10966 plus 428
        /// gives 11394, the second argument of slot 405.
        /// </summary>
        public static string GetString404()
        {
            if (Cache[404] == null)
                return Decode(404, 10966, 428);
            return Cache[404];
        }

        public static string GetString405()
        {
            if (Cache[405] == null)
                return Decode(405, 11394, 8);
            return Cache[405];
        }

        /// <summary>
        /// 11402 plus 251 gives 11653 for slot 407.
        /// </summary>
        public static string GetString406()
        {
            if (Cache[406] == null)
                return Decode(406, 11402, 251);
            return Cache[406];
        }

        public static string GetString407()
        {
            if (Cache[407] == null)
                return Decode(407, 11653, 8);
            return Cache[407];
        }

        /// <summary>
        /// Slots 407 and 408 both carry 8, so 11653 steps to 11661 and then to 11669.
        /// </summary>
        public static string GetString408()
        {
            if (Cache[408] == null)
                return Decode(408, 11661, 8);
            return Cache[408];
        }

        public static string GetString409()
        {
            if (Cache[409] == null)
                return Decode(409, 11669, 24);
            return Cache[409];
        }

        /// <summary>
        /// 11693 plus 23 gives 11716 for slot 411.
        /// </summary>
        public static string GetString410()
        {
            if (Cache[410] == null)
                return Decode(410, 11693, 23);
            return Cache[410];
        }

        public static string GetString411()
        {
            if (Cache[411] == null)
                return Decode(411, 11716, 8);
            return Cache[411];
        }

        /// <summary>
        /// This slot carries 111 again, as slot 392 does: 11724 plus 111 gives 11835.
        /// </summary>
        public static string GetString412()
        {
            if (Cache[412] == null)
                return Decode(412, 11724, 111);
            return Cache[412];
        }

        public static string GetString413()
        {
            if (Cache[413] == null)
                return Decode(413, 11835, 4);
            return Cache[413];
        }

        public static string GetString414()
        {
            if (Cache[414] == null)
                return Decode(414, 11839, 8);
            return Cache[414];
        }

        /// <summary>
        /// 11847 plus 41 gives 11888, the second argument of slot 416.
        /// </summary>
        public static string GetString415()
        {
            if (Cache[415] == null)
                return Decode(415, 11847, 41);
            return Cache[415];
        }

        public static string GetString416()
        {
            if (Cache[416] == null)
                return Decode(416, 11888, 20);
            return Cache[416];
        }

        public static string GetString417()
        {
            if (Cache[417] == null)
                return Decode(417, 11908, 51);
            return Cache[417];
        }

        public static string GetString418()
        {
            if (Cache[418] == null)
                return Decode(418, 11959, 7);
            return Cache[418];
        }

        /// <summary>
        /// 11966 plus 52 gives 12018 for slot 420.
        /// </summary>
        public static string GetString419()
        {
            if (Cache[419] == null)
                return Decode(419, 11966, 52);
            return Cache[419];
        }

        public static string GetString420()
        {
            if (Cache[420] == null)
                return Decode(420, 12018, 12);
            return Cache[420];
        }

        public static string GetString421()
        {
            if (Cache[421] == null)
                return Decode(421, 12030, 27);
            return Cache[421];
        }

        public static string GetString422()
        {
            if (Cache[422] == null)
                return Decode(422, 12057, 11);
            return Cache[422];
        }

        /// <summary>
        /// 12068 plus 38 gives 12106 for slot 424.
        /// </summary>
        public static string GetString423()
        {
            if (Cache[423] == null)
                return Decode(423, 12068, 38);
            return Cache[423];
        }

        public static string GetString424()
        {
            if (Cache[424] == null)
                return Decode(424, 12106, 17);
            return Cache[424];
        }

        public static string GetString425()
        {
            if (Cache[425] == null)
                return Decode(425, 12123, 24);
            return Cache[425];
        }

        public static string GetString426()
        {
            if (Cache[426] == null)
                return Decode(426, 12147, 22);
            return Cache[426];
        }

        public static string GetString427()
        {
            if (Cache[427] == null)
                return Decode(427, 12169, 16);
            return Cache[427];
        }

        /// <summary>
        /// Slots 428 and 429 share a third argument of 14, so the chain runs 12185 to 12199 to
        /// 12213.
        /// </summary>
        public static string GetString428()
        {
            if (Cache[428] == null)
                return Decode(428, 12185, 14);
            return Cache[428];
        }

        public static string GetString429()
        {
            if (Cache[429] == null)
                return Decode(429, 12199, 14);
            return Cache[429];
        }

        public static string GetString430()
        {
            if (Cache[430] == null)
                return Decode(430, 12213, 15);
            return Cache[430];
        }

        public static string GetString431()
        {
            if (Cache[431] == null)
                return Decode(431, 12228, 18);
            return Cache[431];
        }

        public static string GetString432()
        {
            if (Cache[432] == null)
                return Decode(432, 12246, 13);
            return Cache[432];
        }

        /// <summary>
        /// 12259 plus 44 gives 12303 for slot 434.
        /// </summary>
        public static string GetString433()
        {
            if (Cache[433] == null)
                return Decode(433, 12259, 44);
            return Cache[433];
        }

        public static string GetString434()
        {
            if (Cache[434] == null)
                return Decode(434, 12303, 19);
            return Cache[434];
        }

        public static string GetString435()
        {
            if (Cache[435] == null)
                return Decode(435, 12322, 52);
            return Cache[435];
        }

        public static string GetString436()
        {
            if (Cache[436] == null)
                return Decode(436, 12374, 27);
            return Cache[436];
        }

        public static string GetString437()
        {
            if (Cache[437] == null)
                return Decode(437, 12401, 37);
            return Cache[437];
        }

        public static string GetString438()
        {
            if (Cache[438] == null)
                return Decode(438, 12438, 13);
            return Cache[438];
        }

        /// <summary>
        /// 12451 plus 71 gives 12522, the second argument of slot 440.
        /// </summary>
        public static string GetString439()
        {
            if (Cache[439] == null)
                return Decode(439, 12451, 71);
            return Cache[439];
        }

        public static string GetString440()
        {
            if (Cache[440] == null)
                return Decode(440, 12522, 20);
            return Cache[440];
        }

        /// <summary>
        /// 12542 plus 61 gives 12603 for slot 442.
        /// </summary>
        public static string GetString441()
        {
            if (Cache[441] == null)
                return Decode(441, 12542, 61);
            return Cache[441];
        }

        public static string GetString442()
        {
            if (Cache[442] == null)
                return Decode(442, 12603, 18);
            return Cache[442];
        }

        public static string GetString443()
        {
            if (Cache[443] == null)
                return Decode(443, 12621, 37);
            return Cache[443];
        }

        public static string GetString444()
        {
            if (Cache[444] == null)
                return Decode(444, 12658, 17);
            return Cache[444];
        }

        /// <summary>
        /// 12675 plus 7 gives 12682 for slot 446.
        /// </summary>
        public static string GetString445()
        {
            if (Cache[445] == null)
                return Decode(445, 12675, 7);
            return Cache[445];
        }

        public static string GetString446()
        {
            if (Cache[446] == null)
                return Decode(446, 12682, 12);
            return Cache[446];
        }

        public static string GetString447()
        {
            if (Cache[447] == null)
                return Decode(447, 12694, 28);
            return Cache[447];
        }

        public static string GetString448()
        {
            if (Cache[448] == null)
                return Decode(448, 12722, 15);
            return Cache[448];
        }

        public static string GetString449()
        {
            if (Cache[449] == null)
                return Decode(449, 12737, 26);
            return Cache[449];
        }

        public static string GetString450()
        {
            if (Cache[450] == null)
                return Decode(450, 12763, 11);
            return Cache[450];
        }

        /// <summary>
        /// 12774 plus 40 gives 12814 for slot 452.
        /// </summary>
        public static string GetString451()
        {
            if (Cache[451] == null)
                return Decode(451, 12774, 40);
            return Cache[451];
        }

        public static string GetString452()
        {
            if (Cache[452] == null)
                return Decode(452, 12814, 16);
            return Cache[452];
        }

        public static string GetString453()
        {
            if (Cache[453] == null)
                return Decode(453, 12830, 31);
            return Cache[453];
        }

        public static string GetString454()
        {
            if (Cache[454] == null)
                return Decode(454, 12861, 22);
            return Cache[454];
        }

        public static string GetString455()
        {
            if (Cache[455] == null)
                return Decode(455, 12883, 14);
            return Cache[455];
        }

        /// <summary>
        /// 12897 plus 57 gives 12954, and slot 457 then adds only 4.
        /// </summary>
        public static string GetString456()
        {
            if (Cache[456] == null)
                return Decode(456, 12897, 57);
            return Cache[456];
        }

        public static string GetString457()
        {
            if (Cache[457] == null)
                return Decode(457, 12954, 4);
            return Cache[457];
        }

        public static string GetString458()
        {
            if (Cache[458] == null)
                return Decode(458, 12958, 28);
            return Cache[458];
        }

        /// <summary>
        /// 12986 plus 67 gives 13053 for slot 460.
        /// </summary>
        public static string GetString459()
        {
            if (Cache[459] == null)
                return Decode(459, 12986, 67);
            return Cache[459];
        }

        public static string GetString460()
        {
            if (Cache[460] == null)
                return Decode(460, 13053, 28);
            return Cache[460];
        }

        public static string GetString461()
        {
            if (Cache[461] == null)
                return Decode(461, 13081, 36);
            return Cache[461];
        }

        public static string GetString462()
        {
            if (Cache[462] == null)
                return Decode(462, 13117, 31);
            return Cache[462];
        }

        /// <summary>
        /// Slots 463, 464 and 465 each carry 6, stepping 13148 to 13154, 13160 and then 13166.
        /// </summary>
        public static string GetString463()
        {
            if (Cache[463] == null)
                return Decode(463, 13148, 6);
            return Cache[463];
        }

        public static string GetString464()
        {
            if (Cache[464] == null)
                return Decode(464, 13154, 6);
            return Cache[464];
        }

        public static string GetString465()
        {
            if (Cache[465] == null)
                return Decode(465, 13160, 6);
            return Cache[465];
        }

        public static string GetString466()
        {
            if (Cache[466] == null)
                return Decode(466, 13166, 22);
            return Cache[466];
        }

        public static string GetString467()
        {
            if (Cache[467] == null)
                return Decode(467, 13188, 27);
            return Cache[467];
        }

        /// <summary>
        /// Slots 468 and 469 each carry 36, so the chain runs 13215 to 13251 to 13287.
        /// </summary>
        public static string GetString468()
        {
            if (Cache[468] == null)
                return Decode(468, 13215, 36);
            return Cache[468];
        }

        public static string GetString469()
        {
            if (Cache[469] == null)
                return Decode(469, 13251, 36);
            return Cache[469];
        }

        public static string GetString470()
        {
            if (Cache[470] == null)
                return Decode(470, 13287, 32);
            return Cache[470];
        }

        public static string GetString471()
        {
            if (Cache[471] == null)
                return Decode(471, 13319, 36);
            return Cache[471];
        }

        /// <summary>
        /// 13355 plus 30 gives 13385 for slot 473.
        /// </summary>
        public static string GetString472()
        {
            if (Cache[472] == null)
                return Decode(472, 13355, 30);
            return Cache[472];
        }

        public static string GetString473()
        {
            if (Cache[473] == null)
                return Decode(473, 13385, 9);
            return Cache[473];
        }

        public static string GetString474()
        {
            if (Cache[474] == null)
                return Decode(474, 13394, 22);
            return Cache[474];
        }

        public static string GetString475()
        {
            if (Cache[475] == null)
                return Decode(475, 13416, 21);
            return Cache[475];
        }

        public static string GetString476()
        {
            if (Cache[476] == null)
                return Decode(476, 13437, 18);
            return Cache[476];
        }

        /// <summary>
        /// 13455 plus 201 gives 13656, the second argument of slot 478.
        /// </summary>
        public static string GetString477()
        {
            if (Cache[477] == null)
                return Decode(477, 13455, 201);
            return Cache[477];
        }

        public static string GetString478()
        {
            if (Cache[478] == null)
                return Decode(478, 13656, 43);
            return Cache[478];
        }

        public static string GetString479()
        {
            if (Cache[479] == null)
                return Decode(479, 13699, 36);
            return Cache[479];
        }

        public static string GetString480()
        {
            if (Cache[480] == null)
                return Decode(480, 13735, 6);
            return Cache[480];
        }

        public static string GetString481()
        {
            if (Cache[481] == null)
                return Decode(481, 13741, 36);
            return Cache[481];
        }

        public static string GetString482()
        {
            if (Cache[482] == null)
                return Decode(482, 13777, 16);
            return Cache[482];
        }

        /// <summary>
        /// 13793 plus 7 gives 13800 for slot 484.
        /// </summary>
        public static string GetString483()
        {
            if (Cache[483] == null)
                return Decode(483, 13793, 7);
            return Cache[483];
        }

        public static string GetString484()
        {
            if (Cache[484] == null)
                return Decode(484, 13800, 15);
            return Cache[484];
        }

        /// <summary>
        /// A third argument of 1 is the smallest value this range uses. Here 13815 moves to 13816,
        /// and slot 486 repeats the same step.
        /// </summary>
        public static string GetString485()
        {
            if (Cache[485] == null)
                return Decode(485, 13815, 1);
            return Cache[485];
        }

        /// <summary>
        /// 13816 plus 1 gives 13817, after which slot 487 adds 12 to reach 13829.
        /// </summary>
        public static string GetString486()
        {
            if (Cache[486] == null)
                return Decode(486, 13816, 1);
            return Cache[486];
        }

        public static string GetString487()
        {
            if (Cache[487] == null)
                return Decode(487, 13817, 12);
            return Cache[487];
        }

        public static string GetString488()
        {
            if (Cache[488] == null)
                return Decode(488, 13829, 36);
            return Cache[488];
        }

        public static string GetString489()
        {
            if (Cache[489] == null)
                return Decode(489, 13865, 34);
            return Cache[489];
        }

        /// <summary>
        /// 13899 plus 5 gives 13904 for slot 491.
        /// </summary>
        public static string GetString490()
        {
            if (Cache[490] == null)
                return Decode(490, 13899, 5);
            return Cache[490];
        }

        public static string GetString491()
        {
            if (Cache[491] == null)
                return Decode(491, 13904, 19);
            return Cache[491];
        }

        public static string GetString492()
        {
            if (Cache[492] == null)
                return Decode(492, 13923, 19);
            return Cache[492];
        }

        /// <summary>
        /// 13942 plus 81 gives 14023 for slot 494.
        /// </summary>
        public static string GetString493()
        {
            if (Cache[493] == null)
                return Decode(493, 13942, 81);
            return Cache[493];
        }

        public static string GetString494()
        {
            if (Cache[494] == null)
                return Decode(494, 14023, 23);
            return Cache[494];
        }

        public static string GetString495()
        {
            if (Cache[495] == null)
                return Decode(495, 14046, 11);
            return Cache[495];
        }

        public static string GetString496()
        {
            if (Cache[496] == null)
                return Decode(496, 14057, 4);
            return Cache[496];
        }

        public static string GetString497()
        {
            if (Cache[497] == null)
                return Decode(497, 14061, 18);
            return Cache[497];
        }

        public static string GetString498()
        {
            if (Cache[498] == null)
                return Decode(498, 14079, 10);
            return Cache[498];
        }

        /// <summary>
        /// 14089 plus 52 gives 14141, the second argument of slot 500.
        /// </summary>
        public static string GetString499()
        {
            if (Cache[499] == null)
                return Decode(499, 14089, 52);
            return Cache[499];
        }

        /// <summary>
        /// Between slots 500 and 528, a third argument of 4 recurs at slots 500, 502, 506, 508,
        /// 510, 512, 515, 517, 519, 521, 524, 526 and 528, mostly alternating with larger values.
        /// Here 14141 plus 4 gives 14145.
        /// </summary>
        public static string GetString500()
        {
            if (Cache[500] == null)
                return Decode(500, 14141, 4);
            return Cache[500];
        }

        public static string GetString501()
        {
            if (Cache[501] == null)
                return Decode(501, 14145, 68);
            return Cache[501];
        }

        public static string GetString502()
        {
            if (Cache[502] == null)
                return Decode(502, 14213, 4);
            return Cache[502];
        }

        /// <summary>
        /// Slots 503, 504 and 505 carry three values other than 4 in a row. 14217 plus 85 gives
        /// 14302, plus 89 gives 14391, and plus 35 gives 14426.
        /// </summary>
        public static string GetString503()
        {
            if (Cache[503] == null)
                return Decode(503, 14217, 85);
            return Cache[503];
        }

        public static string GetString504()
        {
            if (Cache[504] == null)
                return Decode(504, 14302, 89);
            return Cache[504];
        }

        public static string GetString505()
        {
            if (Cache[505] == null)
                return Decode(505, 14391, 35);
            return Cache[505];
        }

        public static string GetString506()
        {
            if (Cache[506] == null)
                return Decode(506, 14426, 4);
            return Cache[506];
        }

        /// <summary>
        /// 14430 plus 103 gives 14533 for slot 508.
        /// </summary>
        public static string GetString507()
        {
            if (Cache[507] == null)
                return Decode(507, 14430, 103);
            return Cache[507];
        }

        public static string GetString508()
        {
            if (Cache[508] == null)
                return Decode(508, 14533, 4);
            return Cache[508];
        }

        public static string GetString509()
        {
            if (Cache[509] == null)
                return Decode(509, 14537, 53);
            return Cache[509];
        }

        /// <summary>
        /// 14590 plus 4 gives 14594 for slot 511.
        /// </summary>
        public static string GetString510()
        {
            if (Cache[510] == null)
                return Decode(510, 14590, 4);
            return Cache[510];
        }

        public static string GetString511()
        {
            if (Cache[511] == null)
                return Decode(511, 14594, 40);
            return Cache[511];
        }

        public static string GetString512()
        {
            if (Cache[512] == null)
                return Decode(512, 14634, 4);
            return Cache[512];
        }

        public static string GetString513()
        {
            if (Cache[513] == null)
                return Decode(513, 14638, 67);
            return Cache[513];
        }

        /// <summary>
        /// Like slots 503 to 505, slots 513 and 514 break the alternation. 14638 plus 67 gives
        /// 14705, and plus 47 gives 14752.
        /// </summary>
        public static string GetString514()
        {
            if (Cache[514] == null)
                return Decode(514, 14705, 47);
            return Cache[514];
        }

        public static string GetString515()
        {
            if (Cache[515] == null)
                return Decode(515, 14752, 4);
            return Cache[515];
        }

        public static string GetString516()
        {
            if (Cache[516] == null)
                return Decode(516, 14756, 81);
            return Cache[516];
        }

        public static string GetString517()
        {
            if (Cache[517] == null)
                return Decode(517, 14837, 4);
            return Cache[517];
        }

        public static string GetString518()
        {
            if (Cache[518] == null)
                return Decode(518, 14841, 53);
            return Cache[518];
        }

        public static string GetString519()
        {
            if (Cache[519] == null)
                return Decode(519, 14894, 4);
            return Cache[519];
        }

        public static string GetString520()
        {
            if (Cache[520] == null)
                return Decode(520, 14898, 71);
            return Cache[520];
        }

        public static string GetString521()
        {
            if (Cache[521] == null)
                return Decode(521, 14969, 4);
            return Cache[521];
        }

        /// <summary>
        /// Slots 522 and 523 also sit side by side with no 4 between them. 14973 plus 94 gives
        /// 15067, and plus 82 gives 15149.
        /// </summary>
        public static string GetString522()
        {
            if (Cache[522] == null)
                return Decode(522, 14973, 94);
            return Cache[522];
        }

        public static string GetString523()
        {
            if (Cache[523] == null)
                return Decode(523, 15067, 82);
            return Cache[523];
        }

        public static string GetString524()
        {
            if (Cache[524] == null)
                return Decode(524, 15149, 4);
            return Cache[524];
        }

        public static string GetString525()
        {
            if (Cache[525] == null)
                return Decode(525, 15153, 78);
            return Cache[525];
        }

        public static string GetString526()
        {
            if (Cache[526] == null)
                return Decode(526, 15231, 4);
            return Cache[526];
        }

        public static string GetString527()
        {
            if (Cache[527] == null)
                return Decode(527, 15235, 85);
            return Cache[527];
        }

        /// <summary>
        /// This is the last 4 in the slot 500 to 528 run: 15320 plus 4 gives 15324.
        /// </summary>
        public static string GetString528()
        {
            if (Cache[528] == null)
                return Decode(528, 15320, 4);
            return Cache[528];
        }

        /// <summary>
        /// 15324 plus 3 gives 15327 for slot 530.
        /// </summary>
        public static string GetString529()
        {
            if (Cache[529] == null)
                return Decode(529, 15324, 3);
            return Cache[529];
        }

        public static string GetString530()
        {
            if (Cache[530] == null)
                return Decode(530, 15327, 36);
            return Cache[530];
        }

        public static string GetString531()
        {
            if (Cache[531] == null)
                return Decode(531, 15363, 32);
            return Cache[531];
        }

        public static string GetString532()
        {
            if (Cache[532] == null)
                return Decode(532, 15395, 24);
            return Cache[532];
        }

        public static string GetString533()
        {
            if (Cache[533] == null)
                return Decode(533, 15419, 31);
            return Cache[533];
        }

        public static string GetString534()
        {
            if (Cache[534] == null)
                return Decode(534, 15450, 9);
            return Cache[534];
        }

        /// <summary>
        /// 15459 plus 4 gives 15463, and slot 536 adds 3 to reach 15466.
        /// </summary>
        public static string GetString535()
        {
            if (Cache[535] == null)
                return Decode(535, 15459, 4);
            return Cache[535];
        }

        public static string GetString536()
        {
            if (Cache[536] == null)
                return Decode(536, 15463, 3);
            return Cache[536];
        }

        public static string GetString537()
        {
            if (Cache[537] == null)
                return Decode(537, 15466, 36);
            return Cache[537];
        }

        public static string GetString538()
        {
            if (Cache[538] == null)
                return Decode(538, 15502, 21);
            return Cache[538];
        }

        public static string GetString539()
        {
            if (Cache[539] == null)
                return Decode(539, 15523, 18);
            return Cache[539];
        }

        public static string GetString540()
        {
            if (Cache[540] == null)
                return Decode(540, 15541, 11);
            return Cache[540];
        }

        public static string GetString541()
        {
            if (Cache[541] == null)
                return Decode(541, 15552, 19);
            return Cache[541];
        }

        public static string GetString542()
        {
            if (Cache[542] == null)
                return Decode(542, 15571, 15);
            return Cache[542];
        }

        public static string GetString543()
        {
            if (Cache[543] == null)
                return Decode(543, 15586, 22);
            return Cache[543];
        }

        public static string GetString544()
        {
            if (Cache[544] == null)
                return Decode(544, 15608, 15);
            return Cache[544];
        }

        public static string GetString545()
        {
            if (Cache[545] == null)
                return Decode(545, 15623, 11);
            return Cache[545];
        }

        public static string GetString546()
        {
            if (Cache[546] == null)
                return Decode(546, 15634, 7);
            return Cache[546];
        }

        public static string GetString547()
        {
            if (Cache[547] == null)
                return Decode(547, 15641, 4);
            return Cache[547];
        }

        public static string GetString548()
        {
            if (Cache[548] == null)
                return Decode(548, 15645, 13);
            return Cache[548];
        }

        public static string GetString549()
        {
            if (Cache[549] == null)
                return Decode(549, 15658, 9);
            return Cache[549];
        }

        /// <summary>
        /// With a third argument of 2, 15667 moves to 15669 for slot 551.
        /// </summary>
        public static string GetString550()
        {
            if (Cache[550] == null)
                return Decode(550, 15667, 2);
            return Cache[550];
        }

        public static string GetString551()
        {
            if (Cache[551] == null)
                return Decode(551, 15669, 44);
            return Cache[551];
        }

        public static string GetString552()
        {
            if (Cache[552] == null)
                return Decode(552, 15713, 7);
            return Cache[552];
        }

        public static string GetString553()
        {
            if (Cache[553] == null)
                return Decode(553, 15720, 11);
            return Cache[553];
        }

        public static string GetString554()
        {
            if (Cache[554] == null)
                return Decode(554, 15731, 16);
            return Cache[554];
        }

        /// <summary>
        /// 15747 plus 20 gives 15767 for slot 556.
        /// </summary>
        public static string GetString555()
        {
            if (Cache[555] == null)
                return Decode(555, 15747, 20);
            return Cache[555];
        }

        public static string GetString556()
        {
            if (Cache[556] == null)
                return Decode(556, 15767, 7);
            return Cache[556];
        }

        public static string GetString557()
        {
            if (Cache[557] == null)
                return Decode(557, 15774, 10);
            return Cache[557];
        }

        public static string GetString558()
        {
            if (Cache[558] == null)
                return Decode(558, 15784, 11);
            return Cache[558];
        }

        public static string GetString559()
        {
            if (Cache[559] == null)
                return Decode(559, 15795, 12);
            return Cache[559];
        }

        public static string GetString560()
        {
            if (Cache[560] == null)
                return Decode(560, 15807, 16);
            return Cache[560];
        }

        public static string GetString561()
        {
            if (Cache[561] == null)
                return Decode(561, 15823, 11);
            return Cache[561];
        }

        /// <summary>
        /// 15834 plus 28 gives 15862 for slot 563.
        /// </summary>
        public static string GetString562()
        {
            if (Cache[562] == null)
                return Decode(562, 15834, 28);
            return Cache[562];
        }

        public static string GetString563()
        {
            if (Cache[563] == null)
                return Decode(563, 15862, 22);
            return Cache[563];
        }

        public static string GetString564()
        {
            if (Cache[564] == null)
                return Decode(564, 15884, 21);
            return Cache[564];
        }

        public static string GetString565()
        {
            if (Cache[565] == null)
                return Decode(565, 15905, 21);
            return Cache[565];
        }

        public static string GetString566()
        {
            if (Cache[566] == null)
                return Decode(566, 15926, 28);
            return Cache[566];
        }

        public static string GetString567()
        {
            if (Cache[567] == null)
                return Decode(567, 15954, 9);
            return Cache[567];
        }

        public static string GetString568()
        {
            if (Cache[568] == null)
                return Decode(568, 15963, 14);
            return Cache[568];
        }

        public static string GetString569()
        {
            if (Cache[569] == null)
                return Decode(569, 15977, 12);
            return Cache[569];
        }

        /// <summary>
        /// 15989 plus 11 gives 16000, the second argument of slot 571.
        /// </summary>
        public static string GetString570()
        {
            if (Cache[570] == null)
                return Decode(570, 15989, 11);
            return Cache[570];
        }

        public static string GetString571()
        {
            if (Cache[571] == null)
                return Decode(571, 16000, 14);
            return Cache[571];
        }

        public static string GetString572()
        {
            if (Cache[572] == null)
                return Decode(572, 16014, 12);
            return Cache[572];
        }

        public static string GetString573()
        {
            if (Cache[573] == null)
                return Decode(573, 16026, 13);
            return Cache[573];
        }

        public static string GetString574()
        {
            if (Cache[574] == null)
                return Decode(574, 16039, 16);
            return Cache[574];
        }

        public static string GetString575()
        {
            if (Cache[575] == null)
                return Decode(575, 16055, 13);
            return Cache[575];
        }

        public static string GetString576()
        {
            if (Cache[576] == null)
                return Decode(576, 16068, 13);
            return Cache[576];
        }

        public static string GetString577()
        {
            if (Cache[577] == null)
                return Decode(577, 16081, 11);
            return Cache[577];
        }

        public static string GetString578()
        {
            if (Cache[578] == null)
                return Decode(578, 16092, 9);
            return Cache[578];
        }

        public static string GetString579()
        {
            if (Cache[579] == null)
                return Decode(579, 16101, 10);
            return Cache[579];
        }

        /// <summary>
        /// 16111 plus 10 gives 16121 for slot 581.
        /// </summary>
        public static string GetString580()
        {
            if (Cache[580] == null)
                return Decode(580, 16111, 10);
            return Cache[580];
        }

        public static string GetString581()
        {
            if (Cache[581] == null)
                return Decode(581, 16121, 8);
            return Cache[581];
        }

        public static string GetString582()
        {
            if (Cache[582] == null)
                return Decode(582, 16129, 27);
            return Cache[582];
        }

        public static string GetString583()
        {
            if (Cache[583] == null)
                return Decode(583, 16156, 10);
            return Cache[583];
        }

        /// <summary>
        /// 16166 plus 41 gives 16207 for slot 585.
        /// </summary>
        public static string GetString584()
        {
            if (Cache[584] == null)
                return Decode(584, 16166, 41);
            return Cache[584];
        }

        public static string GetString585()
        {
            if (Cache[585] == null)
                return Decode(585, 16207, 19);
            return Cache[585];
        }

        public static string GetString586()
        {
            if (Cache[586] == null)
                return Decode(586, 16226, 31);
            return Cache[586];
        }

        public static string GetString587()
        {
            if (Cache[587] == null)
                return Decode(587, 16257, 23);
            return Cache[587];
        }

        public static string GetString588()
        {
            if (Cache[588] == null)
                return Decode(588, 16280, 31);
            return Cache[588];
        }

        public static string GetString589()
        {
            if (Cache[589] == null)
                return Decode(589, 16311, 25);
            return Cache[589];
        }

        public static string GetString590()
        {
            if (Cache[590] == null)
                return Decode(590, 16336, 13);
            return Cache[590];
        }

        /// <summary>
        /// 16349 plus 44 gives 16393, where slot 592 continues.
        /// </summary>
        public static string GetString591()
        {
            if (Cache[591] == null)
                return Decode(591, 16349, 44);
            return Cache[591];
        }

        /// <summary>
        /// Slots 592 through 606 all carry third arguments between 34 and 42. Together they add
        /// 580, moving 16393 to 16973. Here 16393 plus 41 gives 16434.
        /// </summary>
        public static string GetString592()
        {
            if (Cache[592] == null)
                return Decode(592, 16393, 41);
            return Cache[592];
        }

        public static string GetString593()
        {
            if (Cache[593] == null)
                return Decode(593, 16434, 42);
            return Cache[593];
        }

        public static string GetString594()
        {
            if (Cache[594] == null)
                return Decode(594, 16476, 39);
            return Cache[594];
        }

        public static string GetString595()
        {
            if (Cache[595] == null)
                return Decode(595, 16515, 40);
            return Cache[595];
        }

        public static string GetString596()
        {
            if (Cache[596] == null)
                return Decode(596, 16555, 37);
            return Cache[596];
        }

        public static string GetString597()
        {
            if (Cache[597] == null)
                return Decode(597, 16592, 42);
            return Cache[597];
        }

        public static string GetString598()
        {
            if (Cache[598] == null)
                return Decode(598, 16634, 39);
            return Cache[598];
        }

        public static string GetString599()
        {
            if (Cache[599] == null)
                return Decode(599, 16673, 37);
            return Cache[599];
        }

        /// <summary>
        /// 16710 plus 34 gives 16744. The 34 is the smallest third argument in the slot 592 to 606
        /// run.
        /// </summary>
        public static string GetString600()
        {
            if (Cache[600] == null)
                return Decode(600, 16710, 34);
            return Cache[600];
        }

        public static string GetString601()
        {
            if (Cache[601] == null)
                return Decode(601, 16744, 39);
            return Cache[601];
        }

        public static string GetString602()
        {
            if (Cache[602] == null)
                return Decode(602, 16783, 36);
            return Cache[602];
        }

        public static string GetString603()
        {
            if (Cache[603] == null)
                return Decode(603, 16819, 41);
            return Cache[603];
        }

        public static string GetString604()
        {
            if (Cache[604] == null)
                return Decode(604, 16860, 38);
            return Cache[604];
        }

        public static string GetString605()
        {
            if (Cache[605] == null)
                return Decode(605, 16898, 39);
            return Cache[605];
        }

        /// <summary>
        /// 16937 plus 36 gives 16973, which closes the slot 592 to 606 run.
        /// </summary>
        public static string GetString606()
        {
            if (Cache[606] == null)
                return Decode(606, 16937, 36);
            return Cache[606];
        }

        public static string GetString607()
        {
            if (Cache[607] == null)
                return Decode(607, 16973, 24);
            return Cache[607];
        }

        public static string GetString608()
        {
            if (Cache[608] == null)
                return Decode(608, 16997, 16);
            return Cache[608];
        }

        public static string GetString609()
        {
            if (Cache[609] == null)
                return Decode(609, 17013, 9);
            return Cache[609];
        }

        public static string GetString610()
        {
            if (Cache[610] == null)
                return Decode(610, 17022, 20);
            return Cache[610];
        }

        public static string GetString611()
        {
            if (Cache[611] == null)
                return Decode(611, 17042, 22);
            return Cache[611];
        }

        public static string GetString612()
        {
            if (Cache[612] == null)
                return Decode(612, 17064, 24);
            return Cache[612];
        }

        public static string GetString613()
        {
            if (Cache[613] == null)
                return Decode(613, 17088, 26);
            return Cache[613];
        }

        public static string GetString614()
        {
            if (Cache[614] == null)
                return Decode(614, 17114, 31);
            return Cache[614];
        }

        /// <summary>
        /// 17145 plus 33 gives 17178 for slot 616.
        /// </summary>
        public static string GetString615()
        {
            if (Cache[615] == null)
                return Decode(615, 17145, 33);
            return Cache[615];
        }

        /// <summary>
        /// Slots 616 through 620 each carry 1, so 17178 steps up one at a time to 17183.
        /// </summary>
        public static string GetString616()
        {
            if (Cache[616] == null)
                return Decode(616, 17178, 1);
            return Cache[616];
        }

        public static string GetString617()
        {
            if (Cache[617] == null)
                return Decode(617, 17179, 1);
            return Cache[617];
        }

        public static string GetString618()
        {
            if (Cache[618] == null)
                return Decode(618, 17180, 1);
            return Cache[618];
        }

        public static string GetString619()
        {
            if (Cache[619] == null)
                return Decode(619, 17181, 1);
            return Cache[619];
        }

        /// <summary>
        /// This is the last of those five single steps: 17182 plus 1 gives 17183.
        /// </summary>
        public static string GetString620()
        {
            if (Cache[620] == null)
                return Decode(620, 17182, 1);
            return Cache[620];
        }

        /// <summary>
        /// 17183 plus 80 gives 17263 for slot 622.
        /// </summary>
        public static string GetString621()
        {
            if (Cache[621] == null)
                return Decode(621, 17183, 80);
            return Cache[621];
        }

        public static string GetString622()
        {
            if (Cache[622] == null)
                return Decode(622, 17263, 17);
            return Cache[622];
        }

        /// <summary>
        /// 17280 plus 141 gives 17421. Slot 632 carries the same 141.
        /// </summary>
        public static string GetString623()
        {
            if (Cache[623] == null)
                return Decode(623, 17280, 141);
            return Cache[623];
        }

        public static string GetString624()
        {
            if (Cache[624] == null)
                return Decode(624, 17421, 26);
            return Cache[624];
        }

        /// <summary>
        /// A lone 1 between larger values takes 17447 to 17448.
        /// </summary>
        public static string GetString625()
        {
            if (Cache[625] == null)
                return Decode(625, 17447, 1);
            return Cache[625];
        }

        public static string GetString626()
        {
            if (Cache[626] == null)
                return Decode(626, 17448, 27);
            return Cache[626];
        }

        public static string GetString627()
        {
            if (Cache[627] == null)
                return Decode(627, 17475, 32);
            return Cache[627];
        }

        public static string GetString628()
        {
            if (Cache[628] == null)
                return Decode(628, 17507, 11);
            return Cache[628];
        }

        public static string GetString629()
        {
            if (Cache[629] == null)
                return Decode(629, 17518, 23);
            return Cache[629];
        }

        public static string GetString630()
        {
            if (Cache[630] == null)
                return Decode(630, 17541, 34);
            return Cache[630];
        }

        public static string GetString631()
        {
            if (Cache[631] == null)
                return Decode(631, 17575, 49);
            return Cache[631];
        }

        /// <summary>
        /// 17624 plus 141 gives 17765 for slot 633.
        /// </summary>
        public static string GetString632()
        {
            if (Cache[632] == null)
                return Decode(632, 17624, 141);
            return Cache[632];
        }

        public static string GetString633()
        {
            if (Cache[633] == null)
                return Decode(633, 17765, 36);
            return Cache[633];
        }

        public static string GetString634()
        {
            if (Cache[634] == null)
                return Decode(634, 17801, 54);
            return Cache[634];
        }

        public static string GetString635()
        {
            if (Cache[635] == null)
                return Decode(635, 17855, 17);
            return Cache[635];
        }

        public static string GetString636()
        {
            if (Cache[636] == null)
                return Decode(636, 17872, 36);
            return Cache[636];
        }

        public static string GetString637()
        {
            if (Cache[637] == null)
                return Decode(637, 17908, 56);
            return Cache[637];
        }

        /// <summary>
        /// 17964 plus 36 gives 18000, the second argument of slot 639.
        /// </summary>
        public static string GetString638()
        {
            if (Cache[638] == null)
                return Decode(638, 17964, 36);
            return Cache[638];
        }

        /// <summary>
        /// 18000 plus 71 gives 18071 for slot 640.
        /// </summary>
        public static string GetString639()
        {
            if (Cache[639] == null)
                return Decode(639, 18000, 71);
            return Cache[639];
        }

        public static string GetString640()
        {
            if (Cache[640] == null)
                return Decode(640, 18071, 35);
            return Cache[640];
        }

        public static string GetString641()
        {
            if (Cache[641] == null)
                return Decode(641, 18106, 24);
            return Cache[641];
        }

        public static string GetString642()
        {
            if (Cache[642] == null)
                return Decode(642, 18130, 17);
            return Cache[642];
        }

        public static string GetString643()
        {
            if (Cache[643] == null)
                return Decode(643, 18147, 19);
            return Cache[643];
        }

        public static string GetString644()
        {
            if (Cache[644] == null)
                return Decode(644, 18166, 25);
            return Cache[644];
        }

        public static string GetString645()
        {
            if (Cache[645] == null)
                return Decode(645, 18191, 25);
            return Cache[645];
        }

        public static string GetString646()
        {
            if (Cache[646] == null)
                return Decode(646, 18216, 23);
            return Cache[646];
        }

        public static string GetString647()
        {
            if (Cache[647] == null)
                return Decode(647, 18239, 7);
            return Cache[647];
        }

        public static string GetString648()
        {
            if (Cache[648] == null)
                return Decode(648, 18246, 22);
            return Cache[648];
        }

        /// <summary>
        /// 18268 plus 112 gives 18380 for slot 650.
        /// </summary>
        public static string GetString649()
        {
            if (Cache[649] == null)
                return Decode(649, 18268, 112);
            return Cache[649];
        }

        /// <summary>
        /// Slots 650 and 652 each carry 3, on either side of slot 651's 30. The chain runs 18380 to
        /// 18383, then 18413 to 18416.
        /// </summary>
        public static string GetString650()
        {
            if (Cache[650] == null)
                return Decode(650, 18380, 3);
            return Cache[650];
        }

        public static string GetString651()
        {
            if (Cache[651] == null)
                return Decode(651, 18383, 30);
            return Cache[651];
        }

        public static string GetString652()
        {
            if (Cache[652] == null)
                return Decode(652, 18413, 3);
            return Cache[652];
        }

        public static string GetString653()
        {
            if (Cache[653] == null)
                return Decode(653, 18416, 7);
            return Cache[653];
        }

        public static string GetString654()
        {
            if (Cache[654] == null)
                return Decode(654, 18423, 12);
            return Cache[654];
        }

        public static string GetString655()
        {
            if (Cache[655] == null)
                return Decode(655, 18435, 9);
            return Cache[655];
        }

        /// <summary>
        /// Slots 656 through 659 each carry 1, stepping 18444 up to 18448.
        /// </summary>
        public static string GetString656()
        {
            if (Cache[656] == null)
                return Decode(656, 18444, 1);
            return Cache[656];
        }

        public static string GetString657()
        {
            if (Cache[657] == null)
                return Decode(657, 18445, 1);
            return Cache[657];
        }

        public static string GetString658()
        {
            if (Cache[658] == null)
                return Decode(658, 18446, 1);
            return Cache[658];
        }

        /// <summary>
        /// 18447 plus 1 gives 18448, where slot 660 begins.
        /// </summary>
        public static string GetString659()
        {
            if (Cache[659] == null)
                return Decode(659, 18447, 1);
            return Cache[659];
        }

        /// <summary>
        /// 18448 plus 19 gives 18467 for slot 661.
        /// </summary>
        public static string GetString660()
        {
            if (Cache[660] == null)
                return Decode(660, 18448, 19);
            return Cache[660];
        }

        public static string GetString661()
        {
            if (Cache[661] == null)
                return Decode(661, 18467, 45);
            return Cache[661];
        }

        public static string GetString662()
        {
            if (Cache[662] == null)
                return Decode(662, 18512, 37);
            return Cache[662];
        }

        public static string GetString663()
        {
            if (Cache[663] == null)
                return Decode(663, 18549, 42);
            return Cache[663];
        }

        public static string GetString664()
        {
            if (Cache[664] == null)
                return Decode(664, 18591, 45);
            return Cache[664];
        }

        /// <summary>
        /// Slots 661 through 674 carry third arguments from 37 to 62, and this slot holds the 62.
        /// 18636 plus 62 gives 18698.
        /// </summary>
        public static string GetString665()
        {
            if (Cache[665] == null)
                return Decode(665, 18636, 62);
            return Cache[665];
        }

        public static string GetString666()
        {
            if (Cache[666] == null)
                return Decode(666, 18698, 43);
            return Cache[666];
        }

        public static string GetString667()
        {
            if (Cache[667] == null)
                return Decode(667, 18741, 44);
            return Cache[667];
        }

        public static string GetString668()
        {
            if (Cache[668] == null)
                return Decode(668, 18785, 43);
            return Cache[668];
        }

        public static string GetString669()
        {
            if (Cache[669] == null)
                return Decode(669, 18828, 47);
            return Cache[669];
        }

        public static string GetString670()
        {
            if (Cache[670] == null)
                return Decode(670, 18875, 46);
            return Cache[670];
        }

        public static string GetString671()
        {
            if (Cache[671] == null)
                return Decode(671, 18921, 44);
            return Cache[671];
        }

        /// <summary>
        /// 18965 plus 40 gives 19005 for slot 673.
        /// </summary>
        public static string GetString672()
        {
            if (Cache[672] == null)
                return Decode(672, 18965, 40);
            return Cache[672];
        }

        public static string GetString673()
        {
            if (Cache[673] == null)
                return Decode(673, 19005, 39);
            return Cache[673];
        }

        public static string GetString674()
        {
            if (Cache[674] == null)
                return Decode(674, 19044, 43);
            return Cache[674];
        }

        public static string GetString675()
        {
            if (Cache[675] == null)
                return Decode(675, 19087, 29);
            return Cache[675];
        }

        public static string GetString676()
        {
            if (Cache[676] == null)
                return Decode(676, 19116, 23);
            return Cache[676];
        }

        /// <summary>
        /// 19139 plus 30 gives 19169 for slot 678.
        /// </summary>
        public static string GetString677()
        {
            if (Cache[677] == null)
                return Decode(677, 19139, 30);
            return Cache[677];
        }

        /// <summary>
        /// 19169 plus 4 gives 19173 for slot 679.
        /// </summary>
        public static string GetString678()
        {
            if (Cache[678] == null)
                return Decode(678, 19169, 4);
            return Cache[678];
        }

        public static string GetString679()
        {
            if (Cache[679] == null)
                return Decode(679, 19173, 21);
            return Cache[679];
        }

        public static string GetString680()
        {
            if (Cache[680] == null)
                return Decode(680, 19194, 4);
            return Cache[680];
        }

        public static string GetString681()
        {
            if (Cache[681] == null)
                return Decode(681, 19198, 18);
            return Cache[681];
        }

        public static string GetString682()
        {
            if (Cache[682] == null)
                return Decode(682, 19216, 16);
            return Cache[682];
        }

        /// <summary>
        /// 19232 plus 4 gives 19236 for slot 684.
        /// </summary>
        public static string GetString683()
        {
            if (Cache[683] == null)
                return Decode(683, 19232, 4);
            return Cache[683];
        }

        public static string GetString684()
        {
            if (Cache[684] == null)
                return Decode(684, 19236, 9);
            return Cache[684];
        }

        public static string GetString685()
        {
            if (Cache[685] == null)
                return Decode(685, 19245, 9);
            return Cache[685];
        }

        public static string GetString686()
        {
            if (Cache[686] == null)
                return Decode(686, 19254, 8);
            return Cache[686];
        }

        public static string GetString687()
        {
            if (Cache[687] == null)
                return Decode(687, 19262, 14);
            return Cache[687];
        }

        public static string GetString688()
        {
            if (Cache[688] == null)
                return Decode(688, 19276, 13);
            return Cache[688];
        }

        public static string GetString689()
        {
            if (Cache[689] == null)
                return Decode(689, 19289, 8);
            return Cache[689];
        }

        public static string GetString690()
        {
            if (Cache[690] == null)
                return Decode(690, 19297, 13);
            return Cache[690];
        }

        public static string GetString691()
        {
            if (Cache[691] == null)
                return Decode(691, 19310, 7);
            return Cache[691];
        }

        /// <summary>
        /// 19317 plus 4 gives 19321 for slot 693.
        /// </summary>
        public static string GetString692()
        {
            if (Cache[692] == null)
                return Decode(692, 19317, 4);
            return Cache[692];
        }

        public static string GetString693()
        {
            if (Cache[693] == null)
                return Decode(693, 19321, 8);
            return Cache[693];
        }

        /// <summary>
        /// Slots 694 and 695 share a third argument of 27, so the chain runs 19329 to 19356 to
        /// 19383.
        /// </summary>
        public static string GetString694()
        {
            if (Cache[694] == null)
                return Decode(694, 19329, 27);
            return Cache[694];
        }

        public static string GetString695()
        {
            if (Cache[695] == null)
                return Decode(695, 19356, 27);
            return Cache[695];
        }

        public static string GetString696()
        {
            if (Cache[696] == null)
                return Decode(696, 19383, 26);
            return Cache[696];
        }

        public static string GetString697()
        {
            if (Cache[697] == null)
                return Decode(697, 19409, 17);
            return Cache[697];
        }

        public static string GetString698()
        {
            if (Cache[698] == null)
                return Decode(698, 19426, 12);
            return Cache[698];
        }

        public static string GetString699()
        {
            if (Cache[699] == null)
                return Decode(699, 19438, 10);
            return Cache[699];
        }

        /// <summary>
        /// 19448 plus 11 gives 19459 for slot 701.
        /// </summary>
        public static string GetString700()
        {
            if (Cache[700] == null)
                return Decode(700, 19448, 11);
            return Cache[700];
        }

        public static string GetString701()
        {
            if (Cache[701] == null)
                return Decode(701, 19459, 12);
            return Cache[701];
        }

        public static string GetString702()
        {
            if (Cache[702] == null)
                return Decode(702, 19471, 15);
            return Cache[702];
        }

        public static string GetString703()
        {
            if (Cache[703] == null)
                return Decode(703, 19486, 18);
            return Cache[703];
        }

        public static string GetString704()
        {
            if (Cache[704] == null)
                return Decode(704, 19504, 16);
            return Cache[704];
        }

        /// <summary>
        /// 19520 plus 10 gives 19530 for slot 706.
        /// </summary>
        public static string GetString705()
        {
            if (Cache[705] == null)
                return Decode(705, 19520, 10);
            return Cache[705];
        }

        /// <summary>
        /// 19530 plus 5 gives 19535 for slot 707.
        /// </summary>
        public static string GetString706()
        {
            if (Cache[706] == null)
                return Decode(706, 19530, 5);
            return Cache[706];
        }

        /// <summary>
        /// 19535 plus 1 gives 19536, the second argument of slot 708.
        /// </summary>
        public static string GetString707()
        {
            if (Cache[707] == null)
                return Decode(707, 19535, 1);
            return Cache[707];
        }

        /// <summary>
        /// This is the final slot in this range. 19536 plus 6 gives 19542, which ends the chain
        /// that began at 8563, so the 354 slots here together span 10979.
        /// </summary>
        public static string GetString708()
        {
            // The null-only rule holds here too: a non-null Cache[708] is returned without any
            // call to Decode.
            if (Cache[708] == null)
                return Decode(708, 19536, 6);
            // 708 is the highest index read in this range, so Cache has to accept it. This line
            // and the check above must use that same index.
            return Cache[708];
        }
    }
}
