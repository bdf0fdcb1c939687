/*
 * Registers a fixed table of integer keys with display strings into a holder that the caller
 * supplies. One method does the work: it makes 444 sequential Add calls on context.AreaList, each
 * pairing a literal key with the GisResource member whose name ends in that same number. GisCsBase
 * itself keeps no state here, and the method touches nothing but the holder it is given. The
 * caller must hand over a holder whose AreaList already exists. If AreaList is a null reference,
 * the first Add throws a NullReferenceException before any entry is written.
 */
using System.Runtime.CompilerServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units{
    public sealed partial class GisCsBase
    {
        /// <summary>
        /// Fills context.AreaList with 444 entries, one per area code, each paired with its
        /// display string from GisResource. NoInlining tells the JIT never to inline this method,
        /// so a body of several hundred calls stays in its own frame and is not copied into a
        /// caller. context is taken by ref, so every access reaches the caller's own variable and
        /// not a copy of it. Entries are added one at a time with no rollback. If any call throws,
        /// the entries before it stay in AreaList and none after it are added. No call checks for
        /// an existing key first, so callers decide whether running this twice on the same context
        /// is allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterEpsgNames(       ref AreaLists.AreaListHolder   context      )
        {
            // The first and smallest key is 1024. Each argument is evaluated once, when its line
            // runs. So the entry keyed 1024 keeps whatever string GIS_RS_EPSG_1024 returned at
            // that moment, and later changes to that member do not reach the stored entry. The
            // strings are bound by member name at compile time. Adding a line for a member that
            // GisResource lacks, or deleting a member still named here, fails the build instead of
            // failing at run time. The literal key and the member-name suffix are the only link
            // between a number and its string, and nothing checks them against each other at run
            // time.
            context .      AreaList    .Add( 1024 ,GisResource.GIS_RS_EPSG_1024 )   ;
            context .      AreaList    .Add( 1025 ,GisResource.GIS_RS_EPSG_1025 )   ;
            context .      AreaList    .Add( 1026 ,GisResource.GIS_RS_EPSG_1026 )   ;
            context .      AreaList    .Add( 1027 ,GisResource.GIS_RS_EPSG_1027 )   ;
            // Keys 1028 and 1029 get no entry. Keys rise strictly from line to line, but they are
            // not contiguous. A key missing here means that number is never registered by this
            // method, so any lookup for it must cope with its absence.
            context .      AreaList    .Add( 1030 ,GisResource.GIS_RS_EPSG_1030 )   ;
            context .      AreaList    .Add( 1031 ,GisResource.GIS_RS_EPSG_1031 )   ;
            context .      AreaList    .Add( 1033 ,GisResource.GIS_RS_EPSG_1033 )   ;
            context .      AreaList    .Add( 1036 ,GisResource.GIS_RS_EPSG_1036 )   ;
            context .      AreaList    .Add( 1037 ,GisResource.GIS_RS_EPSG_1037 )   ;
            context .      AreaList    .Add( 1038 ,GisResource.GIS_RS_EPSG_1038 )   ;
            context .      AreaList    .Add( 1040 ,GisResource.GIS_RS_EPSG_1040 )   ;
            context .      AreaList    .Add( 1041 ,GisResource.GIS_RS_EPSG_1041 )   ;
            context .      AreaList    .Add( 1044 ,GisResource.GIS_RS_EPSG_1044 )   ;
            context .      AreaList    .Add( 1047 ,GisResource.GIS_RS_EPSG_1047 )   ;
            context .      AreaList    .Add( 1049 ,GisResource.GIS_RS_EPSG_1049 )   ;
            context .      AreaList    .Add( 1051 ,GisResource.GIS_RS_EPSG_1051 )   ;
            context .      AreaList    .Add( 1053 ,GisResource.GIS_RS_EPSG_1053 )   ;
            context .      AreaList    .Add( 1057 ,GisResource.GIS_RS_EPSG_1057 )   ;
            context .      AreaList    .Add( 1058 ,GisResource.GIS_RS_EPSG_1058 )   ;
            context .      AreaList    .Add( 1060 ,GisResource.GIS_RS_EPSG_1060 )   ;
            context .      AreaList    .Add( 1061 ,GisResource.GIS_RS_EPSG_1061 )   ;
            context .      AreaList    .Add( 1063 ,GisResource.GIS_RS_EPSG_1063 )   ;
            context .      AreaList    .Add( 1066 ,GisResource.GIS_RS_EPSG_1066 )   ;
            context .      AreaList    .Add( 1069 ,GisResource.GIS_RS_EPSG_1069 )   ;
            context .      AreaList    .Add( 1070 ,GisResource.GIS_RS_EPSG_1070 )   ;
            context .      AreaList    .Add( 1072 ,GisResource.GIS_RS_EPSG_1072 )   ;
            context .      AreaList    .Add( 1076 ,GisResource.GIS_RS_EPSG_1076 )   ;
            context .      AreaList    .Add( 1077 ,GisResource.GIS_RS_EPSG_1077 )   ;
            context .      AreaList    .Add( 1078 ,GisResource.GIS_RS_EPSG_1078 )   ;
            context .      AreaList    .Add( 1079 ,GisResource.GIS_RS_EPSG_1079 )   ;
            context .      AreaList    .Add( 1080 ,GisResource.GIS_RS_EPSG_1080 )   ;
            context .      AreaList    .Add( 1081 ,GisResource.GIS_RS_EPSG_1081 )   ;
            context .      AreaList    .Add( 1082 ,GisResource.GIS_RS_EPSG_1082 )   ;
            context .      AreaList    .Add( 1085 ,GisResource.GIS_RS_EPSG_1085 )   ;
            context .      AreaList    .Add( 1086 ,GisResource.GIS_RS_EPSG_1086 )   ;
            context .      AreaList    .Add( 1089 ,GisResource.GIS_RS_EPSG_1089 )   ;
            context .      AreaList    .Add( 1090 ,GisResource.GIS_RS_EPSG_1090 )   ;
            context .      AreaList    .Add( 1091 ,GisResource.GIS_RS_EPSG_1091 )   ;
            context .      AreaList    .Add( 1094 ,GisResource.GIS_RS_EPSG_1094 )   ;
            context .      AreaList    .Add( 1095 ,GisResource.GIS_RS_EPSG_1095 )   ;
            context .      AreaList    .Add( 1096 ,GisResource.GIS_RS_EPSG_1096 )   ;
            // The key jumps from 1096 to 1100, skipping 1097 to 1099. When inserting a new key,
            // put it between its neighbours so the whole list stays strictly ascending. The
            // method's result does not depend on that order, because every key is distinct, but
            // the ordering is what lets a reader spot a duplicate or a gap at a glance.
            context .      AreaList    .Add( 1100 ,GisResource.GIS_RS_EPSG_1100 )   ;
            context .      AreaList    .Add( 1104 ,GisResource.GIS_RS_EPSG_1104 )   ;
            context .      AreaList    .Add( 1105 ,GisResource.GIS_RS_EPSG_1105 )   ;
            context .      AreaList    .Add( 1106 ,GisResource.GIS_RS_EPSG_1106 )   ;
            context .      AreaList    .Add( 1107 ,GisResource.GIS_RS_EPSG_1107 )   ;
            context .      AreaList    .Add( 1108 ,GisResource.GIS_RS_EPSG_1108 )   ;
            context .      AreaList    .Add( 1110 ,GisResource.GIS_RS_EPSG_1110 )   ;
            context .      AreaList    .Add( 1112 ,GisResource.GIS_RS_EPSG_1112 )   ;
            context .      AreaList    .Add( 1113 ,GisResource.GIS_RS_EPSG_1113 )   ;
            context .      AreaList    .Add( 1114 ,GisResource.GIS_RS_EPSG_1114 )   ;
            context .      AreaList    .Add( 1118 ,GisResource.GIS_RS_EPSG_1118 )   ;
            context .      AreaList    .Add( 1119 ,GisResource.GIS_RS_EPSG_1119 )   ;
            context .      AreaList    .Add( 1120 ,GisResource.GIS_RS_EPSG_1120 )   ;
            context .      AreaList    .Add( 1122 ,GisResource.GIS_RS_EPSG_1122 )   ;
            context .      AreaList    .Add( 1123 ,GisResource.GIS_RS_EPSG_1123 )   ;
            context .      AreaList    .Add( 1128 ,GisResource.GIS_RS_EPSG_1128 )   ;
            context .      AreaList    .Add( 1129 ,GisResource.GIS_RS_EPSG_1129 )   ;
            context .      AreaList    .Add( 1131 ,GisResource.GIS_RS_EPSG_1131 )   ;
            context .      AreaList    .Add( 1132 ,GisResource.GIS_RS_EPSG_1132 )   ;
            context .      AreaList    .Add( 1135 ,GisResource.GIS_RS_EPSG_1135 )   ;
            context .      AreaList    .Add( 1139 ,GisResource.GIS_RS_EPSG_1139 )   ;
            context .      AreaList    .Add( 1141 ,GisResource.GIS_RS_EPSG_1141 )   ;
            context .      AreaList    .Add( 1142 ,GisResource.GIS_RS_EPSG_1142 )   ;
            context .      AreaList    .Add( 1145 ,GisResource.GIS_RS_EPSG_1145 )   ;
            context .      AreaList    .Add( 1146 ,GisResource.GIS_RS_EPSG_1146 )   ;
            context .      AreaList    .Add( 1149 ,GisResource.GIS_RS_EPSG_1149 )   ;
            context .      AreaList    .Add( 1150 ,GisResource.GIS_RS_EPSG_1150 )   ;
            context .      AreaList    .Add( 1152 ,GisResource.GIS_RS_EPSG_1152 )   ;
            context .      AreaList    .Add( 1153 ,GisResource.GIS_RS_EPSG_1153 )   ;
            context .      AreaList    .Add( 1154 ,GisResource.GIS_RS_EPSG_1154 )   ;
            // This line skips five keys, 1155 through 1159, the widest gap so far in the 1000s. It
            // is only a hole in the table and does not affect the following lines.
            context .      AreaList    .Add( 1160 ,GisResource.GIS_RS_EPSG_1160 )   ;
            context .      AreaList    .Add( 1165 ,GisResource.GIS_RS_EPSG_1165 )   ;
            context .      AreaList    .Add( 1166 ,GisResource.GIS_RS_EPSG_1166 )   ;
            context .      AreaList    .Add( 1167 ,GisResource.GIS_RS_EPSG_1167 )   ;
            context .      AreaList    .Add( 1169 ,GisResource.GIS_RS_EPSG_1169 )   ;
            context .      AreaList    .Add( 1172 ,GisResource.GIS_RS_EPSG_1172 )   ;
            context .      AreaList    .Add( 1175 ,GisResource.GIS_RS_EPSG_1175 )   ;
            context .      AreaList    .Add( 1178 ,GisResource.GIS_RS_EPSG_1178 )   ;
            context .      AreaList    .Add( 1183 ,GisResource.GIS_RS_EPSG_1183 )   ;
            context .      AreaList    .Add( 1184 ,GisResource.GIS_RS_EPSG_1184 )   ;
            context .      AreaList    .Add( 1188 ,GisResource.GIS_RS_EPSG_1188 )   ;
            context .      AreaList    .Add( 1189 ,GisResource.GIS_RS_EPSG_1189 )   ;
            context .      AreaList    .Add( 1191 ,GisResource.GIS_RS_EPSG_1191 )   ;
            context .      AreaList    .Add( 1192 ,GisResource.GIS_RS_EPSG_1192 )   ;
            context .      AreaList    .Add( 1193 ,GisResource.GIS_RS_EPSG_1193 )   ;
            context .      AreaList    .Add( 1195 ,GisResource.GIS_RS_EPSG_1195 )   ;
            context .      AreaList    .Add( 1197 ,GisResource.GIS_RS_EPSG_1197 )   ;
            context .      AreaList    .Add( 1198 ,GisResource.GIS_RS_EPSG_1198 )   ;
            context .      AreaList    .Add( 1200 ,GisResource.GIS_RS_EPSG_1200 )   ;
            context .      AreaList    .Add( 1201 ,GisResource.GIS_RS_EPSG_1201 )   ;
            context .      AreaList    .Add( 1202 ,GisResource.GIS_RS_EPSG_1202 )   ;
            context .      AreaList    .Add( 1206 ,GisResource.GIS_RS_EPSG_1206 )   ;
            context .      AreaList    .Add( 1207 ,GisResource.GIS_RS_EPSG_1207 )   ;
            context .      AreaList    .Add( 1209 ,GisResource.GIS_RS_EPSG_1209 )   ;
            context .      AreaList    .Add( 1210 ,GisResource.GIS_RS_EPSG_1210 )   ;
            context .      AreaList    .Add( 1211 ,GisResource.GIS_RS_EPSG_1211 )   ;
            context .      AreaList    .Add( 1212 ,GisResource.GIS_RS_EPSG_1212 )   ;
            context .      AreaList    .Add( 1214 ,GisResource.GIS_RS_EPSG_1214 )   ;
            context .      AreaList    .Add( 1215 ,GisResource.GIS_RS_EPSG_1215 )   ;
            context .      AreaList    .Add( 1218 ,GisResource.GIS_RS_EPSG_1218 )   ;
            context .      AreaList    .Add( 1219 ,GisResource.GIS_RS_EPSG_1219 )   ;
            context .      AreaList    .Add( 1221 ,GisResource.GIS_RS_EPSG_1221 )   ;
            context .      AreaList    .Add( 1222 ,GisResource.GIS_RS_EPSG_1222 )   ;
            context .      AreaList    .Add( 1224 ,GisResource.GIS_RS_EPSG_1224 )   ;
            context .      AreaList    .Add( 1225 ,GisResource.GIS_RS_EPSG_1225 )   ;
            context .      AreaList    .Add( 1226 ,GisResource.GIS_RS_EPSG_1226 )   ;
            context .      AreaList    .Add( 1227 ,GisResource.GIS_RS_EPSG_1227 )   ;
            context .      AreaList    .Add( 1228 ,GisResource.GIS_RS_EPSG_1228 )   ;
            context .      AreaList    .Add( 1230 ,GisResource.GIS_RS_EPSG_1230 )   ;
            context .      AreaList    .Add( 1231 ,GisResource.GIS_RS_EPSG_1231 )   ;
            context .      AreaList    .Add( 1235 ,GisResource.GIS_RS_EPSG_1235 )   ;
            context .      AreaList    .Add( 1236 ,GisResource.GIS_RS_EPSG_1236 )   ;
            context .      AreaList    .Add( 1237 ,GisResource.GIS_RS_EPSG_1237 )   ;
            context .      AreaList    .Add( 1243 ,GisResource.GIS_RS_EPSG_1243 )   ;
            context .      AreaList    .Add( 1247 ,GisResource.GIS_RS_EPSG_1247 )   ;
            context .      AreaList    .Add( 1251 ,GisResource.GIS_RS_EPSG_1251 )   ;
            context .      AreaList    .Add( 1252 ,GisResource.GIS_RS_EPSG_1252 )   ;
            context .      AreaList    .Add( 1257 ,GisResource.GIS_RS_EPSG_1257 )   ;
            context .      AreaList    .Add( 1259 ,GisResource.GIS_RS_EPSG_1259 )   ;
            context .      AreaList    .Add( 1260 ,GisResource.GIS_RS_EPSG_1260 )   ;
            context .      AreaList    .Add( 1261 ,GisResource.GIS_RS_EPSG_1261 )   ;
            context .      AreaList    .Add( 1262 ,GisResource.GIS_RS_EPSG_1262 )   ;
            context .      AreaList    .Add( 1264 ,GisResource.GIS_RS_EPSG_1264 )   ;
            context .      AreaList    .Add( 1271 ,GisResource.GIS_RS_EPSG_1271 )   ;
            context .      AreaList    .Add( 1273 ,GisResource.GIS_RS_EPSG_1273 )   ;
            context .      AreaList    .Add( 1275 ,GisResource.GIS_RS_EPSG_1275 )   ;
            context .      AreaList    .Add( 1282 ,GisResource.GIS_RS_EPSG_1282 )   ;
            context .      AreaList    .Add( 1286 ,GisResource.GIS_RS_EPSG_1286 )   ;
            context .      AreaList    .Add( 1287 ,GisResource.GIS_RS_EPSG_1287 )   ;
            // The key jumps from 1287 to 1301, leaving out the thirteen numbers from 1288 to 1300.
            // Every entry from here on is added after all the smaller keys already sit in
            // AreaList.
            context .      AreaList    .Add( 1301 ,GisResource.GIS_RS_EPSG_1301 )   ;
            context .      AreaList    .Add( 1305 ,GisResource.GIS_RS_EPSG_1305 )   ;
            context .      AreaList    .Add( 1309 ,GisResource.GIS_RS_EPSG_1309 )   ;
            context .      AreaList    .Add( 1314 ,GisResource.GIS_RS_EPSG_1314 )   ;
            context .      AreaList    .Add( 1316 ,GisResource.GIS_RS_EPSG_1316 )   ;
            context .      AreaList    .Add( 1317 ,GisResource.GIS_RS_EPSG_1317 )   ;
            context .      AreaList    .Add( 1322 ,GisResource.GIS_RS_EPSG_1322 )   ;
            context .      AreaList    .Add( 1323 ,GisResource.GIS_RS_EPSG_1323 )   ;
            context .      AreaList    .Add( 1325 ,GisResource.GIS_RS_EPSG_1325 )   ;
            context .      AreaList    .Add( 1328 ,GisResource.GIS_RS_EPSG_1328 )   ;
            context .      AreaList    .Add( 1331 ,GisResource.GIS_RS_EPSG_1331 )   ;
            context .      AreaList    .Add( 1332 ,GisResource.GIS_RS_EPSG_1332 )   ;
            context .      AreaList    .Add( 1333 ,GisResource.GIS_RS_EPSG_1333 )   ;
            context .      AreaList    .Add( 1334 ,GisResource.GIS_RS_EPSG_1334 )   ;
            context .      AreaList    .Add( 1335 ,GisResource.GIS_RS_EPSG_1335 )   ;
            context .      AreaList    .Add( 1336 ,GisResource.GIS_RS_EPSG_1336 )   ;
            context .      AreaList    .Add( 1338 ,GisResource.GIS_RS_EPSG_1338 )   ;
            context .      AreaList    .Add( 1339 ,GisResource.GIS_RS_EPSG_1339 )   ;
            context .      AreaList    .Add( 1340 ,GisResource.GIS_RS_EPSG_1340 )   ;
            context .      AreaList    .Add( 1341 ,GisResource.GIS_RS_EPSG_1341 )   ;
            context .      AreaList    .Add( 1343 ,GisResource.GIS_RS_EPSG_1343 )   ;
            context .      AreaList    .Add( 1344 ,GisResource.GIS_RS_EPSG_1344 )   ;
            context .      AreaList    .Add( 1345 ,GisResource.GIS_RS_EPSG_1345 )   ;
            context .      AreaList    .Add( 1346 ,GisResource.GIS_RS_EPSG_1346 )   ;
            // This line skips 1347 through 1351 and then resumes with 1352. The run from 1333 to
            // 1346 just above has only one hole, at 1337.
            context .      AreaList    .Add( 1352 ,GisResource.GIS_RS_EPSG_1352 )   ;
            context .      AreaList    .Add( 1355 ,GisResource.GIS_RS_EPSG_1355 )   ;
            context .      AreaList    .Add( 1360 ,GisResource.GIS_RS_EPSG_1360 )   ;
            context .      AreaList    .Add( 1362 ,GisResource.GIS_RS_EPSG_1362 )   ;
            context .      AreaList    .Add( 1365 ,GisResource.GIS_RS_EPSG_1365 )   ;
            context .      AreaList    .Add( 1367 ,GisResource.GIS_RS_EPSG_1367 )   ;
            context .      AreaList    .Add( 1368 ,GisResource.GIS_RS_EPSG_1368 )   ;
            context .      AreaList    .Add( 1372 ,GisResource.GIS_RS_EPSG_1372 )   ;
            context .      AreaList    .Add( 1373 ,GisResource.GIS_RS_EPSG_1373 )   ;
            context .      AreaList    .Add( 1374 ,GisResource.GIS_RS_EPSG_1374 )   ;
            context .      AreaList    .Add( 1376 ,GisResource.GIS_RS_EPSG_1376 )   ;
            context .      AreaList    .Add( 1379 ,GisResource.GIS_RS_EPSG_1379 )   ;
            context .      AreaList    .Add( 1380 ,GisResource.GIS_RS_EPSG_1380 )   ;
            context .      AreaList    .Add( 1382 ,GisResource.GIS_RS_EPSG_1382 )   ;
            context .      AreaList    .Add( 1383 ,GisResource.GIS_RS_EPSG_1383 )   ;
            context .      AreaList    .Add( 1384 ,GisResource.GIS_RS_EPSG_1384 )   ;
            context .      AreaList    .Add( 1385 ,GisResource.GIS_RS_EPSG_1385 )   ;
            context .      AreaList    .Add( 1386 ,GisResource.GIS_RS_EPSG_1386 )   ;
            context .      AreaList    .Add( 1387 ,GisResource.GIS_RS_EPSG_1387 )   ;
            context .      AreaList    .Add( 1388 ,GisResource.GIS_RS_EPSG_1388 )   ;
            context .      AreaList    .Add( 1391 ,GisResource.GIS_RS_EPSG_1391 )   ;
            context .      AreaList    .Add( 1392 ,GisResource.GIS_RS_EPSG_1392 )   ;
            context .      AreaList    .Add( 1393 ,GisResource.GIS_RS_EPSG_1393 )   ;
            context .      AreaList    .Add( 1394 ,GisResource.GIS_RS_EPSG_1394 )   ;
            context .      AreaList    .Add( 1396 ,GisResource.GIS_RS_EPSG_1396 )   ;
            context .      AreaList    .Add( 1397 ,GisResource.GIS_RS_EPSG_1397 )   ;
            context .      AreaList    .Add( 1399 ,GisResource.GIS_RS_EPSG_1399 )   ;
            // Keys 1399, 1400 and 1401 are consecutive. Crossing 1400 has no special meaning for
            // the code: every key is an int literal well inside int range, so no key can overflow
            // or collide with another here.
            context .      AreaList    .Add( 1400 ,GisResource.GIS_RS_EPSG_1400 )   ;
            context .      AreaList    .Add( 1401 ,GisResource.GIS_RS_EPSG_1401 )   ;
            context .      AreaList    .Add( 1403 ,GisResource.GIS_RS_EPSG_1403 )   ;
            context .      AreaList    .Add( 1404 ,GisResource.GIS_RS_EPSG_1404 )   ;
            context .      AreaList    .Add( 1405 ,GisResource.GIS_RS_EPSG_1405 )   ;
            context .      AreaList    .Add( 1410 ,GisResource.GIS_RS_EPSG_1410 )   ;
            context .      AreaList    .Add( 1411 ,GisResource.GIS_RS_EPSG_1411 )   ;
            context .      AreaList    .Add( 1413 ,GisResource.GIS_RS_EPSG_1413 )   ;
            context .      AreaList    .Add( 1415 ,GisResource.GIS_RS_EPSG_1415 )   ;
            context .      AreaList    .Add( 1417 ,GisResource.GIS_RS_EPSG_1417 )   ;
            context .      AreaList    .Add( 1418 ,GisResource.GIS_RS_EPSG_1418 )   ;
            // This is the last key in the dense 1000s block. From 1024 to 1419 there are 193
            // entries across a span of 1419 − 1024 + 1 = 396 numbers, so 203 keys in that range
            // are absent.
            context .      AreaList    .Add( 1419 ,GisResource.GIS_RS_EPSG_1419 )   ;
            // A sparse stretch starts here. Twelve entries run from 1447 to 1754, with 1447, 1489,
            // 1494 and 1533 standing alone before the short run below.
            context .      AreaList    .Add( 1447 ,GisResource.GIS_RS_EPSG_1447 )   ;
            context .      AreaList    .Add( 1489 ,GisResource.GIS_RS_EPSG_1489 )   ;
            context .      AreaList    .Add( 1494 ,GisResource.GIS_RS_EPSG_1494 )   ;
            context .      AreaList    .Add( 1533 ,GisResource.GIS_RS_EPSG_1533 )   ;
            // Keys 1546 through 1550 form an unbroken run of five. Since 1550 − 1546 + 1 = 5, no
            // key in that span is skipped.
            context .      AreaList    .Add( 1546 ,GisResource.GIS_RS_EPSG_1546 )   ;
            context .      AreaList    .Add( 1547 ,GisResource.GIS_RS_EPSG_1547 )   ;
            context .      AreaList    .Add( 1548 ,GisResource.GIS_RS_EPSG_1548 )   ;
            context .      AreaList    .Add( 1549 ,GisResource.GIS_RS_EPSG_1549 )   ;
            context .      AreaList    .Add( 1550 ,GisResource.GIS_RS_EPSG_1550 )   ;
            // Keys 1623 and 1717 stand alone, with wide gaps on both sides. Together with 1754 on
            // the next line, they finish the 205 entries whose keys are below 2000.
            context .      AreaList    .Add( 1623 ,GisResource.GIS_RS_EPSG_1623 )   ;
            context .      AreaList    .Add( 1717 ,GisResource.GIS_RS_EPSG_1717 )   ;
            context .      AreaList    .Add( 1754 ,GisResource.GIS_RS_EPSG_1754 )   ;
            // Key 2157 is the only entry between 1754 and 2282. It is the first of the 239 entries
            // with keys of 2000 or more, so 205 + 239 = 444, matching the count in the method's
            // summary.
            context .      AreaList    .Add( 2157 ,GisResource.GIS_RS_EPSG_2157 )   ;
            // The 2282 to 2526 stretch begins here. It holds 216 entries over a span of 245
            // numbers, so exactly 29 keys are missing from it: 2285, 2287, 2290–2296, 2299–2306,
            // 2314, 2329, 2331, 2332, 2366–2368, 2373, 2374, 2393, 2422 and 2423.
            context .      AreaList    .Add( 2282 ,GisResource.GIS_RS_EPSG_2282 )   ;
            context .      AreaList    .Add( 2283 ,GisResource.GIS_RS_EPSG_2283 )   ;
            context .      AreaList    .Add( 2284 ,GisResource.GIS_RS_EPSG_2284 )   ;
            context .      AreaList    .Add( 2286 ,GisResource.GIS_RS_EPSG_2286 )   ;
            context .      AreaList    .Add( 2288 ,GisResource.GIS_RS_EPSG_2288 )   ;
            context .      AreaList    .Add( 2289 ,GisResource.GIS_RS_EPSG_2289 )   ;
            // This line skips seven keys, 2290 to 2296. The next line skips eight more, 2299 to
            // 2306. These are the two widest holes inside the 2282 to 2526 stretch.
            context .      AreaList    .Add( 2297 ,GisResource.GIS_RS_EPSG_2297 )   ;
            context .      AreaList    .Add( 2298 ,GisResource.GIS_RS_EPSG_2298 )   ;
            // Keys 2307 through 2313 are an unbroken run of seven. Key 2314 is then skipped before
            // the next run.
            context .      AreaList    .Add( 2307 ,GisResource.GIS_RS_EPSG_2307 )   ;
            context .      AreaList    .Add( 2308 ,GisResource.GIS_RS_EPSG_2308 )   ;
            context .      AreaList    .Add( 2309 ,GisResource.GIS_RS_EPSG_2309 )   ;
            context .      AreaList    .Add( 2310 ,GisResource.GIS_RS_EPSG_2310 )   ;
            context .      AreaList    .Add( 2311 ,GisResource.GIS_RS_EPSG_2311 )   ;
            context .      AreaList    .Add( 2312 ,GisResource.GIS_RS_EPSG_2312 )   ;
            context .      AreaList    .Add( 2313 ,GisResource.GIS_RS_EPSG_2313 )   ;
            // Keys 2315 through 2328 are an unbroken run of fourteen (2328 − 2315 + 1 = 14).
            context .      AreaList    .Add( 2315 ,GisResource.GIS_RS_EPSG_2315 )   ;
            context .      AreaList    .Add( 2316 ,GisResource.GIS_RS_EPSG_2316 )   ;
            context .      AreaList    .Add( 2317 ,GisResource.GIS_RS_EPSG_2317 )   ;
            context .      AreaList    .Add( 2318 ,GisResource.GIS_RS_EPSG_2318 )   ;
            context .      AreaList    .Add( 2319 ,GisResource.GIS_RS_EPSG_2319 )   ;
            context .      AreaList    .Add( 2320 ,GisResource.GIS_RS_EPSG_2320 )   ;
            context .      AreaList    .Add( 2321 ,GisResource.GIS_RS_EPSG_2321 )   ;
            context .      AreaList    .Add( 2322 ,GisResource.GIS_RS_EPSG_2322 )   ;
            context .      AreaList    .Add( 2323 ,GisResource.GIS_RS_EPSG_2323 )   ;
            context .      AreaList    .Add( 2324 ,GisResource.GIS_RS_EPSG_2324 )   ;
            context .      AreaList    .Add( 2325 ,GisResource.GIS_RS_EPSG_2325 )   ;
            context .      AreaList    .Add( 2326 ,GisResource.GIS_RS_EPSG_2326 )   ;
            context .      AreaList    .Add( 2327 ,GisResource.GIS_RS_EPSG_2327 )   ;
            context .      AreaList    .Add( 2328 ,GisResource.GIS_RS_EPSG_2328 )   ;
            // Key 2330 sits alone. Key 2329 before it and keys 2331 and 2332 after it are not
            // registered.
            context .      AreaList    .Add( 2330 ,GisResource.GIS_RS_EPSG_2330 )   ;
            // Keys 2333 through 2365 form an unbroken run of thirty-three, since 2365 − 2333 + 1 =
            // 33. Inserting a key inside this run would create a second entry for a number already
            // present, because every key in the span is taken.
            context .      AreaList    .Add( 2333 ,GisResource.GIS_RS_EPSG_2333 )   ;
            context .      AreaList    .Add( 2334 ,GisResource.GIS_RS_EPSG_2334 )   ;
            context .      AreaList    .Add( 2335 ,GisResource.GIS_RS_EPSG_2335 )   ;
            context .      AreaList    .Add( 2336 ,GisResource.GIS_RS_EPSG_2336 )   ;
            context .      AreaList    .Add( 2337 ,GisResource.GIS_RS_EPSG_2337 )   ;
            context .      AreaList    .Add( 2338 ,GisResource.GIS_RS_EPSG_2338 )   ;
            context .      AreaList    .Add( 2339 ,GisResource.GIS_RS_EPSG_2339 )   ;
            context .      AreaList    .Add( 2340 ,GisResource.GIS_RS_EPSG_2340 )   ;
            context .      AreaList    .Add( 2341 ,GisResource.GIS_RS_EPSG_2341 )   ;
            context .      AreaList    .Add( 2342 ,GisResource.GIS_RS_EPSG_2342 )   ;
            context .      AreaList    .Add( 2343 ,GisResource.GIS_RS_EPSG_2343 )   ;
            context .      AreaList    .Add( 2344 ,GisResource.GIS_RS_EPSG_2344 )   ;
            context .      AreaList    .Add( 2345 ,GisResource.GIS_RS_EPSG_2345 )   ;
            context .      AreaList    .Add( 2346 ,GisResource.GIS_RS_EPSG_2346 )   ;
            context .      AreaList    .Add( 2347 ,GisResource.GIS_RS_EPSG_2347 )   ;
            context .      AreaList    .Add( 2348 ,GisResource.GIS_RS_EPSG_2348 )   ;
            context .      AreaList    .Add( 2349 ,GisResource.GIS_RS_EPSG_2349 )   ;
            context .      AreaList    .Add( 2350 ,GisResource.GIS_RS_EPSG_2350 )   ;
            context .      AreaList    .Add( 2351 ,GisResource.GIS_RS_EPSG_2351 )   ;
            context .      AreaList    .Add( 2352 ,GisResource.GIS_RS_EPSG_2352 )   ;
            context .      AreaList    .Add( 2353 ,GisResource.GIS_RS_EPSG_2353 )   ;
            context .      AreaList    .Add( 2354 ,GisResource.GIS_RS_EPSG_2354 )   ;
            context .      AreaList    .Add( 2355 ,GisResource.GIS_RS_EPSG_2355 )   ;
            context .      AreaList    .Add( 2356 ,GisResource.GIS_RS_EPSG_2356 )   ;
            context .      AreaList    .Add( 2357 ,GisResource.GIS_RS_EPSG_2357 )   ;
            context .      AreaList    .Add( 2358 ,GisResource.GIS_RS_EPSG_2358 )   ;
            context .      AreaList    .Add( 2359 ,GisResource.GIS_RS_EPSG_2359 )   ;
            context .      AreaList    .Add( 2360 ,GisResource.GIS_RS_EPSG_2360 )   ;
            context .      AreaList    .Add( 2361 ,GisResource.GIS_RS_EPSG_2361 )   ;
            context .      AreaList    .Add( 2362 ,GisResource.GIS_RS_EPSG_2362 )   ;
            context .      AreaList    .Add( 2363 ,GisResource.GIS_RS_EPSG_2363 )   ;
            context .      AreaList    .Add( 2364 ,GisResource.GIS_RS_EPSG_2364 )   ;
            context .      AreaList    .Add( 2365 ,GisResource.GIS_RS_EPSG_2365 )   ;
            // Keys 2366 to 2368 are skipped. Keys 2369 through 2372 then follow as a run of four,
            // and 2373 and 2374 are skipped after it.
            context .      AreaList    .Add( 2369 ,GisResource.GIS_RS_EPSG_2369 )   ;
            context .      AreaList    .Add( 2370 ,GisResource.GIS_RS_EPSG_2370 )   ;
            context .      AreaList    .Add( 2371 ,GisResource.GIS_RS_EPSG_2371 )   ;
            context .      AreaList    .Add( 2372 ,GisResource.GIS_RS_EPSG_2372 )   ;
            // Keys 2375 through 2392 are an unbroken run of eighteen (2392 − 2375 + 1 = 18).
            context .      AreaList    .Add( 2375 ,GisResource.GIS_RS_EPSG_2375 )   ;
            context .      AreaList    .Add( 2376 ,GisResource.GIS_RS_EPSG_2376 )   ;
            context .      AreaList    .Add( 2377 ,GisResource.GIS_RS_EPSG_2377 )   ;
            context .      AreaList    .Add( 2378 ,GisResource.GIS_RS_EPSG_2378 )   ;
            context .      AreaList    .Add( 2379 ,GisResource.GIS_RS_EPSG_2379 )   ;
            context .      AreaList    .Add( 2380 ,GisResource.GIS_RS_EPSG_2380 )   ;
            context .      AreaList    .Add( 2381 ,GisResource.GIS_RS_EPSG_2381 )   ;
            context .      AreaList    .Add( 2382 ,GisResource.GIS_RS_EPSG_2382 )   ;
            context .      AreaList    .Add( 2383 ,GisResource.GIS_RS_EPSG_2383 )   ;
            context .      AreaList    .Add( 2384 ,GisResource.GIS_RS_EPSG_2384 )   ;
            context .      AreaList    .Add( 2385 ,GisResource.GIS_RS_EPSG_2385 )   ;
            context .      AreaList    .Add( 2386 ,GisResource.GIS_RS_EPSG_2386 )   ;
            context .      AreaList    .Add( 2387 ,GisResource.GIS_RS_EPSG_2387 )   ;
            context .      AreaList    .Add( 2388 ,GisResource.GIS_RS_EPSG_2388 )   ;
            context .      AreaList    .Add( 2389 ,GisResource.GIS_RS_EPSG_2389 )   ;
            context .      AreaList    .Add( 2390 ,GisResource.GIS_RS_EPSG_2390 )   ;
            context .      AreaList    .Add( 2391 ,GisResource.GIS_RS_EPSG_2391 )   ;
            context .      AreaList    .Add( 2392 ,GisResource.GIS_RS_EPSG_2392 )   ;
            // Key 2393 is skipped. Keys 2394 through 2421 then run unbroken for twenty-eight
            // entries (2421 − 2394 + 1 = 28).
            context .      AreaList    .Add( 2394 ,GisResource.GIS_RS_EPSG_2394 )   ;
            context .      AreaList    .Add( 2395 ,GisResource.GIS_RS_EPSG_2395 )   ;
            context .      AreaList    .Add( 2396 ,GisResource.GIS_RS_EPSG_2396 )   ;
            context .      AreaList    .Add( 2397 ,GisResource.GIS_RS_EPSG_2397 )   ;
            context .      AreaList    .Add( 2398 ,GisResource.GIS_RS_EPSG_2398 )   ;
            context .      AreaList    .Add( 2399 ,GisResource.GIS_RS_EPSG_2399 )   ;
            context .      AreaList    .Add( 2400 ,GisResource.GIS_RS_EPSG_2400 )   ;
            context .      AreaList    .Add( 2401 ,GisResource.GIS_RS_EPSG_2401 )   ;
            context .      AreaList    .Add( 2402 ,GisResource.GIS_RS_EPSG_2402 )   ;
            context .      AreaList    .Add( 2403 ,GisResource.GIS_RS_EPSG_2403 )   ;
            context .      AreaList    .Add( 2404 ,GisResource.GIS_RS_EPSG_2404 )   ;
            context .      AreaList    .Add( 2405 ,GisResource.GIS_RS_EPSG_2405 )   ;
            context .      AreaList    .Add( 2406 ,GisResource.GIS_RS_EPSG_2406 )   ;
            context .      AreaList    .Add( 2407 ,GisResource.GIS_RS_EPSG_2407 )   ;
            context .      AreaList    .Add( 2408 ,GisResource.GIS_RS_EPSG_2408 )   ;
            context .      AreaList    .Add( 2409 ,GisResource.GIS_RS_EPSG_2409 )   ;
            context .      AreaList    .Add( 2410 ,GisResource.GIS_RS_EPSG_2410 )   ;
            context .      AreaList    .Add( 2411 ,GisResource.GIS_RS_EPSG_2411 )   ;
            context .      AreaList    .Add( 2412 ,GisResource.GIS_RS_EPSG_2412 )   ;
            context .      AreaList    .Add( 2413 ,GisResource.GIS_RS_EPSG_2413 )   ;
            context .      AreaList    .Add( 2414 ,GisResource.GIS_RS_EPSG_2414 )   ;
            context .      AreaList    .Add( 2415 ,GisResource.GIS_RS_EPSG_2415 )   ;
            context .      AreaList    .Add( 2416 ,GisResource.GIS_RS_EPSG_2416 )   ;
            context .      AreaList    .Add( 2417 ,GisResource.GIS_RS_EPSG_2417 )   ;
            context .      AreaList    .Add( 2418 ,GisResource.GIS_RS_EPSG_2418 )   ;
            context .      AreaList    .Add( 2419 ,GisResource.GIS_RS_EPSG_2419 )   ;
            context .      AreaList    .Add( 2420 ,GisResource.GIS_RS_EPSG_2420 )   ;
            context .      AreaList    .Add( 2421 ,GisResource.GIS_RS_EPSG_2421 )   ;
            // Keys 2422 and 2423 are skipped. From here, keys 2424 through 2526 form the longest
            // unbroken run in the method, 103 entries, since 2526 − 2424 + 1 = 103.
            context .      AreaList    .Add( 2424 ,GisResource.GIS_RS_EPSG_2424 )   ;
            context .      AreaList    .Add( 2425 ,GisResource.GIS_RS_EPSG_2425 )   ;
            context .      AreaList    .Add( 2426 ,GisResource.GIS_RS_EPSG_2426 )   ;
            context .      AreaList    .Add( 2427 ,GisResource.GIS_RS_EPSG_2427 )   ;
            context .      AreaList    .Add( 2428 ,GisResource.GIS_RS_EPSG_2428 )   ;
            context .      AreaList    .Add( 2429 ,GisResource.GIS_RS_EPSG_2429 )   ;
            context .      AreaList    .Add( 2430 ,GisResource.GIS_RS_EPSG_2430 )   ;
            context .      AreaList    .Add( 2431 ,GisResource.GIS_RS_EPSG_2431 )   ;
            context .      AreaList    .Add( 2432 ,GisResource.GIS_RS_EPSG_2432 )   ;
            context .      AreaList    .Add( 2433 ,GisResource.GIS_RS_EPSG_2433 )   ;
            context .      AreaList    .Add( 2434 ,GisResource.GIS_RS_EPSG_2434 )   ;
            context .      AreaList    .Add( 2435 ,GisResource.GIS_RS_EPSG_2435 )   ;
            context .      AreaList    .Add( 2436 ,GisResource.GIS_RS_EPSG_2436 )   ;
            context .      AreaList    .Add( 2437 ,GisResource.GIS_RS_EPSG_2437 )   ;
            context .      AreaList    .Add( 2438 ,GisResource.GIS_RS_EPSG_2438 )   ;
            context .      AreaList    .Add( 2439 ,GisResource.GIS_RS_EPSG_2439 )   ;
            context .      AreaList    .Add( 2440 ,GisResource.GIS_RS_EPSG_2440 )   ;
            context .      AreaList    .Add( 2441 ,GisResource.GIS_RS_EPSG_2441 )   ;
            context .      AreaList    .Add( 2442 ,GisResource.GIS_RS_EPSG_2442 )   ;
            context .      AreaList    .Add( 2443 ,GisResource.GIS_RS_EPSG_2443 )   ;
            context .      AreaList    .Add( 2444 ,GisResource.GIS_RS_EPSG_2444 )   ;
            context .      AreaList    .Add( 2445 ,GisResource.GIS_RS_EPSG_2445 )   ;
            context .      AreaList    .Add( 2446 ,GisResource.GIS_RS_EPSG_2446 )   ;
            context .      AreaList    .Add( 2447 ,GisResource.GIS_RS_EPSG_2447 )   ;
            context .      AreaList    .Add( 2448 ,GisResource.GIS_RS_EPSG_2448 )   ;
            context .      AreaList    .Add( 2449 ,GisResource.GIS_RS_EPSG_2449 )   ;
            context .      AreaList    .Add( 2450 ,GisResource.GIS_RS_EPSG_2450 )   ;
            context .      AreaList    .Add( 2451 ,GisResource.GIS_RS_EPSG_2451 )   ;
            context .      AreaList    .Add( 2452 ,GisResource.GIS_RS_EPSG_2452 )   ;
            context .      AreaList    .Add( 2453 ,GisResource.GIS_RS_EPSG_2453 )   ;
            context .      AreaList    .Add( 2454 ,GisResource.GIS_RS_EPSG_2454 )   ;
            context .      AreaList    .Add( 2455 ,GisResource.GIS_RS_EPSG_2455 )   ;
            context .      AreaList    .Add( 2456 ,GisResource.GIS_RS_EPSG_2456 )   ;
            context .      AreaList    .Add( 2457 ,GisResource.GIS_RS_EPSG_2457 )   ;
            context .      AreaList    .Add( 2458 ,GisResource.GIS_RS_EPSG_2458 )   ;
            context .      AreaList    .Add( 2459 ,GisResource.GIS_RS_EPSG_2459 )   ;
            context .      AreaList    .Add( 2460 ,GisResource.GIS_RS_EPSG_2460 )   ;
            context .      AreaList    .Add( 2461 ,GisResource.GIS_RS_EPSG_2461 )   ;
            context .      AreaList    .Add( 2462 ,GisResource.GIS_RS_EPSG_2462 )   ;
            context .      AreaList    .Add( 2463 ,GisResource.GIS_RS_EPSG_2463 )   ;
            context .      AreaList    .Add( 2464 ,GisResource.GIS_RS_EPSG_2464 )   ;
            context .      AreaList    .Add( 2465 ,GisResource.GIS_RS_EPSG_2465 )   ;
            context .      AreaList    .Add( 2466 ,GisResource.GIS_RS_EPSG_2466 )   ;
            context .      AreaList    .Add( 2467 ,GisResource.GIS_RS_EPSG_2467 )   ;
            context .      AreaList    .Add( 2468 ,GisResource.GIS_RS_EPSG_2468 )   ;
            context .      AreaList    .Add( 2469 ,GisResource.GIS_RS_EPSG_2469 )   ;
            context .      AreaList    .Add( 2470 ,GisResource.GIS_RS_EPSG_2470 )   ;
            context .      AreaList    .Add( 2471 ,GisResource.GIS_RS_EPSG_2471 )   ;
            context .      AreaList    .Add( 2472 ,GisResource.GIS_RS_EPSG_2472 )   ;
            context .      AreaList    .Add( 2473 ,GisResource.GIS_RS_EPSG_2473 )   ;
            context .      AreaList    .Add( 2474 ,GisResource.GIS_RS_EPSG_2474 )   ;
            // This is still inside the run that starts at 2424. Key 2475 is entry 2475 − 2424 + 1
            // = 52 of that run, so counting entries within the run gives each key's position
            // without checking it line by line.
            context .      AreaList    .Add( 2475 ,GisResource.GIS_RS_EPSG_2475 )   ;
            context .      AreaList    .Add( 2476 ,GisResource.GIS_RS_EPSG_2476 )   ;
            context .      AreaList    .Add( 2477 ,GisResource.GIS_RS_EPSG_2477 )   ;
            context .      AreaList    .Add( 2478 ,GisResource.GIS_RS_EPSG_2478 )   ;
            context .      AreaList    .Add( 2479 ,GisResource.GIS_RS_EPSG_2479 )   ;
            context .      AreaList    .Add( 2480 ,GisResource.GIS_RS_EPSG_2480 )   ;
            context .      AreaList    .Add( 2481 ,GisResource.GIS_RS_EPSG_2481 )   ;
            context .      AreaList    .Add( 2482 ,GisResource.GIS_RS_EPSG_2482 )   ;
            context .      AreaList    .Add( 2483 ,GisResource.GIS_RS_EPSG_2483 )   ;
            context .      AreaList    .Add( 2484 ,GisResource.GIS_RS_EPSG_2484 )   ;
            context .      AreaList    .Add( 2485 ,GisResource.GIS_RS_EPSG_2485 )   ;
            context .      AreaList    .Add( 2486 ,GisResource.GIS_RS_EPSG_2486 )   ;
            context .      AreaList    .Add( 2487 ,GisResource.GIS_RS_EPSG_2487 )   ;
            context .      AreaList    .Add( 2488 ,GisResource.GIS_RS_EPSG_2488 )   ;
            context .      AreaList    .Add( 2489 ,GisResource.GIS_RS_EPSG_2489 )   ;
            context .      AreaList    .Add( 2490 ,GisResource.GIS_RS_EPSG_2490 )   ;
            context .      AreaList    .Add( 2491 ,GisResource.GIS_RS_EPSG_2491 )   ;
            context .      AreaList    .Add( 2492 ,GisResource.GIS_RS_EPSG_2492 )   ;
            context .      AreaList    .Add( 2493 ,GisResource.GIS_RS_EPSG_2493 )   ;
            context .      AreaList    .Add( 2494 ,GisResource.GIS_RS_EPSG_2494 )   ;
            context .      AreaList    .Add( 2495 ,GisResource.GIS_RS_EPSG_2495 )   ;
            context .      AreaList    .Add( 2496 ,GisResource.GIS_RS_EPSG_2496 )   ;
            context .      AreaList    .Add( 2497 ,GisResource.GIS_RS_EPSG_2497 )   ;
            context .      AreaList    .Add( 2498 ,GisResource.GIS_RS_EPSG_2498 )   ;
            context .      AreaList    .Add( 2499 ,GisResource.GIS_RS_EPSG_2499 )   ;
            context .      AreaList    .Add( 2500 ,GisResource.GIS_RS_EPSG_2500 )   ;
            context .      AreaList    .Add( 2501 ,GisResource.GIS_RS_EPSG_2501 )   ;
            context .      AreaList    .Add( 2502 ,GisResource.GIS_RS_EPSG_2502 )   ;
            context .      AreaList    .Add( 2503 ,GisResource.GIS_RS_EPSG_2503 )   ;
            context .      AreaList    .Add( 2504 ,GisResource.GIS_RS_EPSG_2504 )   ;
            context .      AreaList    .Add( 2505 ,GisResource.GIS_RS_EPSG_2505 )   ;
            context .      AreaList    .Add( 2506 ,GisResource.GIS_RS_EPSG_2506 )   ;
            context .      AreaList    .Add( 2507 ,GisResource.GIS_RS_EPSG_2507 )   ;
            context .      AreaList    .Add( 2508 ,GisResource.GIS_RS_EPSG_2508 )   ;
            context .      AreaList    .Add( 2509 ,GisResource.GIS_RS_EPSG_2509 )   ;
            context .      AreaList    .Add( 2510 ,GisResource.GIS_RS_EPSG_2510 )   ;
            context .      AreaList    .Add( 2511 ,GisResource.GIS_RS_EPSG_2511 )   ;
            context .      AreaList    .Add( 2512 ,GisResource.GIS_RS_EPSG_2512 )   ;
            context .      AreaList    .Add( 2513 ,GisResource.GIS_RS_EPSG_2513 )   ;
            context .      AreaList    .Add( 2514 ,GisResource.GIS_RS_EPSG_2514 )   ;
            context .      AreaList    .Add( 2515 ,GisResource.GIS_RS_EPSG_2515 )   ;
            context .      AreaList    .Add( 2516 ,GisResource.GIS_RS_EPSG_2516 )   ;
            context .      AreaList    .Add( 2517 ,GisResource.GIS_RS_EPSG_2517 )   ;
            context .      AreaList    .Add( 2518 ,GisResource.GIS_RS_EPSG_2518 )   ;
            context .      AreaList    .Add( 2519 ,GisResource.GIS_RS_EPSG_2519 )   ;
            context .      AreaList    .Add( 2520 ,GisResource.GIS_RS_EPSG_2520 )   ;
            context .      AreaList    .Add( 2521 ,GisResource.GIS_RS_EPSG_2521 )   ;
            context .      AreaList    .Add( 2522 ,GisResource.GIS_RS_EPSG_2522 )   ;
            context .      AreaList    .Add( 2523 ,GisResource.GIS_RS_EPSG_2523 )   ;
            context .      AreaList    .Add( 2524 ,GisResource.GIS_RS_EPSG_2524 )   ;
            context .      AreaList    .Add( 2525 ,GisResource.GIS_RS_EPSG_2525 )   ;
            // Key 2526 closes the 103-entry run and also the 2282 to 2526 stretch of 216 entries.
            context .      AreaList    .Add( 2526 ,GisResource.GIS_RS_EPSG_2526 )   ;
            // The key jumps from 2526 to 2547, skipping the twenty keys from 2527 to 2546. This
            // starts the closing tail of twenty-two entries, from 2547 to 2816.
            context .      AreaList    .Add( 2547 ,GisResource.GIS_RS_EPSG_2547 )   ;
            context .      AreaList    .Add( 2555 ,GisResource.GIS_RS_EPSG_2555 )   ;
            // Keys 2570 and 2571 are adjacent. Keys 2572 and 2573 are skipped before 2574, then
            // 2575 and 2576 before 2577.
            context .      AreaList    .Add( 2570 ,GisResource.GIS_RS_EPSG_2570 )   ;
            context .      AreaList    .Add( 2571 ,GisResource.GIS_RS_EPSG_2571 )   ;
            context .      AreaList    .Add( 2574 ,GisResource.GIS_RS_EPSG_2574 )   ;
            context .      AreaList    .Add( 2577 ,GisResource.GIS_RS_EPSG_2577 )   ;
            // The key jumps from 2577 to 2588, skipping ten numbers. Key 2588 stands alone before
            // the short runs below.
            context .      AreaList    .Add( 2588 ,GisResource.GIS_RS_EPSG_2588 )   ;
            // Keys 2593 through 2595 are a run of three. Keys 2596 and 2597 are skipped, then 2598
            // through 2601 follow as a run of four.
            context .      AreaList    .Add( 2593 ,GisResource.GIS_RS_EPSG_2593 )   ;
            context .      AreaList    .Add( 2594 ,GisResource.GIS_RS_EPSG_2594 )   ;
            context .      AreaList    .Add( 2595 ,GisResource.GIS_RS_EPSG_2595 )   ;
            context .      AreaList    .Add( 2598 ,GisResource.GIS_RS_EPSG_2598 )   ;
            context .      AreaList    .Add( 2599 ,GisResource.GIS_RS_EPSG_2599 )   ;
            context .      AreaList    .Add( 2600 ,GisResource.GIS_RS_EPSG_2600 )   ;
            context .      AreaList    .Add( 2601 ,GisResource.GIS_RS_EPSG_2601 )   ;
            // The key jumps from 2601 to 2770, skipping 168 keys (2602 through 2769). This is the
            // largest gap anywhere in the method.
            context .      AreaList    .Add( 2770 ,GisResource.GIS_RS_EPSG_2770 )   ;
            // Keys 2780 through 2783 are a run of four. Key 2784 is skipped before 2785 and 2786
            // on the lines that follow.
            context .      AreaList    .Add( 2780 ,GisResource.GIS_RS_EPSG_2780 )   ;
            context .      AreaList    .Add( 2781 ,GisResource.GIS_RS_EPSG_2781 )   ;
            context .      AreaList    .Add( 2782 ,GisResource.GIS_RS_EPSG_2782 )   ;
            context .      AreaList    .Add( 2783 ,GisResource.GIS_RS_EPSG_2783 )   ;
            context .      AreaList    .Add( 2785 ,GisResource.GIS_RS_EPSG_2785 )   ;
            context .      AreaList    .Add( 2786 ,GisResource.GIS_RS_EPSG_2786 )   ;
            // Key 2816 is the last and largest. Once this Add returns, the method has made all 444
            // calls with 444 distinct keys, and control goes back to the caller with
            // context.AreaList holding these entries on top of whatever it held on entry.
            context .      AreaList    .Add( 2816 ,GisResource.GIS_RS_EPSG_2816 )   ;
        }
    }
}
