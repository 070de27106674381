/*
 * Shows a ladder and two rows of tabbed charts for one selection of a market, with clickable
 * labels acting as tabs. Render(Market) and SetMarketLadder pick the shown selection through its
 * LadderIndex, which is 1 for the shown selection and 0 for the rest, a marker shared with the
 * parent form. They then render the ladder and each row's default chart. The label handlers render
 * the chosen chart from the stored market or selection and hide the others in its row. A label
 * coloured (56,67,81) marks the active tab and (77,85,97) an inactive one, and the control expects
 * its ParentForm to be a BaseForm.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCChart : UserControl
    {
        /// <summary>
        /// Set by Render from the market's EventId and passed to every ladder render.
        /// </summary>
        private bool isHorseRacing = false;
        /// <summary>
        /// Market last given to Render; the live graph and trader chart tabs draw from it.
        /// </summary>
        private Market market;
        /// <summary>
        /// Selection currently on the ladder; the per-selection chart tabs draw from it.
        /// </summary>
        private Selection selection;

        public UCChart()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Locks the ladder and the welvonor, live and trader views; ucWelvonorGraph3 is not called
        /// here.
        /// </summary>
        public void Locked()
        {
            ucLadderItem.Locked();
            ucWelvonorGraph.Locked();
            ucWelvonorGraph2.Locked();
            ucLiveGraph.Locked();
            ucTraderChart.Locked();
        }

        /// <summary>
        /// Looks the selection up in the parent form's CurrentMarket, not the stored market,
        /// matching both Id and Handicap, so runners sharing an Id with different handicaps stay
        /// distinct. If nothing matches, nothing changes.
        /// </summary>
        public void SetMarketLadder(long selectionId, double handicap)
        {
            Market market = ((BaseForm)ParentForm).CurrentMarket;
            
            if (market != null)
            {
                if (market.Selections != null)
                {
                    Selection selection = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);
                    if (selection != null)
                    {
                        // Hands the marker over: the previous selection drops to 0 before the new
                        // one takes 1, so a later Render finds this one as the only selection with
                        // LadderIndex above 0.
                        if (this.selection != null)
                        {
                            this.selection.LadderIndex = 0;
                        }
                        this.selection = selection;
                        this.selection.LadderIndex = 1;

                        // Each view is locked and then rendered for the new selection; the live,
                        // trader and candlestick views are not re-rendered here.
                        ucLadderItem.Locked();
                        ucLadderItem.Render(this.selection, isHorseRacing);
                        ucWelvonorGraph.Locked();
                        ucWelvonorGraph.Render((BaseForm)ParentForm, this.selection, true);
                        ucWelvonorGraph2.Locked();
                        ucWelvonorGraph2.Render((BaseForm)ParentForm, this.selection);

                        // Resets both rows to their default tabs, the first welvonor chart on top
                        // and the second below, matching the views just rendered.
                        welvonorChartLabel.BackColor = Color.FromArgb(56, 67, 81);
                        ucWelvonorGraph.Visible = true;
                        marketChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                        ucLiveGraph.Visible = false;
                        welvonorChart2Label.BackColor = Color.FromArgb(56, 67, 81);
                        ucWelvonorGraph2.Visible = true;
                        tradeChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                        ucTraderChart.Visible = false;
                        candlestickChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                        ucWelvonorGraph3.Visible = false;
                        ((BaseForm)ParentForm).SetActiveSelection(this.selection);
                    }
                }
            }
        }

        /// <summary>
        /// Forwarded only when the ladder shows this selection id; alerts for other selections are
        /// dropped, and Handicap is not compared.
        /// </summary>
        public void AlertBet(int betDelay, double odd, long selectionId, Side side)
        {
            if (ucLadderItem.SelectionId == selectionId)
            {
                ucLadderItem.AlertBet(betDelay, odd, side);
            }
        }

        /// <summary>
        /// Same id check as AlertBet, so a cancel for a selection not on the ladder is ignored.
        /// </summary>
        public void CancelAlertBet(long selectionId, double odd)
        {
            if (ucLadderItem.SelectionId == selectionId)
            {
                ucLadderItem.CancelAlertBet(odd);
            }
        }

        public void CenterLadders()
        {
            ucLadderItem.CenterLadder();
        }

        public void Render(Market market)
        {
            try
            {
                this.market = market;
                // The flag only changes how the ladder is rendered.
                isHorseRacing = market.EventId == "7";

                SuspendLayout();
                if (market != null && market.Selections != null)
                {
                    // A market with one selection or none is not rendered, though layout is still
                    // resumed below.
                    if (market.Selections.Count > 1)
                    {
                        // 切换ガジェット時にLadderIndex==1の物があったらそれを、無ければ0番目の物を用いて再描画するのはまずいので、直前に表示していた物をクラスレベルの変数に持っておく
                        selection = market.Selections.FirstOrDefault(l => l.LadderIndex > 0);
                        // Example: LadderIndex values 0, 1, 0 on A, B, C pick B; all zeros pick A
                        // and set it to 1. The loop then zeroes every other Id/Handicap pair, so A
                        // at 1 and B at 1 leaves only A marked.
                        if (selection == null) { market.Selections[0].LadderIndex = 1; selection = market.Selections[0]; } // 最初だけ実行される
                        // もし直前に表示していた物と違う物であれば、直前に表示していた物のLadderIndex==0
                        foreach (Selection s in market.Selections) { if (s.Id != selection.Id || s.Handicap != selection.Handicap) { s.LadderIndex = 0; } } 

                        // Unlike SetMarketLadder, no view is locked first and the tab state stays
                        // as the user last left it.
                        ucLadderItem.Render(selection, isHorseRacing);
                        ucWelvonorGraph.Render((BaseForm)ParentForm, selection, true);
                        ucWelvonorGraph2.Render((BaseForm)ParentForm, selection);
                        ((BaseForm)ParentForm).SetActiveSelection(selection);
                    }
                }
                ResumeLayout();
            }
            catch (Exception ex)
            {
                // Exceptions are added to the parent form's error list; with no parent form they
                // are swallowed.
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }

        }

        public void SetBetfairCommission(bool active)
        {
            ucLadderItem.SetBetfairCommission(active);
        }

        public void ReverseLadders()
        {
            ucLadderItem.ReverseLadder();
        }

        /// <summary>
        /// Shows the first welvonor chart in the top row, rendered for the stored selection, and
        /// locks the live and candlestick views it hides.
        /// </summary>
        private void welvonorChartLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ucWelvonorGraph.Render((BaseForm)ParentForm, selection, true);
                ucLiveGraph.Locked();

                ucWelvonorGraph3.Locked();

                welvonorChartLabel.BackColor = Color.FromArgb(56, 67, 81);
                ucWelvonorGraph.Visible = true;
                marketChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucLiveGraph.Visible = false;

                candlestickChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucWelvonorGraph3.Visible = false;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The live graph draws the whole stored market rather than one selection; the other two
        /// top-row views are locked and hidden.
        /// </summary>
        private void marketChartLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ucWelvonorGraph.Locked();
                ucLiveGraph.Render((BaseForm)ParentForm, market);

                ucWelvonorGraph3.Locked();

                welvonorChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucWelvonorGraph.Visible = false;
                marketChartLabel.BackColor = Color.FromArgb(56, 67, 81);
                ucLiveGraph.Visible = true;

                candlestickChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucWelvonorGraph3.Visible = false;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Bottom-row counterpart: renders the second welvonor chart for the stored selection and
        /// locks the hidden trader chart.
        /// </summary>
        private void welvonorChart2Label_Click(object sender, EventArgs e)
        {
            try
            {
                ucWelvonorGraph2.Render((BaseForm)ParentForm, selection);
                ucTraderChart.Locked();

                welvonorChart2Label.BackColor = Color.FromArgb(56, 67, 81);
                ucWelvonorGraph2.Visible = true;
                tradeChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucTraderChart.Visible = false;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The trader chart also draws the stored market; the second welvonor chart is locked and
        /// hidden.
        /// </summary>
        private void tradeChartLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ucWelvonorGraph2.Locked();
                ucTraderChart.Render((BaseForm)ParentForm, market);

                welvonorChart2Label.BackColor = Color.FromArgb(77, 85, 97);
                ucWelvonorGraph2.Visible = false;
                tradeChartLabel.BackColor = Color.FromArgb(56, 67, 81);
                ucTraderChart.Visible = true;
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }

        /// <summary>
        /// The candlestick view uses the stored selection, and both other top-row views are locked
        /// and hidden.
        /// </summary>
        private void candlestickChartLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ucWelvonorGraph.Locked();
                ucLiveGraph.Locked();
                ucWelvonorGraph3.Render((BaseForm)ParentForm, selection);

                welvonorChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucWelvonorGraph.Visible = false;
                marketChartLabel.BackColor = Color.FromArgb(77, 85, 97);
                ucLiveGraph.Visible = false;

                candlestickChartLabel.BackColor = Color.FromArgb(56, 67, 81);
                ucWelvonorGraph3.Visible = true;

            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                {
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
                }
            }
        }
    }
}
