/*
 * Holds one match event (its kind, team, minute and player) and turns it into a localized timeline
 * line through Info, using resource strings from MainFormStrings. Id, type, team and minute are
 * fixed at construction. Team name, player and player id can be filled in later. IsNew starts
 * true, so callers can clear it once the event has been handled.
 */
using CALTADEX.WindowsApp.Languages;

namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// Klasse zum Speichern von Spielereignissen
    /// </summary>
    public class ScoreDetail
    {
        /// <summary>
        /// Values are kept as raw strings; matchTime is printed as given, followed by an
        /// apostrophe.
        /// </summary>
        private string id, type, team, teamName, matchTime, player, playerId;
        private bool isNew;

        public ScoreDetail(string id, string type, string team, string teamName, string matchTime, string player, string playerId)
        {
            this.id = id;
            this.type = type;
            this.team = team;
            this.teamName = teamName;
            this.matchTime = matchTime;
            this.player = player;
            this.playerId = playerId;
            this.isNew = true;
        }

        public string Id
        {
            get { return id; }
        }

        public string Type
        {
            get { return type; }
        }

        public string Team
        {
            get { return team; }
        }

        public string TeamName
        {
            get { return teamName; }
            set { teamName = value; }
        }

        public string MatchTime
        {
            get { return matchTime; }
        }

        public string Player
        {
            get { return player; }
            set { player = value; }
        }

        public string PlayerId
        {
            get { return playerId; }
            set { playerId = value; }
        }

        public bool IsNew
        {
            get { return isNew; }
            set { isNew = value; }
        }

        public string Info
        {
            get
            {
                // Type matching ignores case because of ToLower; type must not be null, since
                // ToLower is called on it.
                switch (type.ToLower())
                {
                    // The half-start and half-end events return only the localized label, with no
                    // minute or name.
                    case "firsthalfend":
                        return MainFormStrings.TimelineEFH;
                    case "secondhalfkickoff":
                        return MainFormStrings.TimelineBSH;
                    case "secondhalfend":
                        return MainFormStrings.TimelineESH;
                    case "kickoff":
                        return MainFormStrings.TimelineBFH;
                    case "goal":
                        // The player name is preferred and the team name is the fallback:
                        // matchTime "23", empty player and teamName "Home" give "23' - " plus the
                        // goal label plus " Home".
                        return matchTime + "' - " + MainFormStrings.TimelineGoal + " " +
                               (!string.IsNullOrEmpty(player) ? player : teamName);
                    case "yellowcard":
                        return matchTime + "' - " + MainFormStrings.TimelineYellowCard + " " +
                               (!string.IsNullOrEmpty(player) ? player : teamName);
                    case "yellowredcard":
                        return matchTime + "' - " + MainFormStrings.TimelineRedCardAccumulation + " " +
                               (!string.IsNullOrEmpty(player) ? player : teamName);
                    case "redcard":
                        return matchTime + "' - " + MainFormStrings.TimelineRedCardDirect + " " +
                               (!string.IsNullOrEmpty(player) ? player : teamName);
                    case "substitution":
                        return matchTime + "' - " + MainFormStrings.TimelineSubstitution + " " +
                               (!string.IsNullOrEmpty(player) ? player : teamName);
                    default:
                        // Unrecognised types still produce a line, showing the raw type text, e.g.
                        // "67' - penalty - Home", with team name rather than player.
                        return matchTime + "' - " + type + " - " + teamName;
                }
            }
        }
    }
}
