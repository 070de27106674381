// Plain stand-in for the .NET Framework chart control (System.Windows.Forms.DataVisualization), whose
// Mono build is unimplemented. The enumerations the program names, with the values it uses and the
// control's defaults.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line,
        Spline,
        StepLine,
        Column,
        Candlestick
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum IntervalAutoMode
    {
        FixedCount,
        VariableCount
    }

    public enum ChartDashStyle
    {
        NotSet,
        Dot,
        Solid
    }

    public enum TextOrientation
    {
        Auto,
        Rotated90,
        Rotated270
    }

    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    public enum ChartColorPalette
    {
        None,
        BrightPastel
    }
}
