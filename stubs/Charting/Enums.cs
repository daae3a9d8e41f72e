// Stand-in for the enumerations of the framework's Windows Forms chart control
// (System.Windows.Forms.DataVisualization.Charting), which Mono lacks (its copy throws
// NotImplementedException). Only the values the program names are here, each with the framework's
// number, plus the value a property starts with.
namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>How a series is drawn; a new series is drawn as columns.</summary>
    public enum SeriesChartType
    {
        Point = 0,
        FastPoint = 1,
        Line = 3,
        FastLine = 6,
        Column = 10,
    }

    /// <summary>The marker drawn at each point of a series.</summary>
    public enum MarkerStyle
    {
        None = 0,
        Square = 1,
        Circle = 2,
        Diamond = 3,
        Triangle = 4,
        Cross = 5,
        Star4 = 6,
        Star6 = 8,
    }

    public enum ChartValueType
    {
        Auto = 0,
        Double = 1,
    }

    /// <summary>Which Y axis of its chart area a series is drawn against.</summary>
    public enum AxisType
    {
        Primary = 0,
        Secondary = 1,
    }

    /// <summary>Auto shows an axis only when a series is drawn against it.</summary>
    public enum AxisEnabled
    {
        Auto = 0,
        True = 1,
        False = 2,
    }

    public enum GradientStyle
    {
        None = 0,
        TopBottom = 2,
    }

    /// <summary>NotSet draws no border.</summary>
    public enum ChartDashStyle
    {
        NotSet = 0,
        Solid = 5,
    }

    public enum BorderSkinStyle
    {
        None = 0,
        Emboss = 1,
    }

    public enum LightStyle
    {
        None = 0,
        Realistic = 2,
    }

    /// <summary>The side of the chart a legend stands on.</summary>
    public enum Docking
    {
        Top = 0,
        Right = 1,
        Bottom = 2,
        Left = 3,
    }

    public enum LegendStyle
    {
        Row = 1,
        Table = 2,
    }

    /// <summary>What a hit test found under the pointer.</summary>
    public enum ChartElementType
    {
        Nothing = 0,
        DataPoint = 16,
    }

    /// <summary>The picture formats of SaveImage the program asks for.</summary>
    public enum ChartImageFormat
    {
        Jpeg = 0,
    }
}
