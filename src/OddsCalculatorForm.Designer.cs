namespace CALTADEX.WindowsApp
{
    partial class OddsCalculatorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OddsCalculatorForm));
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.awayTeamLabel = new System.Windows.Forms.Label();
            this.separatorLabel = new System.Windows.Forms.Label();
            this.homeTeamLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tlToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.stakeTextBox = new System.Windows.Forms.TextBox();
            this.homeTextBox = new System.Windows.Forms.TextBox();
            this.drawTextBox = new System.Windows.Forms.TextBox();
            this.awayTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.homeProbLabel = new System.Windows.Forms.Label();
            this.drawProbLabel = new System.Windows.Forms.Label();
            this.awayProbLabel = new System.Windows.Forms.Label();
            this.homeCalcLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.drawCalcLabel = new System.Windows.Forms.Label();
            this.awayCalcLabel = new System.Windows.Forms.Label();
            this.homeOddLabel = new System.Windows.Forms.Label();
            this.drawOddLabel = new System.Windows.Forms.Label();
            this.awayOddLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.homeValueLabel = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.drawValueLabel = new System.Windows.Forms.Label();
            this.awayValueLabel = new System.Windows.Forms.Label();
            this.homeBetLabel = new System.Windows.Forms.Label();
            this.drawBetLabel = new System.Windows.Forms.Label();
            this.awayBetLabel = new System.Windows.Forms.Label();
            this.closeButton = new CALTADEX.WindowsApp.CustomControls.ImageButton();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.scoreboard_back;
            this.panel1.Controls.Add(this.awayTeamLabel);
            this.panel1.Controls.Add(this.separatorLabel);
            this.panel1.Controls.Add(this.homeTeamLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // awayTeamLabel
            // 
            this.awayTeamLabel.AutoEllipsis = true;
            this.awayTeamLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayTeamLabel, "awayTeamLabel");
            this.awayTeamLabel.Name = "awayTeamLabel";
            // 
            // separatorLabel
            // 
            this.separatorLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.separatorLabel, "separatorLabel");
            this.separatorLabel.ForeColor = System.Drawing.Color.FromArgb(180, 229, 0);
            this.separatorLabel.Name = "separatorLabel";
            // 
            // homeTeamLabel
            // 
            this.homeTeamLabel.AutoEllipsis = true;
            this.homeTeamLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeTeamLabel, "homeTeamLabel");
            this.homeTeamLabel.Name = "homeTeamLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(180, 229, 0);
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Name = "label3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::CALTADEX.WindowsApp.Properties.Resources.tooltip;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.tlToolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Name = "label5";
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Name = "label4";
            // 
            // stakeTextBox
            // 
            this.stakeTextBox.BackColor = System.Drawing.Color.FromArgb(44, 58, 72);
            this.stakeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.stakeTextBox, "stakeTextBox");
            this.stakeTextBox.ForeColor = System.Drawing.Color.White;
            this.stakeTextBox.Name = "stakeTextBox";
            this.stakeTextBox.TextChanged += new System.EventHandler(this.stakeTextBox_TextChanged);
            this.stakeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.stakeTextBox_KeyPress);
            // 
            // homeTextBox
            // 
            this.homeTextBox.BackColor = System.Drawing.Color.FromArgb(44, 58, 72);
            this.homeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.homeTextBox, "homeTextBox");
            this.homeTextBox.ForeColor = System.Drawing.Color.White;
            this.homeTextBox.Name = "homeTextBox";
            this.homeTextBox.TextChanged += new System.EventHandler(this.probTextBox_TextChanged);
            this.homeTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.probTextBox_KeyPress);
            // 
            // drawTextBox
            // 
            this.drawTextBox.BackColor = System.Drawing.Color.FromArgb(44, 58, 72);
            this.drawTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.drawTextBox, "drawTextBox");
            this.drawTextBox.ForeColor = System.Drawing.Color.White;
            this.drawTextBox.Name = "drawTextBox";
            this.drawTextBox.TextChanged += new System.EventHandler(this.probTextBox_TextChanged);
            this.drawTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.probTextBox_KeyPress);
            // 
            // awayTextBox
            // 
            this.awayTextBox.BackColor = System.Drawing.Color.FromArgb(44, 58, 72);
            this.awayTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.awayTextBox, "awayTextBox");
            this.awayTextBox.ForeColor = System.Drawing.Color.White;
            this.awayTextBox.Name = "awayTextBox";
            this.awayTextBox.TextChanged += new System.EventHandler(this.probTextBox_TextChanged);
            this.awayTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.probTextBox_KeyPress);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Name = "label7";
            // 
            // homeProbLabel
            // 
            this.homeProbLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeProbLabel, "homeProbLabel");
            this.homeProbLabel.ForeColor = System.Drawing.Color.White;
            this.homeProbLabel.Name = "homeProbLabel";
            // 
            // drawProbLabel
            // 
            this.drawProbLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.drawProbLabel, "drawProbLabel");
            this.drawProbLabel.ForeColor = System.Drawing.Color.White;
            this.drawProbLabel.Name = "drawProbLabel";
            // 
            // awayProbLabel
            // 
            this.awayProbLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayProbLabel, "awayProbLabel");
            this.awayProbLabel.ForeColor = System.Drawing.Color.White;
            this.awayProbLabel.Name = "awayProbLabel";
            // 
            // homeCalcLabel
            // 
            this.homeCalcLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeCalcLabel, "homeCalcLabel");
            this.homeCalcLabel.ForeColor = System.Drawing.Color.White;
            this.homeCalcLabel.Name = "homeCalcLabel";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Name = "label9";
            // 
            // drawCalcLabel
            // 
            this.drawCalcLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.drawCalcLabel, "drawCalcLabel");
            this.drawCalcLabel.ForeColor = System.Drawing.Color.White;
            this.drawCalcLabel.Name = "drawCalcLabel";
            // 
            // awayCalcLabel
            // 
            this.awayCalcLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayCalcLabel, "awayCalcLabel");
            this.awayCalcLabel.ForeColor = System.Drawing.Color.White;
            this.awayCalcLabel.Name = "awayCalcLabel";
            // 
            // homeOddLabel
            // 
            this.homeOddLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeOddLabel, "homeOddLabel");
            this.homeOddLabel.ForeColor = System.Drawing.Color.White;
            this.homeOddLabel.Name = "homeOddLabel";
            // 
            // drawOddLabel
            // 
            this.drawOddLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.drawOddLabel, "drawOddLabel");
            this.drawOddLabel.ForeColor = System.Drawing.Color.White;
            this.drawOddLabel.Name = "drawOddLabel";
            // 
            // awayOddLabel
            // 
            this.awayOddLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayOddLabel, "awayOddLabel");
            this.awayOddLabel.ForeColor = System.Drawing.Color.White;
            this.awayOddLabel.Name = "awayOddLabel";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Name = "label12";
            // 
            // homeValueLabel
            // 
            this.homeValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.homeValueLabel, "homeValueLabel");
            this.homeValueLabel.ForeColor = System.Drawing.Color.White;
            this.homeValueLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.odd_green;
            this.homeValueLabel.Name = "homeValueLabel";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Name = "label13";
            // 
            // drawValueLabel
            // 
            this.drawValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.drawValueLabel, "drawValueLabel");
            this.drawValueLabel.ForeColor = System.Drawing.Color.White;
            this.drawValueLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.odd_red;
            this.drawValueLabel.Name = "drawValueLabel";
            // 
            // awayValueLabel
            // 
            this.awayValueLabel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.awayValueLabel, "awayValueLabel");
            this.awayValueLabel.ForeColor = System.Drawing.Color.White;
            this.awayValueLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.odd_green;
            this.awayValueLabel.Name = "awayValueLabel";
            // 
            // homeBetLabel
            // 
            this.homeBetLabel.BackColor = System.Drawing.Color.Transparent;
            this.homeBetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.homeBetLabel, "homeBetLabel");
            this.homeBetLabel.ForeColor = System.Drawing.Color.White;
            this.homeBetLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.bet_green;
            this.homeBetLabel.Name = "homeBetLabel";
            this.homeBetLabel.Click += new System.EventHandler(this.homeBetLabel_Click);
            // 
            // drawBetLabel
            // 
            this.drawBetLabel.BackColor = System.Drawing.Color.Transparent;
            this.drawBetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.drawBetLabel, "drawBetLabel");
            this.drawBetLabel.ForeColor = System.Drawing.Color.White;
            this.drawBetLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.bet_green;
            this.drawBetLabel.Name = "drawBetLabel";
            this.drawBetLabel.Click += new System.EventHandler(this.drawBetLabel_Click);
            // 
            // awayBetLabel
            // 
            this.awayBetLabel.BackColor = System.Drawing.Color.Transparent;
            this.awayBetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.awayBetLabel, "awayBetLabel");
            this.awayBetLabel.ForeColor = System.Drawing.Color.White;
            this.awayBetLabel.Image = global::CALTADEX.WindowsApp.Properties.Resources.bet_yellow;
            this.awayBetLabel.Name = "awayBetLabel";
            this.awayBetLabel.Click += new System.EventHandler(this.awayBetLabel_Click);
            // 
            // closeButton
            // 
            this.closeButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.None;
            this.closeButton.DownImage = null;
            this.closeButton.HoverImage = global::CALTADEX.WindowsApp.Properties.Resources.close;
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.Name = "closeButton";
            this.closeButton.NormalImage = global::CALTADEX.WindowsApp.Properties.Resources.close_hover;
            this.closeButton.TabStop = false;
            this.closeButton.TextColor = System.Drawing.Color.Black;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // OddsCalculatorForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImage = global::CALTADEX.WindowsApp.Properties.Resources.base_calculadora;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.awayBetLabel);
            this.Controls.Add(this.drawBetLabel);
            this.Controls.Add(this.homeBetLabel);
            this.Controls.Add(this.awayValueLabel);
            this.Controls.Add(this.drawValueLabel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.homeValueLabel);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.drawOddLabel);
            this.Controls.Add(this.awayOddLabel);
            this.Controls.Add(this.homeOddLabel);
            this.Controls.Add(this.drawCalcLabel);
            this.Controls.Add(this.awayCalcLabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.homeCalcLabel);
            this.Controls.Add(this.drawProbLabel);
            this.Controls.Add(this.awayProbLabel);
            this.Controls.Add(this.homeProbLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.awayTextBox);
            this.Controls.Add(this.drawTextBox);
            this.Controls.Add(this.homeTextBox);
            this.Controls.Add(this.stakeTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OddsCalculatorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.OddsCalculatorForm_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label separatorLabel;
        private System.Windows.Forms.Label homeTeamLabel;
        private System.Windows.Forms.Label awayTeamLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolTip tlToolTip;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox stakeTextBox;
        private System.Windows.Forms.TextBox homeTextBox;
        private System.Windows.Forms.TextBox drawTextBox;
        private System.Windows.Forms.TextBox awayTextBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label homeProbLabel;
        private System.Windows.Forms.Label drawProbLabel;
        private System.Windows.Forms.Label awayProbLabel;
        private System.Windows.Forms.Label homeCalcLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label drawCalcLabel;
        private System.Windows.Forms.Label awayCalcLabel;
        private System.Windows.Forms.Label homeOddLabel;
        private System.Windows.Forms.Label drawOddLabel;
        private System.Windows.Forms.Label awayOddLabel;
        private System.Windows.Forms.Label label12;
        private CALTADEX.WindowsApp.CustomControls.ImageButton closeButton;
        private System.Windows.Forms.Label homeValueLabel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label drawValueLabel;
        private System.Windows.Forms.Label awayValueLabel;
        private System.Windows.Forms.Label homeBetLabel;
        private System.Windows.Forms.Label drawBetLabel;
        private System.Windows.Forms.Label awayBetLabel;
    }
}
