namespace CALTADEX.WindowsApp.Betfair
{
    /// <summary>
    /// How the multi-bet screen spreads its bets over the ticked runners.
    /// </summary>
    public enum MultiBetModeType
    {
        BACK,
        BACKTHEFIELD,
        BOOKMAKING,
        DUTCHING
    }

    /// <summary>
    /// Whether the multi-bet total is the stake to spread or the profit to win.
    /// </summary>
    public enum MultiBetStakeType
    {
        PROFIT,
        STAKE
    }
}
