// Stand-in for the elements of the framework's Windows Forms chart control
// (System.Windows.Forms.DataVisualization.Charting: chart areas, axes, series, data points,
// legends, titles, annotations), which Mono lacks (its copy throws NotImplementedException).
// They keep what the program sets; Chart draws them through ZedGraph. Only the members the
// program calls are here. Styling the framework draws in 3D or with skins and shadows
// (Area3DStyle, BorderSkin, ShadowColor, ShadowOffset) is kept but not drawn.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>An element a chart holds by name; a change to it redraws the chart.</summary>
    public abstract class ChartNamedElement
    {
        private string _name;

        internal Chart Chart;

        protected ChartNamedElement(string name)
        {
            _name = name ?? string.Empty;
        }

        public string Name
        {
            get { return _name; }
            set { _name = value ?? string.Empty; Changed(); }
        }

        internal void Changed()
        {
            if (Chart != null)
                Chart.Changed();
        }
    }

    /// <summary>
    /// The chart's areas, series, legends, titles or annotations. An element added without a
    /// name is named like the framework does ("Series1", "Series2" ...); the string indexer
    /// throws for a name that isn't there.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart _chart;
        private readonly string _prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            _chart = chart;
            _prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                T element = FindByName(name);
                if (element == null)
                    throw new ArgumentException(string.Format("A chart element with the name '{0}' could not be found in the '{1}'.", name, GetType().Name));
                return element;
            }
        }

        internal T FindByName(string name)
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
            if (item.Name.Length == 0)
            {
                int n = Count + 1;
                while (FindByName(_prefix + n) != null)
                    n++;
                item.Name = _prefix + n;
            }
            item.Chart = _chart;
            base.InsertItem(index, item);
            _chart.Changed();
        }

        protected override void SetItem(int index, T item)
        {
            item.Chart = _chart;
            base.SetItem(index, item);
            _chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            _chart.Changed();
        }

        protected override void ClearItems()
        {
            foreach (T element in this)
                element.Chart = null;
            base.ClearItems();
            _chart.Changed();
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series")
        {
        }

        /// <summary>Adds a new series of that name and returns it.</summary>
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>A plotting area with its axes. A series names the area it is drawn in.</summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea() : this(string.Empty)
        {
        }

        public ChartArea(string name) : base(name)
        {
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            AxisY2 = new Axis(this);
            Area3DStyle = new ChartArea3DStyle();
            BackColor = Color.Empty;
            BackSecondaryColor = Color.Empty;
            BorderColor = Color.Black;
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisY2 { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color ShadowColor { get; set; }
    }

    /// <summary>The 3D view of an area; kept only, the areas are drawn flat.</summary>
    public class ChartArea3DStyle
    {
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public LightStyle LightStyle { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    /// <summary>
    /// An axis of an area. Minimum and Maximum are NaN until set (the range then follows the
    /// data); once the chart is drawn they read back the drawn range. Interval 0 picks the
    /// steps itself.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea _area;
        private string _title = string.Empty;
        private double _minimum = double.NaN;
        private double _maximum = double.NaN;
        private double _interval;

        /// <summary>The ZedGraph axis this one was last drawn as on screen, and its pane.</summary>
        internal ZedGraph.Axis Drawn;

        internal Axis(ChartArea area)
        {
            _area = area;
            IsStartedFromZero = true;
            IsMarginVisible = true;
            IsLabelAutoFit = true;
            LineColor = Color.Black;
            LabelStyle = new LabelStyle();
            MajorGrid = new Grid { Enabled = true, LineColor = Color.Black };
            MinorGrid = new Grid { Enabled = false, LineColor = Color.Black };
            MajorTickMark = new TickMark { Enabled = true };
            MinorTickMark = new TickMark { Enabled = false };
            ScaleView = new AxisScaleView(this);
            ScrollBar = new AxisScrollBar();
        }

        public string Title
        {
            get { return _title; }
            set { _title = value ?? string.Empty; Changed(); }
        }

        public double Minimum
        {
            get { return double.IsNaN(_minimum) && Drawn != null ? Drawn.Scale.Min : _minimum; }
            set { _minimum = value; Changed(); }
        }

        public double Maximum
        {
            get { return double.IsNaN(_maximum) && Drawn != null ? Drawn.Scale.Max : _maximum; }
            set { _maximum = value; Changed(); }
        }

        public double Interval
        {
            get { return _interval; }
            set { _interval = value; Changed(); }
        }

        internal double SetMinimum { get { return _minimum; } }
        internal double SetMaximum { get { return _maximum; } }

        public AxisEnabled Enabled { get; set; }
        public bool IsStartedFromZero { get; set; }
        public bool IsMarginVisible { get; set; }
        public bool IsLabelAutoFit { get; set; }
        public Color LineColor { get; set; }
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public Grid MinorGrid { get; private set; }
        public TickMark MajorTickMark { get; private set; }
        public TickMark MinorTickMark { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; private set; }

        /// <summary>The pixel (from the chart's left or top) at which a value is drawn.</summary>
        public double ValueToPixelPosition(double axisValue)
        {
            return Laid().Scale.Transform(axisValue);
        }

        /// <summary>The value drawn at a pixel (from the chart's left or top).</summary>
        public double PixelPositionToValue(double position)
        {
            return Laid().Scale.ReverseTransform((float)position);
        }

        private ZedGraph.Axis Laid()
        {
            if (Drawn == null && _area.Chart != null)
                _area.Chart.LayOut();
            if (Drawn == null)
                throw new InvalidOperationException("The axis is not on a drawn chart.");
            return Drawn;
        }

        internal void Changed()
        {
            _area.Changed();
        }
    }

    public class LabelStyle
    {
        public LabelStyle()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }
        public Font Font { get; set; }

        /// <summary>A .NET number format: "0.00", or a composite one such as "{0:0}".</summary>
        public string Format { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class TickMark : Grid
    {
    }

    /// <summary>The zoomed view of an axis: Zoom shows part of the range, ZoomReset all of it.</summary>
    public class AxisScaleView
    {
        private readonly Axis _axis;

        internal AxisScaleView(Axis axis)
        {
            _axis = axis;
        }

        internal bool IsZoomed { get; private set; }
        internal double ZoomStart { get; private set; }
        internal double ZoomEnd { get; private set; }

        public bool Zoomable { get; set; }
        public double MinSize { get; set; }
        public double SmallScrollMinSize { get; set; }
        public double SmallScrollSize { get; set; }

        public double ViewMinimum
        {
            get { return IsZoomed ? ZoomStart : _axis.Minimum; }
        }

        public double ViewMaximum
        {
            get { return IsZoomed ? ZoomEnd : _axis.Maximum; }
        }

        public void Zoom(double viewStart, double viewEnd)
        {
            IsZoomed = true;
            ZoomStart = Math.Min(viewStart, viewEnd);
            ZoomEnd = Math.Max(viewStart, viewEnd);
            _axis.Changed();
        }

        public void ZoomReset()
        {
            IsZoomed = false;
            _axis.Changed();
        }
    }

    /// <summary>Kept only: the view is zoomed with the mouse wheel, not scrolled.</summary>
    public class AxisScrollBar
    {
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// A plotted series. Unset, a series is drawn as columns in the first area, listed in the first
    /// legend, and coloured from the framework's default palette by its place in the chart.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private SeriesChartType _chartType = SeriesChartType.Column;
        private Color _color = Color.Empty;
        private bool _enabled = true;
        private MarkerStyle _markerStyle;
        private int _markerSize = 5;

        public Series() : this(string.Empty)
        {
        }

        public Series(string name) : base(name)
        {
            Points = new DataPointCollection(this);
            ChartArea = string.Empty;
            Legend = string.Empty;
            BorderWidth = 1;
            MarkerBorderWidth = 1;
        }

        public DataPointCollection Points { get; private set; }

        public SeriesChartType ChartType
        {
            get { return _chartType; }
            set { _chartType = value; Changed(); }
        }

        public Color Color
        {
            get { return _color; }
            set { _color = value; Changed(); }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set { _enabled = value; Changed(); }
        }

        public MarkerStyle MarkerStyle
        {
            get { return _markerStyle; }
            set { _markerStyle = value; Changed(); }
        }

        public int MarkerSize
        {
            get { return _markerSize; }
            set { _markerSize = value; Changed(); }
        }

        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public AxisType YAxisType { get; set; }
        public int BorderWidth { get; set; }
        public int MarkerBorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public Font Font { get; set; }
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public ChartValueType XValueType { get; set; }
        public ChartValueType YValueType { get; set; }
    }

    /// <summary>One point: an X value and its Y values, with its own marker and tooltip if set.</summary>
    public class DataPoint
    {
        private int _markerSize;
        private Color _markerColor = Color.Empty;
        private Color _color = Color.Empty;

        internal Series Series;

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new[] { yValue };
        }

        internal DataPoint(double xValue, double[] yValues)
        {
            XValue = xValue;
            YValues = yValues;
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
        public string ToolTip { get; set; }

        /// <summary>True where the point has its own marker size or colour.</summary>
        internal bool HasOwnMarker
        {
            get { return _markerSize > 0 || !_markerColor.IsEmpty; }
        }

        /// <summary>The point's own marker size, else its series'.</summary>
        public int MarkerSize
        {
            get { return _markerSize > 0 || Series == null ? _markerSize : Series.MarkerSize; }
            set { _markerSize = value; Changed(); }
        }

        public Color MarkerColor
        {
            get { return _markerColor; }
            set { _markerColor = value; Changed(); }
        }

        /// <summary>The point's own colour, of its marker or of the line up to it; else empty.</summary>
        public Color Color
        {
            get { return _color; }
            set { _color = value; Changed(); }
        }

        private void Changed()
        {
            if (Series != null)
                Series.Changed();
        }
    }

    /// <summary>The points of a series; a change redraws the chart.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series _series;

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        /// <summary>Adds the point (x, y) and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint(xValue, yValue));
            return Count - 1;
        }

        /// <summary>
        /// Replaces the points with one per X value; the i-th point takes the i-th value of each Y
        /// list. The lists must be as long as the X list.
        /// </summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            List<double> xs = ToDoubles(xValue);
            List<List<double>> ys = new List<List<double>>();
            foreach (IEnumerable y in yValues)
            {
                List<double> values = ToDoubles(y);
                if (values.Count != xs.Count)
                    throw new ArgumentException("The data points are not in the same length.");
                ys.Add(values);
            }
            foreach (DataPoint point in this)
                point.Series = null;
            Items.Clear();
            for (int i = 0; i < xs.Count; i++)
            {
                double[] y = new double[ys.Count];
                for (int j = 0; j < ys.Count; j++)
                    y[j] = ys[j][i];
                Items.Add(new DataPoint(xs[i], y) { Series = _series });
            }
            _series.Changed();
        }

        private static List<double> ToDoubles(IEnumerable values)
        {
            List<double> list = new List<double>();
            foreach (object value in values)
                list.Add(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            return list;
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            item.Series = _series;
            base.InsertItem(index, item);
            _series.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            item.Series = _series;
            base.SetItem(index, item);
            _series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            _series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            _series.Changed();
        }
    }

    /// <summary>A legend: the series that name it (or, naming none, the first legend) are listed in it.</summary>
    public class Legend : ChartNamedElement
    {
        public Legend() : this(string.Empty)
        {
        }

        public Legend(string name) : base(name)
        {
            Docking = Docking.Right;
            LegendStyle = LegendStyle.Table;
            IsTextAutoFit = true;
            BackColor = Color.Empty;
        }

        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
        public LegendStyle LegendStyle { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
    }

    /// <summary>A title over the chart's areas.</summary>
    public class Title : ChartNamedElement
    {
        private string _text;

        public Title() : this(string.Empty)
        {
        }

        public Title(string text) : base(string.Empty)
        {
            _text = text ?? string.Empty;
        }

        public string Text
        {
            get { return _text; }
            set { _text = value ?? string.Empty; Changed(); }
        }

        public Font Font { get; set; }
    }

    /// <summary>A note drawn on the chart, at the point it is anchored to.</summary>
    public abstract class Annotation : ChartNamedElement
    {
        protected Annotation() : base(string.Empty)
        {
            BackColor = Color.Empty;
        }

        public DataPoint AnchorDataPoint { get; set; }

        /// <summary>The area outside which the note is not drawn; empty for none.</summary>
        public string ClipToChartArea { get; set; }

        public Color BackColor { get; set; }

        /// <summary>Kept only: the notes are not moved or selected with the mouse.</summary>
        public bool AllowMoving { get; set; }
        public bool AllowAnchorMoving { get; set; }
        public bool AllowSelecting { get; set; }
    }

    /// <summary>A text in a box beside the point it is anchored to.</summary>
    public class CalloutAnnotation : Annotation
    {
        public string Text { get; set; }
    }

    /// <summary>What Chart.HitTest found at a pixel: a point (its index and area) or nothing.</summary>
    public class HitTestResult
    {
        internal HitTestResult()
        {
            PointIndex = -1;
        }

        public ChartElementType ChartElementType { get; internal set; }
        public int PointIndex { get; internal set; }
        public object Object { get; internal set; }
        public ChartArea ChartArea { get; internal set; }
    }

    /// <summary>The pointer position, in the chart's pixels, at which a tooltip is asked for.</summary>
    public class ToolTipEventArgs : EventArgs
    {
        internal ToolTipEventArgs(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
    }
}
