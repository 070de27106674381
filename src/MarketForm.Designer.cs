namespace CALTADEX.WindowsApp
{
    partial class MarketForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketForm));
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ucMarketInfo = new CALTADEX.WindowsApp.UserControls.UCMarketInfo();
            this.ucDetail = new CALTADEX.WindowsApp.UserControls.UCDetail();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 2;
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 358F));
            this.mainTableLayoutPanel.Controls.Add(this.ucMarketInfo, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.ucDetail, 0, 0);
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mainTableLayoutPanel.Size = new System.Drawing.Size(1008, 562);
            this.mainTableLayoutPanel.TabIndex = 0;
            // 
            // ucMarketInfo
            // 
            this.ucMarketInfo.AutoScroll = true;
            this.ucMarketInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.ucMarketInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucMarketInfo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucMarketInfo.Location = new System.Drawing.Point(660, 10);
            this.ucMarketInfo.Margin = new System.Windows.Forms.Padding(10);
            this.ucMarketInfo.Name = "ucMarketInfo";
            this.ucMarketInfo.Size = new System.Drawing.Size(338, 542);
            this.ucMarketInfo.TabIndex = 0;
            // 
            // ucDetail
            // 
            this.ucDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.ucDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDetail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucDetail.ForeColor = System.Drawing.Color.White;
            this.ucDetail.Location = new System.Drawing.Point(0, 0);
            this.ucDetail.Margin = new System.Windows.Forms.Padding(0);
            this.ucDetail.Name = "ucDetail";
            this.ucDetail.Size = new System.Drawing.Size(650, 562);
            this.ucDetail.TabIndex = 1;
            // 
            // MarketForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(39)))), ((int)(((byte)(49)))));
            this.ClientSize = new System.Drawing.Size(1008, 562);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1024, 600);
            this.Name = "MarketForm";
            this.Text = "MarketForm";
            this.Load += new System.EventHandler(this.MarketForm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MarketForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MarketForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarketForm_KeyDown);
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public CALTADEX.WindowsApp.UserControls.UCDetail ucDetail;
        public CALTADEX.WindowsApp.UserControls.UCMarketInfo ucMarketInfo;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;


    }
}
