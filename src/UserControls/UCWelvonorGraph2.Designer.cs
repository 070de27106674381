namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCWelvonorGraph2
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartAreaMACD = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartAreaRSI = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesBarsMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesBlackMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesRedMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesRSI = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.graphChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chartTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // graphChart
            // 
            this.graphChart.BorderlineWidth = 0;
            chartAreaMACD.AxisX.IsMarginVisible = false;
            chartAreaMACD.AxisX.LabelStyle.Enabled = false;
            chartAreaMACD.AxisX.MajorGrid.Enabled = false;
            chartAreaMACD.AxisX.Maximum = 60D;
            chartAreaMACD.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartAreaMACD.AxisY.IsLabelAutoFit = false;
            chartAreaMACD.AxisY.IsStartedFromZero = false;
            chartAreaMACD.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartAreaMACD.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartAreaMACD.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartAreaMACD.AxisY.Title = "MACD";
            chartAreaMACD.Name = "ChartAreaMACD";
            chartAreaRSI.AlignWithChartArea = "ChartAreaMACD";
            chartAreaRSI.AxisX.IsMarginVisible = false;
            chartAreaRSI.AxisX.LabelStyle.Enabled = false;
            chartAreaRSI.AxisX.MajorGrid.Enabled = false;
            chartAreaRSI.AxisX.Maximum = 60D;
            chartAreaRSI.AxisY.Interval = 50D;
            chartAreaRSI.AxisY.IsLabelAutoFit = false;
            chartAreaRSI.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartAreaRSI.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartAreaRSI.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartAreaRSI.AxisY.Maximum = 100D;
            chartAreaRSI.AxisY.Minimum = 0D;
            chartAreaRSI.AxisY.Title = "RSI";
            chartAreaRSI.Name = "ChartAreaRSI";
            this.graphChart.ChartAreas.Add(chartAreaMACD);
            this.graphChart.ChartAreas.Add(chartAreaRSI);
            this.graphChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.BackColor = System.Drawing.Color.Transparent;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;
            legend1.Font = new System.Drawing.Font("Arial", 6.75F);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.graphChart.Legends.Add(legend1);
            this.graphChart.Name = "graphChart";
            SeriesBarsMACD.ChartArea = "ChartAreaMACD";
            SeriesBarsMACD.Color = System.Drawing.Color.Silver;
            SeriesBarsMACD.Legend = "Legend1";
            SeriesBarsMACD.LegendText = "Bars";
            SeriesBarsMACD.Name = "SeriesBarsMACD";
            SeriesBarsMACD.YValueMembers = "BarsMACD";
            SeriesBlackMACD.ChartArea = "ChartAreaMACD";
            SeriesBlackMACD.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            SeriesBlackMACD.Color = System.Drawing.Color.Black;
            SeriesBlackMACD.Legend = "Legend1";
            SeriesBlackMACD.LegendText = "MACD";
            SeriesBlackMACD.Name = "SeriesBlackMACD";
            SeriesBlackMACD.YValueMembers = "BlackMACD";
            SeriesRedMACD.ChartArea = "ChartAreaMACD";
            SeriesRedMACD.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            SeriesRedMACD.Color = System.Drawing.Color.Red;
            SeriesRedMACD.Legend = "Legend1";
            SeriesRedMACD.LegendText = "Signal";
            SeriesRedMACD.Name = "SeriesRedMACD";
            SeriesRedMACD.YValueMembers = "RedMACD";
            SeriesRSI.ChartArea = "ChartAreaRSI";
            SeriesRSI.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            SeriesRSI.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            SeriesRSI.Legend = "Legend1";
            SeriesRSI.LegendText = "RSI";
            SeriesRSI.Name = "SeriesRSI";
            SeriesRSI.YValueMembers = "RSI";
            this.graphChart.Series.Add(SeriesBarsMACD);
            this.graphChart.Series.Add(SeriesBlackMACD);
            this.graphChart.Series.Add(SeriesRedMACD);
            this.graphChart.Series.Add(SeriesRSI);
            this.graphChart.TabIndex = 0;
            // 
            // chartTimer
            // 
            this.chartTimer.Interval = 1000;
            this.chartTimer.Tick += new System.EventHandler(this.chartTimer_Tick);
            // 
            // UCWelvonorGraph2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.graphChart);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "UCWelvonorGraph2";
            this.Size = new System.Drawing.Size(400, 200);
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart graphChart;
        private System.Windows.Forms.BindingSource chartBindingSource;
        private System.Windows.Forms.Timer chartTimer;
    }
}
