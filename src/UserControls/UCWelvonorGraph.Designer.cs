namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCWelvonorGraph
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWelvonorGraph));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesMatch = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesBack = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesAvgMovel = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesMaxBollinger = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesMinBollinger = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesEMA = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesBlackMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesRedMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesBarsMACD = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesRSI = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series SeriesWOM = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.graphChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label151 = new System.Windows.Forms.Label();
            this.matchedCheckBox = new System.Windows.Forms.CheckBox();
            this.avgCheckBox = new System.Windows.Forms.CheckBox();
            this.bollingerCheckBox = new System.Windows.Forms.CheckBox();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.chartBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.chartTimer = new System.Windows.Forms.Timer(this.components);
            this.emaCheckBox = new System.Windows.Forms.CheckBox();
            this.macdCheckBox = new System.Windows.Forms.CheckBox();
            this.graphRangeFlatComboBox = new CALTADEX.WindowsApp.CustomControls.FlatComboBox();
            this.rsiCheckBox = new System.Windows.Forms.CheckBox();
            this.womCheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // graphChart
            // 
            resources.ApplyResources(this.graphChart, "graphChart");
            this.graphChart.BorderlineWidth = 0;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Maximum = 60D;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY.Title = "Odd";
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsMarginVisible = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.Title = "Volume";
            chartArea1.Name = "ChartArea1";
            this.graphChart.ChartAreas.Add(chartArea1);
            this.graphChart.Name = "graphChart";
            this.graphChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.graphChart.PaletteCustomColors = new System.Drawing.Color[] {
        System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(224)))), ((int)(((byte)(102))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(81)))), ((int)(((byte)(96))))),
        System.Drawing.Color.Red,
        System.Drawing.Color.Green,
        System.Drawing.Color.Fuchsia,
        System.Drawing.Color.Gray,
        System.Drawing.Color.Black,
        System.Drawing.Color.Red,
        System.Drawing.Color.Silver,
        System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0))))),
        System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))))};
            SeriesMatch.ChartArea = "ChartArea1";
            SeriesMatch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            SeriesMatch.Name = "SeriesMatch";
            SeriesMatch.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            SeriesMatch.YValueMembers = "Matched";
            SeriesBack.ChartArea = "ChartArea1";
            SeriesBack.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
            SeriesBack.Name = "SeriesBack";
            SeriesBack.YValueMembers = "BackOdd";
            SeriesAvgMovel.ChartArea = "ChartArea1";
            SeriesAvgMovel.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesAvgMovel.Enabled = false;
            SeriesAvgMovel.Name = "SeriesAvgMovel";
            SeriesAvgMovel.YValueMembers = "AvgMovel";
            SeriesMaxBollinger.ChartArea = "ChartArea1";
            SeriesMaxBollinger.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesMaxBollinger.Enabled = false;
            SeriesMaxBollinger.Name = "SeriesMaxBollinger";
            SeriesMaxBollinger.YValueMembers = "MaxBollinger";
            SeriesMinBollinger.ChartArea = "ChartArea1";
            SeriesMinBollinger.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesMinBollinger.Enabled = false;
            SeriesMinBollinger.Name = "SeriesMinBollinger";
            SeriesMinBollinger.YValueMembers = "MinBollinger";
            SeriesEMA.ChartArea = "ChartArea1";
            SeriesEMA.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesEMA.Enabled = false;
            SeriesEMA.Name = "SeriesEMA";
            SeriesEMA.YValueMembers = "EMA";
            SeriesBlackMACD.ChartArea = "ChartArea1";
            SeriesBlackMACD.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesBlackMACD.Enabled = false;
            SeriesBlackMACD.Name = "SeriesBlackMACD";
            SeriesBlackMACD.YValueMembers = "BlackMACD";
            SeriesRedMACD.ChartArea = "ChartArea1";
            SeriesRedMACD.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesRedMACD.Enabled = false;
            SeriesRedMACD.Name = "SeriesRedMACD";
            SeriesRedMACD.YValueMembers = "RedMACD";
            SeriesBarsMACD.ChartArea = "ChartArea1";
            SeriesBarsMACD.Enabled = false;
            SeriesBarsMACD.Name = "SeriesBarsMACD";
            SeriesBarsMACD.YValueMembers = "BarsMACD";
            SeriesRSI.ChartArea = "ChartArea1";
            SeriesRSI.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesRSI.Enabled = false;
            SeriesRSI.Name = "SeriesRSI";
            SeriesRSI.YValueMembers = "RSI";
            SeriesWOM.ChartArea = "ChartArea1";
            SeriesWOM.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
            SeriesWOM.Enabled = false;
            SeriesWOM.Name = "SeriesWOM";
            SeriesWOM.YValueMembers = "WOM";
            this.graphChart.Series.Add(SeriesMatch);
            this.graphChart.Series.Add(SeriesBack);
            this.graphChart.Series.Add(SeriesAvgMovel);
            this.graphChart.Series.Add(SeriesMaxBollinger);
            this.graphChart.Series.Add(SeriesMinBollinger);
            this.graphChart.Series.Add(SeriesEMA);
            this.graphChart.Series.Add(SeriesBlackMACD);
            this.graphChart.Series.Add(SeriesRedMACD);
            this.graphChart.Series.Add(SeriesBarsMACD);
            this.graphChart.Series.Add(SeriesRSI);
            this.graphChart.Series.Add(SeriesWOM);
            // 
            // label151
            // 
            resources.ApplyResources(this.label151, "label151");
            this.label151.Name = "label151";
            // 
            // matchedCheckBox
            // 
            resources.ApplyResources(this.matchedCheckBox, "matchedCheckBox");
            this.matchedCheckBox.Checked = true;
            this.matchedCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.matchedCheckBox.Name = "matchedCheckBox";
            this.matchedCheckBox.Tag = "0";
            this.matchedCheckBox.UseVisualStyleBackColor = true;
            this.matchedCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // avgCheckBox
            // 
            resources.ApplyResources(this.avgCheckBox, "avgCheckBox");
            this.avgCheckBox.Name = "avgCheckBox";
            this.avgCheckBox.Tag = "2";
            this.avgCheckBox.UseVisualStyleBackColor = true;
            this.avgCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // bollingerCheckBox
            // 
            resources.ApplyResources(this.bollingerCheckBox, "bollingerCheckBox");
            this.bollingerCheckBox.Name = "bollingerCheckBox";
            this.bollingerCheckBox.Tag = "3";
            this.bollingerCheckBox.UseVisualStyleBackColor = true;
            this.bollingerCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // chartTimer
            // 
            this.chartTimer.Interval = 1000;
            this.chartTimer.Tick += new System.EventHandler(this.chartTimer_Tick);
            // 
            // emaCheckBox
            // 
            resources.ApplyResources(this.emaCheckBox, "emaCheckBox");
            this.emaCheckBox.Name = "emaCheckBox";
            this.emaCheckBox.Tag = "5";
            this.emaCheckBox.UseVisualStyleBackColor = true;
            this.emaCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // macdCheckBox
            // 
            resources.ApplyResources(this.macdCheckBox, "macdCheckBox");
            this.macdCheckBox.Name = "macdCheckBox";
            this.macdCheckBox.Tag = "6";
            this.macdCheckBox.UseVisualStyleBackColor = true;
            this.macdCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // graphRangeFlatComboBox
            // 
            resources.ApplyResources(this.graphRangeFlatComboBox, "graphRangeFlatComboBox");
            this.graphRangeFlatComboBox.FormattingEnabled = true;
            this.graphRangeFlatComboBox.Items.AddRange(new object[] {
            resources.GetString("graphRangeFlatComboBox.Items"),
            resources.GetString("graphRangeFlatComboBox.Items1"),
            resources.GetString("graphRangeFlatComboBox.Items2"),
            resources.GetString("graphRangeFlatComboBox.Items3"),
            resources.GetString("graphRangeFlatComboBox.Items4")});
            this.graphRangeFlatComboBox.Name = "graphRangeFlatComboBox";
            this.graphRangeFlatComboBox.SelectedIndexChanged += new System.EventHandler(this.graphRangeFlatComboBox_SelectedIndexChanged);
            // 
            // rsiCheckBox
            // 
            resources.ApplyResources(this.rsiCheckBox, "rsiCheckBox");
            this.rsiCheckBox.Name = "rsiCheckBox";
            this.rsiCheckBox.Tag = "9";
            this.rsiCheckBox.UseVisualStyleBackColor = true;
            this.rsiCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // womCheckBox
            // 
            resources.ApplyResources(this.womCheckBox, "womCheckBox");
            this.womCheckBox.Name = "womCheckBox";
            this.womCheckBox.Tag = "10";
            this.womCheckBox.UseVisualStyleBackColor = true;
            this.womCheckBox.CheckedChanged += new System.EventHandler(this.chartSeries_CheckedChanged);
            // 
            // UCWelvonorGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.womCheckBox);
            this.Controls.Add(this.rsiCheckBox);
            this.Controls.Add(this.macdCheckBox);
            this.Controls.Add(this.emaCheckBox);
            this.Controls.Add(this.bollingerCheckBox);
            this.Controls.Add(this.avgCheckBox);
            this.Controls.Add(this.matchedCheckBox);
            this.Controls.Add(this.graphRangeFlatComboBox);
            this.Controls.Add(this.label151);
            this.Controls.Add(this.graphChart);
            resources.ApplyResources(this, "$this");
            this.Name = "UCWelvonorGraph";
            this.Load += new System.EventHandler(this.UCBetfairGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.DataVisualization.Charting.Chart graphChart;
        private System.Windows.Forms.BindingSource chartBindingSource;
        private System.Windows.Forms.Label label151;
        private CustomControls.FlatComboBox graphRangeFlatComboBox;
        private System.Windows.Forms.CheckBox matchedCheckBox;
        private System.Windows.Forms.CheckBox avgCheckBox;
        private System.Windows.Forms.CheckBox bollingerCheckBox;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Timer chartTimer;
        private System.Windows.Forms.CheckBox emaCheckBox;
        private System.Windows.Forms.CheckBox macdCheckBox;
        private System.Windows.Forms.CheckBox rsiCheckBox;
        private System.Windows.Forms.CheckBox womCheckBox;
    }
}
