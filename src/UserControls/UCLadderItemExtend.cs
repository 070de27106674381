/*
 * Shows one selection's price ladder in a virtual-mode grid bound to the selection's LadderData,
 * with header labels for name, profit, overrounds, last price and total matched, plus up to
 * fourteen stake buttons. Render binds a Selection and reads every display and betting option from
 * the parent form, which has to be a BaseForm; the grid handlers and bindings then work off the
 * stored selection field. Clicks on the Lay and Back columns become bets, clicks on Hedge place a
 * closing bet, and dragging unmatched bets between rows of the Matched column cancels them and
 * re-places them at the new odd. Hovering over the Back and Lay columns fills the what-if profit
 * fields of every selection in the market. Background work (the one-shot centring timer, bet-delay
 * countdowns, data-binding pushes) is marshalled onto the UI thread with Invoke before any control
 * is touched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.CustomControls;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Languages;


namespace CALTADEX.WindowsApp.UserControls {
  public partial class UCLadderItemExtend : UserControl {

    /// <summary>
    /// Selection shown by this control; set by Render and read by nearly every handler, so handlers
    /// that run before Render throw and have the error caught.
    /// </summary>
    private Selection selection;
    private string selectionName;
    /// <summary>
    /// Profit and whatIf both end up on profitLabel through ChangeText(Control, double), so
    /// whichever was set last is what the label shows.
    /// </summary>
    private double profit;
    private double whatIf;
    private string layOverround;
    private string lastPrice;
    private string backOverround;
    private string totalMatched;
    /// <summary>
    /// Countdowns started by AlertBet; Render replaces the list with an empty one, Locked sets it
    /// to null, and AlertBet recreates it if it is null.
    /// </summary>
    private List<DelayBet> delayBets;
    private bool isHorseRacing = false;
    private Image jockey = null;
    /// <summary>
    /// Stake picked with the stake buttons; CurrentStake returns it only while
    /// BetDefinition.LadderStakes is on.
    /// </summary>
    private double stake;
    /// <summary>
    /// One-shot System.Threading.Timer that re-highlights the last price and recentres the ladder
    /// 200 ms after Render or SetBetfairCommission; its callback runs on a pool thread.
    /// </summary>
    private System.Threading.Timer centerLadderTimer;

    #region Safe Threading Data Binding

    /// <summary>
    /// Runs on the UI thread, re-entering itself through Invoke when called from a binding update
    /// on another thread, and writes the text to the given label.
    /// </summary>
    private void ChangeText(Control control, string value) {
      if (this.InvokeRequired) {
        this.Invoke((Action)(() => ChangeText(control, value)));
        return;
      }
      control.Text = value.ToString();
      if (control.Name.Equals("lastPriceLabel") && !string.IsNullOrEmpty(value) && Convert.ToDouble(value) > 0) {
        ChangeLastPrice(Convert.ToDouble(value));
      }
    }

    /// <summary>
    /// The control argument is not used: the value always goes to profitLabel, formatted as
    /// currency in the current culture.
    /// </summary>
    private void ChangeText(Control control, double value) {
      if (this.InvokeRequired) {
        this.Invoke((Action)(() => ChangeText(control, value)));
        return;
      }
      profitLabel.Text = value.ToString("C");
      // Sign picks the colour: 0 gives black, -3.5 gives red, 12 gives forest green.
      profitLabel.ForeColor = value == 0 ? Color.Black : value < 0 ? Color.Red : Color.ForestGreen;
    }

    /// <summary>
    /// Sets the jockey picture on the UI thread; a null image falls back to the default silk
    /// resource so the box is never left blank.
    /// </summary>
    private void ChangeImage(PictureBox control, Image value) {
      if (this.InvokeRequired) {
        this.Invoke((Action)(() => ChangeImage(control, value)));
        return;
      }
      // Resources.silk2 is also the image the designer assigns to horsePictureBox.
      control.Image = value == null ? Resources.silk2 : value;
    }

    #endregion

    #region Data Binding Properties

    /// <summary>
    /// Bound in Render to the selection's Image property, and only for horse racing; the setter
    /// pushes the image into horsePictureBox.
    /// </summary>
    public Image Jockey {
      get {
        return jockey;
      }
      set {
        // Every bound setter compares before writing, so repeated pushes of the same value from
        // the data source cost no Invoke or repaint.
        if (jockey != value) {
          jockey = value;
          ChangeImage(horsePictureBox, jockey);
        }
      }
    }

    public string SelectionName {
      get {
        return selectionName;
      }
      set {
        if (selectionName != value) {
          selectionName = value;
          // nameLabel receives NameComplete through the binding set in Render.
          ChangeText(nameLabel, selectionName);
        }
      }
    }

    /// <summary>
    /// Bound one-way (DataSourceUpdateMode.Never) to Profit or ProfitCommission depending on the
    /// commission setting.
    /// </summary>
    public double Profit {
      get {
        return profit;
      }
      set {
        if (profit != value) {
          profit = value;
          ChangeText(profitLabel, profit);
        }
      }
    }

    /// <summary>
    /// Bound to ProfitWhatIf or ProfitWhatIfCommission, which CellMouseEnter and MouseLeave rewrite
    /// on every selection as the mouse moves.
    /// </summary>
    public double WhatIf {
      get {
        return whatIf;
      }
      set {
        if (whatIf != value) {
          whatIf = value;
          ChangeText(profitLabel, whatIf);
        }
      }
    }

    public string LayOverround {
      get {
        return layOverround;
      }
      set {
        if (layOverround != value) {
          layOverround = value;
          ChangeText(layOverroundLabel, layOverround);
        }
      }
    }

    /// <summary>
    /// Setting this also moves the last-price highlight in the grid, through the lastPriceLabel
    /// branch of ChangeText.
    /// </summary>
    public string LastPrice {
      get {
        return lastPrice;
      }
      set {
        if (lastPrice != value) {
          lastPrice = value;
          ChangeText(lastPriceLabel, lastPrice);
        }
      }
    }

    public string BackOverround {
      get {
        return backOverround;
      }
      set {
        if (backOverround != value) {
          backOverround = value;
          ChangeText(backOverroundLabel, backOverround);
        }
      }
    }

    public string TotalMatched {
      get {
        return totalMatched;
      }
      set {
        if (totalMatched != value) {
          totalMatched = value;
          ChangeText(totalMatchedLabel, totalMatched);
        }
      }
    }
    #endregion

    #region Constructor
    /// <summary>
    /// Designer layout has to be built before the timer exists, since the timer callback touches
    /// the grid and labels.
    /// </summary>
    public UCLadderItemExtend() {
      InitializeComponent();
      // Due time and period of -1 leave the timer disabled until Change(200, -1) arms it for a
      // single firing.
      centerLadderTimer = new System.Threading.Timer(centerLadderCallback, null, -1, -1);
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Returns 0 when no selection has been rendered yet; oToolStripMenuItem_Click compares against
    /// this value.
    /// </summary>
    public long SelectionId {
      get {
        if (selection == null) return 0;
        return selection.Id;
      }
    }

    public double Handicap {
      get {
        if (selection == null) return 0;
        return selection.Handicap;
      }
    }

    /// <summary>
    /// Detaches the control from its current selection: bindings go, the grid loses its rows, and
    /// pending countdowns are dropped. It is called before Render when switching to another
    /// selection.
    /// </summary>
    public void Locked() {
      DataBindings.Clear();
      ladderDataGridView.DataSource = null;
      delayBets = null;
    }

    /// <summary>
    /// Keeps the grid from generating columns of its own for LadderData properties, so only the
    /// seven designer columns appear.
    /// </summary>
    private void UCLadderItemExtend_Load(object sender, EventArgs e) {
      try {        
        ladderDataGridView.AutoGenerateColumns = false;        
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Formats every visible cell on demand, since the grid runs in virtual mode. The column
    /// decides the text and fill; a non-null cell Tag overrides the bound value in the Lay, Back
    /// and Matched columns. Exceptions go to the parent form's error list so painting carries on.
    /// </summary>
    private void ladderDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
      try {
        // Header rows (index -1) and rows beyond the current data are ignored.
        if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex) {
          ladderDataGridView.SuspendLayout();
          DataGridViewRow row = ladderDataGridView.Rows[e.RowIndex];
          // The Hedge column is bound to Hedge or HedgeCommission, set in Render and
          // SetBetfairCommission.
          if (e.ColumnIndex == ladderDataGridView.Columns["Hedge"].Index) {
            // Hedge figures appear only once the selection has a profit or when ShowHedge is on;
            // otherwise the cell is blanked and its text drawn white.
            if (selection.HasProfit || ((BaseForm)ParentForm).BetDefinition.ShowHedge) {
              // The bound value has to be a boxed double for this cast; the formatted currency
              // string replaces it for display only.
              double hedgeValue = (double)e.Value;
              e.Value = ((double)e.Value).ToString("C");
              e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = hedgeValue == 0 ? System.Drawing.Color.Black : hedgeValue < 0 ? System.Drawing.Color.Red : System.Drawing.Color.ForestGreen;
              // A zero hedge also writes black into the cell's own Style, so it stays black if the
              // cell is later formatted without this branch.
              if (hedgeValue == 0) {
                ladderDataGridView[e.ColumnIndex, e.RowIndex].Style.ForeColor = ladderDataGridView[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = Color.Black;
              }
            } else {
              e.Value = string.Empty;
              e.CellStyle.ForeColor = e.CellStyle.SelectionForeColor = Color.White;
            }
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index) {
            DataGridViewCell cell = ladderDataGridView[e.ColumnIndex, e.RowIndex];
            if (cell.Tag == null) {
              double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
              string text = e.Value.ToString();
              // With BetAngelLadder the Lay column is bound to back data (see Render), so the
              // inside-price shading follows LayOdd; in the normal layout it follows BackOdd. A
              // cell with volume text gets the stronger fill, and a price beyond the best odd gets
              // the second fill.
              if (((BaseForm)ParentForm).BetDefinition.BetAngelLadder) {
                e.CellStyle.BackColor = !string.IsNullOrEmpty(text) ? Color.FromArgb(255, 151, 180) : selection.LayOdd.HasValue && (double)selection.LayOdd <= odd && selection.LayOdd != null ? Color.FromArgb(253, 223, 232) : Color.White;
              } else {
                e.CellStyle.BackColor = !string.IsNullOrEmpty(text) ? Color.FromArgb(255, 151, 180) : selection.BackOdd.HasValue && (double)selection.BackOdd >= odd && selection.BackOdd != null ? Color.FromArgb(253, 223, 232) : Color.White;
              }
            } else {
              // A Tag on a Lay cell replaces its bound text.
              e.Value = cell.Tag.ToString();
            }
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Odd"].Index || e.ColumnIndex == ladderDataGridView.Columns["OddFractional"].Index) {
            // The same rule serves decimal and fractional odds, of which only one column is
            // visible.
            string text = e.Value.ToString();
            if (!text.Contains("|")) {
              // A plain price equal to the last matched price keeps the style ChangeLastPrice put
              // on the cell; every other plain price is reset to white.
              if (!text.Equals(lastPrice)) {
                e.CellStyle.BackColor = Color.White;
              }
            } else {
              // A "price|label" value shows only the label, with its own fixed fill.
              e.Value = text.Substring(text.IndexOf("|") + 1);
              e.CellStyle.BackColor = Color.FromArgb(184, 184, 184);
            }
            // Selection colour copies the back colour so a selected cell looks unselected.
            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index) {
            DataGridViewCell cell = ladderDataGridView[e.ColumnIndex, e.RowIndex];
            // DelayBetAlert stores the countdown number in the Tag of column 5, which is this
            // column's position in the grid, so a running countdown shows instead of the bound
            // volume.
            if (cell.Tag == null) {
              double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
              string text = e.Value.ToString();
              if (((BaseForm)ParentForm).BetDefinition.BetAngelLadder) {
                // BetAngelLadder swaps the binding, so this column shows lay data and its shading
                // tests BackOdd; the normal layout tests LayOdd.
                e.CellStyle.BackColor = !string.IsNullOrEmpty(text) ? Color.FromArgb(156, 166, 244) : selection.BackOdd.HasValue && (double)selection.BackOdd >= odd && selection.BackOdd != null ? Color.FromArgb(180, 195, 237) : Color.White;
              } else {
                e.CellStyle.BackColor = !string.IsNullOrEmpty(text) ? Color.FromArgb(156, 166, 244) : selection.LayOdd.HasValue && (double)selection.LayOdd <= odd && selection.LayOdd != null ? Color.FromArgb(180, 195, 237) : Color.White;
              }
            } else {
              e.Value = cell.Tag.ToString();
            }

          } else if (e.ColumnIndex == ladderDataGridView.Columns["Matched"].Index) {
            // Matched text can carry markers: a leading '-' makes the amount negative, 'K' means
            // thousands, '@' and '#' flag cells, and '|' introduces a label to show instead.
            DataGridViewCell cell = ladderDataGridView[e.ColumnIndex, e.RowIndex];
            if (cell.Tag == null) {
              string text = e.Value.ToString();
              // The minus sign is removed for display, but the parse below still sees it.
              e.Value = e.Value.ToString().Replace("-", string.Empty);
              if (!text.Contains("|")) {
                decimal matched = 0;
                // "2K" becomes "2000" and parses to 2000; "-500" parses to -500. Text that does
                // not parse falls back to the base fill.
                if (decimal.TryParse(text.Replace("K", "000").Replace("#", ""), out matched)) {
                  // Tiers: 0 gives the base fill, a negative amount LightBlue, under 1000 the
                  // first shade, under 3000 the second and anything larger the third, so 2000
                  // lands in the second.
                  e.CellStyle.BackColor = matched == 0 ? Color.FromArgb(224, 224, 224) : (matched < 0 ? Color.LightBlue : (matched < 1000 ? Color.FromArgb(204, 204, 204) : (matched < 3000 ? Color.FromArgb(184, 184, 184) : Color.FromArgb(164, 164, 164))));
                } else {
                  e.CellStyle.BackColor = Color.FromArgb(224, 224, 224);
                }
                // '@' overrides the tier fill with LightGreen and '#' with Salmon; '@' wins when
                // both are present. All markers are stripped from the shown text.
                if (text.Contains("@")) {
                  e.CellStyle.BackColor = Color.LightGreen;
                  e.Value = text.Replace("#", string.Empty).Replace("@", string.Empty).Replace("-", string.Empty);
                } else if (text.Contains("#")) {
                  e.CellStyle.BackColor = Color.Salmon;
                  e.Value = text.Replace("#", string.Empty).Replace("@", string.Empty).Replace("-", string.Empty);
                }
              } else {
                // A "x|label" value shows the label, markers stripped, on Gold.
                e.Value = text.Substring(text.IndexOf("|") + 1).Replace("#", string.Empty).Replace("@", string.Empty);
                e.CellStyle.BackColor = Color.Gold;
              }
              e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
            } else {
              e.Value = cell.Tag.ToString();
            }
          }
          // Pairs with SuspendLayout above; both run only when the row index is in range.
          ladderDataGridView.ResumeLayout();
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Turns a click into an action by column: Hedge places a closing bet, Lay and Back place a bet
    /// at the row's odd (or open PlaceBetForm when ConfirmBet is on), and a price cell recentres
    /// the ladder. Every bet goes through the parent form's PlaceBet.
    /// </summary>
    private void ladderDataGridView_CellClick(object sender, DataGridViewCellEventArgs e) {

      try {
        if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex) {
          DataGridViewRow row = ladderDataGridView.Rows[e.RowIndex];
          // Price of the clicked row, parsed the same way as in CellFormatting.
          double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));

          // Hedge clicks do nothing when the parent form has no current market.
          if (e.ColumnIndex == ladderDataGridView.Columns["Hedge"].Index) {
            Market market = ((BaseForm)ParentForm).CurrentMarket;
            if (market != null) {
              // Bets are refused with a message while the market is not OPEN.
              if (market.Status != MarketStatus.OPEN) {
                new MessageForm(
                 MainFormStrings.GenericErrorMsg + "\r\n" +
                 MainFormStrings.Market + " " + market.StatusText,
                  MainFormStrings.GenericErrorTitle).ShowDialog(this); return;
              }

              // In HEDGE mode the session profit is offset with a stake of |SessionProfit| / odd:
              // a loss is covered with a back bet, a profit with a lay bet, and zero places
              // nothing.
              if (((BaseForm)ParentForm).BetDefinition.ProfitMode == ProfitType.HEDGE) {
                if (selection.SessionProfit < 0) {
                  // Example: SessionProfit -10 at odd 4 gives a back stake of 2.5; -0.001 at odd 4
                  // rounds to 0 and no bet is placed.
                  double hedgeStake = Math.Round(Math.Abs(selection.SessionProfit) / odd, 2);
                  if (hedgeStake > 0) {
                    // With CancelBets on, this selection's unmatched bets are cancelled first,
                    // holding the market's lock so the list is not changed while it is read.
                    if (((BaseForm)ParentForm).BetDefinition.CancelBets) {
                      lock (market.LockUnmatchedBets) {
                        ((BaseForm)ParentForm).CancelBet(market.UnmatchedBets.Where(l => l.SelectionId == selection.Id).ToList());
                      }
                    }
                    // Tracked original and stop-loss bets are dropped so they no longer drive
                    // follow-up orders once the position is hedged.
                    selection.OriginalBets.Clear();
                    selection.StopLossBets.Clear();
                    // The bet id is the current tick count as a string.
                    Bet hedgeBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.BACK, odd, hedgeStake, false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
                    hedgeBet.SelectionName = selection.NameComplete;
                    hedgeBet.IsHedge = true;
                    ((BaseForm)ParentForm).PlaceBet(hedgeBet);
                  }
                } else if (selection.SessionProfit > 0) {
                  double hedgeStake = Math.Round(Math.Abs(selection.SessionProfit) / odd, 2);
                  if (hedgeStake > 0) {
                    if (((BaseForm)ParentForm).BetDefinition.CancelBets) {
                      lock (market.LockUnmatchedBets) {
                        ((BaseForm)ParentForm).CancelBet(market.UnmatchedBets.Where(l => l.SelectionId == selection.Id).ToList());
                      }
                    }
                    selection.OriginalBets.Clear();
                    selection.StopLossBets.Clear();
                    Bet hedgeBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.LAY, odd, hedgeStake, false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
                    hedgeBet.SelectionName = selection.NameComplete;
                    hedgeBet.IsHedge = true;
                    ((BaseForm)ParentForm).PlaceBet(hedgeBet);
                  }
                }

              } else {
                // In any other profit mode the bet is sized by LevelStake: a positive value is
                // backed, zero or negative is laid, each for the absolute value rounded to 2
                // places.
                if (((BaseForm)ParentForm).BetDefinition.CancelBets) {
                  lock (market.LockUnmatchedBets) {
                    ((BaseForm)ParentForm).CancelBet(market.UnmatchedBets.Where(l => l.SelectionId == selection.Id).ToList());
                  }
                }
                if (selection.LevelStake > 0) {
                  double hedgeStake = Math.Abs(selection.LevelStake);
                  Bet hedgeBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.BACK, odd, Math.Round(hedgeStake, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
                  hedgeBet.SelectionName = selection.NameComplete;
                  // Tick-offset and stop-loss settings are zeroed so the level bet triggers no
                  // follow-up orders.
                  hedgeBet.TicksOffset = 0;
                  hedgeBet.TickOffsetHedge = 0;
                  hedgeBet.StopLoss = 0;
                  hedgeBet.StopLossHedge = 0;
                  ((BaseForm)ParentForm).PlaceBet(hedgeBet);
                } else {
                  double hedgeStake = Math.Abs(selection.LevelStake);
                  Bet hedgeBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.LAY, odd, Math.Round(hedgeStake, 2), false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
                  hedgeBet.SelectionName = selection.NameComplete;
                  hedgeBet.TicksOffset = 0;
                  hedgeBet.TickOffsetHedge = 0;
                  hedgeBet.StopLoss = 0;
                  hedgeBet.StopLossHedge = 0;
                  ((BaseForm)ParentForm).PlaceBet(hedgeBet);
                }
              }
            }
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index) {
            Market market = ((BaseForm)ParentForm).CurrentMarket;
            if (market != null && market.Status != MarketStatus.OPEN) {
              new MessageForm(
               MainFormStrings.GenericErrorMsg + "\r\n" +
               MainFormStrings.Market + " " + market.StatusText,
                MainFormStrings.GenericErrorTitle).ShowDialog(this); return;
            }
            // In LIABILITY mode the stake is the amount risked divided by (odd - 1): CurrentStake
            // 10 at odd 3 lays 5. Other modes lay CurrentStake directly.
            double betStake = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;
            // With ConfirmBet the form handles placement and is registered in OpenForms; no offset
            // or stop-loss values are worked out here.
            if (((BaseForm)ParentForm).BetDefinition.ConfirmBet) {
              PlaceBetForm formBet = new PlaceBetForm(Side.LAY, selection.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, betStake, ((BaseForm)ParentForm), selection);
              ((BaseForm)ParentForm).OpenForms.Add(formBet);
              formBet.Show(this);
            } else {
              // Uses market.BetDefinition below; the null check above only guards the status test,
              // so a null market throws here and the error is caught.
              Bet participantBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.LAY, odd, betStake, false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
              participantBet.SelectionName = selection.NameComplete;
              // A TickOffset above 0 is either a percentage of the stake turned into ticks
              // (TickOffsetStake) or a fixed tick count.
              if (market.BetDefinition.TickOffset > 0) {
                if (market.BetDefinition.TickOffsetStake) {
                  if (market.BetDefinition.HedgeTickOffset) {
                    // Hedged offset for a lay: odd / ((stake - CurrentStake * pct) / stake). Odd
                    // 3, stake 10, CurrentStake 10, 10% gives 3 / 0.9 = 3.33. The gap between the
                    // GetOddIndex positions of the bet odd and of GetRealOdd(3.33) is the tick
                    // count.
                    double stakeValue = (participantBet.Odd / ((participantBet.Stake - (CurrentStake * (market.BetDefinition.TickOffset / 100d))) / participantBet.Stake));
                    participantBet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue)));
                    participantBet.TickOffsetHedge = 1;
                  } else {
                    // Unhedged offset for a lay: ((odd - 1) * stake + CurrentStake * pct) / stake
                    // + 1. Odd 3, stake 10, CurrentStake 10, 10% gives (20 + 1) / 10 + 1 = 3.1.
                    double stakeValue = ((((participantBet.Odd - 1) * participantBet.Stake) + (CurrentStake * (market.BetDefinition.TickOffset / 100d))) / participantBet.Stake) + 1;
                    participantBet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue)));
                    participantBet.TickOffsetHedge = 0;
                  }
                } else {
                  // Without TickOffsetStake the configured value is used as a tick count;
                  // HedgeTickOffset becomes the 1/0 flag.
                  participantBet.TicksOffset = market.BetDefinition.TickOffset;
                  participantBet.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                }
              }
              // Stop loss mirrors the tick offset with a negative amount, and for lays the
              // computed tick count gets one extra tick.
              if (market.BetDefinition.StopLoss > 0) {
                if (market.BetDefinition.StopLossStake) {
                  if (market.BetDefinition.HedgeStopLoss) {
                    // Odd 3, stake 10, CurrentStake 10, 10%: 3 / ((10 + 1) / 10) = 2.73, giving
                    // the tick distance plus 1.
                    double stakeValue = participantBet.Odd / ((participantBet.Stake - (-CurrentStake * (market.BetDefinition.StopLoss / 100d))) / participantBet.Stake);
                    participantBet.StopLoss = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue))) + 1;
                    participantBet.StopLossHedge = 1;
                  } else {
                    // Odd 3, stake 10, CurrentStake 10, 10%: (20 - 1) / 10 + 1 = 2.9, giving the
                    // tick distance plus 1.
                    double stakeValue = (((participantBet.Odd - 1) * participantBet.Stake) + (-CurrentStake * (market.BetDefinition.StopLoss / 100d))) / participantBet.Stake + 1;
                    participantBet.StopLoss = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue))) + 1;
                    participantBet.StopLossHedge = 0;
                  }
                } else {
                  participantBet.StopLoss = market.BetDefinition.StopLoss;
                  participantBet.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                }
              }

              ((BaseForm)ParentForm).PlaceBet(participantBet);
            }
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Odd"].Index || e.ColumnIndex == ladderDataGridView.Columns["OddFractional"].Index) {
            // A click on a price cell recentres on the last matched price.
            CenterLadder();
          } else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index) {
            Market market = ((BaseForm)ParentForm).CurrentMarket;
            if (market != null && market.Status != MarketStatus.OPEN) {
              new MessageForm(
               MainFormStrings.GenericErrorMsg + "\r\n" +
               MainFormStrings.Market + " " + market.StatusText,
                MainFormStrings.GenericErrorTitle).ShowDialog(this); return;
            }
            // For backs the stake is divided by (odd - 1) only in PROFIT mode: a target profit of
            // 10 at odd 3 backs 5.
            double betStake = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;
            if (((BaseForm)ParentForm).BetDefinition.ConfirmBet) {
              PlaceBetForm formBet = new PlaceBetForm(Side.BACK, selection.Name, ((BaseForm)ParentForm).CurrentMarket.Type, odd, betStake, ((BaseForm)ParentForm), selection);
              ((BaseForm)ParentForm).OpenForms.Add(formBet);
              formBet.Show(this);
            } else {
              Bet participantBet = new Bet(DateTime.Now.Ticks.ToString(), "0", selection.MarketId, selection.Id, Side.BACK, odd, betStake, false, DateTime.Now, ((BaseForm)ParentForm).BetDefinition.BetPersistence, selection.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, selection.Wallet);
              participantBet.SelectionName = selection.NameComplete;
              // Back offsets use the bet's own stake rather than CurrentStake, and add one tick to
              // the offset, not to the stop loss.
              if (market.BetDefinition.TickOffset > 0) {
                if (market.BetDefinition.TickOffsetStake) {
                  if (market.BetDefinition.HedgeTickOffset) {
                    // Odd 3, stake 10, 10%: 3 / ((1 + 10) / 10) = 2.73, tick distance plus 1.
                    double stakeValue = (participantBet.Odd / (((participantBet.Stake * (market.BetDefinition.TickOffset / 100d)) + participantBet.Stake) / participantBet.Stake));
                    participantBet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue))) + 1;
                    participantBet.TickOffsetHedge = 1;
                  } else {
                    // Odd 3, stake 10, 10%: (20 - 1) / 10 + 1 = 2.9, tick distance plus 1.
                    double stakeValue = (((participantBet.Odd - 1) * participantBet.Stake) - (participantBet.Stake * (market.BetDefinition.TickOffset / 100d))) / participantBet.Stake + 1;
                    participantBet.TicksOffset = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue))) + 1;
                    participantBet.TickOffsetHedge = 0;
                  }
                } else {
                  participantBet.TicksOffset = market.BetDefinition.TickOffset;
                  participantBet.TickOffsetHedge = market.BetDefinition.HedgeTickOffset ? 1 : 0;
                }
              }
              if (market.BetDefinition.StopLoss > 0) {
                if (market.BetDefinition.StopLossStake) {
                  if (market.BetDefinition.HedgeStopLoss) {
                    // Odd 3, stake 10, 10%: 3 / ((-1 + 10) / 10) = 3.33, tick distance with no
                    // extra tick.
                    double stakeValue = participantBet.Odd / (((-participantBet.Stake * (market.BetDefinition.StopLoss / 100d)) + participantBet.Stake) / participantBet.Stake);
                    participantBet.StopLoss = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue)));
                    participantBet.StopLossHedge = 1;
                  } else {
                    // Odd 3, stake 10, 10%: (20 + 1) / 10 + 1 = 3.1, tick distance with no extra
                    // tick.
                    double stakeValue = (((participantBet.Odd - 1) * participantBet.Stake) - (-participantBet.Stake * (market.BetDefinition.StopLoss / 100d))) / participantBet.Stake + 1;
                    participantBet.StopLoss = Math.Abs(BetfairService.GetOddIndex(participantBet.Odd) - BetfairService.GetOddIndex(BetfairService.GetRealOdd(stakeValue)));
                    participantBet.StopLossHedge = 0;
                  }
                } else {
                  participantBet.StopLoss = market.BetDefinition.StopLoss;
                  participantBet.StopLossHedge = market.BetDefinition.HedgeStopLoss ? 1 : 0;
                }
              }
              ((BaseForm)ParentForm).PlaceBet(participantBet);
            }
          }
          // Clears the highlight the click left, for every column.
          ladderDataGridView.ClearSelection();
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// A left press on a Matched cell either starts dragging this selection's unmatched bets at
    /// that price or, when there are none, clears the tick-offset and stop-loss records held for
    /// that price.
    /// </summary>
    private void ladderDataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
      try {
        if (ParentForm != null) {
          if (e.ColumnIndex == ladderDataGridView.Columns["Matched"].Index) {
            if (e.Button == MouseButtons.Left) {
              DataGridViewRow row = ladderDataGridView.Rows[e.RowIndex];
              double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
              Market market = ((BaseForm)ParentForm).CurrentMarket;
              if (market != null) {
                if (market.UnmatchedBets != null) {
                  // Only bets that are neither matched nor cancelled, on this selection and at
                  // exactly this odd, are collected.
                  List<Bet> bets = market.UnmatchedBets.Where(l => l.SelectionId == selection.Id && !l.IsMatched && !l.IsCancel && l.Odd == odd).ToList();
                  // The list itself is the drag payload; DragEnter and DragDrop accept it by its
                  // type List<Bet>.
                  if (bets != null && bets.Count() > 0) {
                    (sender as DataGridView).DoDragDrop(bets, DragDropEffects.Copy);
                  } else {
                    // No unmatched bets here: the LadderInfo row for this odd loses its
                    // tick-offset and stop-loss bet ids from the selection's lookups, and matching
                    // stop-loss bets are removed, so the row's markers go away.
                    LadderInfo info = selection.LadderData.FirstOrDefault(l => l.Odd == odd);
                    if (info != null) {
                      foreach (string betId in info.TickOffsetBets) {
                        selection.BetsTickOffset.Remove(betId);
                      }
                      foreach (string betId in info.StopLossBets) {
                        selection.BetsStopLoss.Remove(betId);
                      }
                      if (selection.StopLossBets != null) {
                        // ToList copies the matches first, since removing from StopLossBets while
                        // enumerating it would throw.
                        foreach (Bet betStopLoss in selection.StopLossBets.Where(l => l.Odd == odd).ToList()) {
                          selection.StopLossBets.Remove(betStopLoss);
                        }
                      }
                      info.TickOffset = false;
                      info.StopLoss = false;
                    }
                  }
                }
              }
            }
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Only a List&lt;Bet&gt; payload, as started by CellMouseDown, can be dropped on the grid.
    /// </summary>
    private void ladderDataGridView_DragEnter(object sender, DragEventArgs e) {
      try {
        if (e.Data.GetDataPresent(typeof(List<Bet>))) {
          e.Effect = DragDropEffects.Copy;
        } else {
          e.Effect = DragDropEffects.None;
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Moves dragged unmatched bets to the price under the cursor. Dropping on another row cancels
    /// them and places copies at the new odd; dropping on their own row only sends an asynchronous
    /// cancel.
    /// </summary>
    private void ladderDataGridView_DragDrop(object sender, DragEventArgs e) {
      try {
        // DragEventArgs gives screen coordinates, so the cursor is converted to grid coordinates
        // before hit-testing.
        System.Drawing.Point cp = ladderDataGridView.PointToClient(Cursor.Position);
        DataGridView.HitTestInfo hti = ladderDataGridView.HitTest(cp.X, cp.Y);
        // Drops outside a cell of the Matched column are ignored.
        if (hti.Type == DataGridViewHitTestType.Cell && hti.RowIndex >= 0 && hti.ColumnIndex == ladderDataGridView.Columns["Matched"].Index) {
          DataGridViewRow row = ladderDataGridView.Rows[hti.RowIndex];
          double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
          List<Bet> toUpdate = (List<Bet>)e.Data.GetData(typeof(List<Bet>));
          if (toUpdate != null && toUpdate.Count > 0) {
            // The first bet's odd stands for the whole list, since CellMouseDown collects bets of
            // one odd.
            if (toUpdate[0].Odd != odd) {
              ((BaseForm)ParentForm).CancelBet(toUpdate);
            } else {
              ((BaseForm)ParentForm).CancelBetAsyncRequest(toUpdate);
            }
            // Only bets whose odd differs are re-placed, so a drop on the same row places nothing
            // new.
            foreach (Bet bet in toUpdate) {
              if (bet.Odd != odd) {
                // The copy keeps side, stake, persistence, wallet and offset settings, takes the
                // new odd and gets id "0".
                Bet newBet = new Bet("0", "0", bet.MarketId, bet.SelectionId, bet.Side, odd, bet.Stake, false, DateTime.Now, bet.PersistenceType, bet.Handicap, ((BaseForm)ParentForm).BetDefinition.FractionalOdds, bet.Wallet);
                newBet.SelectionName = bet.SelectionName;
                newBet.TicksOffset = bet.TicksOffset;
                newBet.TickOffsetHedge = bet.TickOffsetHedge;
                newBet.StopLoss = bet.StopLoss;
                newBet.StopLossHedge = bet.StopLossHedge;
                newBet.IsHedge = bet.IsHedge;
                ((BaseForm)ParentForm).PlaceBet(newBet);
              }
            }
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Fills the what-if profits as the pointer enters a Lay or Back cell. All selections are first
    /// reset to their real profit, so figures never pile up from one cell to the next.
    /// </summary>
    private void ladderDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e) {
      try {
        if (e.RowIndex >= 0 && ladderDataGridView.Rows.Count > e.RowIndex) {
          Market market = ((BaseForm)ParentForm).CurrentMarket;
          if (market != null && market.Selections != null) {
            foreach (Selection selection in market.Selections) {
              selection.ProfitWhatIf = selection.Profit;
              selection.ProfitWhatIfCommission = selection.ProfitCommission;
            }
            DataGridViewRow row = ladderDataGridView.Rows[e.RowIndex];
            double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
            // Laying at this odd loses (odd - 1) * stake on this selection and wins the stake on
            // every other: stake 10 at odd 3 gives -20 here and +10 elsewhere.
            if (e.ColumnIndex == ladderDataGridView.Columns["Lay"].Index) {
              double stake = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.LIABILITY ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;
              selection.ProfitWhatIf -= ((odd - 1) * stake);
              // A positive what-if is multiplied by the parent form's BFCommission; losses are
              // copied unchanged.
              selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? (selection.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission) : selection.ProfitWhatIf;
              foreach (Selection selectionUpdate in market.Selections.Where(l => l.Id != selection.Id)) {
                selectionUpdate.ProfitWhatIf += (stake);
                selectionUpdate.ProfitWhatIfCommission = selectionUpdate.ProfitWhatIf > 0 ? (selectionUpdate.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission) : selectionUpdate.ProfitWhatIf;
              }
            } else if (e.ColumnIndex == ladderDataGridView.Columns["Back"].Index) {
              // Backing wins (odd - 1) * stake here and loses the stake on each other selection:
              // stake 10 at odd 3 gives +20 and -10.
              double stake = ((BaseForm)ParentForm).BetDefinition.BetStakingMode == StakingMode.PROFIT ? Math.Round(CurrentStake / (odd - 1), 2) : CurrentStake;
              selection.ProfitWhatIf += ((odd - 1) * stake);
              selection.ProfitWhatIfCommission = selection.ProfitWhatIf > 0 ? (selection.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission) : selection.ProfitWhatIf;
              foreach (Selection selectionUpdate in market.Selections.Where(l => l.Id != selection.Id)) {
                selectionUpdate.ProfitWhatIf -= (stake);
                selectionUpdate.ProfitWhatIfCommission = selectionUpdate.ProfitWhatIf > 0 ? (selectionUpdate.ProfitWhatIf * ((BaseForm)ParentForm).BFCommission) : selectionUpdate.ProfitWhatIf;
              }
            }
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    private void ladderDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) {

    }

    /// <summary>
    /// Entering the grid gives it focus and makes this ladder's selection the parent form's active
    /// one.
    /// </summary>
    private void ladderDataGridView_MouseEnter(object sender, EventArgs e) {
      ladderDataGridView.Focus();
      ((BaseForm)ParentForm).SetActiveSelection(selection);
    }

    /// <summary>
    /// Focus moves to nameLabel and every what-if figure goes back to the real profit, wiping the
    /// hover preview.
    /// </summary>
    private void ladderDataGridView_MouseLeave(object sender, EventArgs e) {
      nameLabel.Focus();
      try {
        Market market = ((BaseForm)ParentForm).CurrentMarket;
        if (market != null && market.Selections != null) {
          foreach (Selection selection in market.Selections) {
            selection.ProfitWhatIf = selection.Profit;
            selection.ProfitWhatIfCommission = selection.ProfitCommission;
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
      }
    }

    /// <summary>
    /// Scrolls the grid so the row of LastPriceMatched sits in the middle of the view; safe to call
    /// from the timer thread because it re-enters through Invoke.
    /// </summary>
    public void CenterLadder() {
      if (this.InvokeRequired) {
        this.Invoke((Action)(() => CenterLadder()));
        return;
      }
      // Relies on selection being set; Render calls it only when LastPriceMatched is above 0.
      int selectionIndex = BetfairService.GetOddIndex(selection.LastPriceMatched);
      // Grid rows run in the reverse order of BetfairOdds: with 350 odds, odds index 100 is row
      // 249.
      selectionIndex = BetfairService.BetfairOdds.Count - 1 - selectionIndex;
      // With 20 rows shown, row 249 is scrolled to 239 so it lands mid-view.
      int adjustIndex = selectionIndex - ladderDataGridView.DisplayedRowCount(true) / 2;
      // Prices near the first row clamp the scroll to 0.
      if (adjustIndex < 0) adjustIndex = 0;
      ladderDataGridView.FirstDisplayedScrollingRowIndex = adjustIndex;
      // Mono's grid only stores FirstDisplayedScrollingRowIndex; making the first and then the
      // last row of that view current scrolls the grid there.
      int lastIndex = Math.Min(ladderDataGridView.Rows.Count - 1, adjustIndex + ladderDataGridView.DisplayedRowCount(false) - 1);
      ladderDataGridView.CurrentCell = ladderDataGridView.Rows[adjustIndex].Cells["Back"];
      ladderDataGridView.CurrentCell = ladderDataGridView.Rows[lastIndex].Cells["Back"];
      ladderDataGridView.ClearSelection();
    }

    /// <summary>
    /// The first column (Line) is painted without top and bottom borders.
    /// </summary>
    private void ladderDataGridView_CellPainting_1(object sender, DataGridViewCellPaintingEventArgs e) {
      try {
        if (e.ColumnIndex == 0) {
          e.AdvancedBorderStyle.Top = e.AdvancedBorderStyle.Bottom = DataGridViewAdvancedCellBorderStyle.None;
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Binds the control to a selection and applies the parent form's ladder options. The grid is
    /// bound first, then the header bindings; column order, Back/Lay data swap, tooltip and stake
    /// buttons follow, and the centring timer is armed last. It can be called again for another
    /// selection after Locked.
    /// </summary>
    public void Render(Selection selection, bool isHorseRacing) {
      try {
        this.selection = selection;
        this.isHorseRacing = isHorseRacing;
        // Any countdowns of the previous selection are forgotten.
        delayBets = new List<DelayBet>();

        ladderDataGridView.AutoGenerateColumns = false;
        ladderDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
        ladderDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
        // Named before binding: Mono's grid keeps the property bound then.
        ((DataGridViewTextBoxColumn)ladderDataGridView.Columns["Hedge"]).DataPropertyName = ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "HedgeCommission" : "Hedge";
        // The grid takes LadderData as its rows; formatting works per visible cell because
        // VirtualMode is on.
        ladderDataGridView.DataSource = this.selection.LadderData;
        ladderDataGridView.AllowUserToAddRows = false;
        ladderDataGridView.ClearSelection();
        // A selection with no matched price yet is not centred here; the timer at the end still
        // tries.
        if (this.selection.LastPriceMatched > 0) {
          CenterLadder();
        }
        // Cleared first so a second Render does not add a second binding to the same property,
        // which would throw.
        DataBindings.Clear();
        // Horse racing shows the silk image and moves and narrows the name label to make room for
        // it.
        if (isHorseRacing) {
          DataBindings.Add(new Binding("Jockey", this.selection, "Image"));
          horsePictureBox.Visible = true;
          nameLabel.Left = 33;
          nameLabel.Size = new Size(155, 25);
        } else {
          horsePictureBox.Visible = false;
          nameLabel.Left = 7;
          nameLabel.Size = new Size(187, 25);
        }
        DataBindings.Add(new Binding("SelectionName", this.selection, "NameComplete"));
        // Never mode keeps the control from writing values back into the selection.
        DataBindings.Add(new Binding("Profit", this.selection, ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "ProfitCommission" : "Profit", false, DataSourceUpdateMode.Never));
        DataBindings.Add(new Binding("WhatIf", this.selection, ((BaseForm)ParentForm).BetDefinition.BetfairCommission ? "ProfitWhatIfCommission" : "ProfitWhatIf", false, DataSourceUpdateMode.Never));
        DataBindings.Add(new Binding("LayOverround", this.selection, "LayOverroundText"));
        DataBindings.Add(new Binding("LastPrice", this.selection, "LastPriceMatchedText"));
        DataBindings.Add(new Binding("BackOverround", this.selection, "BackOverroundText"));
        DataBindings.Add(new Binding("TotalMatched", this.selection, "TotalMatchedText"));

        // Exactly one of the decimal and fractional price columns is visible.
        ladderDataGridView.Columns["Odd"].Visible = !((BaseForm)ParentForm).BetDefinition.FractionalOdds;
        ladderDataGridView.Columns["OddFractional"].Visible = ((BaseForm)ParentForm).BetDefinition.FractionalOdds;

        // Columns only move when they are not already in the requested layout, so repeated Renders
        // keep the overround labels from swapping back and forth.
        if (((BaseForm)ParentForm).BetDefinition.ReverseLadder && ladderDataGridView.Columns["Back"].DisplayIndex != 2) {
          ladderDataGridView.SuspendLayout();
          ladderDataGridView.Columns["Lay"].DisplayIndex = 5;
          // Back goes to the front first, as in ReverseLadder, so Mono keeps Odd after it.
          ladderDataGridView.Columns["Back"].DisplayIndex = 0;
          ladderDataGridView.Columns["Back"].DisplayIndex = 2;
          ladderDataGridView.ResumeLayout();
          ladderDataGridView.Refresh();
          System.Drawing.Point tempPoint = layOverroundLabel.Location;
          layOverroundLabel.Location = backOverroundLabel.Location;
          backOverroundLabel.Location = tempPoint;
        } else if (!((BaseForm)ParentForm).BetDefinition.ReverseLadder && ladderDataGridView.Columns["Lay"].DisplayIndex != 2) {
          ladderDataGridView.SuspendLayout();
          ladderDataGridView.Columns["Lay"].DisplayIndex = 2;
          ladderDataGridView.Columns["Back"].DisplayIndex = 5;
          ladderDataGridView.ResumeLayout();
          ladderDataGridView.Refresh();
          System.Drawing.Point tempPoint = layOverroundLabel.Location;
          layOverroundLabel.Location = backOverroundLabel.Location;
          backOverroundLabel.Location = tempPoint;
        }

        // BetAngelLadder swaps what the two columns show: Back shows LayText and Lay shows
        // BackText. The DataPropertyName check makes the swap happen only once.
        if (((BaseForm)ParentForm).BetDefinition.BetAngelLadder && ladderDataGridView.Columns["Back"].DataPropertyName.Equals("BackText")) {
          ladderDataGridView.Columns["Back"].DataPropertyName = "LayText";
          ladderDataGridView.Columns["Lay"].DataPropertyName = "BackText";
        } else if (!((BaseForm)ParentForm).BetDefinition.BetAngelLadder && !ladderDataGridView.Columns["Back"].DataPropertyName.Equals("BackText")) {
          ladderDataGridView.Columns["Back"].DataPropertyName = "BackText";
          ladderDataGridView.Columns["Lay"].DataPropertyName = "LayText";
        }

        // The tooltip is set only when the selection has info; an earlier tooltip stays otherwise.
        if (!string.IsNullOrEmpty(this.selection.Info)) {
          tlToolTip.SetToolTip(nameLabel, this.selection.Info);
        }
        // The taller panel shows the stake buttons; the short one hides them.
        infoPanel.Height = ((BaseForm)ParentForm).BetDefinition.LadderStakes ? 105 : 47;
        if (((BaseForm)ParentForm).BetDefinition.LadderStakes) {
          // The stake remembered on the form is reused so every ladder starts on the same button.
          stake = ((BaseForm)ParentForm).BetDefinition.CurrentLadderStake;

          //Select default stake
          if (stake != ((BaseForm)ParentForm).BetDefinition.LadderStake1 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake2 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake3 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake4 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake5 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake6 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake7 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake8 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake9 &&
              (((BaseForm)ParentForm).BetDefinition.LadderStake10 == null || (stake != (double)((BaseForm)ParentForm).BetDefinition.LadderStake10 || ((BaseForm)ParentForm).BetDefinition.LadderStake10 == null)) &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake11 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake12 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake13 &&
              stake != ((BaseForm)ParentForm).BetDefinition.LadderStake14 
             ) {
            // A remembered stake matching none of the 14 configured values falls back to the first
            // stake; a null tenth stake never counts as a match.
            stake = ((BaseForm)ParentForm).BetDefinition.LadderStake1;
          }

          //Render Buttons
          stake1Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake1, 2).ToString(); stake1Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake1;
          // Each button shows its stake rounded to 2 places, keeps the raw value in Tag for
          // stakeButton_Click, and is highlighted when it equals the current stake.
          stake1Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake1 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake2Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake2, 2).ToString(); stake2Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake2;
          stake2Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake2 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake3Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake3, 2).ToString(); stake3Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake3;
          stake3Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake3 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake4Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake4, 2).ToString(); stake4Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake4;
          stake4Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake4 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake5Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake5, 2).ToString(); stake5Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake5;
          stake5Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake5 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake6Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake6, 2).ToString(); stake6Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake6;
          stake6Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake6 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake7Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake7, 2).ToString(); stake7Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake7;
          stake7Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake7 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake8Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake8, 2).ToString(); stake8Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake8;
          stake8Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake8 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake9Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake9, 2).ToString(); stake9Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake9;
          stake9Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake9 == stake ? Resources.valor_hv : Resources.valor_nm;

          // The tenth stake is nullable: null shows "..." and a null Tag, and stake10Button_Click
          // then asks for a value.
          stake10Button.Text = ((BaseForm)ParentForm).BetDefinition.LadderStake10 == null ? "..." : Math.Round((double)((BaseForm)ParentForm).BetDefinition.LadderStake10, 2).ToString(); stake10Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake10;
          stake10Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake10 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake11Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake11, 2).ToString(); stake11Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake11;
          stake11Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake11 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake12Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake12, 2).ToString(); stake12Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake12;
          stake12Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake12 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake13Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake13, 2).ToString(); stake13Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake13;
          stake13Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake13 == stake ? Resources.valor_hv : Resources.valor_nm;

          stake14Button.Text = Math.Round(((BaseForm)ParentForm).BetDefinition.LadderStake14, 2).ToString(); stake14Button.Tag = ((BaseForm)ParentForm).BetDefinition.LadderStake14;
          stake14Button.NormalImage = ((BaseForm)ParentForm).BetDefinition.LadderStake14 == stake ? Resources.valor_hv : Resources.valor_nm;
        }

        // Fires once after 200 ms to redraw the last-price highlight and recentre after the grid
        // has laid out its rows.
        centerLadderTimer.Change(200, -1);
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
      }
    }

    /// <summary>
    /// Setting betDelay to 0 makes the next tick of each countdown at this odd clear its cell and
    /// stop.
    /// </summary>
    public void CancelAlertBet(double odd) {
      foreach (DelayBet betDelay in delayBets.Where(l => l.betOdd == odd)) {
        betDelay.betDelay = 0;
      }
    }

    /// <summary>
    /// Clicking the last price recentres the ladder.
    /// </summary>
    private void lastPriceLabel_Click(object sender, EventArgs e) {
      CenterLadder();
    }

    /// <summary>
    /// Switches this ladder to the selection picked from the context menu. The ladder slot number
    /// moves to the new selection, the parent form is told of the switch, and the control is
    /// unbound and rendered again.
    /// </summary>
    private void oToolStripMenuItem_Click(object sender, EventArgs e) {
      try {
        Selection selectionSelected = (Selection)((ToolStripMenuItem)sender).Tag;        
        if (selectionSelected != null && SelectionId != selectionSelected.Id) {
          // The old selection gets LadderIndex 0 and the new one takes over its slot.
          selectionSelected.LadderIndex = selection.LadderIndex;
          selection.LadderIndex = 0;
          ((BaseForm)ParentForm).SwitchMarketLadder(selectionSelected.Id, SelectionId, Handicap);
          // Locked has to run before Render so old bindings and countdowns do not stay on the old
          // selection.
          Locked();
          Render(selectionSelected, isHorseRacing);
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }
    #endregion

    /// <summary>
    /// Swaps the positions of the Lay and Back columns and of their overround labels. With Lay at 2
    /// and Back at 5, Lay goes to 5 and Back to 2.
    /// </summary>
    public void ReverseLadder() {
      try {
        // Lay's position is saved first because Lay is overwritten before Back is moved.
        int currentValueInt = ladderDataGridView.Columns["Lay"].DisplayIndex;
        ladderDataGridView.SuspendLayout();
        ladderDataGridView.Columns["Lay"].DisplayIndex = ladderDataGridView.Columns["Back"].DisplayIndex;
        // Back goes to the front first, so that its last move is to the right, which Mono lays out
        // as .NET does (Mono breaks ties in DisplayIndex by column order).
        ladderDataGridView.Columns["Back"].DisplayIndex = 0;
        ladderDataGridView.Columns["Back"].DisplayIndex = currentValueInt;
        ladderDataGridView.ResumeLayout();
        ladderDataGridView.Refresh();

        // The overround labels are swapped with the columns so each stays over its side.
        System.Drawing.Point tempPoint = layOverroundLabel.Location;
        layOverroundLabel.Location = backOverroundLabel.Location;
        backOverroundLabel.Location = tempPoint;
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    #region Class Control Event

    /// <summary>
    /// Fills the context menu with one entry per market selection, showing name and back odds,
    /// bolds this ladder's own selection and opens it at the cursor.
    /// </summary>
    private void pictureBox1_Click(object sender, EventArgs e) {
      try {
        selectionsContextMenuStrip.Items.Clear();
        Market market = ((BaseForm)ParentForm).CurrentMarket;
        if (market != null && market.Selections != null) {
          foreach (Selection selection in market.Selections) {
            // Each item keeps its Selection in Tag; oToolStripMenuItem_Click reads it back.
            ToolStripMenuItem menu = new ToolStripMenuItem(selection.NameComplete + " [ " + selection.BackOddText + " ]");
            menu.Tag = selection;
            if (SelectionId == selection.Id) {
              menu.Font = new System.Drawing.Font(menu.Font, System.Drawing.FontStyle.Bold);
            }
            menu.Click += new EventHandler(oToolStripMenuItem_Click);
            selectionsContextMenuStrip.Items.Add(menu);
          }
        }
        // The menu position is the cursor converted to coordinates of the clicked control.
        selectionsContextMenuStrip.Show(((Control)sender), ((Control)sender).PointToClient(Cursor.Position));
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
      }
    }

    /// <summary>
    /// Switches the Hedge column and the Profit and WhatIf bindings between plain and commission
    /// figures without a full Render.
    /// </summary>
    public void SetBetfairCommission(bool active) {
      try {
        ((DataGridViewTextBoxColumn)ladderDataGridView.Columns["Hedge"]).DataPropertyName = active ? "HedgeCommission" : "Hedge";
        // Mono's grid keeps the property it bound when DataSource was set, so it is bound again,
        // and centred again as after Render (as UCLadderItem does).
        ladderDataGridView.DataSource = null;
        ladderDataGridView.DataSource = this.selection.LadderData;
        centerLadderTimer.Change(200, -1);
        // Each binding is removed and added again, since a second binding to Profit or WhatIf
        // would throw. None writes back (Never), as a removed one still would under Mono.
        DataBindings.Remove(DataBindings["Profit"]); DataBindings.Add(new Binding("Profit", selection, active ? "ProfitCommission" : "Profit", false, DataSourceUpdateMode.Never));
        DataBindings.Remove(DataBindings["WhatIf"]); DataBindings.Add(new Binding("WhatIf", selection, active ? "ProfitWhatIfCommission" : "ProfitWhatIf", false, DataSourceUpdateMode.Never));
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }
    #endregion

    #region Alert Bet

    /// <summary>
    /// Starts a countdown shown in the column-5 cell at the given odd: the first step runs now and
    /// a WinForms timer repeats it each second. The side is kept in the DelayBet but not used for
    /// display.
    /// </summary>
    delegate void AlertBetDelegate(int betDelay, double odd, Side side);
    public void AlertBet(int betDelay, double odd, Side side) {
      if (this.InvokeRequired) {
        try {
          AlertBetDelegate delegateSafeThreading = new AlertBetDelegate(AlertBet);
          this.Invoke(delegateSafeThreading, new object[] { betDelay, odd, side });
        } catch (Exception ex) {
          if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
        }
      } else {
        // The DelayBet rides in the timer's Tag, which is how each tick finds its countdown.
        DelayBet apostaEspera = new DelayBet(betDelay, odd, side);
        System.Windows.Forms.Timer atualizaApostaEspera = new System.Windows.Forms.Timer();
        atualizaApostaEspera.Interval = 1000;
        atualizaApostaEspera.Tag = apostaEspera;
        atualizaApostaEspera.Tick += new EventHandler(delayBetTimer_Tick);
        // The first step runs before the timer is enabled, so the count appears at once;
        // DelayBetAlert enables the timer while the count is above 0.
        DelayBetAlert(atualizaApostaEspera);
        // A countdown started after Locked gets a fresh list.
        if (delayBets == null) delayBets = new List<DelayBet>();
        delayBets.Add(apostaEspera);
      }
    }

    delegate void delayBetTimer_TickDelegate(object sender, EventArgs e);
    /// <summary>
    /// Each tick disables its timer, sets the thread culture and runs one countdown step, which
    /// turns the timer back on only while time is left.
    /// </summary>
    private void delayBetTimer_Tick(object sender, EventArgs e) {
      if (this.InvokeRequired) {
        try {
          delayBetTimer_TickDelegate delegateSafeThreading = new delayBetTimer_TickDelegate(delayBetTimer_Tick);
          this.Invoke(delegateSafeThreading, new object[] { sender, e });
        } catch (Exception ex) {
          if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
        }
      } else {
        CultureManager.SetCurrentThreadCulture();
        ((System.Windows.Forms.Timer)sender).Enabled = false;
        try {
          // Errors are logged and the timer stays disabled, which ends that countdown.
          DelayBetAlert((System.Windows.Forms.Timer)sender);
        } catch (Exception ex) {
          if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
        }
      }
    }

    /// <summary>
    /// One countdown step. While betDelay is above 0 the number is written into the cell and Tag,
    /// the count goes down by 1 and the timer is re-enabled. At 0 the cells are cleared and the
    /// timer stays off. A delay of 3 shows 3 at once, then 2 and 1 a second apart, and clears at
    /// the next tick.
    /// </summary>
    private void DelayBetAlert(System.Windows.Forms.Timer sender) {
      try {
        DelayBet apostaEspera = (DelayBet)sender.Tag;
        if (apostaEspera.betDelay <= 0) {
          // Finds rows whose column-5 cell holds an int Tag, which only countdowns write.
          List<DataGridViewRow> rows = ladderDataGridView.Rows.Cast<DataGridViewRow>().Where(
              l => l.Cells.Cast<DataGridViewCell>().Where(
                  lc => lc.ColumnIndex == 5 && lc.Tag != null && lc.Tag is int)
                  .Count() > 0)
              .ToList();
          if (rows != null) {
            foreach (DataGridViewRow row in rows) {

              double odd = Convert.ToDouble(row.Cells["Odd"].Value.ToString().Contains("|") ? row.Cells["Odd"].Value.ToString().Substring(0, row.Cells["Odd"].Value.ToString().Replace(".", ",").IndexOf("|")).Replace(".", ",") : row.Cells["Odd"].Value.ToString().Replace(".", ","));
              // Only cells at this countdown's odd are cleared; countdowns at other prices keep
              // running.
              if (odd == apostaEspera.betOdd) {
                ///escondendo o valor alterado
                row.Cells[5].Tag = null;
                // The cleared cell returns to the same fill the designer gives the Matched column.
                row.Cells[5].Value = string.Empty;
                row.Cells[5].Style.ForeColor = row.Cells[5].Style.SelectionForeColor = System.Drawing.Color.Black;
                row.Cells[5].Style.BackColor = row.Cells[5].Style.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
              }
            }
          }

        }
        if (apostaEspera.betDelay > 0) {//Fica em loop at?expirar o timeout da aposta

          //Alterando o valor para liability
          int indice = BetfairService.GetOddIndex(apostaEspera.betOdd);
          // Row index is the reverse of the odds index, as in CenterLadder.
          int index = BetfairService.BetfairOdds.Count - 1 - indice;
          if (ladderDataGridView.Rows.Count > index) {
            DataGridViewCell cell = ladderDataGridView[5, index];
            cell.Value = apostaEspera.betDelay.ToString();
            cell.Style.ForeColor = cell.Style.SelectionForeColor = System.Drawing.Color.Black;
            cell.Style.BackColor = cell.Style.SelectionBackColor = System.Drawing.Color.Salmon;
            // The int Tag makes CellFormatting show the count instead of the bound value.
            cell.Tag = apostaEspera.betDelay;
          }
          apostaEspera.betDelay--;
          sender.Enabled = true;
        } else if (apostaEspera.betOdd > 0) {
          int indice = BetfairService.GetOddIndex(apostaEspera.betOdd);
          int index = BetfairService.BetfairOdds.Count - 1 - indice;
          if (ladderDataGridView.Rows.Count > index) {
            DataGridViewCell cell = ladderDataGridView[5, index];
            cell.Tag = null;
            cell.Value = string.Empty;
            cell.Style.ForeColor = cell.Style.SelectionForeColor = System.Drawing.Color.Black;
            cell.Style.BackColor = cell.Style.SelectionBackColor = System.Drawing.Color.FromArgb(224, 224, 224);
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }
    #endregion

    #region Stake Buttons
    /// <summary>
    /// Shared click handler for every stake button except the tenth. All buttons are
    /// un-highlighted, the clicked one is highlighted, and its Tag becomes the current stake,
    /// shared through BetDefinition.CurrentLadderStake.
    /// </summary>
    private void stakeButton_Click(object sender, EventArgs e) {
      try {
        stake1Button.NormalImage = Resources.valor_nm;
        stake2Button.NormalImage = Resources.valor_nm;
        stake3Button.NormalImage = Resources.valor_nm;
        stake4Button.NormalImage = Resources.valor_nm;
        stake5Button.NormalImage = Resources.valor_nm;
        stake6Button.NormalImage = Resources.valor_nm;
        stake7Button.NormalImage = Resources.valor_nm;
        stake8Button.NormalImage = Resources.valor_nm;
        stake9Button.NormalImage = Resources.valor_nm;
        stake10Button.NormalImage = Resources.valor_nm;
        stake11Button.NormalImage = Resources.valor_nm;
        stake12Button.NormalImage = Resources.valor_nm;
        stake13Button.NormalImage = Resources.valor_nm;
        stake14Button.NormalImage = Resources.valor_nm;
        ((ImageButton)sender).NormalImage = Resources.valor_hv;
        stake = Convert.ToDouble(((ImageButton)sender).Tag);
        ((BaseForm)ParentForm).BetDefinition.CurrentLadderStake = stake;
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// A right press opens StakeForm prefilled with the button's value so the user can redefine
    /// that button.
    /// </summary>
    private void stakeButton_MouseDown(object sender, MouseEventArgs e) {
      try {
        if (e.Button == MouseButtons.Right) {
          StakeForm formStake = new StakeForm(((ImageButton)sender).Tag + "");
          DialogResult resultado = formStake.ShowDialog((BaseForm)ParentForm);
          if (resultado == DialogResult.OK) {
            double value = 0;
            // Dots become commas before parsing with the current culture; only values above 0 are
            // accepted.
            if (double.TryParse(formStake.valueTextBox.Text.Replace(".", ","), out value) && value > 0) {
              stake1Button.NormalImage = Resources.valor_nm;
              stake2Button.NormalImage = Resources.valor_nm;
              stake3Button.NormalImage = Resources.valor_nm;
              stake4Button.NormalImage = Resources.valor_nm;
              stake5Button.NormalImage = Resources.valor_nm;
              stake6Button.NormalImage = Resources.valor_nm;
              stake7Button.NormalImage = Resources.valor_nm;
              stake8Button.NormalImage = Resources.valor_nm;
              stake9Button.NormalImage = Resources.valor_nm;
              stake10Button.NormalImage = Resources.valor_nm;
              stake11Button.NormalImage = Resources.valor_nm;
              stake12Button.NormalImage = Resources.valor_nm;
              stake13Button.NormalImage = Resources.valor_nm;
              stake14Button.NormalImage = Resources.valor_nm;
              stake = Math.Round(value, 2);
              ((ImageButton)sender).Text = Math.Round(value, 2).ToString();
              ((ImageButton)sender).Tag = value;
              // The button's Name picks which LadderStake setting is overwritten, so the new value
              // persists for later Renders.
              if (((ImageButton)sender).Name.Contains("stake1Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake1 = value;

              } else if (((ImageButton)sender).Name.Contains("stake2Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake2 = value;

              } else if (((ImageButton)sender).Name.Contains("stake3Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake3 = value;

              } else if (((ImageButton)sender).Name.Contains("stake4Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake4 = value;

              } else if (((ImageButton)sender).Name.Contains("stake5Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake5 = value;

              } else if (((ImageButton)sender).Name.Contains("stake6Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake6 = value;

              } else if (((ImageButton)sender).Name.Contains("stake7Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake7 = value;

              } else if (((ImageButton)sender).Name.Contains("stake8Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake8 = value;

              } else if (((ImageButton)sender).Name.Contains("stake9Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake9 = value;

              } else if (((ImageButton)sender).Name.Contains("stake10Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake10 = value;

              } else if (((ImageButton)sender).Name.Contains("stake11Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake11 = value;

              } else if (((ImageButton)sender).Name.Contains("stake12Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake12 = value;

              } else if (((ImageButton)sender).Name.Contains("stake13Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake13 = value;

              } else if (((ImageButton)sender).Name.Contains("stake14Button")) {
                ((BaseForm)ParentForm).BetDefinition.LadderStake14 = value;

              }
              ((BaseForm)ParentForm).BetDefinition.CurrentLadderStake = stake;

            } else {
              // A non-numeric or non-positive entry shows the invalid-stake message and changes
              // nothing.
              new MessageForm(MainFormStrings.StakeDefinitionInvalidMsg, MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog((BaseForm)ParentForm);
            }
          }
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// The tenth button has its own handler because its stake may be unset.
    /// </summary>
    private void stake10Button_Click(object sender, EventArgs e) {
      try {
        // A null Tag means no stake is set yet: StakeForm asks for one, and a valid value is
        // stored in LadderStake10 and becomes current.
        if (stake10Button.Tag == null) {
          StakeForm formStake = new StakeForm(stake10Button.Tag + "");
          DialogResult resultado = formStake.ShowDialog((BaseForm)ParentForm);
          if (resultado == DialogResult.OK) {
            double value = 0;
            if (double.TryParse(formStake.valueTextBox.Text.Replace(".", ","), out value) && value > 0) {
              stake1Button.NormalImage = Resources.valor_nm;
              stake2Button.NormalImage = Resources.valor_nm;
              stake3Button.NormalImage = Resources.valor_nm;
              stake4Button.NormalImage = Resources.valor_nm;
              stake5Button.NormalImage = Resources.valor_nm;
              stake6Button.NormalImage = Resources.valor_nm;
              stake7Button.NormalImage = Resources.valor_nm;
              stake8Button.NormalImage = Resources.valor_nm;
              stake9Button.NormalImage = Resources.valor_nm;
              stake10Button.NormalImage = Resources.valor_nm;
              stake11Button.NormalImage = Resources.valor_nm;
              stake12Button.NormalImage = Resources.valor_nm;
              stake13Button.NormalImage = Resources.valor_nm;
              stake14Button.NormalImage = Resources.valor_nm;
              stake = Math.Round(value, 2);
              stake10Button.Text = Math.Round(value, 2).ToString();
              stake10Button.Tag = value;
              stake10Button.NormalImage = Resources.valor_hv;
              ((BaseForm)ParentForm).BetDefinition.LadderStake10 = value;
              ((BaseForm)ParentForm).BetDefinition.CurrentLadderStake = stake;
            } else {
              new MessageForm(MainFormStrings.StakeDefinitionInvalidMsg, MainFormStrings.StakeDefinitionInvalidTitle).ShowDialog((BaseForm)ParentForm);
            }
          }
        } else {
          // With a value set it behaves like stakeButton_Click for this button.
          stake1Button.NormalImage = Resources.valor_nm;
          stake2Button.NormalImage = Resources.valor_nm;
          stake3Button.NormalImage = Resources.valor_nm;
          stake4Button.NormalImage = Resources.valor_nm;
          stake5Button.NormalImage = Resources.valor_nm;
          stake6Button.NormalImage = Resources.valor_nm;
          stake7Button.NormalImage = Resources.valor_nm;
          stake8Button.NormalImage = Resources.valor_nm;
          stake9Button.NormalImage = Resources.valor_nm;
          stake10Button.NormalImage = Resources.valor_hv;
          stake11Button.NormalImage = Resources.valor_nm;
          stake12Button.NormalImage = Resources.valor_nm;
          stake13Button.NormalImage = Resources.valor_nm;
          stake14Button.NormalImage = Resources.valor_nm;
          stake = Convert.ToDouble(stake10Button.Tag);
          ((BaseForm)ParentForm).BetDefinition.CurrentLadderStake = stake;
        }
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString()); ;
      }
    }

    /// <summary>
    /// Stake used by clicks and hover previews: the stake-button value when ladder stakes are on,
    /// otherwise the form's general stake.
    /// </summary>
    private double CurrentStake {
      get {
        return ((BaseForm)ParentForm).BetDefinition.LadderStakes
          ? stake
          : ((BaseForm)ParentForm).BetDefinition.CurrentStake;
      }
    }
    #endregion

    /// <summary>
    /// Runs on a thread-pool thread; both calls re-enter the UI thread through Invoke.
    /// </summary>
    private void centerLadderCallback(object state) {
      try {
        // The highlight is redrawn before centring so the centred row already carries it.
        ChangeLastPrice(selection.LastPriceMatched);
        CenterLadder();
      } catch (Exception ex) {
        if (ParentForm != null) ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
      }
    }

    /// <summary>
    /// Moves the last-price highlight: the cell of the previous price, kept in the label's Tag, is
    /// reset to white on black, then the new price's cell in the Odd column gets the highlight
    /// fill.
    /// </summary>
    private void ChangeLastPrice(double value) {
      if (this.InvokeRequired) {
        this.Invoke((Action)(() => ChangeLastPrice(value)));
        return;
      }

      // Tag is null until the first call, so nothing is reset then.
      if (lastPriceLabel.Tag != null && lastPriceLabel.Tag is double) {
        int colunaOdd = ladderDataGridView.Columns["Odd"].Index;
        int index = BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(Convert.ToDouble(lastPriceLabel.Tag));
        if (ladderDataGridView.Columns.Count >= colunaOdd && ladderDataGridView.Rows.Count >= index) {
          ladderDataGridView[colunaOdd, index].Style.BackColor = Color.White;
          ladderDataGridView[colunaOdd, index].Style.ForeColor = Color.Black;
        }
      }
      // The label shows fractional text when FractionalOdds is on, otherwise the decimal value.
      lastPriceLabel.Text = ((BaseForm)ParentForm).BetDefinition.FractionalOdds ? selection.LastPriceMatchedFractionalText : value.ToString();
      // Storing the value lets the next call find and reset this cell.
      lastPriceLabel.Tag = value;
      int colunaOdd2 = ladderDataGridView.Columns["Odd"].Index;
      int index2 = BetfairService.BetfairOdds.Count - 1 - BetfairService.GetOddIndex(value);
      if (ladderDataGridView.Columns.Count >= colunaOdd2 && ladderDataGridView.Rows.Count >= index2) {
        ladderDataGridView[colunaOdd2, index2].Style.BackColor = Color.FromArgb(20, 26, 36);
        ladderDataGridView[colunaOdd2, index2].Style.ForeColor = Color.White;
      }
    }

    /// <summary>
    /// Opens the form details only when the selection has Form text.
    /// </summary>
    private void nameLabel_Click(object sender, EventArgs e) {
      if (!string.IsNullOrEmpty(selection.Form)) {
        new HorseForm((BaseForm)ParentForm, selection).Show(this);
      }
    }
  }
}
