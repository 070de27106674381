/*
 * Fetches football data from remote XML feeds over HTTP and turns each response into an
 * XmlDocument whose nodes callers can walk. Each public method pairs with one private fetcher:
 * GetLiveScores and GetFirstLiveScore read the home scores feed, GetLiveScore reads the
 * commentaries feed, GetStatsH2H builds a head-to-head address from two team ids, and GetStandings
 * looks up a league id in the standings table to choose its feed. Every call sends a fresh
 * blocking request and parses a fresh document, so nothing is cached between calls. Network and
 * XML errors reach the caller unchanged, while an empty response body makes the public method
 * return null.
 */
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Xml;
using System.Collections;

namespace CALTADEX.WindowsApp.Util {
    /// <summary>
    /// Gets and processes football scores from the GoalServe.com website
    /// </summary>
    public class LiveScoresService {


        #region "Member variables"

        /// <summary>
        /// Maps a league id string to the full address of that league's standings feed; only
        /// Standings reads it, and the shown code never changes it after construction. The default
        /// Hashtable comparer matches string keys exactly and case-sensitively, so "1204" finds
        /// england.xml but " 1204" does not, and neither does the integer 1204 because it is not a
        /// string. The initializer adds entries one at a time, so adding a key that already appears
        /// would throw ArgumentException while the instance is being constructed.
        /// </summary>
        private Hashtable standings = new Hashtable {
            {"1059","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/africa_cup.xml"},
            {"1022","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/afc_champions_league.xml"},
            {"1064","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/albania.xml"},
            {"1066","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/albania1.xml"},
            {"1067","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/albania2.xml"},
            {"1068","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/algeria.xml"},
            {"1070","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/algeria1.xml"},
            {"1072","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/andorra.xml"},
            {"1071","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/andorra1.xml"},
            {"1073","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/angola.xml"},
            {"1081","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/argentina.xml"},
            {"1078","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/argentina1.xml"},
            {"1077","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/argentina2.xml"},
            {"1076","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/argentina3.xml"},
            {"1079","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/argentina4.xml"},
            {"1082","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/armenia.xml"},
            {"1083","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/armenia1.xml"},
            {"1084","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/aruba.xml"},
            {"1515","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/asia_cup.xml"},
            {"1086","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia.xml"},
            {"1788","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia1.xml"},
            {"1087","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia2.xml"},
            {"1606","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia3.xml"},
            {"1607","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia4.xml"},
            {"1608","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/australia5.xml"},
            {"1093","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/austria.xml"},
            {"1090","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/austria1.xml"},
            {"1092","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/austria2.xml"},
            {"1089","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/austria3.xml"},
            {"1094","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/azerbaijan.xml"},
            {"1096","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/azerbaijan1.xml"},
            {"1097","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bahrain.xml"},
            {"1098","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bangladesh.xml"},
            {"1698","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/barbados.xml"},
            {"1099","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belarus.xml"},
            {"1101","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belarus1.xml"},
            {"1610","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belarus2.xml"},
            {"1102","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belgium.xml"},
            {"1104","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belgium1.xml"},
            {"1106","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belgium2.xml"},
            {"1105","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belgium3.xml"},
            {"2005","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belgium4.xml"},
            {"2007","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/belize.xml"},
            {"1108","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bermuda.xml"},
            {"2009","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bhutan.xml"},
            {"1109","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bolivia.xml"},
            {"1111","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bosnia-herzegovina.xml"},
            {"1113","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bosnia-herzegovina1.xml"},
            {"2010","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/botswana.xml"},
            {"1141","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil.xml"},
            {"1117","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil1.xml"},
            {"1126","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil10.xml"},
            {"1121","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil2.xml"},
            {"1122","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil3.xml"},
            {"1611","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil4.xml"},
            {"1148","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil5.xml"},
            {"1128","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil6.xml"},
            {"1138","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil7.xml"},
            {"3142","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil8.xml"},
            {"1125","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brazil9.xml"},
            {"2013","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/brunei-darussalam.xml"},
            {"1154","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bulgaria.xml"},
            {"1151","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bulgaria1.xml"},
            {"1153","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/bulgaria2.xml"},
            {"1513","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/caf_champions_league.xml"},
            {"2014","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cambodia.xml"},
            {"1155","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cameroon.xml"},
            {"1156","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/canada.xml"},
            {"1157","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/canada1.xml"},
            {"1159","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/chile.xml"},
            {"1160","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/chile1.xml"},
            {"1163","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/china-pr.xml"},
            {"1162","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/china-pr1.xml"},
            {"1164","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/chinese-taipei-league.xml"},
            {"1167","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/colombia.xml"},
            {"2141","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/colombia1.xml"},
            {"1169","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/costarica.xml"},
            {"1170","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/costarica1.xml"},
            {"1171","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cote-divoire.xml"},
            {"1172","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/croatia.xml"},
            {"1175","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/croatia1.xml"},
            {"1174","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/croatia2.xml"},
            {"1179","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cyprus.xml"},
            {"1177","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cyprus1.xml"},
            {"1176","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/cyprus2.xml"},
            {"1184","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/czech-republic.xml"},
            {"1183","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/czech-republic1.xml"},
            {"1180","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/czech-republic2.xml"},
            {"1182","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/czech-republic3.xml"},
            {"1185","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/denmark.xml"},
            {"1189","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/denmark1.xml"},
            {"1187","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/denmark2.xml"},
            {"1188","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/denmark3.xml"},
            {"1685","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/dominican-republic.xml"},
            {"1191","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ecuador.xml"},
            {"1190","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ecuador1.xml"},
            {"1193","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/egypt.xml"},
            {"1192","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/egypt1.xml"},
            {"1194","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/el-salvador.xml"},
            {"1204","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england.xml"},
            {"1205","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england1.xml"},
            {"1206","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england2.xml"},
            {"1197","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england3.xml"},
            {"1203","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england4.xml"},
            {"1202","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england5.xml"},
            {"1201","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/england6.xml"},
            {"1209","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/estonia.xml"},
            {"1531","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/euro_qualifiers.xml"},
            {"1210","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/faroe-islands.xml"},
            {"1211","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/faroe-islands1.xml"},
            {"1212","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/fiji-football-league.xml"},
            {"1529","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/finland.xml"},
            {"1530","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/finland1.xml"},
            {"1213","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/finland2.xml"},
            {"1221","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/france.xml"},
            {"1217","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/france1.xml"},
            {"1220","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/france2.xml"},
            {"1216","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/france3.xml"},
            {"1215","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/france4.xml"},
            {"2020","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/gabon.xml"},
            {"1224","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/georgia.xml"},
            {"1222","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/georgia1.xml"},
            {"1229","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/germany.xml"},
            {"1225","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/germany1.xml"},
            {"1230","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/germany2.xml"},
            {"1227","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/germany3.xml"},
            {"1228","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/germany4.xml"},
            {"1231","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ghana.xml"},
            {"1232","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/greece.xml"},
            {"1235","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/greece1.xml"},
            {"1234","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/greece2.xml"},
            {"1631","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/grenada.xml"},
            {"1632","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/guadeloupe.xml"},
            {"1237","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/guatemala.xml"},
            {"1240","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/haiti.xml"},
            {"1242","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/honduras.xml"},
            {"1243","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/hong-kong.xml"},
            {"1244","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/hong-kong1.xml"},
            {"1248","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/hungary.xml"},
            {"1245","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/hungary1.xml"},
            {"1247","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/hungary2.xml"},
            {"1249","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/iceland.xml"},
            {"1649","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/iceland1.xml"},
            {"1250","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/india.xml"},
            {"1252","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/indonesia.xml"},
            {"1253","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/iran.xml"},
            {"1254","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/iran1.xml"},
            {"2024","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/iraq.xml"},
            {"1258","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ireland-republic.xml"},
            {"1256","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ireland-republic1.xml"},
            {"1261","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/israel.xml"},
            {"1260","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/israel1.xml"},
            {"1269","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/italy.xml"},
            {"1265","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/italy1.xml"},
            {"1551","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/italy2.xml"},
            {"1553","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/italy3.xml"},
            {"1263","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/italy4.xml"},
            {"1270","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/jamaica.xml"},
            {"1271","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/japan.xml"},
            {"1274","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/japan1.xml"},
            {"1273","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/japan2.xml"},
            {"1275","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/jordan.xml"},
            {"1276","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/kazakhstan.xml"},
            {"1278","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/kazakhstan1.xml"},
            {"1282","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/korea-republic.xml"},
            {"1280","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/korea-republic1.xml"},
            {"1284","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/kuwait.xml"},
            {"1285","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/kuwait1.xml"},
            {"1287","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/latvia.xml"},
            {"1286","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/latvia1.xml"},
            {"1288","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/lebanon.xml"},
            {"1040","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/libertadores_cup.xml"},
            {"1289","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/libya.xml"},
            {"1293","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/lithuania.xml"},
            {"1291","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/lithuania1.xml"},
            {"1297","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/luxembourg-division.xml"},
            {"1300","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/macedonia-fyr.xml"},
            {"1298","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/macedonia-fyr1.xml"},
            {"1302","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/malaysia.xml"},
            {"1301","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/malaysia1.xml"},
            {"1306","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/malta.xml"},
            {"1304","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/malta1.xml"},
            {"1308","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/mexico.xml"},
            {"1310","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/moldova.xml"},
            {"1671","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/montenegro.xml"},
            {"1315","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/montenegro1.xml"},
            {"1313","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/morocco.xml"},
            {"1317","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/morocco1.xml"},
            {"1318","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/namibia.xml"},
            {"2025","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/nepal.xml"},
            {"1322","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/netherlands.xml"},
            {"1323","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/netherlands1.xml"},
            {"1319","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/netherlands2.xml"},
            {"1324","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/new-zealand.xml"},
            {"1326","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/nigeria.xml"},
            {"1331","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/northern-ireland.xml"},
            {"1329","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/northern-ireland1.xml"},
            {"1335","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/norway.xml"},
            {"1563","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/norway1.xml"},
            {"1564","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/norway2.xml"},
            {"1336","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/oman.xml"},
            {"1704","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/o_league.xml"},
            {"1337","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/pakistan.xml"},
            {"1737","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/panama.xml"},
            {"1338","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/paraguay.xml"},
            {"1340","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/paraguay1.xml"},
            {"1342","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/peru.xml"},
            {"1343","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/peru1.xml"},
            {"1344","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/poland.xml"},
            {"1348","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/poland1.xml"},
            {"1346","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/poland2.xml"},
            {"1352","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/portugal.xml"},
            {"1353","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/portugal1.xml"},
            {"1350","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/portugal2.xml"},
            {"1356","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/qatar.xml"},
            {"1656","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/qatar1.xml"},
            {"1361","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/romania.xml"},
            {"1359","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/romania1.xml"},
            {"1358","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/romania2.xml"},
            {"1457","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/russia.xml"},
            {"1363","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/russia1.xml"},
            {"1362","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/russia2.xml"},
            {"1368","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/saudi-arabia.xml"},
            {"1367","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/saudi-arabia1.xml"},
            {"1370","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/scotland.xml"},
            {"1373","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/scotland1.xml"},
            {"1376","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/scotland2.xml"},
            {"1375","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/scotland3.xml"},
            {"2030","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/senegal.xml"},
            {"1381","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/serbia.xml"},
            {"1379","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/serbia1.xml"},
            {"1681","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/serbia2.xml"},
            {"1382","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/singapore.xml"},
            {"1386","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/slovakia.xml"},
            {"1786","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/slovakia1.xml"},
            {"1384","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/slovakia2.xml"},
            {"1390","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/slovenia.xml"},
            {"1387","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/slovenia1.xml"},
            {"1394","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/south-africa.xml"},
            {"1399","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/spain.xml"},
            {"1398","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/spain1.xml"},
            {"1396","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/spain2.xml"},
            {"1395","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/spain3.xml"},
            {"1401","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/sudan.xml"},
            {"1402","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/surinam.xml"},
            {"1407","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/sweden.xml"},
            {"1405","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/sweden1.xml"},
            {"1570","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/sweden2.xml"},
            {"1408","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/switzerland.xml"},
            {"1412","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/switzerland1.xml"},
            {"1413","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/syria.xml"},
            {"1415","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/thailand.xml"},
            {"1417","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/trinidad-and-tobago.xml"},
            {"1420","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/tunisia.xml"},
            {"1425","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/turkey.xml"},
            {"1422","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/turkey1.xml"},
            {"1421","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/turkey2.xml"},
            {"1423","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/turkey_cup.xml"},
            {"1005","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/uefa_champions_league.xml"},
            {"1007","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/uefa_europa_league.xml"},
            {"1428","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ukraine.xml"},
            {"1427","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ukraine1.xml"},
            {"1430","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/ukraine2.xml"},
            {"1431","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/united-arab-emirates.xml"},
            {"1982","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/united-arab-emirates1.xml"},
            {"1441","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/uruguay.xml"},
            {"1442","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/uruguay1.xml"},
            {"1440","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/usa.xml"},
            {"3008","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/usa1.xml"},
            {"1443","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/uzbekistan.xml"},
            {"1447","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/venezuela.xml"},
            {"1449","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/vietnam.xml"},
            {"1452","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wales.xml"},
            {"1450","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wales1.xml"},
            {"1048","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wc_africa_qualification.xml"},
            {"1049","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wc_asia_qualification.xml"},
            {"1050","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wc_concacaf_qualification.xml"},
            {"1053","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wc_oceania_qualification.xml"},
            {"1054","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/wc_southamerica_qualification.xml"},
            {"1454","http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/standings/yemen.xml"}
        };

        #endregion

        #region Constructor


        /// <summary>
        /// Private constructor
        /// </summary>
        private LiveScoresService() { }
        #endregion

        #region "Public methods"

        /// <summary>
        /// Gets all the football scores (in xml format),
        /// and converts it to an xml document
        /// </summary>
        /// <returns>An xml node list containing all the live football scores</returns>
        public XmlNodeList GetLiveScores() {

            // The result stays null when the feed returns empty text, so callers must check for
            // null before iterating. A non-null list can still hold zero nodes if the path matches
            // nothing.
            XmlNodeList scoresNodes = null;
            try {
                // Reading this property sends a new, blocking HTTP request each time; reading it
                // twice would download the feed twice.
                string scores = this.LiveScores;
                if (!string.IsNullOrEmpty(scores)) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // LoadXml throws XmlException on malformed text, and the catch below passes
                    // that exception on to the caller.
                    xmlDoc.LoadXml(scores);
                    if (xmlDoc != null) {
                        // The path is absolute, so only match elements at exactly
                        // scores/category/matches/match are returned, and matches nested anywhere
                        // else are ignored. The nodes stay attached to xmlDoc, so callers can
                        // still climb ParentNode to reach the enclosing category.
                        scoresNodes = xmlDoc.SelectNodes("/scores/category/matches/match");
                    }
                }
            } catch {
                // A bare throw rethrows the caught exception with its original stack trace, so the
                // caller sees the same WebException or XmlException that the fetch or parse
                // raised.
                throw;
            }
            // Either null, when the body was empty, or the node list, which may be empty.
            return scoresNodes;
        }

        /// <summary>
        /// Gets a single match from the commentaries feed,
        /// and converts it to an xml document, to allow processing
        /// </summary>
        /// <returns>An xml node containing the selected match</returns>
        public XmlNode GetLiveScore(string id) {

            // Uses the commentaries feed instead of the home scores feed that GetFirstLiveScore
            // reads, so the same id can give different results from the two methods.
            XmlNode scoresNode = null;
            try {
                // A separate blocking request to the commentaries feed; nothing is reused from
                // earlier calls.
                string scores = this.LiveScore;
                if (!string.IsNullOrEmpty(scores)) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // An XmlException from malformed commentary text escapes to the caller.
                    xmlDoc.LoadXml(scores);
                    if (xmlDoc != null) {
                        // The id is pasted into the predicate without quotes, so XPath compares
                        // @id as a number: id "1234" builds [@id=1234], which matches an attribute
                        // value of 1234 and also 01234. An empty or null id leaves [@id=], which
                        // is not valid XPath and makes SelectSingleNode throw XPathException. When
                        // several matches share the id, the first one in document order is
                        // returned.
                        XmlNode matchNode = xmlDoc.SelectSingleNode("/scores/category/matches/match[@id="+ id + "]");
                        // Only a found match goes on; if no element has the id, scoresNode stays
                        // null and the method returns null.
                        if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml)) {
                            // Adds league_id when the match element lacks it, so callers can read
                            // the league from the match node alone. The path fixes the grandparent
                            // as the category element, whose id is copied. If that category has no
                            // id attribute, Attributes["id"] is null and reading Value throws
                            // NullReferenceException. A league_id that is already present is left
                            // unchanged.
                            if (matchNode.Attributes["league_id"] == null) {
                                string leagueId = matchNode.ParentNode.ParentNode.Attributes["id"].Value;
                                // The attribute has to be created by the same document that owns
                                // matchNode; appending one created by another document throws
                                // ArgumentException.
                                XmlAttribute attrLeagueId = xmlDoc.CreateAttribute("league_id");
                                attrLeagueId.Value = leagueId;
                                // This changes only the in-memory document parsed for this call,
                                // not the remote feed, and a later call starts again from the
                                // feed's own text.
                                matchNode.Attributes.Append(attrLeagueId);
                            }
                            // The returned node stays attached to xmlDoc, so its ParentNode chain
                            // and the added league_id are both visible to the caller.
                            scoresNode = matchNode;
                        }
                    }
                }
            } catch {
                throw;
            }
            // Null when the feed was empty or no match had the id; otherwise the match element
            // with league_id set.
            return scoresNode;
        }

        /// <summary>
        /// Gets a selected match from the live score xml feed,
        /// and converts it to an xml document, to allow processing
        /// </summary>
        /// <returns>An xml node containing the selected match</returns>
        public XmlNode GetFirstLiveScore(string id) {

            // Same lookup as GetLiveScore, but against the home scores feed that GetLiveScores
            // also reads.
            XmlNode scoresNode = null;
            try {
                // Each call downloads the whole home feed again, even when only one match is
                // needed.
                string scores = this.LiveScores;
                if (!string.IsNullOrEmpty(scores)) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Malformed feed text throws XmlException here, which reaches the caller
                    // through the rethrow.
                    xmlDoc.LoadXml(scores);
                    if (xmlDoc != null) {
                        // The unquoted id is compared as a number, and an empty id produces
                        // invalid XPath and throws XPathException. If the same id appears under
                        // more than one category, the match that comes first in document order
                        // wins, and its own category supplies the league_id below.
                        XmlNode matchNode = xmlDoc.SelectSingleNode("/scores/category/matches/match[@id=" + id + "]");
                        // No matching element means scoresNode stays null and the method returns
                        // null.
                        if (matchNode != null && !string.IsNullOrEmpty(matchNode.OuterXml)) {
                            // Copies the id of the enclosing category, two levels up, onto the
                            // match when it is missing; a category with no id attribute makes
                            // Value throw NullReferenceException.
                            if (matchNode.Attributes["league_id"] == null) {
                                string leagueId = matchNode.ParentNode.ParentNode.Attributes["id"].Value;
                                // Created by xmlDoc because an attribute from another document
                                // cannot be appended to this node.
                                XmlAttribute attrLeagueId = xmlDoc.CreateAttribute("league_id");
                                attrLeagueId.Value = leagueId;
                                // Changes only this call's parsed copy of the feed.
                                matchNode.Attributes.Append(attrLeagueId);
                            }
                            // Still attached to its document, so the caller can move to parent or
                            // sibling nodes.
                            scoresNode = matchNode;
                        }
                    }
                }
            } catch {
                // Rethrows WebException, XmlException or XPathException with its stack trace
                // intact.
                throw;
            }
            // Null or the located match element.
            return scoresNode;
        }


        /// <summary>
        /// Gets the head to head statistics between two teams from the match statistics xml feed,
        /// and converts it to an xml document, to allow processing
        /// </summary>
        /// <returns>An xml node list containing selected match statistics</returns>
        public XmlNodeList GetStatsH2H(string homeId, string awayId) {

            // Null when the head-to-head response body is empty; a list with zero nodes when the
            // document has no /h2h/top50/match elements.
            XmlNodeList statsNodes = null;
            try {
                // The ids go into the request address in home-then-away order, so swapping the
                // arguments sends a different request.
                string scores = this.StatsH2H(homeId, awayId);
                if (!string.IsNullOrEmpty(scores)) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Malformed response text throws XmlException, which the caller receives.
                    xmlDoc.LoadXml(scores);
                    if (xmlDoc != null) {
                        // Only match elements directly under top50 under the h2h root are
                        // returned, and any other sections of the document are skipped.
                        statsNodes = xmlDoc.SelectNodes("/h2h/top50/match");
                    }
                }
            } catch {
                // Rethrows the original exception unchanged.
                throw;
            }
            // Null or the node list, which may be empty.
            return statsNodes;
        }

        /// <summary>
        /// Gets the standings from the standings feed,
        /// and converts it to an xml document, to allow processing
        /// </summary>
        /// <returns>An xml node list containing selected match standings</returns>
        public XmlNodeList GetStandings(string leagueId) {

            // An unknown league id gives null without any request being sent, because Standings
            // returns an empty string when the table has no entry for it.
            XmlNodeList standingsNodes = null;
            try {
                // A null leagueId makes the table lookup inside Standings throw
                // ArgumentNullException before any request is made.
                string scores = this.Standings(leagueId);
                if (!string.IsNullOrEmpty(scores)) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Malformed standings text throws XmlException to the caller.
                    xmlDoc.LoadXml(scores);
                    if (xmlDoc != null) {
                        // Selects team elements under every tournament element, so a feed with
                        // several tournaments returns all their teams in one list, in document
                        // order.
                        standingsNodes = xmlDoc.SelectNodes("/standings/tournament/team");
                    }
                }
            } catch {
                // Rethrows the original exception unchanged.
                throw;
            }
            // Null for an unknown league or an empty body, otherwise the team nodes.
            return standingsNodes;
        }

        #endregion

        #region "Private properties"

        /// <summary>
        /// Gets the football scores in xml format
        /// </summary>
        private string LiveScores {
            // Each read of this property sends a new synchronous request to the home scores feed
            // and blocks until the whole body has arrived.
            get {
                string webResponse = string.Empty;
                try {
                    // The address is fixed, and the request is built from scratch on every read.
                    HttpWebRequest webRequest = WebRequest.Create("http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/soccernew/home") as HttpWebRequest;
                    // HttpWebRequest.GetResponse throws WebException for error status codes and
                    // connection failures, so an empty string is returned only when a successful
                    // response has an empty body. Disposing the response at the end of the using
                    // block closes its stream.
                    using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse) {

                        // StreamReader(Stream) decodes as UTF-8 unless the body starts with a byte
                        // order mark for another encoding.
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        // Reads the entire body into one string before any parsing starts.
                        webResponse = reader.ReadToEnd();
                    }
                } catch {
                    // Network errors are passed to the caller with their original stack trace.
                    throw;
                }
                // Empty only when the server sent an empty body.
                return webResponse;
            }
        }

        /// <summary>
        /// Gets the football match commentaries in xml format
        /// </summary>
        private string LiveScore {
            // Same fetch pattern as LiveScores, but against the commentaries feed that
            // GetLiveScore reads.
            get {
                string webResponse = string.Empty;
                try {
                    // A fixed address, rebuilt on every read.
                    HttpWebRequest webRequest = WebRequest.Create("http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/commentaries/soccernew.xml") as HttpWebRequest;
                    // Error status codes and connection failures throw WebException here; the
                    // using block closes the response and its stream.
                    using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse) {

                        // The reader decodes as UTF-8 unless a byte order mark says otherwise.
                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        // The whole commentaries feed is buffered in memory as one string.
                        webResponse = reader.ReadToEnd();
                    }
                } catch {
                    throw;
                }
                // Empty only for an empty body on a successful response.
                return webResponse;
            }
        }

        /// <summary>
        /// Gets the head to head statistics between two teams from the match statistics feed
        /// </summary>
        /// <returns>The match statistics in xml format</returns>
        private string StatsH2H(string homeId, string awayId) {

            // Fetches the head-to-head feed for the given pair of team ids and returns its raw
            // text.
            string webResponse = string.Empty;
            try {
                // The ids are inserted into the path exactly as given, so they need to be plain id
                // strings; string.Format turns a null id into an empty segment, giving an address
                // ending in h2h// for two nulls.
                HttpWebRequest webRequest = WebRequest.Create(string.Format("http://www.goalserve.com/getfeed/YOUR_GOALSERVE_API_KEY/h2h/{0}/{1}", homeId, awayId)) as HttpWebRequest;
                // An error status or connection failure throws WebException, and disposing the
                // response closes its stream.
                using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse) {

                    StreamReader reader = new StreamReader(response.GetResponseStream());
                    // Buffers the full response body as one string.
                    webResponse = reader.ReadToEnd();
                }
            } catch {
                throw;
            }
            // Empty only when a successful response had an empty body.
            return webResponse;
        }

        /// <summary>
        /// Gets the standings of a league from the standings feed
        /// </summary>
        /// <returns>The league standings in xml format, or an empty string for an unknown league</returns>
        private string Standings(string leagueId) {

            // Stays empty when the league id is not in the table, so no request is sent for
            // unknown leagues.
            string webResponse = string.Empty;
            try {
                // ContainsKey throws ArgumentNullException for a null key, so a null leagueId
                // fails here. A known id returns its stored address, for example "1399" gives
                // spain.xml, and any other string gives an empty path.
                string path = (standings.ContainsKey(leagueId)) ? standings[leagueId].ToString() : string.Empty;
                // Skipping the request on an empty path is what turns an unknown league into an
                // empty result, and GetStandings then returns null.
                if (!string.IsNullOrEmpty(path)) {
                    HttpWebRequest webRequest = WebRequest.Create(path) as HttpWebRequest;
                    // An error status or connection failure throws WebException; the using block
                    // closes the response and its stream.
                    using (HttpWebResponse response = webRequest.GetResponse() as HttpWebResponse) {

                        StreamReader reader = new StreamReader(response.GetResponseStream());
                        // Buffers the whole standings document as one string.
                        webResponse = reader.ReadToEnd();
                    }
                }
            }
            catch {
                // Rethrows ArgumentNullException or WebException with its stack trace intact.
                throw;
            }
            // Empty for an unknown league or an empty body, otherwise the standings XML text.
            return webResponse;
        }

        #endregion

    }
}
