namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCChart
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCChart));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tradeChartLabel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.welvonorChart2Label = new System.Windows.Forms.Label();
            this.ucWelvonorGraph2 = new UCWelvonorGraph2();
            this.ucTraderChart = new UCTraderChart();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.candlestickChartLabel = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.marketChartLabel = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.welvonorChartLabel = new System.Windows.Forms.Label();
            this.ucWelvonorGraph = new UCWelvonorGraph();
            this.ucLiveGraph = new UCLiveGraph();
            this.ucWelvonorGraph3 = new UCWelvonorGraph3();
            this.ucLadderItem = new UCLadderItemExtend();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.panel6);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.ucWelvonorGraph2);
            this.panel2.Controls.Add(this.ucTraderChart);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // panel6
            // 
            this.panel6.AccessibleDescription = null;
            this.panel6.AccessibleName = null;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.panel6.BackgroundImage = null;
            this.panel6.Controls.Add(this.tradeChartLabel);
            this.panel6.Font = null;
            this.panel6.ForeColor = System.Drawing.Color.White;
            this.panel6.Name = "panel6";
            // 
            // tradeChartLabel
            // 
            this.tradeChartLabel.AccessibleDescription = null;
            this.tradeChartLabel.AccessibleName = null;
            resources.ApplyResources(this.tradeChartLabel, "tradeChartLabel");
            this.tradeChartLabel.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.tradeChartLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tradeChartLabel.Font = null;
            this.tradeChartLabel.Name = "tradeChartLabel";
            this.tradeChartLabel.Click += new System.EventHandler(this.tradeChartLabel_Click);
            // 
            // panel3
            // 
            this.panel3.AccessibleDescription = null;
            this.panel3.AccessibleName = null;
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.panel3.BackgroundImage = null;
            this.panel3.Controls.Add(this.welvonorChart2Label);
            this.panel3.Font = null;
            this.panel3.ForeColor = System.Drawing.Color.White;
            this.panel3.Name = "panel3";
            // 
            // welvonorChart2Label
            // 
            this.welvonorChart2Label.AccessibleDescription = null;
            this.welvonorChart2Label.AccessibleName = null;
            resources.ApplyResources(this.welvonorChart2Label, "welvonorChart2Label");
            this.welvonorChart2Label.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.welvonorChart2Label.Cursor = System.Windows.Forms.Cursors.Hand;
            this.welvonorChart2Label.Font = null;
            this.welvonorChart2Label.Name = "welvonorChart2Label";
            this.welvonorChart2Label.Click += new System.EventHandler(this.welvonorChart2Label_Click);
            // 
            // ucWelvonorGraph2
            // 
            this.ucWelvonorGraph2.AccessibleDescription = null;
            this.ucWelvonorGraph2.AccessibleName = null;
            resources.ApplyResources(this.ucWelvonorGraph2, "ucWelvonorGraph2");
            this.ucWelvonorGraph2.BackColor = System.Drawing.Color.White;
            this.ucWelvonorGraph2.BackgroundImage = null;
            this.ucWelvonorGraph2.ForeColor = System.Drawing.Color.Black;
            this.ucWelvonorGraph2.Name = "ucWelvonorGraph2";
            // 
            // ucTraderChart
            // 
            this.ucTraderChart.AccessibleDescription = null;
            this.ucTraderChart.AccessibleName = null;
            resources.ApplyResources(this.ucTraderChart, "ucTraderChart");
            this.ucTraderChart.BackColor = System.Drawing.Color.White;
            this.ucTraderChart.BackgroundImage = null;
            this.ucTraderChart.ForeColor = System.Drawing.Color.Black;
            this.ucTraderChart.Name = "ucTraderChart";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.ucWelvonorGraph);
            this.panel1.Controls.Add(this.ucLiveGraph);
            this.panel1.Controls.Add(this.ucWelvonorGraph3);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // panel7
            // 
            this.panel7.AccessibleDescription = null;
            this.panel7.AccessibleName = null;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.panel7.BackgroundImage = null;
            this.panel7.Controls.Add(this.candlestickChartLabel);
            this.panel7.Font = null;
            this.panel7.ForeColor = System.Drawing.Color.White;
            this.panel7.Name = "panel7";
            // 
            // candlestickChartLabel
            // 
            this.candlestickChartLabel.AccessibleDescription = null;
            this.candlestickChartLabel.AccessibleName = null;
            resources.ApplyResources(this.candlestickChartLabel, "candlestickChartLabel");
            this.candlestickChartLabel.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.candlestickChartLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.candlestickChartLabel.Font = null;
            this.candlestickChartLabel.Name = "candlestickChartLabel";
            this.candlestickChartLabel.Click += new System.EventHandler(this.candlestickChartLabel_Click);
            // 
            // panel4
            // 
            this.panel4.AccessibleDescription = null;
            this.panel4.AccessibleName = null;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.panel4.BackgroundImage = null;
            this.panel4.Controls.Add(this.marketChartLabel);
            this.panel4.Font = null;
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.Name = "panel4";
            // 
            // marketChartLabel
            // 
            this.marketChartLabel.AccessibleDescription = null;
            this.marketChartLabel.AccessibleName = null;
            resources.ApplyResources(this.marketChartLabel, "marketChartLabel");
            this.marketChartLabel.BackColor = System.Drawing.Color.FromArgb(77, 85, 97);
            this.marketChartLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.marketChartLabel.Font = null;
            this.marketChartLabel.Name = "marketChartLabel";
            this.marketChartLabel.Click += new System.EventHandler(this.marketChartLabel_Click);
            // 
            // panel5
            // 
            this.panel5.AccessibleDescription = null;
            this.panel5.AccessibleName = null;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.panel5.BackgroundImage = null;
            this.panel5.Controls.Add(this.welvonorChartLabel);
            this.panel5.Font = null;
            this.panel5.ForeColor = System.Drawing.Color.White;
            this.panel5.Name = "panel5";
            // 
            // welvonorChartLabel
            // 
            this.welvonorChartLabel.AccessibleDescription = null;
            this.welvonorChartLabel.AccessibleName = null;
            resources.ApplyResources(this.welvonorChartLabel, "welvonorChartLabel");
            this.welvonorChartLabel.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.welvonorChartLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.welvonorChartLabel.Font = null;
            this.welvonorChartLabel.Name = "welvonorChartLabel";
            this.welvonorChartLabel.Click += new System.EventHandler(this.welvonorChartLabel_Click);
            // 
            // ucWelvonorGraph
            // 
            this.ucWelvonorGraph.AccessibleDescription = null;
            this.ucWelvonorGraph.AccessibleName = null;
            resources.ApplyResources(this.ucWelvonorGraph, "ucWelvonorGraph");
            this.ucWelvonorGraph.BackColor = System.Drawing.Color.White;
            this.ucWelvonorGraph.BackgroundImage = null;
            this.ucWelvonorGraph.Name = "ucWelvonorGraph";
            // 
            // ucLiveGraph
            // 
            this.ucLiveGraph.AccessibleDescription = null;
            this.ucLiveGraph.AccessibleName = null;
            resources.ApplyResources(this.ucLiveGraph, "ucLiveGraph");
            this.ucLiveGraph.BackColor = System.Drawing.Color.White;
            this.ucLiveGraph.BackgroundImage = null;
            this.ucLiveGraph.Name = "ucLiveGraph";
            // 
            // ucWelvonorGraph3
            // 
            this.ucWelvonorGraph3.AccessibleDescription = null;
            this.ucWelvonorGraph3.AccessibleName = null;
            resources.ApplyResources(this.ucWelvonorGraph3, "ucWelvonorGraph3");
            this.ucWelvonorGraph3.BackColor = System.Drawing.Color.White;
            this.ucWelvonorGraph3.BackgroundImage = null;
            this.ucWelvonorGraph3.ForeColor = System.Drawing.Color.Black;
            this.ucWelvonorGraph3.Name = "ucWelvonorGraph3";
            // 
            // ucLadderItem
            // 
            this.ucLadderItem.AccessibleDescription = null;
            this.ucLadderItem.AccessibleName = null;
            resources.ApplyResources(this.ucLadderItem, "ucLadderItem");
            this.ucLadderItem.BackColor = System.Drawing.Color.White;
            this.ucLadderItem.BackgroundImage = null;
            this.ucLadderItem.BackOverround = null;
            this.ucLadderItem.ForeColor = System.Drawing.Color.Black;
            this.ucLadderItem.Jockey = null;
            this.ucLadderItem.LastPrice = null;
            this.ucLadderItem.LayOverround = null;
            this.ucLadderItem.Name = "ucLadderItem";
            this.ucLadderItem.Profit = 0D;
            this.ucLadderItem.SelectionName = null;
            this.ucLadderItem.TotalMatched = null;
            this.ucLadderItem.WhatIf = 0D;
            // 
            // UCChart
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(56, 67, 81);
            this.BackgroundImage = null;
            this.Controls.Add(this.ucLadderItem);
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.Name = "UCChart";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UCLadderItemExtend ucLadderItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label welvonorChartLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label marketChartLabel;
        private UCWelvonorGraph ucWelvonorGraph;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label welvonorChart2Label;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label tradeChartLabel;
        private UCWelvonorGraph2 ucWelvonorGraph2;
        private UCTraderChart ucTraderChart;
        private UCLiveGraph ucLiveGraph;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label candlestickChartLabel;
        private UCWelvonorGraph3 ucWelvonorGraph3;
    }
}
