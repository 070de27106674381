using System;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// The user's bet settings (stakes, staking plan, tick-offset and stop-loss, display choices),
    /// saved with the user settings and copied into each market.
    /// </summary>
    [Serializable]
    public class BetDefinition
    {
        /// <summary>
        /// Defaults for a user with no saved settings. The class is [Serializable], so saved
        /// settings are tied to member names, and renaming a property loses its stored value.
        /// </summary>
        public BetDefinition()
        {
            this.Stake1 = 2;
            this.Stake2 = 5;
            this.Stake3 = 10;
            this.Stake4 = 20;
            // This copies the value and does not link the two: changing Stake1 later leaves
            // CurrentStake as it was.
            this.CurrentStake = this.Stake1;
            this.LadderStake1 = 2;
            this.LadderStake2 = 4;
            this.LadderStake3 = 5;
            this.LadderStake4 = 10;
            this.LadderStake5 = 15;
            this.LadderStake6 = 20;
            this.LadderStake7 = 25;
            this.LadderStake8 = 50;
            this.LadderStake9 = 75;
            this.LadderStake10 = 100;
            this.LadderStake11 = 150;
            this.LadderStake12 = 200;
            this.LadderStake13 = 250;
            this.LadderStake14 = 500;
            // The same applies here: the current ladder stake starts at LadderStake1's 2 and is
            // independent of it afterwards.
            this.CurrentLadderStake = this.LadderStake1;
            // With LAPSE, unmatched bets are cancelled when the market turns in-play.
            this.BetPersistence = PersistenceType.LAPSE;
            this.BetStakingMode = StakingMode.STAKE;
            // Selection.UpdateGrid reads this: STANDARD weighs the lay side by stake, LIABILITY by
            // liability.
            this.WOMMode = StakingMode.STANDARD;
            this.ProfitMode = ProfitType.HEDGE;
            this.BetfairCommission = true;
            this.ShowHedge = true;
        }

        public double Stake1 { get; set; }
        public double Stake2 { get; set; }
        public double Stake3 { get; set; }
        public double Stake4 { get; set; }
        public double CurrentStake { get; set; }

        public double CurrentLadderStake { get; set; }
        public double LadderStake1 { get; set; }
        public double LadderStake2 { get; set; }
        public double LadderStake3 { get; set; }
        public double LadderStake4 { get; set; }
        public double LadderStake5 { get; set; }
        public double LadderStake6 { get; set; }
        public double LadderStake7 { get; set; }
        public double LadderStake8 { get; set; }
        public double LadderStake9 { get; set; }
        public double? LadderStake10 { get; set; }
        public double LadderStake11 { get; set; }
        public double LadderStake12 { get; set; }
        public double LadderStake13 { get; set; }
        public double LadderStake14 { get; set; }

        /// <summary>
        /// Ticks of profit (or a percentage, with TickOffsetStake) taken by the tick-offset order.
        /// </summary>
        public int TickOffset { get; set; }
        public bool TickOffsetStake { get; set; }
        public bool HedgeTickOffset { get; set; }

        /// <summary>
        /// Ticks of loss (or a percentage, with StopLossStake) at which the stop-loss closes a bet.
        /// </summary>
        public int StopLoss { get; set; }
        public bool StopLossStake { get; set; }
        public bool HedgeStopLoss { get; set; }

        public PersistenceType BetPersistence { get; set; }
        public StakingMode BetStakingMode { get; set; }
        public StakingMode WOMMode { get; set; }
        public ProfitType ProfitMode { get; set; }

        public bool FractionalOdds { get; set; }
        public bool BetfairCommission { get; set; }
        public bool ConfirmBet { get; set; }
        public bool CancelBets { get; set; }
        public bool HideTO { get; set; }
        public bool LadderStakes { get; set; }
        public bool ReverseLadder { get; set; }
        public bool RightClickBet { get; set; }
        public bool ShowHedge { get; set; }
        public bool SimpleGrid { get; set; }
        public bool TraderShark { get; set; }
        public bool BetAngelLadder { get; set; }
    }
}
