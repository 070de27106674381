/*
 * Shows a bound list of selections in a grid with their odds, profit and ladder index, and lets
 * the user assign a row to a ladder slot through the hosting BaseForm's SetMarketLadder. Render
 * binds the data, picks the right-click menu for the view mode and chooses which profit property
 * the ProfitText column reads. The menu handlers pass the selected row's Id and Handicap along
 * with a slot number, then clear the selection. The title button toggles the control between
 * heights of 30 and 159 pixels. Errors caught in the handlers are passed to the parent form's
 * AddErrorToList when a parent form exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Betfair;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCLadderSelector : BaseUserControl
    {
        public UCLadderSelector()
        {
            InitializeComponent();
        }

        private void UCLadderSelector_Load(object sender, EventArgs e)
        {
            // With this off, binding fills only the designer columns, matched by DataPropertyName,
            // instead of adding a column for every public property of Selection.
            this.marketDataGridView.AutoGenerateColumns = false;
        }


        public void Locked()
        {
            // Dropping the DataSource empties the grid until Render binds a list again.
            this.marketDataGridView.DataSource = null;
        }
        public void toggleSubMenu_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Traced: at 159, image index 1 is set and the height becomes 30; at 30, image index 0
            // is set and the height becomes 159.
            titleButton.ImageIndex =this.Height > 30 ? 1 : 0;
            this.Height = this.Height > 30 ? 30 : 130 + 29;
            this.ResumeLayout();
            if( this.Height == 30) {
                // Only collapsing changes the parent, shrinking it by 159 − 30 = 129 pixels;
                // expanding here leaves the parent's height unchanged.
                this.Parent.Height -= ((130+29) - 30);
            } 
        }

        public void Expanded()
        {
            this.SuspendLayout();
            titleButton.ImageIndex = 1;
            // Forces the expanded height and image index 1, and leaves the parent's height
            // unchanged.
            this.Height =  130 + 29;
            this.ResumeLayout();
        }

        private void marketDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == this.marketDataGridView.Columns["ProfitText"].Index)
                {
                    // A profit of 0 is shown in black, a negative value in red and a positive one
                    // in forest green, then it is formatted as currency for the current culture.
                    // The cast throws if the cell does not hold a boxed double, and that exception
                    // is caught below.
                    e.CellStyle.ForeColor = (double)e.Value == 0 ? Color.Black : ((double)e.Value < 0 ? Color.Red : Color.ForestGreen);
                    e.Value = ((double)e.Value).ToString("C");
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void marketDataGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right-click on an unselected cell moves the single selection to that row,
                    // so the context menu acts on the row under the pointer.
                    DataGridView.HitTestInfo hit = this.marketDataGridView.HitTest(e.X, e.Y);
                    if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0)
                    {
                        if (this.marketDataGridView.Rows[hit.RowIndex].Selected == false)
                        {
                            this.marketDataGridView.ClearSelection();
                            this.marketDataGridView.Rows[hit.RowIndex].Selected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void setLadder1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The unboxing casts need the Id cell to hold a long and the Handicap cell to hold a
            // double. The slot number is the only difference between the five handlers.
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 1);
                this.marketDataGridView.ClearSelection();
            }
        }

        private void setLadder2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 2);
                this.marketDataGridView.ClearSelection();
            }
        }

        private void setLadder3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 3);
                this.marketDataGridView.ClearSelection();
            }
        }

        private void setLadder4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 4);
                this.marketDataGridView.ClearSelection();
            }
        }

        private void setLadder5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 5);
                this.marketDataGridView.ClearSelection();
            }
        }

        public void Render(SyncBindingList<Selection> selections, ViewMode viewMode)
        {
            // LADDER view gets the five-slot menu; any other view gets the single-item menu, which
            // always sets slot 1.
            this.marketDataGridView.ContextMenuStrip = viewMode == ViewMode.LADDER ? contextMenuStrip1 : contextMenuStrip2;
            // Needs ParentForm to be a BaseForm here, because there is no null check before
            // BetDefinition is read.
            marketDataGridView.Columns["ProfitText"].DataPropertyName = ((BaseForm)this.ParentForm).BetDefinition.BetfairCommission ? "ProfitCommission" : "Profit";
            this.marketDataGridView.DataSource = selections;
            this.marketDataGridView.AllowUserToAddRows = false;
            this.marketDataGridView.ClearSelection();
		}

        public void SetBetfairCommission(bool active)
        {
            try
            {
                // Switches the profit column's binding on an existing grid without rebinding the
                // data.
                marketDataGridView.Columns["ProfitText"].DataPropertyName = active ? "ProfitCommission" : "Profit";
            }
            catch (Exception ex)
            {
                if (this.ParentForm != null)
                    ((BaseForm)this.ParentForm).AddErrorToList(ex.ToString());
			}
        }

        private void marketDataGridView_MouseEnter(object sender, EventArgs e)
        {
            // Focus follows the pointer: the grid gets it on enter and the title button gets it
            // back on leave.
            this.marketDataGridView.Focus();
        }

        private void marketDataGridView_MouseLeave(object sender, EventArgs e)
        {
            this.titleButton.Focus();
        }

        private void definirLadderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the slot-1 handler above, used by the menu for views other than LADDER.
            if (this.marketDataGridView.SelectedRows.Count > 0)
            {
                ((BaseForm)this.ParentForm).SetMarketLadder((long)this.marketDataGridView.SelectedRows[0].Cells["Id"].Value, (double)this.marketDataGridView.SelectedRows[0].Cells["Handicap"].Value, 1);
                this.marketDataGridView.ClearSelection();
            }

        }
    }
}
