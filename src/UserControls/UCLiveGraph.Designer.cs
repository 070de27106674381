namespace CALTADEX.WindowsApp.UserControls
{
    partial class UCLiveGraph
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCLiveGraph));
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.label151 = new System.Windows.Forms.Label();
            this.graphChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartTimer = new System.Windows.Forms.Timer(this.components);
            this.graphRangeFlatComboBox = new CALTADEX.WindowsApp.CustomControls.FlatComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "close_sublista.png");
            this.imageList2.Images.SetKeyName(1, "open_sublista.png");
            // 
            // label151
            // 
            resources.ApplyResources(this.label151, "label151");
            this.label151.ForeColor = System.Drawing.Color.Black;
            this.label151.Name = "label151";
            // 
            // graphChart
            // 
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.AxisX.LabelStyle.Enabled = false;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Maximum = 60D;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.IsLogarithmic = true;
            chartArea1.AxisY.IsStartedFromZero = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LogarithmBase = 2D;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Minimum = 1D;
            chartArea1.AxisY2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY2.IsLabelAutoFit = false;
            chartArea1.AxisY2.IsMarginVisible = false;
            chartArea1.AxisY2.IsStartedFromZero = false;
            chartArea1.AxisY2.LabelStyle.Font = new System.Drawing.Font("Arial", 6.75F);
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.Name = "ChartArea1";
            this.graphChart.ChartAreas.Add(chartArea1);
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend1.Font = new System.Drawing.Font("Arial", 8F);
            legend1.IsTextAutoFit = false;
            legend1.Name = "Legend1";
            this.graphChart.Legends.Add(legend1);
            resources.ApplyResources(this.graphChart, "graphChart");
            this.graphChart.BorderlineWidth = 0;
            this.graphChart.Name = "graphChart";
            this.graphChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            // 
            // chartTimer
            // 
            this.chartTimer.Interval = 1000;
            this.chartTimer.Tick += new System.EventHandler(this.chartTimer_Tick);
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
            // UCLiveGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.graphRangeFlatComboBox);
            this.Controls.Add(this.label151);
            this.Controls.Add(this.graphChart);
            resources.ApplyResources(this, "$this");
            this.Name = "UCLiveGraph";
            this.Load += new System.EventHandler(this.UCLiveGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.graphChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList imageList2;
        private CustomControls.FlatComboBox graphRangeFlatComboBox;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.DataVisualization.Charting.Chart graphChart;
        private System.Windows.Forms.Timer chartTimer;
    }
}
