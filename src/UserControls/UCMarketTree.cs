/*
 * Shows event types as 26-pixel rows in contentPanel, which sits inside the clipping backPanel and
 * scrolls by moving its Top one row at a time. The list overload of Render rebuilds the rows. The
 * id overload filters the existing rows. The arrow buttons and the mouse wheel step Top. The Move
 * and Resize handlers on contentPanel run after every change to Top or Height; they show or hide
 * the arrow buttons and resize backPanel to fit them, and the scroll limits use that resized
 * height.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TL.BetfairAPI.TO;
using CALTADEX.WindowsApp.Util;

namespace CALTADEX.WindowsApp.UserControls
{
    public partial class UCMarketTree : BaseUserControl
    {
        public UCMarketTree()
        {
            InitializeComponent();
        }

        private void UCMarketTree_Load(object sender, EventArgs e)
        {
            contentPanel.MouseWheel += new MouseEventHandler(contentPanel_MouseWheel);
            // Giving contentPanel input focus lets it receive the wheel events attached above.
            contentPanel.Select();
        }

        public void contentPanel_MouseWheel(object sender, MouseEventArgs e)
        {
            // A negative Delta scrolls down one row; zero or positive scrolls up, which does
            // nothing once Top is 0.
            if (e.Delta < 0)
            {
                downButton_Click(null, null);
            }
            else
            {
                upButton_Click(null, null);
            }
        }

        public void Render(IList<EventTypeResult> eventItems)
        {
            try
            {
                contentPanel.SuspendLayout();
                contentPanel.Controls.Clear();
                contentPanel.Top = 0;

                List<System.Windows.Forms.Control> itens = new List<System.Windows.Forms.Control>();
                
                // Docked-top controls stack with the last one added at the top, so the descending
                // sort displays the names ascending from the top down.
                foreach(EventTypeResult model in eventItems.OrderByDescending(l => l.EventType.Name))
                {
                    UCMarketTreeNode uc = new UCMarketTreeNode();
                    // A ParentForm that is not a MainForm makes this cast throw; the catch below
                    // handles it.
                    uc.Render(model.EventType, (MainForm)ParentForm, contentPanel, this);
                    uc.Dock = DockStyle.Top;
                    uc.Height = 26;
                    itens.Add(uc);
                }

                contentPanel.Controls.AddRange(itens.ToArray());
                // For example, 10 events give a height of 260, and the Resize handler then decides
                // whether the down button is needed.
                contentPanel.Height = itens.Count * 26;

                contentPanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                // Errors go to the parent form's error list; with no parent they are dropped.
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// An id of "0" shows every row collapsed at 26 pixels each. Any other id hides all rows
        /// but the matching one and expands it. The panel takes that node's Height, or 0 when
        /// nothing matches.
        /// </summary>
        public void Render(string eventId)
        {
            try
            {
                contentPanel.SuspendLayout();
                contentPanel.Top = 0;

                int height = 0;
                // The designer's waitButton stays until the list overload clears it.
                foreach (UCMarketTreeNode uc in contentPanel.Controls.OfType<UCMarketTreeNode>())
                {
                    if (eventId == "0")
                    {
                        uc.Collapse();
                        uc.Visible = true;
                        height += 26;
                    }
                    else
                    {
                        if (uc.EventId != eventId)
                            uc.Visible = false;
                        else
                        {
                            uc.Visible = true;
                            uc.Expand();
                            height = uc.Height;
                        }
                    }
                }

                contentPanel.Height = height;

                contentPanel.ResumeLayout();
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            // Scrolling up stops once the content's top edge reaches the viewport.
            if (contentPanel.Top < 0)
            {
                contentPanel.SuspendLayout();
                contentPanel.Top += 26;
                contentPanel.ResumeLayout();
            }
        }

        private void downButton_Click(object sender, EventArgs e)
        {
            // The content's bottom is Height plus Y. For example, with Height 260, Top -52 and
            // backPanel 180, the bottom is 208 > 180, so Top steps to -78.
            if (contentPanel.Height + contentPanel.Location.Y > backPanel.Height)
            {
                contentPanel.SuspendLayout();
                contentPanel.Top -= 26;
                contentPanel.ResumeLayout();
            }
        }

        private void contentPanel_Resize(object sender, EventArgs e)
        {
            // The Visible checks keep the 19-pixel space for the down button from being taken or
            // returned twice.
            if (contentPanel.Height + contentPanel.Location.Y > backPanel.Height && !downButton.Visible)
            {
                downButton.Visible = true;
                backPanel.Height = backPanel.Height - 19;
            }
            else
            {
                if (contentPanel.Height + contentPanel.Location.Y <= backPanel.Height && downButton.Visible)
                {
                    downButton.Visible = false;
                    // Stopping the timer ends any held repeat on a button that has just been
                    // hidden.
                    downButton.timer.Enabled = false;
                    backPanel.Height = backPanel.Height + 19;
                }
            }
        }

        private void contentPanel_Move(object sender, EventArgs e)
        {
            if (contentPanel.Top < 0 && !upButton.Visible)
            {
                upButton.Visible = true;
                // The up button takes the top 16 pixels, so the title and viewport shift down and
                // the viewport shrinks by that amount; the branch below reverses this.
                titleButton.Top = 16;
                backPanel.Top = 44;
                backPanel.Height = backPanel.Height - 16;
            }
            else
            {
                if (contentPanel.Top >= 0 && upButton.Visible)
                {
                    upButton.Visible = false;
                    upButton.timer.Enabled = false;
                    titleButton.Top = 0;
                    backPanel.Top = 28;
                    backPanel.Height = backPanel.Height + 16;
                }
            }

            // This repeats the overflow check because backPanel's height may have just changed.
            if (contentPanel.Height + contentPanel.Location.Y > backPanel.Height && !downButton.Visible)
            {
                downButton.Visible = true;
                backPanel.Height = backPanel.Height - 19;
            }
            else
            {
                if (contentPanel.Height + contentPanel.Location.Y <= backPanel.Height && downButton.Visible)
                {
                    downButton.Visible = false;
                    downButton.timer.Enabled = false;
                    backPanel.Height = backPanel.Height + 19;
                }
            }
        }
    }
}
