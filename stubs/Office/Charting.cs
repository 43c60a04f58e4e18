/*
 * Stand-in for System.Windows.Forms.DataVisualization.Charting, the chart renderer (Mono's own
 * Chart throws NotImplementedException). It keeps the series and points it is given and paints
 * them plainly: a column per point for column charts, joined points for lines, the X labels, the
 * value over each point where IsValueShownAsLabel, and the legend while the chart has one.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point = 0, Line = 3, Column = 10, StackedColumn = 11 }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

    [Flags]
    public enum LabelAutoFitStyles
    {
        None = 0, IncreaseFont = 1, DecreaseFont = 2, OffsetLabels = 4, LabelsAngleStep30 = 8,
        LabelsAngleStep45 = 16, LabelsAngleStep90 = 32, WordWrap = 64, StaggeredLabels = 128
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette =
            { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple, Color.Sienna, Color.DeepPink };

        public Chart()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            Series = new SeriesCollection(this);
        }

        public List<ChartArea> ChartAreas { get; } = new List<ChartArea>();
        public List<Legend> Legends { get; } = new List<Legend>();
        public SeriesCollection Series { get; }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.DrawString(Text, Font, Brushes.Black, 4, 4);
            var shown = Series.Where(s => s.Enabled).ToList();
            int count = shown.Count == 0 ? 0 : shown.Max(s => s.Points.Count);
            var plot = new Rectangle(50, 40, Width - 70, Height - 150);
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (count == 0 || plot.Width <= 0 || plot.Height <= 0)
                return;

            var columns = shown.Where(s => s.ChartType == SeriesChartType.Column).ToList();
            var stacked = shown.Where(s => s.ChartType == SeriesChartType.StackedColumn).ToList();
            double max = 1;
            for (int i = 0; i < count; i++)
                max = Math.Max(max, Math.Max(stacked.Sum(s => Y(s, i)), shown.Max(s => Y(s, i))));
            float slot = plot.Width / (float)count;
            float width = slot * 0.8f / Math.Max(1, columns.Count + (stacked.Count > 0 ? 1 : 0));
            var below = new double[count];

            for (int n = 0; n < shown.Count; n++)
            {
                Series s = shown[n];
                var brush = new SolidBrush(Palette[Series.IndexOf(s) % Palette.Length]);
                var line = new List<PointF>();
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double y = s.Points[i].YValue, bottom = s.ChartType == SeriesChartType.StackedColumn ? below[i] : 0;
                    float top = plot.Bottom - (float)((bottom + y) / max * plot.Height);
                    float height = (float)(y / max * plot.Height);
                    float x = plot.Left + i * slot + slot * 0.1f;
                    if (s.ChartType == SeriesChartType.Line)
                    {
                        x = plot.Left + i * slot + slot / 2;
                        line.Add(new PointF(x, top));
                        // Every marker style paints as a 6-pixel square and MarkerSize is not
                        // read, whereas the library draws the chosen shape at MarkerSize.
                        if (s.MarkerStyle != MarkerStyle.None)
                            g.FillRectangle(brush, x - 3, top - 3, 6, 6);
                    }
                    else
                    {
                        if (s.ChartType == SeriesChartType.StackedColumn)
                            below[i] += y;
                        else
                            x += width * columns.IndexOf(s);
                        g.FillRectangle(brush, x, top, width, height);
                    }
                    if (s.IsValueShownAsLabel)
                        g.DrawString(y.ToString(), Font, Brushes.Black, x, top - Font.Height);
                }
                if (line.Count > 1)
                    g.DrawLines(new Pen(brush.Color, Math.Max(1, s.BorderWidth)), line.ToArray());
                // The legend lists every shown series once any Legend exists, without reading
                // Series.Legend, which the library uses to place a series in a named legend.
                if (Legends.Count > 0)
                {
                    g.FillRectangle(brush, plot.Right - 120, 4 + n * 16, 10, 10);
                    g.DrawString(s.Name, Font, Brushes.Black, plot.Right - 106, 2 + n * 16);
                }
            }

            // A label interval of 0 takes the axis's own interval, as the chart control does.
            Axis axisX = ChartAreas.Count > 0 ? ChartAreas[0].AxisX : null;
            double interval = axisX == null ? 1 : axisX.LabelStyle.Interval > 0 ? axisX.LabelStyle.Interval : axisX.Interval;
            int step = interval >= 1 ? (int)interval : Math.Max(1, (int)Math.Ceiling(count * 16.0 / plot.Width));
            Series labelled = shown.First(s => s.Points.Count == count);
            for (int i = 0; i < count; i += step)
            {
                var state = g.Save();
                g.TranslateTransform(plot.Left + i * slot + slot / 2 - Font.Height / 2f, plot.Bottom + 4);
                // X labels are always turned 90 degrees; LabelStyle.Angle and the auto-fit
                // settings are not read, though the library applies them.
                g.RotateTransform(90);
                g.DrawString(labelled.Points[i].XValue?.ToString() ?? (i + 1).ToString(), Font, Brushes.Black, 0, -Font.Height);
                g.Restore(state);
            }
        }

        private static double Y(Series s, int i) => i < s.Points.Count ? s.Points[i].YValue : 0;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        /// <summary>
        /// Enable3D is kept but never drawn, where the library renders the area in 3D.
        /// </summary>
        public ChartArea3DStyle Area3DStyle { get; } = new ChartArea3DStyle();
    }

    public class Axis
    {
        public double Interval { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public double Interval { get; set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public Series() { }
        public Series(string name) { Name = name; }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public bool Enabled { get; set; } = true;
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        private bool isValueShownAsLabel;
        internal Chart Chart;

        // The chart repaints when the values are shown or hidden, as the real one does.
        public bool IsValueShownAsLabel
        {
            get => isValueShownAsLabel;
            set { isValueShownAsLabel = value; Chart?.Invalidate(); }
        }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class DataPoint
    {
        /// <summary>
        /// XValue keeps whatever object AddXY was given and Y is a single double, whereas the
        /// library's DataPoint holds X as a double and Y in a YValues array.
        /// </summary>
        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
            return Count - 1;
        }

        public int AddY(double yValue) => AddXY(null, yValue);
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart) { this.chart = chart; }

        protected override void InsertItem(int index, Series item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
        }

        public Series Add(string name)
        {
            var series = new Series(name);
            Add(series);
            return series;
        }

        public Series this[string name] => this.First(s => s.Name == name);
    }
}
