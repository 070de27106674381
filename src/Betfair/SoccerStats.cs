/*
 * Holds nine integer match statistics (shots, shots on goal, fouls, corners, offsides, possession
 * time, yellow cards, red cards and saves) as plain read/write properties. Nothing here validates
 * or derives a value, so callers set each counter directly.
 */
namespace CALTADEX.WindowsApp.Betfair
{
    public class SoccerStats
    {
        int totalShots;
        int shotsOnGoal;
        int fouls;
        int corners;
        int offsides;
        /// <summary>
        /// The unit is not fixed by this class; the property stores whatever integer the caller
        /// assigns, including negative values.
        /// </summary>
        int possestionTime;
        int yellowcards;
        int redcards;
        int saves;

        /// <summary>
        /// Every counter starts at zero, so a new instance reads as a match with no recorded
        /// events.
        /// </summary>
        public SoccerStats()
        {
            this.totalShots = 0;
            this.shotsOnGoal = 0;
            this.fouls = 0;
            this.corners = 0;
            this.offsides = 0;
            this.possestionTime = 0;
            this.yellowcards = 0;
            this.redcards = 0;
            this.saves = 0;
        }

        public int TotalShots
        {
            get { return totalShots; }
            set { totalShots = value; }
        }


        public int ShotsOnGoal
        {
            get { return shotsOnGoal; }
            set { shotsOnGoal = value; }
        }


        public int Fouls
        {
            get { return fouls; }
            set { fouls = value; }
        }


        public int Corners
        {
            get { return corners; }
            set { corners = value; }
        }


        public int Offsides
        {
            get { return offsides; }
            set { offsides = value; }
        }



        public int PossestionTime
        {
            get { return possestionTime; }
            set { possestionTime = value; }
        }



        public int Yellowcards
        {
            get { return yellowcards; }
            set { yellowcards = value; }
        }


        public int Redcards
        {
            get { return redcards; }
            set { redcards = value; }
        }


        public int Saves
        {
            get { return saves; }
            set { saves = value; }
        }
    }
}
