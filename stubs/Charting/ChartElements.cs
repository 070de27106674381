// Plain stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization), whose
// Mono build is unimplemented. The chart's elements: areas with their axes, legends, series and their
// data points, and the collections that hold them. Each keeps what it is given; a change that shows
// repaints the chart that holds the element.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// An element that a chart collection holds and finds by name.
    /// </summary>
    public abstract class ChartNamedElement
    {
        /// <summary>
        /// The chart whose collection holds the element; null until it is added.
        /// </summary>
        internal Chart owner;

        public string Name { get; set; } = string.Empty;

        internal void Invalidate()
        {
            if (this.owner != null)
                this.owner.Changed();
        }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        internal T Find(string name)
        {
            foreach (T element in this)
            {
                if (element.Name == name)
                    return element;
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            item.owner = this.chart;
            base.InsertItem(index, item);
            this.chart.Changed();
        }

        protected override void SetItem(int index, T item)
        {
            item.owner = this.chart;
            base.SetItem(index, item);
            this.chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.chart.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.chart.Changed();
        }
    }

    public sealed class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }
    }

    public sealed class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }
    }

    public sealed class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart)
        {
        }
    }

    /// <summary>
    /// A plot area. The chart stacks its areas from top to bottom, which also keeps them aligned.
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea()
        {
            this.AxisX = new Axis(this);
            this.AxisY = new Axis(this);
            this.AxisY2 = new Axis(this);
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        /// <summary>
        /// The scale of the series whose YAxisType is Secondary.
        /// </summary>
        public Axis AxisY2 { get; }

        public string AlignWithChartArea { get; set; } = "NotSet";
    }

    /// <summary>
    /// An axis. Minimum and Maximum are NaN while the axis scales itself to the points.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea area;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private bool isLogarithmic;

        internal Axis(ChartArea area)
        {
            this.area = area;
        }

        public double Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; this.area.Invalidate(); }
        }

        public double Maximum
        {
            get { return this.maximum; }
            set { this.maximum = value; this.area.Invalidate(); }
        }

        /// <summary>
        /// Spacing of the grid and labels; 0 is automatic.
        /// </summary>
        public double Interval { get; set; }

        public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;

        /// <summary>
        /// Leaves a margin at both ends of a self-scaled X axis, so end columns are not cut.
        /// </summary>
        public bool IsMarginVisible { get; set; } = true;

        public bool IsLabelAutoFit { get; set; } = true;

        /// <summary>
        /// A self-scaled value axis includes zero.
        /// </summary>
        public bool IsStartedFromZero { get; set; } = true;

        public bool IsLogarithmic
        {
            get { return this.isLogarithmic; }
            set { this.isLogarithmic = value; this.area.Invalidate(); }
        }

        public double LogarithmBase { get; set; } = 10D;

        public TextOrientation TextOrientation { get; set; } = TextOrientation.Auto;

        public string Title { get; set; } = string.Empty;

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public Grid MajorGrid { get; } = new Grid();
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;

        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;

        public Color LineColor { get; set; } = Color.Black;

        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    /// <summary>
    /// The legend: a colour swatch and the legend text (or name) of each enabled series.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; } = Color.Empty;

        public Docking Docking { get; set; } = Docking.Right;

        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

        public bool IsTextAutoFit { get; set; } = true;
    }

    /// <summary>
    /// One series of points. DataBind fills the points of a series with YValueMembers from the
    /// chart's data source: X from XValueMember (when empty, points are placed by their index),
    /// one Y value per comma-separated member.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private bool enabled = true;
        private SeriesChartType chartType = SeriesChartType.Column;
        private Color color = Color.Empty;

        public Series()
        {
            this.Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            this.Name = name;
        }

        /// <summary>
        /// Name of the area the series is drawn in; empty (or unknown) means the first area.
        /// </summary>
        public string ChartArea { get; set; } = string.Empty;

        public SeriesChartType ChartType
        {
            get { return this.chartType; }
            set { this.chartType = value; this.Invalidate(); }
        }

        /// <summary>
        /// Empty takes the chart's palette colour for the series' position.
        /// </summary>
        public Color Color
        {
            get { return this.color; }
            set { this.color = value; this.Invalidate(); }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; this.Invalidate(); }
        }

        public Font Font { get; set; } = new Font("Microsoft Sans Serif", 8F);

        public string Legend { get; set; } = string.Empty;

        public string LegendText { get; set; } = string.Empty;

        public string XValueMember { get; set; } = string.Empty;

        public string YValueMembers { get; set; } = string.Empty;

        public AxisType YAxisType { get; set; } = AxisType.Primary;

        public int YValuesPerPoint { get; set; } = 1;

        /// <summary>
        /// "Name=Value" pairs separated by commas; the candlestick reads PriceUpColor and
        /// PriceDownColor.
        /// </summary>
        public string CustomProperties { get; set; } = string.Empty;

        public DataPointCollection Points { get; }
    }

    /// <summary>
    /// One point: an X value (0 when the series is placed by index) and its Y values.
    /// </summary>
    public class DataPoint
    {
        internal readonly double XValue;
        internal readonly double[] YValues;

        internal DataPoint(double xValue, double[] yValues)
        {
            this.XValue = xValue;
            this.YValues = yValues;
        }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point with the given Y values, placed by its index.
        /// </summary>
        public DataPoint Add(params double[] y)
        {
            DataPoint point = new DataPoint(0D, (double[])y.Clone());
            this.Add(point);
            return point;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            this.series.Invalidate();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            this.series.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.series.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.series.Invalidate();
        }
    }
}
