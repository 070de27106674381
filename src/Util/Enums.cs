namespace CALTADEX.WindowsApp.Util
{
    /// <summary>
    /// The market views, in the order of the settings' default-view list (ViewDefaultSetting
    /// stores the index).
    /// </summary>
    public enum ViewMode
    {
        GRID,
        LADDER,
        CHART,
        MULTIBET,
        BANK
    }

    /// <summary>
    /// How the ladder's Hedge column is figured: per bet, the green-up if each bet were closed at
    /// the row's price (HEDGE), or from the selection's whole position (LEVEL).
    /// </summary>
    public enum ProfitType
    {
        HEDGE,
        LEVEL
    }

    /// <summary>
    /// Staking plan of the stake buttons (stake, liability, profit) and the weight-of-money mode
    /// (standard or liability).
    /// </summary>
    public enum StakingMode
    {
        STAKE,
        LIABILITY,
        PROFIT,
        STANDARD
    }

    /// <summary>
    /// The alert sounds; the sound settings store these values, 0 meaning none.
    /// </summary>
    public enum Sounds
    {
        VOZ = 1,
        CAIXA = 2,
        TOM = 3,
        APITO = 4,
        MOEDA = 5,
        CAIXA2 = 6,
        SUSPENDED = 7,
        BET_PLACED = 8,
        GOING_PLAY = 9,
        INPLAY = 10,
        SUSPENDED_EN = 11,
        BET_PLACED_EN = 12,
        GOING_PLAY_EN = 13,
        INPLAY_EN = 14
    }
}
