using System;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCBackBets : BaseUserControl
    {
        #region Attributes

        /// <summary>
        /// Stays null until the binding pushes a value; the setter shows null as an empty string.
        /// </summary>
        private string avg = null;

        #endregion Attributes
        #region Properties

        public string Avg
        {
            get { return avg; }
            // ChangeText runs even when the value is unchanged, so every value the binding pushes
            // re-applies the header text.
            set
            {
                if (avg != value)
                {
                    avg = value;
                }

                ChangeText(titleButton, avg ?? "");
            }
        }


        #endregion Properties

        #region Constructors

        public UCBackBets()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Private Methods

        private void UCBackBets_Load(object sender, EventArgs e)
        {
            backBetsDataGridView.AutoGenerateColumns = false;
        }

        #endregion Private Methods

        #region Public Methods

        public void Locked()
        {
            backBetsDataGridView.DataSource = null;
        }


        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            // The image index is picked from the height before it changes: 1 while expanded, 0
            // while collapsed.
            titleButton.ImageIndex = this.Height > 30 ? 1 : 0;
            Height = this.Height > 30 ? 30 : 159;
            ResumeLayout();
            if (this.Height == 30)
            {
                // Collapsing drops from 159 to 30, so the parent shrinks by the same 129;
                // expanding leaves the parent's height alone.
                this.Parent.Height -= 129;
            }
        }

        public void Render(Market market, SyncBindingList<Bet> bets)
        {
            backBetsDataGridView.DataSource = bets;
            backBetsDataGridView.AllowUserToAddRows = false;
            backBetsDataGridView.ClearSelection();
            // Keeps the caption up to the character before "(", so "Back (x)" gives "Back". A
            // caption with no "(" makes the length negative and Substring throws.
            titleButton.Text = Languages.MainFormStrings.MatchedBetsBack.Substring(0, Languages.MainFormStrings.MatchedBetsBack.IndexOf("(") - 1).Trim();
            // Clearing first lets Render run more than once; adding a second binding to "Avg"
            // would throw.
            DataBindings.Clear();
            this.DataBindings.Add(new Binding("Avg", market, ((BaseForm)ParentForm).BetDefinition.FractionalOdds ? "AvgBackBetsFractional" : "AvgBackBets"));
        }

        #endregion Public Methods

        private void ChangeText(Control control, string value)
        {
            if (this.InvokeRequired)
            {
                // Runs the update on the UI thread when the value arrives from another thread.
                this.Invoke(new Action(() => ChangeText(control, value)));
                return;
            }

            double nval = 0;
            // Only a fraction other than "-1/1" or a number above 1 changes the header. Values
            // such as "1", "0" or "" leave the previous text in place.
            if ((value.Equals("-1/1") == false && value.Contains("/")) || (double.TryParse(value, out nval) && nval > 1))
            {
                control.Text = string.Format(Languages.MainFormStrings.MatchedBetsBack, value);
            }
        }

        private void backBetsDataGridView_MouseEnter(object sender, EventArgs e)
        {
            backBetsDataGridView.Focus();
        }

        private void backBetsDataGridView_MouseLeave(object sender, EventArgs e)
        {
            titleButton.Focus();
        }
    }
}
