namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCWelvonorGraph3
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesCandlestick = new System.Windows.Forms.DataVisualization.Charting.Series();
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
            chartArea1.AxisX.IsMarginVisible = true;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Title = "Odd";
            chartArea1.Name = "ChartArea1";
            this.graphChart.ChartAreas.Add(chartArea1);
            this.graphChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphChart.Name = "graphChart";
            SeriesCandlestick.ChartArea = "ChartArea1";
            SeriesCandlestick.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Candlestick;
            SeriesCandlestick.Color = System.Drawing.Color.FromArgb(59, 81, 96);
            SeriesCandlestick.CustomProperties = "PriceUpColor=Green, PriceDownColor=Red";
            SeriesCandlestick.Name = "SeriesCandlestick";
            SeriesCandlestick.YValueMembers = "High,Low,Open,Close";
            SeriesCandlestick.YValuesPerPoint = 4;
            this.graphChart.Series.Add(SeriesCandlestick);
            this.graphChart.TabIndex = 0;
            // 
            // chartTimer
            // 
            this.chartTimer.Interval = 1000;
            this.chartTimer.Tick += new System.EventHandler(this.chartTimer_Tick);
            // 
            // UCWelvonorGraph3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.graphChart);
            this.Font = new System.Drawing.Font("Arial", 8.25F);
            this.Name = "UCWelvonorGraph3";
            this.Size = new System.Drawing.Size(400, 250);
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataVisualization.Charting.Chart graphChart;
        private System.Windows.Forms.BindingSource chartBindingSource;
        private System.Windows.Forms.Timer chartTimer;
    }
}
