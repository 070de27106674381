// Plain stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization), whose
// Mono build is unimplemented. The control holds areas, legends and series, binds series to a data
// source, and draws a simple picture: the background, the first legend (if any), then each area from
// top to bottom with its enabled series as lines, steps, columns or candles scaled to the points.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] brightPastel =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129)
        };

        /// <summary>
        /// Set while DataBind refills the series, so the chart repaints once at the end.
        /// </summary>
        private bool binding;

        public Chart()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.White;
            this.ChartAreas = new ChartAreaCollection(this);
            this.Series = new SeriesCollection(this);
            this.Legends = new LegendCollection(this);
        }

        #region Properties

        public ChartAreaCollection ChartAreas { get; }

        public SeriesCollection Series { get; }

        public LegendCollection Legends { get; }

        /// <summary>
        /// What DataBind reads: a list, a BindingSource or any other IEnumerable or IListSource.
        /// </summary>
        public object DataSource { get; set; }

        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;

        /// <summary>
        /// The series colours, in series order, when Palette is None.
        /// </summary>
        public Color[] PaletteCustomColors { get; set; } = new Color[0];

        public Color BorderlineColor { get; set; } = Color.White;

        /// <summary>
        /// NotSet draws no border.
        /// </summary>
        public ChartDashStyle BorderlineDashStyle { get; set; } = ChartDashStyle.NotSet;

        public int BorderlineWidth { get; set; } = 1;

        #endregion

        #region Methods

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            this.Invalidate();
        }

        /// <summary>
        /// Refills every series that names YValueMembers with one point per item of DataSource;
        /// series without members keep their points. A null DataSource leaves them empty.
        /// </summary>
        public void DataBind()
        {
            object source = this.DataSource;
            IListSource listSource = source as IListSource;
            IEnumerable items = listSource != null ? listSource.GetList() : source as IEnumerable;
            // The program's timers add to the bound lists while a chart binds them: a list is
            // read by index (a snapshot), as an enumerator would fail once the list changes.
            IList list = items as IList;
            if (list != null)
            {
                List<object> rows = new List<object>();
                for (int i = 0; i < list.Count; i++)
                    rows.Add(list[i]);
                items = rows;
            }

            this.binding = true;
            try
            {
                foreach (Series series in this.Series)
                {
                    if (string.IsNullOrEmpty(series.YValueMembers))
                        continue;

                    string[] yMembers = series.YValueMembers.Split(',').Select(m => m.Trim()).ToArray();
                    List<DataPoint> points = new List<DataPoint>();
                    if (items != null)
                    {
                        foreach (object item in items)
                        {
                            double x = string.IsNullOrEmpty(series.XValueMember) ? 0D : Value(item, series.XValueMember);
                            points.Add(new DataPoint(x, yMembers.Select(m => Value(item, m)).ToArray()));
                        }
                    }

                    series.Points.Clear();
                    foreach (DataPoint point in points)
                        series.Points.Add(point);
                }
            }
            finally
            {
                this.binding = false;
            }

            this.Invalidate();
        }

        /// <summary>
        /// Called by the elements when something that shows has changed.
        /// </summary>
        internal void Changed()
        {
            if (!this.binding)
                this.Invalidate();
        }

        private static double Value(object item, string member)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            if (property == null)
                throw new ArgumentException("The data source has no member named '" + member + "'.");

            object value = property.GetValue(item);
            if (value == null || value is DBNull)
                return 0D;
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Drawing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Rectangle bounds = this.ClientRectangle;
            bounds.Inflate(-4, -4);

            List<Series> shown = this.Series.Where(s => s.Enabled).ToList();
            // Only the first legend is drawn in this stub and any others are ignored. The .NET
            // chart draws every legend.
            if (this.Legends.Count > 0 && shown.Count > 0)
                bounds = this.DrawLegend(g, this.Legends[0], shown, bounds);

            int count = this.ChartAreas.Count;
            for (int i = 0; i < count && bounds.Height > 0; i++)
            {
                ChartArea area = this.ChartAreas[i];
                Rectangle areaBounds = new Rectangle(bounds.X, bounds.Y + i * bounds.Height / count, bounds.Width, bounds.Height / count);
                List<Series> inArea = shown.Where(s => this.AreaOf(s) == area).ToList();
                this.DrawArea(g, area, Rectangle.Inflate(areaBounds, -2, -2), inArea);
            }

            if (this.BorderlineDashStyle != ChartDashStyle.NotSet && this.BorderlineWidth > 0)
            {
                using (Pen pen = new Pen(this.BorderlineColor, this.BorderlineWidth))
                {
                    // This stub draws Dash, DashDot and DashDotDot as solid lines, while the .NET
                    // chart draws each pattern.
                    pen.DashStyle = this.BorderlineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid;
                    g.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }

        private ChartArea AreaOf(Series series)
        {
            ChartArea area = this.ChartAreas.Find(series.ChartArea);
            return area ?? (this.ChartAreas.Count > 0 ? this.ChartAreas[0] : null);
        }

        private Color ColorOf(Series series)
        {
            if (!series.Color.IsEmpty)
                return series.Color;

            int index = this.Series.IndexOf(series);
            Color[] palette = this.Palette == ChartColorPalette.None && this.PaletteCustomColors != null && this.PaletteCustomColors.Length > 0
                ? this.PaletteCustomColors
                : brightPastel;
            return palette[index % palette.Length];
        }

        /// <summary>
        /// Draws the legend at its docking side and answers the space left for the areas.
        /// </summary>
        private Rectangle DrawLegend(Graphics g, Legend legend, List<Series> shown, Rectangle bounds)
        {
            Font font = legend.Font ?? this.Font;
            string[] texts = shown.Select(s => string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText).ToArray();
            int rowHeight = font.Height + 4;
            bool horizontal = legend.Docking == Docking.Top || legend.Docking == Docking.Bottom;

            Rectangle box;
            if (horizontal)
            {
                box = new Rectangle(bounds.X, legend.Docking == Docking.Top ? bounds.Y : bounds.Bottom - rowHeight, bounds.Width, rowHeight);
                bounds = new Rectangle(bounds.X, legend.Docking == Docking.Top ? bounds.Y + rowHeight : bounds.Y, bounds.Width, bounds.Height - rowHeight);
            }
            else
            {
                int width = (int)texts.Max(t => g.MeasureString(t, font).Width) + 24;
                width = Math.Min(width, bounds.Width / 3);
                box = new Rectangle(legend.Docking == Docking.Left ? bounds.X : bounds.Right - width, bounds.Y, width, Math.Min(bounds.Height, rowHeight * texts.Length));
                bounds = new Rectangle(legend.Docking == Docking.Left ? bounds.X + width : bounds.X, bounds.Y, bounds.Width - width, bounds.Height);
            }

            if (!legend.BackColor.IsEmpty && legend.BackColor.A > 0)
            {
                using (Brush back = new SolidBrush(legend.BackColor))
                    g.FillRectangle(back, box);
            }

            GraphicsState state = g.Save();
            g.SetClip(box);
            float x = box.X + 2;
            float y = box.Y + 2;
            for (int i = 0; i < texts.Length; i++)
            {
                using (Brush swatch = new SolidBrush(this.ColorOf(shown[i])))
                    g.FillRectangle(swatch, x, y + (font.Height - 8) / 2f, 14, 8);
                g.DrawString(texts[i], font, Brushes.Black, x + 18, y);

                if (horizontal)
                    x += 18 + g.MeasureString(texts[i], font).Width + 10;
                else
                    y += rowHeight;
            }
            g.Restore(state);

            return bounds;
        }

        private void DrawArea(Graphics g, ChartArea area, Rectangle plot, List<Series> series)
        {
            if (plot.Width < 2 || plot.Height < 2)
                return;

            // An area gets only this grey frame here, with no axis lines, labels, grid lines or
            // titles. The .NET chart draws all of these.
            g.DrawRectangle(Pens.Gray, plot);
            if (series.Count == 0)
                return;

            // X: the points' X values, or 1, 2, 3 ... when a series has only zeros (placed by index).
            Dictionary<Series, double[]> xs = series.ToDictionary(s => s, s => XValues(s));
            double[] allX = xs.Values.SelectMany(v => v).ToArray();
            bool indexed = series.All(s => s.Points.All(p => p.XValue == 0D));
            double xMin = area.AxisX.Minimum, xMax = area.AxisX.Maximum;
            if (double.IsNaN(xMin))
                xMin = allX.Length == 0 ? 0D : (indexed ? (area.AxisX.IsMarginVisible ? 0D : 1D) : allX.Min());
            if (double.IsNaN(xMax))
                xMax = allX.Length == 0 ? 1D : (indexed ? allX.Max() + (area.AxisX.IsMarginVisible ? 1D : 0D) : allX.Max());
            if (!indexed && area.AxisX.IsMarginVisible && double.IsNaN(area.AxisX.Minimum) && double.IsNaN(area.AxisX.Maximum))
            {
                double pad = xMax > xMin ? (xMax - xMin) * 0.05 : 1D;
                xMin -= pad;
                xMax += pad;
            }
            if (xMax <= xMin)
                xMax = xMin + 1D;

            GraphicsState state = g.Save();
            g.SetClip(plot);

            foreach (AxisType axisType in new[] { AxisType.Primary, AxisType.Secondary })
            {
                List<Series> onAxis = series.Where(s => s.YAxisType == axisType).ToList();
                if (onAxis.Count == 0)
                    continue;

                Axis axis = axisType == AxisType.Primary ? area.AxisY : area.AxisY2;
                Func<double, double> scale = v => axis.IsLogarithmic ? (v > 0 ? Math.Log(v) / Math.Log(axis.LogarithmBase > 1 ? axis.LogarithmBase : 10D) : double.NaN) : v;

                // Y: the range of the values of the points in view, unless the axis has its own.
                List<double> values = new List<double>();
                foreach (Series s in onAxis)
                {
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        if (xs[s][i] >= xMin && xs[s][i] <= xMax)
                            values.AddRange(s.Points[i].YValues.Select(scale).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)));
                    }
                }
                double yMin = double.IsNaN(axis.Minimum) ? double.NaN : scale(axis.Minimum);
                double yMax = double.IsNaN(axis.Maximum) ? double.NaN : scale(axis.Maximum);
                double dataMin = values.Count > 0 ? values.Min() : 0D;
                double dataMax = values.Count > 0 ? values.Max() : 1D;
                double margin = dataMax > dataMin ? (dataMax - dataMin) * 0.05 : Math.Max(Math.Abs(dataMax) * 0.05, 0.5);
                if (double.IsNaN(yMin))
                    yMin = axis.IsStartedFromZero && !axis.IsLogarithmic && dataMin >= 0 ? 0D : dataMin - margin;
                if (double.IsNaN(yMax))
                    yMax = axis.IsStartedFromZero && !axis.IsLogarithmic && dataMax <= 0 ? 0D : dataMax + margin;
                if (yMax <= yMin)
                    yMax = yMin + 1D;

                Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
                Func<double, float> py = y => (float)(plot.Bottom - (scale(y) - yMin) / (yMax - yMin) * plot.Height);
                float baseLine = (float)(plot.Bottom - (Math.Min(Math.Max(0D, yMin), yMax) - yMin) / (yMax - yMin) * plot.Height);

                foreach (Series s in onAxis)
                    this.DrawSeries(g, s, xs[s], px, py, baseLine, plot);
            }

            g.Restore(state);
        }

        private static double[] XValues(Series series)
        {
            bool indexed = series.Points.All(p => p.XValue == 0D);
            return series.Points.Select((p, i) => indexed ? i + 1D : p.XValue).ToArray();
        }

        private void DrawSeries(Graphics g, Series series, double[] xs, Func<double, float> px, Func<double, float> py, float baseLine, Rectangle plot)
        {
            Color color = this.ColorOf(series);
            int count = series.Points.Count;
            if (count == 0)
                return;

            // Columns and candles take most of the narrowest gap between neighbouring points.
            float width = plot.Width / (float)(count + 1);
            for (int i = 1; i < count; i++)
                width = Math.Min(width, Math.Abs(px(xs[i]) - px(xs[i - 1])));
            width = Math.Max(1f, width * 0.7f);

            using (Pen pen = new Pen(color, 1.5f))
            using (Brush brush = new SolidBrush(color))
            {
                switch (series.ChartType)
                {
                    case SeriesChartType.Column:
                        for (int i = 0; i < count; i++)
                        {
                            float x = px(xs[i]);
                            float y = py(series.Points[i].YValues[0]);
                            if (float.IsNaN(y))
                                continue;
                            g.FillRectangle(brush, x - width / 2, Math.Min(y, baseLine), width, Math.Max(1f, Math.Abs(baseLine - y)));
                        }
                        break;

                    case SeriesChartType.Candlestick:
                        Color up = CustomColor(series.CustomProperties, "PriceUpColor", color);
                        Color down = CustomColor(series.CustomProperties, "PriceDownColor", color);
                        for (int i = 0; i < count; i++)
                        {
                            double[] v = series.Points[i].YValues;
                            if (v.Length < 4)
                                continue;
                            float x = px(xs[i]);
                            float high = py(v[0]), low = py(v[1]), open = py(v[2]), close = py(v[3]);
                            g.DrawLine(pen, x, high, x, low);
                            using (Brush body = new SolidBrush(v[3] >= v[2] ? up : down))
                                g.FillRectangle(body, x - width / 2, Math.Min(open, close), width, Math.Max(1f, Math.Abs(open - close)));
                        }
                        break;

                    // Every type other than Column and Candlestick is drawn as a line here,
                    // including Area, Bar, Point and Pie. The .NET chart draws each type its own
                    // way.
                    default:
                        List<PointF> line = new List<PointF>();
                        for (int i = 0; i < count; i++)
                        {
                            PointF point = new PointF(px(xs[i]), py(series.Points[i].YValues[0]));
                            if (float.IsNaN(point.Y))
                                continue;
                            if (series.ChartType == SeriesChartType.StepLine && line.Count > 0)
                                line.Add(new PointF(point.X, line[line.Count - 1].Y));
                            line.Add(point);
                        }
                        if (line.Count > 1)
                            g.DrawLines(pen, line.ToArray());
                        else if (line.Count == 1)
                            g.FillEllipse(brush, line[0].X - 2, line[0].Y - 2, 4, 4);
                        break;
                }
            }
        }

        /// <summary>
        /// A colour named in CustomProperties ("PriceUpColor=Green, PriceDownColor=Red").
        /// </summary>
        private static Color CustomColor(string customProperties, string name, Color otherwise)
        {
            foreach (string pair in (customProperties ?? string.Empty).Split(','))
            {
                string[] parts = pair.Split('=');
                if (parts.Length == 2 && parts[0].Trim() == name)
                {
                    Color color = Color.FromName(parts[1].Trim());
                    return color.IsKnownColor ? color : otherwise;
                }
            }
            return otherwise;
        }

        #endregion
    }
}
