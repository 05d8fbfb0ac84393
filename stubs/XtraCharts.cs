// Stand-in for the DevExpress XtraCharts chart control (namespace DevExpress.XtraCharts) and
// DevExpress.Utils.DefaultBoolean: only the types and members WaveDataForm.cs and
// WaveDataForm.Designer.cs use. ChartControl is a plain WinForms control: it draws each series'
// points as a polyline over the diagram's visible X/Y range (VisualRange, else WholeRange, else the
// data) with the Y axis' constant lines (the thresholds) and a row of series names; where the
// diagram allows it the mouse wheel zooms and a left drag scrolls, raising Zoom / Scroll.
// Crosshair, label patterns, titles and the other options are stored, not acted on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
}

namespace DevExpress.XtraCharts
{
    using DevExpress.Utils;

    public enum ViewType { Line, Point, Spline }
    public enum ScaleType { Numerical, DateTime }
    public enum DashStyle { Solid, Dash }
    public enum FillMode { Solid }
    public enum LegendAlignmentHorizontal { Left }
    public enum LegendAlignmentVertical { TopOutside }
    public enum LegendDirection { LeftToRight }
    public enum CrosshairLabelMode { ShowCommonForAllSeries }
    public enum CrosshairSnapMode { NearestArgument }

    public delegate void ChartZoomEventHandler(object sender, ChartZoomEventArgs e);
    public delegate void ChartScrollEventHandler(object sender, ChartScrollEventArgs e);
    public delegate void CustomDrawCrosshairEventHandler(object sender, CustomDrawCrosshairEventArgs e);
    public class ChartZoomEventArgs : EventArgs { }
    public class ChartScrollEventArgs : EventArgs { }
    public class CustomDrawCrosshairEventArgs : EventArgs { }

    public class ChartControl : Control, ISupportInitialize
    {
        static readonly Color[] palette = { Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkOrchid,
            Color.Goldenrod, Color.Teal, Color.Crimson, Color.SaddleBrown, Color.SteelBlue, Color.OliveDrab };
        Diagram diagram;
        RectangleF plot;            // plot area and ranges of the last paint, for the mouse
        double x0, x1 = 1, y0, y1 = 1;
        Point dragFrom;
        double[] dragRanges;

        public ChartControl()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new SeriesCollection(this);
            Legend = new Legend();
            CrosshairOptions = new CrosshairOptions();
        }

        public Diagram Diagram
        {
            get { return diagram; }
            set { diagram = value; if (value != null) value.Changed = Invalidate; Invalidate(); }
        }
        public SeriesCollection Series { get; private set; }
        public Series[] SeriesSerializable
        {
            get { return Series.ToArray(); }
            set { Series.Clear(); foreach (Series s in value) Series.Add(s); }
        }
        public Legend Legend { get; private set; }
        public CrosshairOptions CrosshairOptions { get; private set; }
        public DefaultBoolean CrosshairEnabled { get; set; }
        public bool RuntimeHitTesting { get; set; }
        /// <summary>Data-source bindings; points are added in code, so this is only stored.</summary>
        public new object DataBindings { get; set; }

        public event ChartZoomEventHandler Zoom;
        public event ChartScrollEventHandler Scroll;
        /// <summary>No crosshair is drawn, so this is never raised.</summary>
        public event CustomDrawCrosshairEventHandler CustomDrawCrosshair;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        Color ColorOf(int i)
        {
            Color c = Series[i].View != null ? Series[i].View.Color : Color.Empty;
            return c.IsEmpty ? palette[i % palette.Length] : c;
        }

        // Visible range of an axis: its VisualRange, else its WholeRange, else the data's extent.
        static void Resolve(Axis a, double lo, double hi, out double r0, out double r1)
        {
            Range r = !a.VisualRange.Auto ? a.VisualRange : !a.WholeRange.Auto ? a.WholeRange : null;
            if (r != null) { r0 = r.MinValue; r1 = r.MaxValue; }
            else if (lo <= hi) { r0 = lo; r1 = hi; }
            else { r0 = 0; r1 = 1; }
            if (r1 <= r0) r1 = r0 + 1;
        }

        static float Clamp(double v) { return (float)Math.Max(-1e5, Math.Min(1e5, v)); }
        float MapX(double x) { return Clamp(plot.Left + (x - x0) / (x1 - x0) * plot.Width); }
        float MapY(double y) { return Clamp(plot.Bottom - (y - y0) / (y1 - y0) * plot.Height); }
        static string TimeText(double x) { return x >= 0 && x < 3e11 ? new DateTime((long)(x * TimeSpan.TicksPerSecond)).ToString("HH:mm:ss") : ""; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            SwiftPlotDiagram d = diagram as SwiftPlotDiagram;
            // Only a SwiftPlotDiagram is drawn in this stub, and any other diagram leaves the
            // control blank. DevExpress also renders its other diagram types.
            if (d == null) return;
            Graphics g = e.Graphics;

            // legend: the series names in their colours, in rows from the top left
            float lx = 4, ly = 2, lh = Legend.Font.Height + 4;
            for (int i = 0; i < Series.Count; i++)
            {
                if (string.IsNullOrEmpty(Series[i].Name)) continue;
                float w = g.MeasureString(Series[i].Name, Legend.Font).Width + 24;
                if (lx > 4 && lx + w > Width - 4) { lx = 4; ly += lh; }
                using (SolidBrush b = new SolidBrush(Legend.BackColor)) g.FillRectangle(b, lx, ly, w, lh);
                using (Pen p = new Pen(ColorOf(i), 2)) g.DrawLine(p, lx + 3, ly + lh / 2, lx + 18, ly + lh / 2);
                using (SolidBrush b = new SolidBrush(ForeColor)) g.DrawString(Series[i].Name, Legend.Font, b, lx + 20, ly + 2);
                lx += w;
            }

            double ax0 = double.MaxValue, ax1 = double.MinValue, av0 = double.MaxValue, av1 = double.MinValue;
            foreach (Series s in Series)
                foreach (SeriesPoint p in s.Points)
                {
                    ax0 = Math.Min(ax0, p.X); ax1 = Math.Max(ax1, p.X);
                    av0 = Math.Min(av0, p.Values[0]); av1 = Math.Max(av1, p.Values[0]);
                }
            foreach (ConstantLine c in d.AxisY.ConstantLines) { av0 = Math.Min(av0, c.AxisValue); av1 = Math.Max(av1, c.AxisValue); }
            Resolve(d.AxisX, ax0, ax1, out x0, out x1);
            Resolve(d.AxisY, av0, av1, out y0, out y1);

            float top = lx > 4 ? ly + lh + 6 : 8;
            plot = new RectangleF(55, top, Width - 55 - 5 - d.Margins.Right, Height - top - 20);
            if (plot.Width < 10 || plot.Height < 10) return;

            using (Pen grid = new Pen(Color.Gainsboro))
            using (SolidBrush tb = new SolidBrush(ForeColor))
            {
                // This stub always draws five horizontal grid lines with Y labels in the 0.##
                // format, whatever GridLines.Visible and Label.TextPattern hold. DevExpress shows
                // grid lines by that setting and formats axis labels with the text pattern.
                for (int k = 0; k <= 4; k++)
                {
                    float y = plot.Bottom - plot.Height * k / 4;
                    g.DrawLine(grid, plot.Left, y, plot.Right, y);
                    string t = (y0 + (y1 - y0) * k / 4).ToString("0.##");
                    SizeF sz = g.MeasureString(t, Font);
                    g.DrawString(t, Font, tb, plot.Left - sz.Width - 2, y - sz.Height / 2);
                }
                // X labels appear only at the two ends of the visible range, as HH:mm:ss, and
                // Label.TextPattern is ignored. DevExpress spaces labels along the axis and
                // formats them with the pattern.
                string r = TimeText(x1);
                g.DrawString(TimeText(x0), Font, tb, plot.Left, plot.Bottom + 3);
                g.DrawString(r, Font, tb, plot.Right - g.MeasureString(r, Font).Width, plot.Bottom + 3);
            }
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

            g.SetClip(plot);
            DrawConstantLines(g, d, true);
            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Points.Count < 2) continue;
                PointF[] pts = Series[i].Points.Select(p => new PointF(MapX(p.X), MapY(p.Values[0]))).ToArray();
                SwiftPlotSeriesView v = Series[i].View as SwiftPlotSeriesView;
                using (Pen p = new Pen(ColorOf(i), v != null ? v.LineStyle.Thickness : 1)) g.DrawLines(p, pts);
            }
            DrawConstantLines(g, d, false);
            g.ResetClip();
        }

        void DrawConstantLines(Graphics g, SwiftPlotDiagram d, bool behind)
        {
            foreach (ConstantLine c in d.AxisY.ConstantLines)
            {
                if (c.ShowBehind != behind) continue;
                float y = MapY(c.AxisValue);
                using (Pen p = new Pen(c.Color.IsEmpty ? ForeColor : c.Color, c.LineStyle.Thickness))
                {
                    if (c.LineStyle.DashStyle == DashStyle.Dash) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    g.DrawLine(p, plot.Left, y, plot.Right, y);
                }
                string t = c.Title.Text ?? "";
                using (SolidBrush b = new SolidBrush(c.Title.TextColor.IsEmpty ? ForeColor : c.Title.TextColor))
                {
                    SizeF sz = g.MeasureString(t, Font);
                    g.DrawString(t, Font, b, plot.Right - sz.Width - 2, y - sz.Height);
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            dragFrom = e.Location;
            dragRanges = new[] { x0, x1, y0, y1 };
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            SwiftPlotDiagram d = diagram as SwiftPlotDiagram;
            if (d == null || e.Button != MouseButtons.Left || dragRanges == null || e.Location == dragFrom || plot.Width < 10) return;
            double dx = (dragFrom.X - e.X) / plot.Width * (dragRanges[1] - dragRanges[0]);
            double dy = (e.Y - dragFrom.Y) / plot.Height * (dragRanges[3] - dragRanges[2]);
            // A drag here can move the visible range anywhere, even past the data and past
            // WholeRange. DevExpress keeps scrolling inside the whole range.
            if (d.EnableAxisXScrolling) d.AxisX.VisualRange.SetMinMaxValues(dragRanges[0] + dx, dragRanges[1] + dx);
            if (d.EnableAxisYScrolling) d.AxisY.VisualRange.SetMinMaxValues(dragRanges[2] + dy, dragRanges[3] + dy);
            if ((d.EnableAxisXScrolling || d.EnableAxisYScrolling) && Scroll != null) Scroll(this, new ChartScrollEventArgs());
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            SwiftPlotDiagram d = diagram as SwiftPlotDiagram;
            if (d == null || !d.ZoomingOptions.UseMouseWheel || plot.Width < 10) return;
            double f = e.Delta > 0 ? 0.8 : 1.25;
            double cx = x0 + (e.X - plot.Left) / plot.Width * (x1 - x0);
            double cy = y0 + (plot.Bottom - e.Y) / plot.Height * (y1 - y0);
            // Each wheel step scales the range by 0.8 or 1.25 around the cursor, with no bound at
            // WholeRange or the data. For example, x0 = 0, x1 = 10 with the cursor at 5 becomes
            // 1..9 on a forward turn. DevExpress stops zooming out at the whole range.
            if (d.EnableAxisXZooming) d.AxisX.VisualRange.SetMinMaxValues(cx - (cx - x0) * f, cx + (x1 - cx) * f);
            if (d.EnableAxisYZooming) d.AxisY.VisualRange.SetMinMaxValues(cy - (cy - y0) * f, cy + (y1 - cy) * f);
            if ((d.EnableAxisXZooming || d.EnableAxisYZooming) && Zoom != null) Zoom(this, new ChartZoomEventArgs());
        }
    }

    public class SeriesCollection : IEnumerable<Series>
    {
        readonly List<Series> items = new List<Series>();
        readonly ChartControl owner;
        internal SeriesCollection(ChartControl owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public Series this[int index] { get { return items[index]; } }
        public void Add(Series series) { items.Add(series); series.Owner = owner; owner.Invalidate(); }
        public void Clear() { foreach (Series s in items) s.Owner = null; items.Clear(); owner.Invalidate(); }
        public IEnumerator<Series> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class Series : ISupportInitialize
    {
        internal ChartControl Owner;
        public Series() { Points = new SeriesPointCollection(this); View = new LineSeriesView(); }
        /// <summary>Every view type is drawn as a line here.</summary>
        public Series(string name, ViewType viewType) : this() { Name = name; }
        public string Name { get; set; }
        public SeriesViewBase View { get; set; }
        public SeriesPointCollection Points { get; private set; }
        public ScaleType ArgumentScaleType { get; set; }
        public string CrosshairLabelPattern { get; set; }
        internal void Changed() { if (Owner != null) Owner.Invalidate(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class SeriesPoint
    {
        internal readonly double X;          // the argument in seconds
        internal readonly double[] Values;
        public SeriesPoint(DateTime argument, double[] values)
        {
            X = argument.Ticks / (double)TimeSpan.TicksPerSecond;
            Values = values;
        }
    }

    public class SeriesPointCollection : IEnumerable<SeriesPoint>
    {
        readonly List<SeriesPoint> points = new List<SeriesPoint>();
        readonly Series series;
        internal SeriesPointCollection(Series series) { this.series = series; }
        public int Count { get { return points.Count; } }
        public void AddPoint(DateTime argument, double value) { points.Add(new SeriesPoint(argument, new[] { value })); series.Changed(); }
        public void AddRange(SeriesPoint[] items) { points.AddRange(items); series.Changed(); }
        public void RemoveRange(int index, int count) { points.RemoveRange(index, count); series.Changed(); }
        public void Clear() { points.Clear(); series.Changed(); }
        public IEnumerator<SeriesPoint> GetEnumerator() { return points.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public abstract class SeriesViewBase { public Color Color { get; set; } }
    public class LineSeriesView : SeriesViewBase { }
    public abstract class SwiftPlotSeriesViewBase : SeriesViewBase { }
    public class SwiftPlotSeriesView : SwiftPlotSeriesViewBase, ISupportInitialize
    {
        public LineStyle LineStyle { get; } = new LineStyle();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public abstract class Diagram
    {
        internal Action Changed;
        internal void OnChanged() { if (Changed != null) Changed(); }
    }

    public class SwiftPlotDiagram : Diagram, ISupportInitialize
    {
        public SwiftPlotDiagram() { AxisX = new Axis(OnChanged); AxisY = new Axis(OnChanged); }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public bool EnableAxisXScrolling { get; set; }
        public bool EnableAxisXZooming { get; set; }
        public bool EnableAxisYScrolling { get; set; }
        public bool EnableAxisYZooming { get; set; }
        public RectangleIndents Margins { get; } = new RectangleIndents();
        public ZoomingOptions ZoomingOptions { get; } = new ZoomingOptions();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class Axis
    {
        internal Axis(Action changed)
        {
            WholeRange = new Range(changed);
            VisualRange = new Range(changed);
            ConstantLines = new ConstantLineCollection(changed);
        }
        public Range WholeRange { get; private set; }
        public Range VisualRange { get; private set; }
        public ConstantLineCollection ConstantLines { get; private set; }
        public AxisLabel Label { get; } = new AxisLabel();
        public Title Title { get; } = new Title();
        public GridLines GridLines { get; } = new GridLines();
        public CrosshairAxisLabelOptions CrosshairAxisLabelOptions { get; } = new CrosshairAxisLabelOptions();
        public string VisibleInPanesSerializable { get; set; }
        public bool Interlaced { get; set; }
        public int MinorCount { get; set; }
    }

    /// <summary>An axis range; Auto (the start) means it follows the data. Setting a bound ends Auto.</summary>
    public class Range
    {
        readonly Action changed;
        bool auto = true;
        double min, max;
        internal Range(Action changed) { this.changed = changed; }
        public bool Auto { get { return auto; } set { auto = value; changed(); } }
        public double MinValue { get { return min; } set { min = value; auto = false; changed(); } }
        public double MaxValue { get { return max; } set { max = value; auto = false; changed(); } }
        public void SetMinMaxValues(double minValue, double maxValue) { min = minValue; max = maxValue; auto = false; changed(); }
        /// <summary>
        /// This stub only stores side margins and AlwaysShowZeroLevel, so Resolve uses the bare
        /// minimum and maximum. DevExpress pads an automatic range by its side margins and, with
        /// AlwaysShowZeroLevel, widens a numerical range to include zero.
        /// </summary>
        public bool AutoSideMargins { get; set; }
        public double SideMarginsValue { get; set; }
        public bool AlwaysShowZeroLevel { get; set; }
    }

    public class ConstantLineCollection : IEnumerable<ConstantLine>
    {
        readonly List<ConstantLine> lines = new List<ConstantLine>();
        readonly Action changed;
        internal ConstantLineCollection(Action changed) { this.changed = changed; }
        public void Add(ConstantLine line) { lines.Add(line); changed(); }
        public void Clear() { lines.Clear(); changed(); }
        public IEnumerator<ConstantLine> GetEnumerator() { return lines.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class ConstantLine
    {
        public double AxisValue { get; set; }
        public Color Color { get; set; }
        public LineStyle LineStyle { get; } = new LineStyle();
        public string Name { get; set; }
        public bool ShowBehind { get; set; }
        public bool ShowInLegend { get; set; }
        public Title Title { get; } = new Title();
    }

    // option holders
    public class LineStyle { public DashStyle DashStyle { get; set; } public int Thickness { get; set; } = 1; }
    public class Title
    {
        public string Text { get; set; }
        public Font Font { get; set; }
        public Color TextColor { get; set; }
        public DefaultBoolean Visibility { get; set; } = DefaultBoolean.Default;
    }
    public class AxisLabel { public Font Font { get; set; } public string TextPattern { get; set; } }
    public class GridLines { public bool Visible { get; set; } }
    public class CrosshairAxisLabelOptions { public Color TextColor { get; set; } }
    public class RectangleIndents { public int Right { get; set; } }
    public class ZoomingOptions { public bool UseKeyboardWithMouse { get; set; } public bool UseMouseWheel { get; set; } = true; }
    public class FillStyle { public FillMode FillMode { get; set; } }
    public class Legend
    {
        public LegendAlignmentHorizontal AlignmentHorizontal { get; set; }
        public LegendAlignmentVertical AlignmentVertical { get; set; }
        public LegendDirection Direction { get; set; }
        public FillStyle FillStyle { get; } = new FillStyle();
        public Size MarkerSize { get; set; }
        public bool MarkerVisible { get; set; }
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; } = Control.DefaultFont;
    }
    public class CrosshairLabelTextOptions { public DefaultBoolean EnableAntialiasing { get; set; } = DefaultBoolean.Default; }
    public class CrosshairOptions
    {
        public Color ArgumentLineColor { get; set; }
        public Color CrosshairLabelBackColor { get; set; }
        public CrosshairLabelMode CrosshairLabelMode { get; set; }
        public CrosshairLabelTextOptions CrosshairLabelTextOptions { get; } = new CrosshairLabelTextOptions();
        public string GroupHeaderPattern { get; set; }
        public bool HighlightPoints { get; set; }
        public bool ShowArgumentLabels { get; set; }
        public bool ShowArgumentLine { get; set; }
        public bool ShowCrosshairLabels { get; set; }
        public bool ShowGroupHeaders { get; set; }
        public bool ShowValueLabels { get; set; }
        public bool ShowValueLine { get; set; }
        public CrosshairSnapMode SnapMode { get; set; }
    }
}
