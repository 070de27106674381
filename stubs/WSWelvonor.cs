// Stand-in for the vendor's web service (the WSWelvonor ASMX proxy). Log writes to welvonor.log beside
// this assembly; LiveScoresV2/LiveScoreV2 answer the live-score XML for the stand-in exchange's
// football and tennis events, computed from each event's start time, encrypted as the program
// decrypts it (AES-CBC, key SHA-256 of the key string, IV MD5 of the salt, Base64).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using TL.BetfairAPI;

namespace CALTADEX.WindowsApp.welvonor.service
{
    public class WSWelvonor
    {
        private const string Key = "AES_KEY_PLACEHOLDER";
        private static readonly object logSync = new object();

        public string Url { get; set; }

        public void Log(string message)
        {
            lock (logSync)
                File.AppendAllText(Path.Combine(Exchange.AssemblyDirectory, "welvonor.log"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
        }

        /// <summary>The live list: football is returned, the other sports come through second.</summary>
        public string LiveScoresV2(out string second)
        {
            second = Encrypt(Scores("2", false));
            return Encrypt(Scores("1", false));
        }

        /// <summary>The same feeds with each match's details (events and statistics).</summary>
        public string LiveScoreV2(out string second)
        {
            second = Encrypt(Scores("2", true));
            return Encrypt(Scores("1", true));
        }

        // Matches of the sport that are under way or start within 12 hours, grouped by competition.
        private static string Scores(string eventTypeId, bool details)
        {
            var root = new XElement("scores");
            var now = DateTime.Now;
            lock (Exchange.Sync)
            {
                var events = Exchange.Events.Where(l => l.EventTypeId == eventTypeId && l.Name.Contains(" v ")
                    && l.Start <= now.AddHours(12) && now < l.Start.AddMinutes(Exchange.DurationMinutes(l))).ToList();
                foreach (var group in events.GroupBy(l => l.CompetitionId))
                {
                    var matches = new XElement("matches");
                    root.Add(new XElement("category", new XAttribute("id", group.Key ?? "0"),
                        new XAttribute("name", Exchange.CompetitionName(group.Key) ?? string.Empty), matches));
                    foreach (var ev in group.OrderBy(l => l.Start))
                        matches.Add(Match(ev, eventTypeId, (now - ev.Start).TotalMinutes, details));
                }
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }

        // Football: 45 minutes, a 15-minute break, 45 minutes, then full time; tennis: a set every 45
        // minutes. The score follows from the event id, so each poll gives the same match.
        private static XElement Match(Exchange.EventData ev, string eventTypeId, double elapsed, bool details)
        {
            var teams = ev.Name.Split(new[] { " v " }, StringSplitOptions.None);
            var random = new Random(int.Parse(ev.Id, CultureInfo.InvariantCulture));
            int minute = elapsed < 0 ? 0 : elapsed < 45 ? (int)elapsed + 1 : elapsed < 60 ? 45 : elapsed < 105 ? (int)elapsed - 14 : 90;
            string status = elapsed < 0 ? ev.Start.ToString("HH:mm", CultureInfo.InvariantCulture)
                : eventTypeId == "1" && elapsed >= 45 && elapsed < 60 ? "HT"
                : eventTypeId == "1" && elapsed >= 105 ? "FT"
                : (eventTypeId == "1" ? minute : (int)elapsed + 1).ToString(CultureInfo.InvariantCulture);

            // Goal minutes (football) or set winners (tennis), drawn once per event.
            var goals = Enumerable.Range(0, random.Next(0, 5)).Select(i => new { Home = random.Next(2) == 0, Minute = random.Next(1, 91) })
                .Where(l => elapsed >= 0 && l.Minute <= minute).OrderBy(l => l.Minute).ToList();
            int homeScore = goals.Count(l => l.Home), awayScore = goals.Count(l => !l.Home);
            if (eventTypeId != "1")
            {
                homeScore = awayScore = 0;
                for (int set = 0; elapsed >= 0 && set < (int)(elapsed / 45) && homeScore < 2 && awayScore < 2; set++)
                {
                    if (random.Next(2) == 0) homeScore++; else awayScore++;
                }
            }

            var match = new XElement("match",
                new XAttribute("id", ev.Id),
                new XAttribute("status", status),
                new XAttribute("date", ev.Start.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture)),
                new XAttribute("time", ev.Start.ToString("HH:mm", CultureInfo.InvariantCulture)),
                new XElement("localteam", new XAttribute("name", teams[0]), new XAttribute("goals", elapsed < 0 ? "?" : homeScore.ToString(CultureInfo.InvariantCulture))),
                new XElement("visitorteam", new XAttribute("name", teams[1]), new XAttribute("goals", elapsed < 0 ? "?" : awayScore.ToString(CultureInfo.InvariantCulture))));

            if (details && eventTypeId == "1" && elapsed >= 0)
            {
                int n = 0;
                match.Add(new XElement("events", goals.Select(l => new XElement("event",
                    new XAttribute("eventid", ev.Id + "-" + (++n)),
                    new XAttribute("type", "goal"),
                    new XAttribute("team", l.Home ? "localteam" : "visitorteam"),
                    new XAttribute("minute", l.Minute),
                    new XAttribute("player", (l.Home ? teams[0] : teams[1]) + " #" + (7 + l.Minute % 5)),
                    new XAttribute("playerId", ev.Id + (l.Home ? "1" : "2") + (7 + l.Minute % 5))))));
                match.Add(new XElement("commentaries", goals.AsEnumerable().Reverse().Select(l => new XElement("comment",
                    new XAttribute("minute", l.Minute),
                    new XAttribute("comment", "Goal for " + (l.Home ? teams[0] : teams[1]) + "."),
                    new XAttribute("important", "True")))));
                int possession = 40 + random.Next(0, 21);
                match.Add(new XElement("stats", Stats("localteam", minute, homeScore, possession, random), Stats("visitorteam", minute, awayScore, 100 - possession, random)));
            }
            return match;
        }

        private static XElement Stats(string team, int minute, int goals, int possession, Random random)
        {
            int shots = goals + minute / 12 + random.Next(0, 3);
            Func<string, int, XElement> total = (name, value) => new XElement(name, new XAttribute("total", value));
            return new XElement(team,
                new XElement("shots", new XAttribute("total", shots), new XAttribute("ongoal", Math.Min(shots, goals + shots / 3))),
                total("fouls", minute / 8 + random.Next(0, 3)),
                total("corners", minute / 15 + random.Next(0, 2)),
                total("offsides", minute / 30 + random.Next(0, 2)),
                new XElement("possestiontime", new XAttribute("total", possession + "%")),
                total("yellowcards", minute / 40),
                total("redcards", 0),
                total("saves", minute / 20));
        }

        private static string Encrypt(string plain)
        {
            using (var aes = Aes.Create())
            using (var sha = SHA256.Create())
            using (var md5 = MD5.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(Key));
                aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(string.Empty));
                using (var encryptor = aes.CreateEncryptor())
                {
                    byte[] data = Encoding.UTF8.GetBytes(plain);
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(data, 0, data.Length));
                }
            }
        }
    }
}
