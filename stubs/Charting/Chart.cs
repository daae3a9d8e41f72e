// Stand-in for the framework's Windows Forms chart control
// (System.Windows.Forms.DataVisualization.Charting.Chart), which Mono lacks: Mono's copy throws
// NotImplementedException from nearly every member. This control keeps the chart areas, series,
// points, legends, titles and annotations the program sets and hands the drawing on to ZedGraph:
// one ZedGraph pane per chart area, on screen, into SaveImage's picture, and for the hit tests
// and pixel conversions. Only the members the program calls are here.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>The framework's default palette (BrightPastel), for series with no colour of their own.</summary>
        private static readonly Color[] Palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105),
            Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75),
            Color.FromArgb(0, 92, 219), Color.FromArgb(243, 210, 136), Color.FromArgb(80, 99, 129),
            Color.FromArgb(241, 185, 168), Color.FromArgb(224, 131, 10), Color.FromArgb(120, 147, 190),
        };

        /// <summary>Points to ZedGraph sizes: ZedGraph draws an unscaled font size in pixels.</summary>
        private const float PointsToPixels = 96f / 72f;

        /// <summary>The panes last drawn on screen, one per chart area, for hit tests.</summary>
        private GraphPane[] _laidOut = new GraphPane[0];
        private ToolTip _toolTip;
        private bool _initializing;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this, "ChartArea");
            Series = new SeriesCollection(this);
            Legends = new ChartNamedElementCollection<Legend>(this, "Legend");
            Titles = new ChartNamedElementCollection<Title>(this, "Title");
            Annotations = new ChartNamedElementCollection<Annotation>(this, "Annotation");
            BorderSkin = new BorderSkin();
            BorderlineColor = Color.Black;
            BorderlineWidth = 1;
        }

        protected override Size DefaultSize
        {
            get { return new Size(300, 300); }
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; private set; }
        public SeriesCollection Series { get; private set; }
        public ChartNamedElementCollection<Legend> Legends { get; private set; }
        public ChartNamedElementCollection<Title> Titles { get; private set; }
        public ChartNamedElementCollection<Annotation> Annotations { get; private set; }
        /// <summary>
        /// Kept only: Render fills the background with plain BackColor, whereas the framework chart
        /// draws this gradient.
        /// </summary>
        public GradientStyle BackGradientStyle { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }
        public BorderSkin BorderSkin { get; private set; }

        /// <summary>Raised as the pointer moves over the chart, for the program's own tooltips.</summary>
        public event EventHandler<ToolTipEventArgs> GetToolTipText;

        public void BeginInit()
        {
            _initializing = true;
        }

        public void EndInit()
        {
            _initializing = false;
            Changed();
        }

        /// <summary>Something the chart shows changed: it is laid out and drawn again.</summary>
        internal void Changed()
        {
            _laidOut = new GraphPane[0];
            foreach (ChartArea area in ChartAreas)
                area.AxisX.Drawn = area.AxisY.Drawn = area.AxisY2.Drawn = null;
            if (!_initializing)
                base.Invalidate();
        }

        /// <summary>
        /// The format argument is not read and the file is always Jpeg, whereas the framework chart
        /// writes the format asked for.
        /// </summary>
        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            // Jpeg is the one format the program asks for.
            SaveImage(imageFileName, ImageFormat.Jpeg);
        }

        /// <summary>Writes the chart, at the control's size, as a picture.</summary>
        public void SaveImage(string imageFileName, ImageFormat format)
        {
            Size size = Width > 0 && Height > 0 ? Size : DefaultSize;
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    Render(g, new Rectangle(Point.Empty, size), false);
                // Through a managed stream, so that MONO_IOMAP maps the path's backslashes.
                using (IO.Stream stream = IO.File.Create(imageFileName))
                    bitmap.Save(stream, format);
            }
        }

        /// <summary>The point nearest the pixel (x, y) within a few pixels, or nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only data points are found here; elsewhere in an area only ChartArea is filled in,
            // whereas the framework chart also reports the plotting area, axes, legend items and
            // titles as element types.
            HitTestResult result = new HitTestResult();
            if (_laidOut.Length == 0)
                LayOut();
            PointF pixel = new PointF(x, y);
            for (int i = 0; i < _laidOut.Length; i++)
            {
                GraphPane pane = _laidOut[i];
                if (!pane.Chart.Rect.Contains(pixel))
                    continue;
                result.ChartArea = (ChartArea)pane.Tag;
                CurveItem curve;
                int nearest;
                if (pane.FindNearestPoint(pixel, out curve, out nearest) && curve != null && curve.Tag is Series)
                {
                    Series series = (Series)curve.Tag;
                    int index = (int)curve.Points[nearest].Tag;
                    result.ChartElementType = ChartElementType.DataPoint;
                    result.PointIndex = index;
                    result.Object = series.Points[index];
                }
                break;
            }
            return result;
        }

        /// <summary>One result for each element type asked for: what is at (x, y) if of that type, else nothing.</summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            // ignoreTransparent is not read, unlike the framework chart, where it makes the test
            // skip transparent elements.
            HitTestResult hit = HitTest(x, y);
            return requestedElement.Select(type => type == hit.ChartElementType ? hit : new HitTestResult()).ToArray();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics, ClientRectangle, true);
            base.OnPaint(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            // Only the pointer position goes into the arguments, and nothing the handler sets in
            // them is shown; the framework chart passes the hit test result as well and shows the
            // text the handler returns as a tooltip.
            if (GetToolTipText != null)
                GetToolTipText(this, new ToolTipEventArgs(e.X, e.Y));
            // A point's own tooltip shows while the pointer is on it.
            if (Series.Any(s => s.Points.Any(p => !string.IsNullOrEmpty(p.ToolTip))))
            {
                HitTestResult hit = HitTest(e.X, e.Y);
                string text = hit.Object is DataPoint ? ((DataPoint)hit.Object).ToolTip : null;
                if (_toolTip == null)
                    _toolTip = new ToolTip();
                if (_toolTip.GetToolTip(this) != (text ?? string.Empty))
                    _toolTip.SetToolTip(this, text);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _toolTip != null)
                _toolTip.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>Lays the chart out at the control's size as the screen shows it, without drawing.</summary>
        internal void LayOut()
        {
            Size size = Width > 0 && Height > 0 ? Size : DefaultSize;
            using (Bitmap bitmap = new Bitmap(size.Width, size.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
                Render(g, new Rectangle(Point.Empty, size), true);
        }

        /// <summary>
        /// Draws the chart into bounds: the background, then one pane per chart area stacked from
        /// the top, the titles on the first. With onScreen the panes are kept for hit tests and
        /// the axes read back their drawn ranges.
        /// </summary>
        private void Render(Graphics g, Rectangle bounds, bool onScreen)
        {
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            GraphPane[] panes = new GraphPane[ChartAreas.Count];
            if (panes.Length > 0)
            {
                float height = (float)bounds.Height / panes.Length;
                for (int i = 0; i < panes.Length; i++)
                {
                    RectangleF rect = new RectangleF(bounds.X, bounds.Y + i * height, bounds.Width, height);
                    panes[i] = BuildPane(ChartAreas[i], rect, i == 0);
                    panes[i].AxisChange(g);
                    if (KeepOffZero(ChartAreas[i].AxisX, panes[i].XAxis, panes[i], false)
                        | KeepOffZero(ChartAreas[i].AxisY, panes[i].YAxis, panes[i], false)
                        | KeepOffZero(ChartAreas[i].AxisY2, panes[i].Y2Axis, panes[i], true))
                        panes[i].AxisChange(g);
                    panes[i].Draw(g);
                }
            }
            if (BorderlineDashStyle != ChartDashStyle.NotSet && BorderlineWidth > 0)
            {
                // The pen is always solid for any BorderlineDashStyle other than NotSet, whereas
                // the framework chart draws the frame in that dash style.
                using (Pen pen = new Pen(BorderlineColor, BorderlineWidth))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
            if (onScreen)
            {
                _laidOut = panes;
                for (int i = 0; i < panes.Length; i++)
                {
                    ChartAreas[i].AxisX.Drawn = panes[i].XAxis;
                    ChartAreas[i].AxisY.Drawn = panes[i].YAxis;
                    ChartAreas[i].AxisY2.Drawn = panes[i].Y2Axis;
                }
            }
        }

        private GraphPane BuildPane(ChartArea area, RectangleF rect, bool withTitles)
        {
            GraphPane pane = new GraphPane(rect, string.Empty, string.Empty, string.Empty);
            pane.Tag = area;
            pane.IsFontsScaled = false;
            pane.Fill.IsVisible = false;
            pane.Border.IsVisible = false;
            pane.Margin.All = 6;

            // All titles become one title over the first area, joined by line breaks and set in
            // the first title's font; the framework chart draws each Title as its own element with
            // its own font, docking and alignment.
            string title = withTitles ? string.Join("\n", Titles.Select(t => t.Text).Where(t => t.Length > 0).ToArray()) : string.Empty;
            pane.Title.IsVisible = title.Length > 0;
            pane.Title.Text = title;
            ApplyFont(pane.Title.FontSpec, Titles.Count > 0 ? Titles[0].Font : null, 8f);

            if (area.BackColor.IsEmpty)
                pane.Chart.Fill.IsVisible = false;
            else if (area.BackGradientStyle == GradientStyle.TopBottom && !area.BackSecondaryColor.IsEmpty)
                pane.Chart.Fill = new Fill(area.BackColor, area.BackSecondaryColor, 90f);
            else
                pane.Chart.Fill = new Fill(area.BackColor);
            // The area border is drawn solid whatever its dash style, unlike the framework chart.
            pane.Chart.Border.IsVisible = area.BorderDashStyle != ChartDashStyle.NotSet;
            pane.Chart.Border.Color = area.BorderColor;

            Legend shownLegend = null;
            bool onSecondary = false;
            for (int i = 0; i < Series.Count; i++)
            {
                Series series = Series[i];
                ChartArea seriesArea = series.ChartArea.Length == 0 ? ChartAreas[0] : ChartAreas.FindByName(series.ChartArea);
                if (!series.Enabled || seriesArea != area)
                    continue;
                Legend legend = series.Legend.Length == 0 ? (Legends.Count > 0 ? Legends[0] : null) : Legends.FindByName(series.Legend);
                // One legend per area is drawn, inside its pane, with the docking, back colour and
                // font of the first shown series' legend; the framework chart draws each Legend in
                // the collection as its own element.
                if (shownLegend == null)
                    shownLegend = legend;
                bool secondary = series.YAxisType == AxisType.Secondary;
                onSecondary |= secondary;
                AddCurves(pane, series, series.Color.IsEmpty ? Palette[i % Palette.Length] : series.Color, legend != null, secondary);
            }

            pane.Legend.IsVisible = shownLegend != null;
            if (shownLegend != null)
            {
                pane.Legend.Position = shownLegend.Docking == Docking.Top ? LegendPos.Top
                    : shownLegend.Docking == Docking.Bottom ? LegendPos.Bottom
                    : shownLegend.Docking == Docking.Left ? LegendPos.Left : LegendPos.Right;
                pane.Legend.Border.IsVisible = false;
                if (shownLegend.BackColor.IsEmpty)
                    pane.Legend.Fill.IsVisible = false;
                else
                    pane.Legend.Fill = new Fill(shownLegend.BackColor);
                ApplyFont(pane.Legend.FontSpec, shownLegend.Font, 8f);
            }

            ApplyAxis(area.AxisX, pane.XAxis, true, pane, false);
            ApplyAxis(area.AxisY, pane.YAxis, area.AxisY.Enabled != AxisEnabled.False, pane, false);
            ApplyAxis(area.AxisY2, pane.Y2Axis, area.AxisY2.Enabled == AxisEnabled.True || (area.AxisY2.Enabled == AxisEnabled.Auto && onSecondary), pane, true);

            foreach (Annotation annotation in Annotations)
                AddAnnotation(pane, area, annotation);
            return pane;
        }

        /// <summary>
        /// The series as ZedGraph curves: columns as bars, lines as lines, points as markers. Points
        /// with their own marker size or colour are drawn as markers of their own over the series.
        /// A run of points with their own colour is drawn in it over the series, and a line's run
        /// takes in the segment up to its first point. Each point keeps its index in the series as
        /// its tag, for the hit tests.
        /// </summary>
        private static void AddCurves(GraphPane pane, Series series, Color color, bool inLegend, bool secondary)
        {
            // Columns become bars, and Point or FastPoint become markers; every other chart type
            // is drawn as a line, whereas the framework chart draws splines, areas, pies and the
            // rest each their own way.
            bool markersOnly = series.ChartType == SeriesChartType.Point || series.ChartType == SeriesChartType.FastPoint;
            MarkerStyle lineStyle = series.MarkerStyle == MarkerStyle.None && markersOnly ? MarkerStyle.Circle : series.MarkerStyle;
            // ZedGraph draws the first curve on top, so the coloured runs are added first.
            for (int first = 0, last; first < series.Points.Count && series.ChartType != SeriesChartType.Column; first = last + 1)
            {
                Color own = series.Points[first].Color;
                last = first;
                while (last + 1 < series.Points.Count && series.Points[last + 1].Color == own)
                    last++;
                if (own.IsEmpty)
                    continue;
                PointPairList run = new PointPairList();
                for (int i = markersOnly || first == 0 ? first : first - 1; i <= last; i++)
                    run.Add(Pair(series.Points[i], i));
                LineItem part = pane.AddCurve(string.Empty, run, own, Symbol(lineStyle));
                part.Line.IsVisible = !markersOnly;
                part.Line.Width = Math.Max(1, series.BorderWidth);
                SetSymbol(part.Symbol, own, series.MarkerSize);
                part.Tag = series;
                part.IsY2Axis = secondary;
                part.Label.IsVisible = false;
            }

            PointPairList list = new PointPairList();
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                if (!(markersOnly && point.HasOwnMarker))
                    list.Add(Pair(point, i));
            }

            CurveItem curve;
            if (series.ChartType == SeriesChartType.Column)
            {
                BarItem bar = pane.AddBar(series.Name, list, color);
                bar.Bar.Fill = new Fill(color);
                bar.Bar.Border.IsVisible = false;
                curve = bar;
            }
            else
            {
                LineItem line = pane.AddCurve(series.Name, list, color, Symbol(lineStyle));
                line.Line.IsVisible = !markersOnly;
                line.Line.Width = Math.Max(1, series.BorderWidth);
                SetSymbol(line.Symbol, color, series.MarkerSize);
                curve = line;
            }
            curve.Tag = series;
            curve.IsY2Axis = secondary;
            curve.Label.IsVisible = inLegend;

            foreach (var group in series.Points.Select((p, i) => new { Point = p, Index = i }).Where(p => p.Point.HasOwnMarker)
                .GroupBy(p => new { p.Point.MarkerSize, Color = p.Point.MarkerColor.IsEmpty ? color : p.Point.MarkerColor }))
            {
                PointPairList own = new PointPairList();
                foreach (var p in group)
                    own.Add(Pair(p.Point, p.Index));
                MarkerStyle style = series.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : series.MarkerStyle;
                LineItem markers = pane.AddCurve(string.Empty, own, group.Key.Color, Symbol(style));
                markers.Line.IsVisible = false;
                SetSymbol(markers.Symbol, group.Key.Color, group.Key.MarkerSize);
                markers.Tag = series;
                markers.IsY2Axis = secondary;
                markers.Label.IsVisible = false;
            }
        }

        private static PointPair Pair(DataPoint point, int index)
        {
            PointPair pair = new PointPair(point.XValue, point.YValues.Length > 0 ? point.YValues[0] : double.NaN);
            pair.Tag = index;
            return pair;
        }

        private static SymbolType Symbol(MarkerStyle style)
        {
            switch (style)
            {
                case MarkerStyle.Square: return SymbolType.Square;
                case MarkerStyle.Circle: return SymbolType.Circle;
                case MarkerStyle.Diamond: return SymbolType.Diamond;
                case MarkerStyle.Triangle: return SymbolType.Triangle;
                case MarkerStyle.Cross: return SymbolType.Plus;
                case MarkerStyle.Star4:
                case MarkerStyle.Star6: return SymbolType.Star;
                default: return SymbolType.None;
            }
        }

        private static void SetSymbol(ZedGraph.Symbol symbol, Color color, int size)
        {
            symbol.Size = size;
            symbol.Fill = new Fill(color);
            symbol.Border.Color = color;
        }

        private static void ApplyAxis(Axis axis, ZedGraph.Axis drawn, bool visible, GraphPane pane, bool secondary)
        {
            drawn.IsVisible = visible;
            drawn.Title.Text = axis.Title;
            drawn.Title.IsVisible = axis.Title.Length > 0;
            ApplyFont(drawn.Title.FontSpec, null, 8f);
            drawn.Color = axis.LineColor;
            drawn.MajorGrid.IsVisible = axis.MajorGrid.Enabled;
            drawn.MajorGrid.Color = axis.MajorGrid.LineColor;
            drawn.MajorGrid.DashOff = 0;
            drawn.MajorGrid.IsZeroLine = false;
            drawn.MinorGrid.IsVisible = axis.MinorGrid.Enabled;
            drawn.MinorGrid.Color = axis.MinorGrid.LineColor;
            drawn.MinorGrid.DashOff = 0;
            drawn.MajorTic.IsInside = drawn.MajorTic.IsOpposite = false;
            drawn.MajorTic.IsOutside = axis.MajorTickMark.Enabled;
            drawn.MinorTic.IsInside = drawn.MinorTic.IsOpposite = false;
            drawn.MinorTic.IsOutside = axis.MinorTickMark.Enabled;

            Scale scale = drawn.Scale;
            scale.IsVisible = axis.LabelStyle.Enabled;
            ApplyFont(scale.FontSpec, axis.LabelStyle.Font, 8f);
            scale.MagAuto = false;
            scale.Mag = 0;
            string format = axis.LabelStyle.Format;
            if (!string.IsNullOrEmpty(format))
                drawn.ScaleFormatEvent += (p, a, value, index) => format.Contains("{") ? string.Format(format, value) : value.ToString(format);
            if (axis.Interval > 0)
                scale.MajorStep = axis.Interval;

            if (axis.ScaleView.IsZoomed)
            {
                scale.Min = axis.ScaleView.ZoomStart;
                scale.Max = axis.ScaleView.ZoomEnd;
                return;
            }
            if (!double.IsNaN(axis.SetMinimum))
                scale.Min = axis.SetMinimum;
            if (!double.IsNaN(axis.SetMaximum))
                scale.Max = axis.SetMaximum;
            if (axis.IsStartedFromZero)
            {
                // The range reaches zero when the data lie all on one side of it.
                double[] range = DataRange(pane, drawn is XAxis, secondary);
                if (range != null && double.IsNaN(axis.SetMinimum) && range[0] > 0)
                    scale.Min = 0;
                if (range != null && double.IsNaN(axis.SetMaximum) && range[1] < 0)
                    scale.Max = 0;
            }
        }

        /// <summary>
        /// ZedGraph stretches a range to zero when the data lie near it; an axis not started from
        /// zero starts instead at the step below its data. True where the range was changed.
        /// </summary>
        private static bool KeepOffZero(Axis axis, ZedGraph.Axis drawn, GraphPane pane, bool secondary)
        {
            Scale scale = drawn.Scale;
            double[] range = DataRange(pane, drawn is XAxis, secondary);
            if (axis.IsStartedFromZero || axis.ScaleView.IsZoomed || range == null || scale.MajorStep <= 0)
                return false;
            bool changed = false;
            if (double.IsNaN(axis.SetMinimum) && scale.Min == 0 && range[0] > 0)
            {
                scale.Min = Math.Floor(range[0] / scale.MajorStep) * scale.MajorStep;
                changed = true;
            }
            if (double.IsNaN(axis.SetMaximum) && scale.Max == 0 && range[1] < 0)
            {
                scale.Max = Math.Ceiling(range[1] / scale.MajorStep) * scale.MajorStep;
                changed = true;
            }
            return changed;
        }

        /// <summary>The least and greatest value the pane's curves put on an axis, or null for none.</summary>
        private static double[] DataRange(GraphPane pane, bool isX, bool secondary)
        {
            double[] values = pane.CurveList.Where(c => isX || c.IsY2Axis == secondary)
                .SelectMany(c => Enumerable.Range(0, c.Points.Count).Select(i => isX ? c.Points[i].X : c.Points[i].Y))
                .Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToArray();
            return values.Length == 0 ? null : new[] { values.Min(), values.Max() };
        }

        /// <summary>A callout: its text in a box just above its anchor point.</summary>
        private void AddAnnotation(GraphPane pane, ChartArea area, Annotation annotation)
        {
            CalloutAnnotation callout = annotation as CalloutAnnotation;
            DataPoint anchor = annotation.AnchorDataPoint;
            // Only a CalloutAnnotation anchored to a data point of this chart is drawn, as a white
            // or coloured bordered box; the framework chart also draws the other annotation kinds
            // and the callout's own shapes.
            if (callout == null || anchor == null || anchor.Series == null || anchor.Series.Chart != this)
                return;
            Series series = anchor.Series;
            ChartArea seriesArea = series.ChartArea.Length == 0 ? ChartAreas[0] : ChartAreas.FindByName(series.ChartArea);
            if (seriesArea != area)
                return;
            TextObj text = new TextObj(callout.Text ?? string.Empty, anchor.XValue, anchor.YValues[0],
                series.YAxisType == AxisType.Secondary ? CoordType.AxisXY2Scale : CoordType.AxisXYScale, AlignH.Left, AlignV.Bottom);
            // Any non-empty ClipToChartArea clips to this area's plot rectangle, whereas the
            // framework chart clips to the area the name gives.
            text.IsClippedToChartRect = !string.IsNullOrEmpty(annotation.ClipToChartArea);
            ApplyFont(text.FontSpec, null, 8f);
            text.FontSpec.Fill = annotation.BackColor.IsEmpty ? new Fill(Color.White) : new Fill(annotation.BackColor);
            text.FontSpec.Border.IsVisible = true;
            pane.GraphObjList.Add(text);
        }

        private static void ApplyFont(FontSpec spec, Font font, float defaultPoints)
        {
            if (font != null)
            {
                spec.Family = font.FontFamily.Name;
                spec.Size = font.SizeInPoints * PointsToPixels;
                spec.IsBold = font.Bold;
            }
            else
            {
                spec.Family = SystemFonts.DefaultFont.FontFamily.Name;
                spec.Size = defaultPoints * PointsToPixels;
                spec.IsBold = false;
            }
        }
    }

    /// <summary>The frame around the chart; kept only, no skin is drawn.</summary>
    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }
}
