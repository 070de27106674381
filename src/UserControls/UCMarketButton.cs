/*
 * Draws one clickable entry that is either a market, after Render(Market), or a favorite sport,
 * after the four-argument Render. In market mode, data bindings feed the market's status,
 * going-live flag and profit into the Status, GoingLive and Profit setters. Those setters run
 * ChangeText and ChangeProfit only when a value actually changes, and those methods toggle the
 * corner status icons and a thin coloured profit strip on the UI thread. The labels share mouse
 * and drag handlers, so dropping an entry onto another of the same mode swaps their places. The
 * close and window buttons hand the work to MainForm.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTADEX.WindowsApp.Properties;
using CALTADEX.WindowsApp.Betfair;
using CALTADEX.WindowsApp.Util;
using CALTADEX.WindowsApp.Languages;
using CALTADEX.WindowsApp.CustomControls;


namespace CALTADEX.WindowsApp.UserControls
{
    public class UCMarketButton : BaseUserControl
    {
        /// <summary>
        /// Set only by Render(Market) and left unset by favorite entries. ChangeProfit and
        /// windowButton_Click read it.
        /// </summary>
        private Market market;
        private string marketId;
        private string wallet;
        private string sportName;

        /// <summary>
        /// While true, the hover handlers leave the background image alone. Render(Market) sets it,
        /// and Load clears it.
        /// </summary>
        private bool selected;
        private bool isFavorite;
        /// <summary>
        /// Last status string received. The setter compares against it, so ChangeText runs only on
        /// a real change.
        /// </summary>
        private string status;
        private bool goingLive;
        /// <summary>
        /// Key used to find this favorite's entry in MainForm.SportsOrder when a drag reorders
        /// favorites.
        /// </summary>
        private string info;
        /// <summary>
        /// Position of a favorite in its parent panel's Controls, kept in step with SportsOrder by
        /// favoriteLabel_DragDrop.
        /// </summary>
        private int controlIndex;
        /// <summary>
        /// Render writes this field directly instead of using the setter, so resetting it to 0 does
        /// not call ChangeProfit. The panels are hidden by hand instead.
        /// </summary>
        private double profit;
        /// <summary>
        /// Drag threshold box centred on the last mouse-down point. Moving outside it with a button
        /// held starts a drag.
        /// </summary>
        private Rectangle dragBox;

        private IContainer components;
        private ImageButton closeButton;
        private Label nameLabel;
        private Label typeLabel;
        private Label favoriteLabel;
        private PictureBox livePictureBox;
        private PictureBox suspendedPictureBox;
        private PictureBox closedPictureBox;
        private PictureBox goingLivePictureBox;
        private Panel greenPanel;
        private Panel redPanel;
        private Panel neutralPanel;
        private ImageButton windowButton;


        #region [ Properties ]

        public string MarketId
        {
            get { return marketId; }
        }

        public string Wallet
        {
            get { return wallet; }
        }

        public string SportName
        {
            get { return sportName; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public bool IsFavorite
        {
            get { return isFavorite; }
        }

        public string Info
        {
            get { return info; }
        }

        public int ControlIndex
        {
            get { return controlIndex; }
            set { controlIndex = value; }
        }
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Maps both Portuguese and English status words onto the four status icons. A null status
        /// matches no case and falls to default, which hides every icon.
        /// </summary>
        private void ChangeText(string value)
        {
            // Re-enters itself through Invoke so the icons are only touched on the thread that
            // owns the control, whichever thread set Status.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => ChangeText(value)));
                return;
            }

            switch (value)
            {
                case "ACTIVO":
                case "ACTIVE":
                    livePictureBox.Visible = false;
                    suspendedPictureBox.Visible = false;
                    closedPictureBox.Visible = false;
                    // The going-live icon appears only in the active state. For example, ACTIVE
                    // with goingLive true shows it, while LIVE hides it.
                    goingLivePictureBox.Visible = goingLive;
                    break;
                case "EM DIRECTO":
                case "LIVE":
                    // Skips the reassignments when the live icon is already showing. The suspended
                    // and closed branches have the same guard.
                    if (!livePictureBox.Visible)
                    {
                        livePictureBox.Visible = true;
                        suspendedPictureBox.Visible = false;
                        closedPictureBox.Visible = false;
                        goingLivePictureBox.Visible = false;
                    }
                    break;
                case "SUSPENSO":
                case "SUSPENDED":
                    if (!suspendedPictureBox.Visible)
                    {
                        livePictureBox.Visible = false;
                        suspendedPictureBox.Visible = true;
                        closedPictureBox.Visible = false;
                        goingLivePictureBox.Visible = false;
                    }
                    break;
                case "FECHADO":
                case "CLOSED":
                    if (!closedPictureBox.Visible)
                    {
                        livePictureBox.Visible = false;
                        suspendedPictureBox.Visible = false;
                        closedPictureBox.Visible = true;
                        goingLivePictureBox.Visible = false;
                        // A closed market also clears the profit strip. ChangeProfit then leaves
                        // the strip hidden because the closed icon is visible.
                        neutralPanel.Visible = false;
                        greenPanel.Visible = false;
                        redPanel.Visible = false;
                    }
                    break;
                default:
                    livePictureBox.Visible = false;
                    suspendedPictureBox.Visible = false;
                    closedPictureBox.Visible = false;
                    goingLivePictureBox.Visible = false;
                    break;
            }
        }
        
        /// <summary>
        /// Picks one of the three overlapping strips from the sign of the profit. For example, -3.5
        /// shows red and 2 shows green. A value of 0 shows neutral when the market holds any back
        /// or lay bet, and otherwise shows nothing.
        /// </summary>
        private void ChangeProfit(double value)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new Action(() => ChangeProfit(value)));
                return;
            }

            if (!closedPictureBox.Visible)
            {
                if (value > 0)
                {
                    neutralPanel.Visible = false;
                    greenPanel.Visible = true;
                    redPanel.Visible = false;
                }
                else if (value < 0)
                {
                    neutralPanel.Visible = false;
                    greenPanel.Visible = false;
                    redPanel.Visible = true;
                }
                else
                {
                    if (market.BetsBack.Count > 0 || market.BetsLay.Count > 0)
                    {
                        neutralPanel.Visible = true;
                        greenPanel.Visible = false;
                        redPanel.Visible = false;
                    }
                    else
                    {
                        neutralPanel.Visible = false;
                        greenPanel.Visible = false;
                        redPanel.Visible = false;
                    }
                }
            }
        }
        
        #endregion

        /// <summary>
        /// Equality guard, so a repeated status does not redo the icon work.
        /// </summary>
        public string Status
        {
            get { return status; }
            set
            {
                if (status != value)
                {
                    status = value;
                    ChangeText(status);
                }
            }
        }

        /// <summary>
        /// A change here reruns ChangeText with the current status, because only the ACTIVE branch
        /// reads goingLive.
        /// </summary>
        public bool GoingLive
        {
            get { return goingLive; }
            set
            {
                if (goingLive != value)
                {
                    goingLive = value;
                    ChangeText(status);
                }
            }
        }

        /// <summary>
        /// Exact double comparison: any change at all, however small, refreshes the strip.
        /// </summary>
        public double Profit
        {
            get { return profit; }
            set
            {
                if (profit != value)
                {
                    profit = value;
                    ChangeProfit(profit);
                }
            }
        }

        public UCMarketButton()
        {
            InitializeComponent();
        }

        #region UI Events

        private void UCMarketButton_Load(object sender, EventArgs e)
        {
            selected = false;
            isFavorite = false;
        }

        /// <summary>
        /// Hooked to the Click of all three labels, so clicking any label raises this control's own
        /// Click, with null arguments.
        /// </summary>
        private void nameLabel_Click(object sender, EventArgs e)
        {
            this.OnClick(null);
        }

        /// <summary>
        /// Selected entries keep their highlight, so hover only swaps the image on unselected ones.
        /// </summary>
        private void UCMarketButton_MouseEnter(object sender, EventArgs e)
        {
            if (!selected)
            {
                BackgroundImage = Resources.market_hover;
            }
        }

        private void UCMarketButton_MouseLeave(object sender, EventArgs e)
        {
            if (!selected)
            {
                BackgroundImage = Resources.market;
            }
        }
        #endregion

        #region [ Methods ]

        /// <summary>
        /// Switches to favorite mode: a single centred label, no window button and no bindings.
        /// Shrinking the width from 182 to 162 moves the right-anchored close button, icons and
        /// strips left by 20. Clearing DataBindings stops a reused control from receiving updates
        /// from a market it showed before.
        /// </summary>
        public void Render(string id, string name, string info, int index)
        {
            Width = 162;
            isFavorite = true;
            favoriteLabel.Visible = true;
            nameLabel.Visible = false;
            typeLabel.Visible = false;

            windowButton.Visible = false;
            livePictureBox.Visible = false;
            suspendedPictureBox.Visible = false;
            
            marketId = id;
            sportName = name;
            this.info =info;
            this.controlIndex = index;
            favoriteLabel.Text = name;
            neutralPanel.Visible = false;
            greenPanel.Visible = false;
            redPanel.Visible = false;
            profit = 0;
            DataBindings.Clear();
        }

        /// <summary>
        /// Switches to market mode and shows "Hour Name" on the first line. Bindings are cleared
        /// before they are added, so rendering the same control again does not stack duplicate
        /// bindings. The entry ends up selected, with the hover image showing.
        /// </summary>
        public void Render(Market market)
        {
            Width = 182;
            this.market = market;
            this.isFavorite = false;
            favoriteLabel.Visible = false;
            nameLabel.Visible = true;
            typeLabel.Visible = true;

            marketId = market.Id;
            wallet = market.Wallet;
            nameLabel.Text = this.market.Hour + " " + this.market.Name;
            typeLabel.Text = this.market.Type;
            windowButton.Visible = true;
            livePictureBox.Visible = false;
            suspendedPictureBox.Visible = false;
            neutralPanel.Visible = false;
            greenPanel.Visible = false;
            redPanel.Visible = false;
            profit = 0;
            DataBindings.Clear();
            DataBindings.Add(new Binding("Status", this.market, "StatusText"));
            DataBindings.Add(new Binding("GoingLive", this.market, "GoingLive"));
            DataBindings.Add(new Binding("Profit", this.market, "Profit"));
            selected = true;
            BackgroundImage = Resources.market_hover;
        }

        /// <summary>
        /// Favorites need a Yes in the confirmation dialog before removal, while market entries are
        /// removed at once. Both paths cast ParentForm to MainForm and use its ucMenu.
        /// </summary>
        private void closeButton_Click(object sender, EventArgs e)
        {
            if (isFavorite)
            {
                MessageForm messageForm = new MessageForm(MainFormStrings.RemoveFromFavoritesMsg, MainFormStrings.RemoveFromFavoritesTitle, MessageBoxButtons.YesNo);

                if (messageForm.ShowDialog(ParentForm) == DialogResult.Yes)
                    ((MainForm)ParentForm).ucMenu.RemoveFavorite(marketId);
            }
            else
                ((MainForm)ParentForm).ucMenu.RemoveMarket(this);
        }

        /// <summary>
        /// Worked example: with a 4x4 system drag size and a press at (10,10), the box spans (8,8)
        /// to (12,12).
        /// </summary>
        private void favoriteLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // A drag carrying this button starts only once the pointer leaves this box with the
            // button held (favoriteLabel_MouseMove); a plain click arrives through nameLabel_Click.
            dragBox = new Rectangle(new Point(e.X - SystemInformation.DragSize.Width / 2, e.Y - SystemInformation.DragSize.Height / 2), SystemInformation.DragSize);
        }

        /// <summary>
        /// DoDragDrop passes this control as the payload and returns only when the drop ends.
        /// Exceptions are logged in the parent BaseForm's error list rather than thrown.
        /// </summary>
        private void favoriteLabel_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.None && !dragBox.Contains(e.Location))
                    DoDragDrop(this, DragDropEffects.Move);
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// Only a payload of type UCMarketButton is offered the Move effect. Anything else is
        /// refused.
        /// </summary>
        private void favoriteLabel_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(typeof(UCMarketButton)))
                {
                    e.Effect = DragDropEffects.Move;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }

        /// <summary>
        /// The destination is the parent of the label that received the drop, so this handler must
        /// only be attached to labels placed directly in a UCMarketButton. Entries of different
        /// modes are ignored.
        /// </summary>
        private void favoriteLabel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                UCMarketButton destination = (UCMarketButton)((Label)sender).Parent;
                UCMarketButton source = ((UCMarketButton)e.Data.GetData(typeof(UCMarketButton)));

                Panel parent = (Panel)destination.Parent;

                if (destination.IsFavorite == source.IsFavorite)
                {
                    if (destination != source)
                    {
                        if (destination.IsFavorite)
                        {
                            // Every source index is read before any child is moved. Example:
                            // destination at 1 and source at 4. Moving the destination to 4 shifts
                            // the source to 3, then the source moves to 1, giving a clean swap. If
                            // no SportsOrder entry matches an Info, Find returns null and the
                            // exception is logged below.
                            int destinationPosition = parent.Controls.IndexOf(destination);

                            destination.ControlIndex = parent.Controls.IndexOf(source);
                            ((MainForm)ParentForm).SportsOrder.Find(l => l.Info.Equals(destination.Info)).ControlIndex = parent.Controls.IndexOf(source);
                            parent.Controls.SetChildIndex(destination, parent.Controls.IndexOf(source));

                            ((MainForm)ParentForm).SportsOrder.Find(l => l.Info.Equals(source.Info)).ControlIndex = destinationPosition;
                            source.ControlIndex = destinationPosition;
                            parent.Controls.SetChildIndex(source, destinationPosition);
                        }
                        else
                        {
                            // Market entries are placed by absolute position, so swapping their
                            // Location exchanges them on screen.
                            Point tempPos = destination.Location;
                            destination.Location = source.Location;
                            source.Location = tempPos;
                        }
                    }
                    else
                    {
                        // A drag that ends on itself counts as a click.
                        OnClick(null);
                    }
                }
            }
            catch (Exception ex)
            {
                if (ParentForm != null)
                    ((BaseForm)ParentForm).AddErrorToList(ex.ToString());
            }
        }
        
        /// <summary>
        /// The window button is hidden in favorite mode, so market has been set whenever this
        /// handler can fire.
        /// </summary>
        private void windowButton_Click(object sender, EventArgs e)
        {
            ((MainForm)ParentForm).OpenMarketPopup(this, market);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container, if one exists, before the base cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All three labels share the same mouse, click and drag handlers and accept drops
        /// themselves, since they cover the control's face. The three strips overlap at (178,2),
        /// and the status icons sit together around (165,21), so the methods above keep at most one
        /// of each visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.typeLabel = new Label();
            this.closeButton = new ImageButton();
            this.favoriteLabel = new Label();
            this.livePictureBox = new PictureBox();
            this.suspendedPictureBox = new PictureBox();
            this.closedPictureBox = new PictureBox();
            this.goingLivePictureBox = new PictureBox();
            this.greenPanel = new Panel();
            this.redPanel = new Panel();
            this.neutralPanel = new Panel();
            this.windowButton = new ImageButton();
            ((ISupportInitialize)(this.closeButton)).BeginInit();
            ((ISupportInitialize)(this.livePictureBox)).BeginInit();
            ((ISupportInitialize)(this.suspendedPictureBox)).BeginInit();
            ((ISupportInitialize)(this.closedPictureBox)).BeginInit();
            ((ISupportInitialize)(this.goingLivePictureBox)).BeginInit();
            ((ISupportInitialize)(this.windowButton)).BeginInit();
            this.SuspendLayout();
            // 
            // nameLabel
            // 
            this.nameLabel.AllowDrop = true;
            this.nameLabel.AutoEllipsis = true;
            this.nameLabel.BackColor = Color.Transparent;
            this.nameLabel.Cursor = Cursors.Hand;
            this.nameLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.nameLabel.Location = new Point(3, 4);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new Size(135, 14);
            this.nameLabel.TabIndex = 1;
            this.nameLabel.Text = "16:00 Porto v Sporting";
            this.nameLabel.MouseLeave += new EventHandler(this.UCMarketButton_MouseLeave);
            this.nameLabel.DragDrop += new DragEventHandler(this.favoriteLabel_DragDrop);
            this.nameLabel.MouseDown += new MouseEventHandler(this.favoriteLabel_MouseDown);
            this.nameLabel.MouseMove += new MouseEventHandler(this.favoriteLabel_MouseMove);
            this.nameLabel.Click += new EventHandler(this.nameLabel_Click);
            this.nameLabel.DragEnter += new DragEventHandler(this.favoriteLabel_DragEnter);
            this.nameLabel.MouseEnter += new EventHandler(this.UCMarketButton_MouseEnter);
            // 
            // typeLabel
            // 
            this.typeLabel.AllowDrop = true;
            this.typeLabel.AutoEllipsis = true;
            this.typeLabel.BackColor = Color.Transparent;
            this.typeLabel.Cursor = Cursors.Hand;
            this.typeLabel.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.typeLabel.Location = new Point(3, 19);
            this.typeLabel.Name = "typeLabel";
            this.typeLabel.Size = new Size(135, 14);
            this.typeLabel.TabIndex = 2;
            this.typeLabel.Text = "Probabilidades";
            this.typeLabel.MouseLeave += new EventHandler(this.UCMarketButton_MouseLeave);
            this.typeLabel.DragDrop += new DragEventHandler(this.favoriteLabel_DragDrop);
            this.typeLabel.MouseDown += new MouseEventHandler(this.favoriteLabel_MouseDown);
            this.typeLabel.MouseMove += new MouseEventHandler(this.favoriteLabel_MouseMove);
            this.typeLabel.Click += new EventHandler(this.nameLabel_Click);
            this.typeLabel.DragEnter += new DragEventHandler(this.favoriteLabel_DragEnter);
            this.typeLabel.MouseEnter += new EventHandler(this.UCMarketButton_MouseEnter);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.closeButton.BackColor = Color.Transparent;
            this.closeButton.Cursor = Cursors.Default;
            this.closeButton.DialogResult = DialogResult.None;
            this.closeButton.DownImage = null;
            this.closeButton.HoverImage = Resources.X_hv;
            this.closeButton.Location = new Point(163, 4);
            this.closeButton.Name = "closeButton";
            this.closeButton.NormalImage = Resources.X_nm;
            this.closeButton.Size = new Size(15, 15);
            this.closeButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closeButton.TabIndex = 0;
            this.closeButton.TabStop = false;
            this.closeButton.TextColor = Color.Black;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // favoriteLabel
            // 
            this.favoriteLabel.AllowDrop = true;
            this.favoriteLabel.BackColor = Color.Transparent;
            this.favoriteLabel.Location = new Point(3, 4);
            this.favoriteLabel.Name = "favoriteLabel";
            this.favoriteLabel.Size = new Size(135, 29);
            this.favoriteLabel.TabIndex = 3;
            this.favoriteLabel.Text = "label1";
            this.favoriteLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.favoriteLabel.MouseLeave += new EventHandler(this.UCMarketButton_MouseLeave);
            this.favoriteLabel.DragDrop += new DragEventHandler(this.favoriteLabel_DragDrop);
            this.favoriteLabel.MouseDown += new MouseEventHandler(this.favoriteLabel_MouseDown);
            this.favoriteLabel.MouseMove += new MouseEventHandler(this.favoriteLabel_MouseMove);
            this.favoriteLabel.Click += new EventHandler(this.nameLabel_Click);
            this.favoriteLabel.DragEnter += new DragEventHandler(this.favoriteLabel_DragEnter);
            this.favoriteLabel.MouseEnter += new EventHandler(this.UCMarketButton_MouseEnter);
            // 
            // livePictureBox
            // 
            this.livePictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.livePictureBox.BackColor = Color.Transparent;
            this.livePictureBox.Cursor = Cursors.Default;
            this.livePictureBox.Image = Resources.live_navbar;
            this.livePictureBox.Location = new Point(165, 21);
            this.livePictureBox.Name = "livePictureBox";
            this.livePictureBox.Size = new Size(10, 10);
            this.livePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.livePictureBox.TabIndex = 4;
            this.livePictureBox.TabStop = false;
            this.livePictureBox.Visible = false;
            // 
            // suspendedPictureBox
            // 
            this.suspendedPictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.suspendedPictureBox.BackColor = Color.Transparent;
            this.suspendedPictureBox.Cursor = Cursors.Arrow;
            this.suspendedPictureBox.Image = Resources.susp_navbar;
            this.suspendedPictureBox.Location = new Point(165, 24);
            this.suspendedPictureBox.Name = "suspendedPictureBox";
            this.suspendedPictureBox.Size = new Size(11, 5);
            this.suspendedPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.suspendedPictureBox.TabIndex = 5;
            this.suspendedPictureBox.TabStop = false;
            this.suspendedPictureBox.Visible = false;
            // 
            // closedPictureBox
            // 
            this.closedPictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.closedPictureBox.BackColor = Color.Transparent;
            this.closedPictureBox.Cursor = Cursors.Default;
            this.closedPictureBox.Image = Resources.fechado_bar;
            this.closedPictureBox.Location = new Point(165, 21);
            this.closedPictureBox.Name = "closedPictureBox";
            this.closedPictureBox.Size = new Size(10, 10);
            this.closedPictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.closedPictureBox.TabIndex = 6;
            this.closedPictureBox.TabStop = false;
            this.closedPictureBox.Visible = false;
            // 
            // goingLivePictureBox
            // 
            this.goingLivePictureBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.goingLivePictureBox.BackColor = Color.Transparent;
            this.goingLivePictureBox.Cursor = Cursors.Default;
            this.goingLivePictureBox.Image = Resources.vai_entrar_bar;
            this.goingLivePictureBox.Location = new Point(165, 21);
            this.goingLivePictureBox.Name = "goingLivePictureBox";
            this.goingLivePictureBox.Size = new Size(10, 10);
            this.goingLivePictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            this.goingLivePictureBox.TabIndex = 7;
            this.goingLivePictureBox.TabStop = false;
            this.goingLivePictureBox.Visible = false;
            // 
            // greenPanel
            // 
            this.greenPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.greenPanel.BackColor = Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.greenPanel.Location = new Point(178, 2);
            this.greenPanel.Name = "greenPanel";
            this.greenPanel.Size = new Size(2, 34);
            this.greenPanel.TabIndex = 8;
            this.greenPanel.Visible = false;
            // 
            // redPanel
            // 
            this.redPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.redPanel.BackColor = Color.Red;
            this.redPanel.Location = new Point(178, 2);
            this.redPanel.Name = "redPanel";
            this.redPanel.Size = new Size(2, 34);
            this.redPanel.TabIndex = 9;
            this.redPanel.Visible = false;
            // 
            // neutralPanel
            // 
            this.neutralPanel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.neutralPanel.BackColor = Color.FromArgb(((int)(((byte)(207)))), ((int)(((byte)(211)))), ((int)(((byte)(246)))));
            this.neutralPanel.Location = new Point(178, 2);
            this.neutralPanel.Name = "neutralPanel";
            this.neutralPanel.Size = new Size(2, 34);
            this.neutralPanel.TabIndex = 10;
            this.neutralPanel.Visible = false;
            // 
            // windowButton
            // 
            this.windowButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.windowButton.BackColor = Color.Transparent;
            this.windowButton.Cursor = Cursors.Default;
            this.windowButton.DialogResult = DialogResult.None;
            this.windowButton.DownImage = null;
            this.windowButton.HoverImage = Resources.window_hv;
            this.windowButton.Location = new Point(146, 4);
            this.windowButton.Name = "windowButton";
            this.windowButton.NormalImage = Resources.window_nm;
            this.windowButton.Size = new Size(15, 15);
            this.windowButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.windowButton.TabIndex = 11;
            this.windowButton.TabStop = false;
            this.windowButton.TextColor = Color.Black;
            this.windowButton.Click += new EventHandler(this.windowButton_Click);
            // 
            // UCMarketButton
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(56, 67, 81);
            this.BackgroundImage = Resources.market;
            this.Controls.Add(this.windowButton);
            this.Controls.Add(this.neutralPanel);
            this.Controls.Add(this.redPanel);
            this.Controls.Add(this.greenPanel);
            this.Controls.Add(this.goingLivePictureBox);
            this.Controls.Add(this.closedPictureBox);
            this.Controls.Add(this.suspendedPictureBox);
            this.Controls.Add(this.livePictureBox);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.favoriteLabel);
            this.Controls.Add(this.typeLabel);
            this.Controls.Add(this.nameLabel);
            this.Cursor = Cursors.Hand;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = Color.White;
            this.Name = "UCMarketButton";
            this.Size = new Size(182, 37);
            this.Load += new EventHandler(this.UCMarketButton_Load);
            this.MouseLeave += new EventHandler(this.UCMarketButton_MouseLeave);
            this.MouseEnter += new EventHandler(this.UCMarketButton_MouseEnter);
            ((ISupportInitialize)(this.closeButton)).EndInit();
            ((ISupportInitialize)(this.livePictureBox)).EndInit();
            ((ISupportInitialize)(this.suspendedPictureBox)).EndInit();
            ((ISupportInitialize)(this.closedPictureBox)).EndInit();
            ((ISupportInitialize)(this.goingLivePictureBox)).EndInit();
            ((ISupportInitialize)(this.windowButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
