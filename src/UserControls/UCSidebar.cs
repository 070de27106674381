using System;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    /// <summary>
    /// The main window's right-hand column: the account panel on top and, below it, either the
    /// home view (favourites and the in-play list) or the market view (market info). MainForm
    /// switches the two views through the public child controls. UCAccountInfo moves ucFavorites
    /// and ucMarketInfo by 60 px when it folds, so both start right under it.
    /// </summary>
    public partial class UCSidebar : UserControl
    {
        public UCSidebar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every panel spans the width; the in-play list keeps its height at the bottom, and
        /// favourites and market info reach down to it and to the bottom from wherever their top
        /// is, so the moves of UCAccountInfo hold. Done here rather than with anchors because Mono
        /// leaves hidden children out of anchoring.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            this.ucAccountInfo.Width = this.ucFavorites.Width = this.ucActiveMarkets.Width = this.ucMarketInfo.Width = this.ClientSize.Width;
            this.ucActiveMarkets.Top = this.ClientSize.Height - this.ucActiveMarkets.Height;
            this.ucFavorites.Height = Math.Max(0, this.ucActiveMarkets.Top - this.ucFavorites.Top);
            this.ucMarketInfo.Height = Math.Max(0, this.ClientSize.Height - this.ucMarketInfo.Top);
        }

        /// <summary>
        /// Shows the signed-in user in the account panel and puts the column in its home view. The
        /// in-play list stays hidden in practice mode, as SetTrainingMode leaves it.
        /// </summary>
        public void Render(BetfairUser user)
        {
            try
            {
                this.ucAccountInfo.Render(user);

                this.ucMarketInfo.Visible = false;
                this.ucFavorites.Visible = true;
                this.ucActiveMarkets.Visible = !((MainForm)this.ParentForm).IsTrainingMode;
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }
    }
}
