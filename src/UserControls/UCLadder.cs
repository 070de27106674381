using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;
using TL.BetfairAPI.TO;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// The ladder view: up to five ladders side by side, ladder n showing the runner whose
    /// LadderIndex is n (set from the ladder selector's "set ladder 1-5" menu). A ladder with no
    /// runner is hidden and the others close up.
    /// </summary>
    public partial class UCLadder : UserControl
    {
        /// <summary>
        /// Narrowest a ladder is drawn; below it the view scrolls sideways.
        /// </summary>
        private const int MinimumLadderWidth = 250;

        /// <summary>
        /// Ladder n (1-5) is ladderItems[n - 1].
        /// </summary>
        private UCLadderItem[] ladderItems;
        /// <summary>
        /// True for the ladders rendered since the last Locked. Only these take alerts, centring,
        /// reversing and the commission switch, since a locked item has no delay-bet list.
        /// </summary>
        private bool[] rendered;
        private bool isHorseRacing = false;

        public UCLadder()
        {
            InitializeComponent();

            this.ladderItems = new UCLadderItem[] { this.ucLadderItem1, this.ucLadderItem2, this.ucLadderItem3, this.ucLadderItem4, this.ucLadderItem5 };
            this.rendered = new bool[this.ladderItems.Length];
            foreach (UCLadderItem item in this.ladderItems)
            {
                item.VisibleChanged += new EventHandler(ladderItem_VisibleChanged);
            }
        }

        public void Locked()
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                this.ladderItems[i].Locked();
                this.rendered[i] = false;
            }
        }

        public void Render(Market market)
        {
            // Any failure is added to the parent form's error list, like the chart view does.
            try
            {
                this.isHorseRacing = market.EventId == "7";

                this.SuspendLayout();
                if (market.Selections != null && market.Selections.Count > 0)
                {
                    // On a market's first ladder view no runner has a ladder yet, so the first
                    // runners get ladders 1 to 5 in market order.
                    if (!market.Selections.Any(l => l.LadderIndex > 0))
                    {
                        for (int i = 0; i < market.Selections.Count && i < this.ladderItems.Length; i++)
                        {
                            market.Selections[i].LadderIndex = i + 1;
                        }
                    }

                    for (int i = 0; i < this.ladderItems.Length; i++)
                    {
                        this.RenderLadder(i, market.Selections.FirstOrDefault(l => l.LadderIndex == i + 1));
                    }

                    Selection first = market.Selections.Where(l => l.LadderIndex > 0).OrderBy(l => l.LadderIndex).FirstOrDefault();
                    if (first != null)
                    {
                        ((BaseForm)ParentForm).SetActiveSelection(first);
                    }
                }
                this.ResumeLayout();
                this.ArrangeLadders();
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
        /// Puts the runner (matched on id and handicap) on ladder index (1-5). The runner that
        /// ladder showed loses its index, and a ladder the runner showed before is closed, so a
        /// runner is on one ladder only.
        /// </summary>
        public void SetMarketLadder(long selectionId, double handicap, int index)
        {
            try
            {
                Market market = ((BaseForm)ParentForm).CurrentMarket;
                if (market != null && market.Selections != null && index >= 1 && index <= this.ladderItems.Length)
                {
                    Selection selection = market.Selections.FirstOrDefault(l => l.Id == selectionId && l.Handicap == handicap);
                    if (selection != null)
                    {
                        this.isHorseRacing = market.EventId == "7";

                        foreach (Selection s in market.Selections.Where(l => l.LadderIndex == index))
                        {
                            s.LadderIndex = 0;
                        }

                        if (selection.LadderIndex > 0 && selection.LadderIndex != index && selection.LadderIndex <= this.ladderItems.Length)
                        {
                            this.RenderLadder(selection.LadderIndex - 1, null);
                        }

                        selection.LadderIndex = index;
                        this.RenderLadder(index - 1, selection);
                        this.ArrangeLadders();

                        ((BaseForm)ParentForm).SetActiveSelection(selection);
                    }
                }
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
        /// Called (through the form) by a ladder whose runner menu picked runner original while it
        /// showed runner newItem with the given handicap. That ladder renders original itself; a
        /// ladder already showing original takes newItem in its place, so the two swap.
        /// </summary>
        public void SwitchMarketLadder(long original, long newItem, double handicap)
        {
            try
            {
                Market market = ((BaseForm)ParentForm).CurrentMarket;
                if (market != null && market.Selections != null)
                {
                    for (int i = 0; i < this.ladderItems.Length; i++)
                    {
                        if (this.rendered[i] && this.ladderItems[i].SelectionId == original)
                        {
                            Selection previous = market.Selections.FirstOrDefault(l => l.Id == newItem && l.Handicap == handicap);
                            if (previous != null)
                            {
                                previous.LadderIndex = i + 1;
                            }
                            this.RenderLadder(i, previous);
                            this.ArrangeLadders();
                            break;
                        }
                    }
                }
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
        /// Alerts for runners not on a ladder are ignored. The match uses SelectionId only.
        /// </summary>
        public void AlertBet(int betDelay, double odd, long selectionId, Side side)
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i] && this.ladderItems[i].SelectionId == selectionId)
                {
                    this.ladderItems[i].AlertBet(betDelay, odd, side);
                }
            }
        }

        public void CancelAlertBet(long selectionId, double odd)
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i] && this.ladderItems[i].SelectionId == selectionId)
                {
                    this.ladderItems[i].CancelAlertBet(odd);
                }
            }
        }

        public void CenterLadders()
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i])
                {
                    this.ladderItems[i].CenterLadder();
                }
            }
        }

        /// <summary>
        /// Ladders not shown now are set to BetDefinition.ReverseLadder by their next Render.
        /// </summary>
        public void ReverseLadders()
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i])
                {
                    this.ladderItems[i].ReverseLadder();
                }
            }
        }

        public void SetBetfairCommission(bool active)
        {
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i])
                {
                    this.ladderItems[i].SetBetfairCommission(active);
                }
            }
        }

        /// <summary>
        /// Shows ladder i with the selection, or hides it when the selection is null.
        /// </summary>
        private void RenderLadder(int i, Selection selection)
        {
            UCLadderItem item = this.ladderItems[i];
            item.Locked();
            this.rendered[i] = selection != null;
            if (selection != null)
            {
                item.Render(selection, this.isHorseRacing);
            }
            item.Visible = selection != null;
        }

        /// <summary>
        /// Lays the shown ladders out left to right in ladder order, sharing the width (never
        /// narrower than MinimumLadderWidth) and taking the full height.
        /// </summary>
        private void ArrangeLadders()
        {
            int count = this.rendered.Count(l => l);
            if (count == 0)
                return;

            // Sizes come from the panel's outer size, so a sideways scroll bar (when the ladders
            // don't fit) is allowed for and no vertical one is needed.
            int width = Math.Max(MinimumLadderWidth, (this.laddersPanel.Width - 5) / count - 5);
            int height = this.laddersPanel.Height - 10;
            if (count * (width + 5) + 5 > this.laddersPanel.Width)
                height -= SystemInformation.HorizontalScrollBarHeight;
            height = Math.Max(100, height);
            int x = 5;

            this.laddersPanel.SuspendLayout();
            for (int i = 0; i < this.ladderItems.Length; i++)
            {
                if (this.rendered[i])
                {
                    this.ladderItems[i].Bounds = new Rectangle(x + this.laddersPanel.AutoScrollPosition.X, 5 + this.laddersPanel.AutoScrollPosition.Y, width, height);
                    x += width + 5;
                }
            }
            this.laddersPanel.ResumeLayout();
        }

        private void laddersPanel_Resize(object sender, EventArgs e)
        {
            this.ArrangeLadders();
        }

        /// <summary>
        /// A ladder's own close button frees its runner (LadderIndex 0) and hides it; the other
        /// ladders then close up.
        /// </summary>
        private void ladderItem_VisibleChanged(object sender, EventArgs e)
        {
            // While this view is shown, an item reading not visible was hidden itself.
            int i = Array.IndexOf(this.ladderItems, (UCLadderItem)sender);
            if (i >= 0 && this.Visible && this.rendered[i] && !this.ladderItems[i].Visible)
            {
                this.ladderItems[i].Locked();
                this.rendered[i] = false;
                this.ArrangeLadders();
            }
        }
    }
}
