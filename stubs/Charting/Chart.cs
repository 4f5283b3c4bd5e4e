// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build
// throws NotImplementedException. It holds only the members that Form1 uses and draws them
// plainly: the plot area, each enabled series as a line, the axes' labels and titles, the strip
// lines and the cursor lines. The legend is kept but not drawn.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }

    public enum ChartDashStyle
    {
        Dot,
        DashDotDot
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum Docking
    {
        Bottom
    }

    public enum ChartColorPalette
    {
        None
    }

    //a list that tells its chart when it changes
    public class ChartList<T> : Collection<T>
    {
        readonly Action g_changed;
        readonly Action<T> g_added;

        internal ChartList(Action changed, Action<T> added)
        {
            g_changed = changed;
            g_added = added;
        }

        protected override void InsertItem(int index, T item)
        {
            g_added?.Invoke(item);
            base.InsertItem(index, item);
            g_changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            g_changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            g_changed();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            ChartAreas = new ChartList<ChartArea>(Invalidate, area => area.g_chart = this);
            Legends = new ChartList<Legend>(Invalidate, null);
            Series = new SeriesCollection(this);
        }

        public ChartList<ChartArea> ChartAreas { get; }
        public ChartList<Legend> Legends { get; }
        public SeriesCollection Series { get; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (ChartArea area in ChartAreas)
            {
                area.Paint(e.Graphics, Font, Series);
            }
        }
    }

    public class SeriesCollection : ChartList<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart.Invalidate, series => series.g_chart = chart)
        {
        }

        public Series Add(string name)
        {
            Series series = new Series(name, 1);
            Add(series);
            return series;
        }
    }

    public class Series
    {
        internal Chart g_chart;
        bool g_enabled = true;

        /// <summary>
        /// The name and the Y-value count are ignored in this stub, so a series has no Name. The
        /// library's Series keeps them as Name and YValuesPerPoint.
        /// </summary>
        public Series(string name, int y_values)
        {
            Points = new DataPointCollection(() => g_chart?.Invalidate());
        }

        public bool Enabled
        {
            get { return g_enabled; }
            set { g_enabled = value; g_chart?.Invalidate(); }
        }

        public SeriesChartType ChartType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; }
        public AxisType YAxisType { get; set; }
        public DataPointCollection Points { get; }
    }

    public class DataPointCollection : ChartList<DataPoint>
    {
        internal DataPointCollection(Action changed) : base(changed, null)
        {
        }

        public void AddXY(double x, double y)
        {
            Add(new DataPoint(x, y));
        }

        public DataPoint FindMaxByValue()
        {
            DataPoint max = null;
            foreach (DataPoint point in this)
            {
                if (max == null || point.YValues[0] > max.YValues[0])
                {
                    max = point;
                }
            }
            return max;
        }
    }

    public class DataPoint
    {
        internal DataPoint(double x, double y)
        {
            XValue = x;
            YValues = new double[] { y };
        }

        public double XValue { get; }
        public double[] YValues { get; }
    }

    //a place in percent of the element that holds it
    public class ElementPosition
    {
        readonly float g_x, g_y, g_width, g_height;

        public ElementPosition(float x, float y, float width, float height)
        {
            g_x = x;
            g_y = y;
            g_width = width;
            g_height = height;
        }

        internal RectangleF Within(RectangleF outer)
        {
            return new RectangleF(outer.X + outer.Width * g_x / 100, outer.Y + outer.Height * g_y / 100, outer.Width * g_width / 100, outer.Height * g_height / 100);
        }
    }

    public class ChartArea
    {
        internal Chart g_chart;
        ElementPosition g_position = new ElementPosition(0, 0, 100, 100);
        ElementPosition g_inner_plot_position = new ElementPosition(0, 0, 100, 100);

        public ChartArea()
        {
            AxisX = new Axis(this, false);
            AxisY = new Axis(this, true);
            AxisY2 = new Axis(this, true);
            CursorX = new Cursor(this, AxisX);
            CursorY = new Cursor(this, AxisY);
        }

        public string Name { get; set; }
        public Color BackColor { get; set; }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        public Axis AxisY2 { get; }
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }

        public ElementPosition Position
        {
            get { return g_position; }
            set { g_position = value; Changed(); }
        }

        public ElementPosition InnerPlotPosition
        {
            get { return g_inner_plot_position; }
            set { g_inner_plot_position = value; Changed(); }
        }

        /// <summary>
        /// This stub only repaints here. The library recomputes any automatic minimum, maximum and
        /// interval from the current points.
        /// </summary>
        public void RecalculateAxesScale()
        {
            Changed();
        }

        internal void Changed()
        {
            g_chart?.Invalidate();
        }

        //the plot in the chart's pixels
        internal RectangleF Plot()
        {
            RectangleF bounds = g_chart == null ? RectangleF.Empty : (RectangleF)g_chart.ClientRectangle;
            return g_inner_plot_position.Within(g_position.Within(bounds));
        }

        internal void Paint(Graphics g, Font font, SeriesCollection series)
        {
            RectangleF plot = Plot();
            if (plot.Width < 1 || plot.Height < 1)
            {
                return;
            }

            using (SolidBrush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, plot);
            }

            g.SetClip(plot);
            AxisX.PaintStripLines(g, font, plot);
            AxisY.PaintStripLines(g, font, plot);
            AxisY2.PaintStripLines(g, font, plot);

            foreach (Series s in series)
            {
                if (!s.Enabled || s.Points.Count < 2)
                {
                    continue;
                }

                Axis y_axis = s.YAxisType == AxisType.Secondary ? AxisY2 : AxisY;
                PointF[] points = new PointF[s.Points.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(AxisX.ValueToPixel(s.Points[i].XValue, plot), y_axis.ValueToPixel(s.Points[i].YValues[0], plot));
                }

                using (Pen pen = new Pen(s.Color, s.BorderWidth) { DashStyle = Axis.Dash(s.BorderDashStyle) })
                {
                    g.DrawLines(pen, points);
                }
            }

            CursorX.Paint(g, plot);
            CursorY.Paint(g, plot);
            g.ResetClip();

            AxisX.PaintLabels(g, font, plot);
            AxisY.PaintLabels(g, font, plot);
            AxisY2.PaintLabels(g, font, plot);
        }
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; }
    }

    public class Axis
    {
        readonly ChartArea g_area;
        readonly bool g_vertical;
        /// <summary>
        /// Minimum and Maximum start at 0 and 100 and never follow the data in this stub. The
        /// library's defaults are NaN, which means it scales automatically from the points.
        /// </summary>
        double g_minimum = 0, g_maximum = 100, g_interval;

        internal Axis(ChartArea area, bool vertical)
        {
            g_area = area;
            g_vertical = vertical;
            StripLines = new ChartList<StripLine>(area.Changed, null);
        }

        public string Title { get; set; }
        public Color TitleForeColor { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public ChartList<StripLine> StripLines { get; }

        public double Minimum
        {
            get { return g_minimum; }
            set { g_minimum = value; g_area.Changed(); }
        }

        public double Maximum
        {
            get { return g_maximum; }
            set { g_maximum = value; g_area.Changed(); }
        }

        public double Interval
        {
            get { return g_interval; }
            set { g_interval = value; g_area.Changed(); }
        }

        public double PixelPositionToValue(double position)
        {
            RectangleF plot = g_area.Plot();
            double share = g_vertical ? (plot.Bottom - position) / plot.Height : (position - plot.Left) / plot.Width;
            return g_minimum + share * (g_maximum - g_minimum);
        }

        internal float ValueToPixel(double value, RectangleF plot)
        {
            double share = (value - g_minimum) / (g_maximum - g_minimum);
            return (float)(g_vertical ? plot.Bottom - share * plot.Height : plot.Left + share * plot.Width);
        }

        internal static DashStyle Dash(ChartDashStyle style)
        {
            return style == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.DashDotDot;
        }

        //one line at IntervalOffset, or one every Interval from it
        internal void PaintStripLines(Graphics g, Font font, RectangleF plot)
        {
            foreach (StripLine line in StripLines)
            {
                double first = line.IntervalOffset;
                if (line.Interval > 0)
                {
                    first += Math.Ceiling((g_minimum - line.IntervalOffset) / line.Interval) * line.Interval;
                }

                using (Pen pen = new Pen(line.BorderColor) { DashStyle = Dash(line.BorderDashStyle) })
                using (SolidBrush brush = new SolidBrush(line.ForeColor))
                {
                    for (double value = first; value <= g_maximum; value += line.Interval)
                    {
                        float at = ValueToPixel(value, plot);
                        // The Text of a strip line is drawn only on the Y axes in this stub. The
                        // library also draws it for strip lines on the X axis.
                        if (g_vertical)
                        {
                            g.DrawLine(pen, plot.Left, at, plot.Right, at);
                            if (!string.IsNullOrEmpty(line.Text))
                            {
                                g.DrawString(line.Text, font, brush, plot.Left + 2, at - font.Height);
                            }
                        }
                        else
                        {
                            g.DrawLine(pen, at, plot.Top, at, plot.Bottom);
                        }

                        if (line.Interval <= 0)
                        {
                            break;
                        }
                    }
                }
            }
        }

        //labels every Interval (a tenth of the range when it has none) and the title
        internal void PaintLabels(Graphics g, Font font, RectangleF plot)
        {
            double step = g_interval > 0 ? g_interval : (g_maximum - g_minimum) / 10;
            bool secondary = this == g_area.AxisY2;

            using (SolidBrush brush = new SolidBrush(LabelStyle.ForeColor))
            {
                for (double value = g_minimum; step > 0 && value <= g_maximum + step / 1000; value += step)
                {
                    string text = Math.Round(value, 2).ToString();
                    SizeF size = g.MeasureString(text, font);
                    float at = ValueToPixel(value, plot);

                    if (!g_vertical)
                    {
                        g.DrawString(text, font, brush, at - size.Width / 2, plot.Bottom + 2);
                    }
                    else if (secondary)
                    {
                        g.DrawString(text, font, brush, plot.Right + 2, at - size.Height / 2);
                    }
                    else
                    {
                        g.DrawString(text, font, brush, plot.Left - size.Width - 2, at - size.Height / 2);
                    }
                }
            }

            if (!string.IsNullOrEmpty(Title))
            {
                using (SolidBrush brush = new SolidBrush(TitleForeColor))
                {
                    SizeF size = g.MeasureString(Title, font);
                    float x = secondary ? plot.Right + size.Height + 30 : plot.Left - size.Height - 30;
                    g.TranslateTransform(x, plot.Top + plot.Height / 2 + size.Width / 2);
                    g.RotateTransform(-90);
                    g.DrawString(Title, font, brush, 0, 0);
                    g.ResetTransform();
                }
            }
        }
    }

    public class Cursor
    {
        readonly ChartArea g_area;
        readonly Axis g_axis;
        double g_position = double.NaN;     //NaN: off the plot

        internal Cursor(ChartArea area, Axis axis)
        {
            g_area = area;
            g_axis = axis;
        }

        public double Interval { get; set; }
        public Color LineColor { get; set; }

        /// <summary>
        /// This stub ignores both round_to_boundary and Interval: a point off the plot hides the
        /// cursor, and the position is not snapped. The library snaps the position to Interval and,
        /// when round_to_boundary is true, places an outside point on the plot's edge.
        /// </summary>
        public void SetCursorPixelPosition(PointF point, bool round_to_boundary)
        {
            bool on_plot = g_area.Plot().Contains(point);
            g_position = !on_plot ? double.NaN : g_axis.PixelPositionToValue(g_axis == g_area.AxisX ? point.X : point.Y);
            g_area.Changed();
        }

        internal void Paint(Graphics g, RectangleF plot)
        {
            if (double.IsNaN(g_position))
            {
                return;
            }

            float at = g_axis.ValueToPixel(g_position, plot);
            using (Pen pen = new Pen(LineColor))
            {
                if (g_axis == g_area.AxisX)
                {
                    g.DrawLine(pen, at, plot.Top, at, plot.Bottom);
                }
                else
                {
                    g.DrawLine(pen, plot.Left, at, plot.Right, at);
                }
            }
        }
    }

    public class StripLine
    {
        public ChartDashStyle BorderDashStyle { get; set; }
        public Color BorderColor { get; set; }
        public double IntervalOffset { get; set; }
        public double Interval { get; set; }
        public string Text { get; set; }
        public Color ForeColor { get; set; }
    }

    public class Legend
    {
        public StringAlignment Alignment { get; set; }
        public Color BackColor { get; set; }
        public Docking Docking { get; set; }
        public bool Enabled { get; set; }
        public Color ForeColor { get; set; }
        public string Name { get; set; }
    }
}
