/*
 * Tests GraphForm by calling its graph and report methods or using its buttons, check boxes and
 * size list, then checking the chart's series, axes, legends and size. xUnit builds a new instance
 * for each test, so each test starts from a fresh form, and Dispose closes it afterward. Ranges
 * and Counts supply the speed buckets and per-time tallies that the graph methods read.
 * Host.Dialogs closes the print dialog so the test does not block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EZStat;
using Xunit;

namespace Tests
{
    public class GraphFormTests : IDisposable
    {
        private readonly GraphForm form = new GraphForm();
        /// <summary>
        /// Single throws if the form's top-level controls hold no Chart or more than one.
        /// </summary>
        private Chart Chart => form.Controls.OfType<Chart>().Single();
        /// <summary>
        /// Controls are found by their caption, so renaming a caption breaks the lookup here.
        /// </summary>
        private T Control<T>(string text) where T : Control =>
            form.Controls.OfType<T>().Single(c => c.Text == text);

        public void Dispose() => form.Dispose();

        /// <summary>
        /// The i-th range runs from 25+5i to 29+5i, so Ranges(3) gives 25-29, 30-34 and 35-39.
        /// </summary>
        private static List<SpeedRange> Ranges(int count) =>
            Enumerable.Range(0, count).Select(i => new SpeedRange(25 + 5 * i, 29 + 5 * i)).ToList();

        /// <summary>Two time slots: 25-29 counted 3 and 2 times, 30-34 once.</summary>
        private static SortedDictionary<DateTime, Dictionary<string, int>> Counts() =>
            new SortedDictionary<DateTime, Dictionary<string, int>>
            {
                { new DateTime(2026, 5, 4, 8, 0, 0), new Dictionary<string, int> { { "25-29", 3 }, { "30-34", 1 } } },
                { new DateTime(2026, 5, 4, 9, 0, 0), new Dictionary<string, int> { { "25-29", 2 } } },
            };

        private static double[] Y(Series s) => s.Points.Select(p => p.YValue).ToArray();

        [Fact]
        public void CountVsHourDrawsTotalsAndSpeeders()
        {
            var hours = new List<string> { "0:00", "1:00", "2:00", "3:00" };
            // The first two numbers pick the slice of the arrays to draw: 1 to 3 of totals
            // {4,5,6,7} gives 5, 6 and 7, labelled 1:00 to 3:00.
            form.GraphCountVsHour(1, 3, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 2, 3 }, hours, true, false, true);
            Assert.Equal(new[] { "Total Cars", "Speeders" }, Chart.Series.Select(s => s.Name));
            Assert.Equal(new double[] { 5, 6, 7 }, Y(Chart.Series["Total Cars"]));
            Assert.Equal(new object[] { "1:00", "2:00", "3:00" }, Chart.Series["Speeders"].Points.Select(p => p.XValue));
            Assert.True(Chart.Series.All(s => s.ChartType == SeriesChartType.Column && s.Enabled && s.IsValueShownAsLabel));

            // The form is reused with every flag reversed, so the same chart must switch to
            // stacked columns without labels and hide Speeders.
            form.GraphCountVsHour(0, 3, new[] { 4, 5, 6, 7 }, new[] { 0, 1, 2, 3 }, hours, false, true, false);
            Assert.True(Chart.Series.All(s => s.ChartType == SeriesChartType.StackedColumn && !s.IsValueShownAsLabel));
            Assert.False(Chart.Series["Speeders"].Enabled);
        }

        [Fact]
        public void CountVsTimeDrawsALinePerSpeedRange()
        {
            // A series appears for each range, with a point for each time slot that counted it:
            // 25-29 has 3 and 2, while 30-34 appears only in the first slot with 1.
            form.GraphCountVsTime(Counts(), Ranges(2), true);
            Assert.Equal(new[] { "25-29", "30-34" }, Chart.Series.Select(s => s.Name));
            Assert.Equal(new double[] { 3, 2 }, Y(Chart.Series["25-29"]));
            Assert.Equal(new double[] { 1 }, Y(Chart.Series["30-34"]));
            Assert.True(Chart.Series.All(s => s.ChartType == SeriesChartType.Line && s.IsValueShownAsLabel));
        }

        [Fact]
        public void MarkerStylesRepeatAfterSeven()
        {
            // Eight ranges are used so the eighth series wraps back to Circle after the seven
            // styles.
            form.GraphCountVsTime(Counts(), Ranges(8), false);
            Assert.Equal(new[] { MarkerStyle.Circle, MarkerStyle.Diamond, MarkerStyle.Square, MarkerStyle.Triangle,
                MarkerStyle.Star5, MarkerStyle.Cross, MarkerStyle.Star10, MarkerStyle.Circle }, Chart.Series.Select(s => s.MarkerStyle).ToArray());
        }

        [Fact]
        public void CountVsSpeedMarksThePostedLimitOrClearsTheLegend()
        {
            // 25 to 39 in steps of 5 gives three buckets, summed over both slots: 25-29 is 3+2=5,
            // 30-34 is 1, and 35-39 is 0. The posted limit of 32 becomes its own two-point series.
            form.GraphCountVsSpeed(25, 39, 5, Counts(), Ranges(3), true, 32, true);
            Assert.Equal(new double[] { 5, 1, 0 }, Y(Chart.Series["Speed"]));
            Assert.Equal(new double[] { 0, 10 }, Y(Chart.Series["Posted Limit"]));
            Assert.NotEmpty(Chart.Legends);

            // With the limit flag and the last flag off, only the Speed series is left and the
            // legend is removed.
            form.GraphCountVsSpeed(25, 39, 5, Counts(), Ranges(3), false, 32, false);
            Assert.Equal(new[] { "Speed" }, Chart.Series.Select(s => s.Name));
            Assert.Empty(Chart.Legends);
        }

        [Fact]
        public void ChartSize3DAndShowCounts()
        {
            int width = form.Width;
            // Size choice 2 must widen the form by 3*96 pixels, and the chart must stay 40 pixels
            // narrower than the form.
            form.Controls.OfType<GroupBox>().Single().Controls.OfType<ComboBox>().Single().SelectedIndex = 2;
            Assert.Equal(width + 3 * 96, form.Width);
            Assert.Equal(form.Width - 40, Chart.Width);

            Control<CheckBox>("3D").Checked = true;
            Assert.True(Chart.ChartAreas[0].Area3DStyle.Enable3D);

            // Showing the form gives the chart a window handle, so the Invalidated handler can
            // record the redraw that unticking Show Counts must cause.
            form.Show();
            form.GraphCountVsTime(Counts(), Ranges(2), true);
            bool redrawn = false;
            Chart.Invalidated += (s, e) => redrawn = true;
            Control<CheckBox>("Show Counts").Checked = false;
            Assert.True(Chart.Series.All(s => !s.IsValueShownAsLabel) && redrawn);
        }

        [Fact]
        public void SetLabelIntervalThinsTheLabelsWhenTooManyToFit()
        {
            // With nothing drawn, the interval stays at one label per point.
            form.SetLabelInterval();
            Assert.Equal(1.0, Chart.ChartAreas[0].AxisX.LabelStyle.Interval);

            var hours = Enumerable.Range(0, 200).Select(h => h.ToString()).ToList();
            var counts = new int[200];
            form.GraphCountVsHour(0, 199, counts, counts, hours, true, false, false);
            // About form.Width/22 labels fit (integer division). For example, a width of 1100 fits
            // 50, so 200 points give an interval of 4.
            Assert.Equal(Math.Ceiling(200.0 / (form.Width / 22)), Chart.ChartAreas[0].AxisX.LabelStyle.Interval);

            // The same arrays, cut to points 0 to 2, fit easily, so the interval must go back to
            // 1.
            form.GraphCountVsHour(0, 2, counts, counts, hours, true, false, false);
            Assert.Equal(1.0, Chart.ChartAreas[0].AxisX.LabelStyle.Interval);
        }

        [Fact]
        public void PrintAndCopyToClipboard()
        {
            form.Show();
            form.GraphCountVsTime(Counts(), Ranges(2), true);
            // Print must show exactly one modal dialog, and the button and 3D box must still be
            // visible after printing.
            Assert.Single(Host.Dialogs(Control<Button>("Print").PerformClick));
            Assert.True(Control<Button>("Print").Visible && Control<CheckBox>("3D").Visible);

            // The clipboard is cleared first, so ContainsImage can only pass if the copy put an
            // image there.
            Clipboard.Clear();
            Control<Button>("Copy To Clipboard").PerformClick();
            Assert.True(Clipboard.ContainsImage());
            Assert.True(Control<Button>("Copy To Clipboard").Visible);
        }

        [Fact]
        public void ReportLabelsShowWhatIsSet()
        {
            var labels = new (Action<string> set, Func<string> get)[]
            {
                (form.SetDate, form.GetDate), (form.SetReportStartDate, form.GetReportStartDate),
                (form.SetReportEndDate, form.GetReportEndDate), (form.SetTimeInterval, form.GetTimeInterval),
                (form.SetSpeedInterval, form.GetSpeedInterval), (form.SetPostedSpeedLimit, form.GetPostedSpeedLimit),
                (form.SetAverageSpeed, form.GetAverageSpeed), (form.SetHighestSpeed, form.GetHighestSpeed),
                (form.SetPercentile50th, form.GetPercentile50th), (form.SetPercentile85th, form.GetPercentile85th),
                (form.SetNumberAboveSpeedLimit, form.GetNumberAboveSpeedLimit), (form.SetTotalNumberOfVehicles, form.GetTotalNumberOfVehicles),
            };
            // Each label gets a different value, so a getter that reads another label's text
            // fails.
            for (int i = 0; i < labels.Length; i++)
                labels[i].set("value " + i);
            Assert.Equal(Enumerable.Range(0, labels.Length).Select(i => "value " + i), labels.Select(l => l.get()));
            // Index 11 is the vehicle total, which is also checked through the form's exposed
            // label.
            Assert.Equal("value 11", form.TotalNumberOfVehicles.Text);
        }
    }
}
