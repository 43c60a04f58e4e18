/*
 * Shows one traffic-count chart under a block of statistic labels and a comments box, and lets the
 * user resize the form, switch 3D and value labels, print, or copy the result. The constructor
 * measures the window frame and fills the size list. Picking a size resizes the form, and
 * FixGraphSize then lays out the chart and buttons. Each Graph method clears the chart's series,
 * adds new ones with their points and ends by calling SetLabelInterval, so the X-axis spacing
 * follows the new point count. Printing and copying both hide the option controls and call
 * CaptureScreen, which renders the form and crops it to the client area in _memoryImage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Printing;



namespace EZStat
{
    /// <summary>
    /// This class handles all interactions within the graph form
    /// </summary>
    public class GraphForm : Form
    {
        private Bitmap _memoryImage; //Used when printing the graph or copying the graph to clipboard
        private List<GraphSize> _graphSizeList; //Stores a list of different sizes for the graph or print
        /// <summary>
        /// Half the difference between the outer width and the client width. For example, an outer
        /// width of 900 and a client width of 884 give 8.
        /// </summary>
        private int _BorderWidth; //The width of the form's border on each side
        /// <summary>
        /// Outer height minus client height minus the top and bottom borders. For example, 646 -
        /// 607 - 16 = 23. CaptureScreen and the size handler both depend on this value.
        /// </summary>
        private int _TitlebarHeight; // The height of the titlebar 

        private IContainer components;
        private Label label1;
        private Label label4;
        private Label label6;
        private Label label8;
        private Label label10;
        private Label label12;
        private Label label14;
        private Label label16;
        private Label label18;
        private Label label20;
        private Label label22;
        private Label label24;
        private Chart chart1;
        /// <summary>
        /// The value labels are public, so callers can set them directly or through the Set/Get
        /// pairs below. Each one sits at the same Y as a right-aligned caption label, and their X
        /// position is fixed.
        /// </summary>
        public Label Date;
        public Label ReportStartDate;
        public Label ReportEndDate;
        public Label TimeInterval;
        public Label SpeedInterval;
        public Label PostedSpeedLimit;
        public Label AverageSpeed;
        public Label HighestSpeed;
        public Label Percentile50th;
        public Label Percentile85th;
        public Label NumberAboveSpeedLimit;
        public Label TotalNumberOfVehicles;
        private GroupBox gbChartSize;
        private ComboBox cmbChartSize;
        private CheckBox chk3D;
        private Button btnPrint;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private Button btnCopyToClipboard;
        private PrintDialog printDialog1;
        private TextBox txtGraphComments;
        private Label label2;
        private CheckBox chkShowCounts;

        /// <summary>
        /// Initializes the form and creates a list of graph sizes
        /// </summary>
        public GraphForm()
        {
            InitializeComponent();
            // The print job draws its page through PrintImage, so whatever the form shows at print
            // time is what gets printed.
            printDocument1.PrintPage += PrintImage;
            // Measured after InitializeComponent has set ClientSize and the border style, so the
            // frame sizes match the dialog border actually used.
            _BorderWidth = (Width - ClientSize.Width) / 2;
            _TitlebarHeight = Height - ClientSize.Height - 2 * _BorderWidth;
            _graphSizeList = new List<GraphSize>();
            _graphSizeList.Add(new GraphSize(7.0, 7.0, "Small", PaperKind.Custom));
            _graphSizeList.Add(new GraphSize(9.0, 8.0, "Medium", PaperKind.Custom));
            _graphSizeList.Add(new GraphSize(10.0, 9.0, "Large", PaperKind.Custom));
            _graphSizeList.Add(new GraphSize(7.5, 10.0, "8.5 x 11", PaperKind.Letter));
            _graphSizeList.Add(new GraphSize(10.0, 7.5, "11 x 8.5", PaperKind.Letter));
            _graphSizeList.Add(new GraphSize(10.0, 16.0, "11 x 17", PaperKind.Standard11x17));
            _graphSizeList.Add(new GraphSize(16.0, 10.0, "17 x 11", PaperKind.Standard11x17));

            // Replaces the designer's placeholder entries, so combo indexes line up one-to-one
            // with _graphSizeList, which both the resize and print handlers index by
            // SelectedIndex.
            cmbChartSize.Items.Clear();
            for (int i = 0; i < _graphSizeList.Count; i++)
            {
                cmbChartSize.Items.Add(_graphSizeList[i].name);
            }
            // Moving the selection from none to 0 raises SelectedIndexChanged, so the form is
            // resized to the first entry's pixel size before the explicit FixGraphSize call below.
            cmbChartSize.SelectedIndex = 0;
           
            FixGraphSize();
        }

        /// <summary>
        /// Repositions and resizes the chart, the comments box and the buttons relative to the current form size
        /// </summary>
        public void FixGraphSize()
        {
            // The chart starts 10 pixels below the last statistic label. Its width and height come
            // from the form's outer size, so this must run after every change to Width or Height.
            chart1.Top = TotalNumberOfVehicles.Top + TotalNumberOfVehicles.Height + 10;
            chart1.Left = 12;
            chart1.Width = Width - 40;
            chart1.Height = Height - chart1.Top - 55;

            // The comments box keeps its left edge and stretches to the chart's right edge. Both
            // buttons are right-aligned to that same edge.
            txtGraphComments.Width = chart1.Right - txtGraphComments.Left;

            btnPrint.Left = chart1.Right - btnPrint.Width;
            btnCopyToClipboard.Left = chart1.Right - btnCopyToClipboard.Width;
            // The label interval depends on the form width, so a resize has to recompute it.
            SetLabelInterval();
        }




        /// <summary>
        /// Each Set/Get pair below writes or reads one label's Text. A getter returns the last
        /// value set, or the designer's placeholder text if nothing was set.
        /// </summary>
        public void SetDate(string value)
        {
            Date.Text = value;
        }

        public string GetDate()
        {
            return Date.Text;
        }

        /// <summary>
        /// The comments box stays editable by the user, and its text is part of the printed or
        /// copied image.
        /// </summary>
        public void SetComments(string value)
        {
            txtGraphComments.Text = value;
        }

        public void SetReportStartDate(string value)
        {
            ReportStartDate.Text = value;
        }

        public string GetReportStartDate()
        {
            return ReportStartDate.Text;
        }

        public void SetReportEndDate(string value)
        {
            ReportEndDate.Text = value;
        }

        public string GetReportEndDate()
        {
            return ReportEndDate.Text;
        }

        public void SetTimeInterval(string value)
        {
            TimeInterval.Text = value;
        }

        public string GetTimeInterval()
        {
            return TimeInterval.Text;
        }

        public void SetSpeedInterval(string value)
        {
            SpeedInterval.Text = value;
        }

        public string GetSpeedInterval()
        {
            return SpeedInterval.Text;
        }

        public void SetPostedSpeedLimit(string value)
        {
            PostedSpeedLimit.Text = value;
        }

        public string GetPostedSpeedLimit()
        {
            return PostedSpeedLimit.Text;
        }

        public void SetAverageSpeed(string value)
        {
            AverageSpeed.Text = value;
        }

        public string GetAverageSpeed()
        {
            return AverageSpeed.Text;
        }

        public void SetHighestSpeed(string value)
        {
            HighestSpeed.Text = value;
        }

        public string GetHighestSpeed()
        {
            return HighestSpeed.Text;
        }

        public void SetPercentile50th(string value)
        {
            Percentile50th.Text = value;
        }

        public string GetPercentile50th()
        {
            return Percentile50th.Text;
        }

        public void SetPercentile85th(string value)
        {
            Percentile85th.Text = value;
        }

        public string GetPercentile85th()
        {
            return Percentile85th.Text;
        }

        public void SetNumberAboveSpeedLimit(string value)
        {
            NumberAboveSpeedLimit.Text = value;
        }

        public string GetNumberAboveSpeedLimit()
        {
            return NumberAboveSpeedLimit.Text;
        }

        public void SetTotalNumberOfVehicles(string value)
        {
            TotalNumberOfVehicles.Text = value;
        }

        public string GetTotalNumberOfVehicles()
        {
            return TotalNumberOfVehicles.Text;
        }


        /// <summary>
        /// Graphs the total number of cars and the total number of cars going over the speed limit between the start and end hours selected
        /// </summary>
        public void GraphCountVsHour(int start, int end, int[] carcount, int[] speeders, List<string> hours, bool showSpeeders, bool showStacked, bool showCounts)
        {
            // Series are looked up by these names when points are added, so the names must stay
            // unique within the chart.
            const string totalString = "Total Cars";
            const string speedersString = "Speeders";
            chart1.Text = "Count vs. Hour";
            chart1.Series.Clear();
            var carSeries = chart1.Series.Add(totalString);
            var speedingSeries = chart1.Series.Add(speedersString);

            //Show overall count for speeders and total number of cars
            carSeries.IsValueShownAsLabel = showCounts;
            speedingSeries.IsValueShownAsLabel = showCounts;
            // This keeps the check box in step with the labels. If the value changes, its handler
            // applies the same flag to both series added above.
            chkShowCounts.Checked = showCounts;

            carSeries.LabelBackColor = Color.White;
            speedingSeries.LabelBackColor = Color.White;
            carSeries.LabelBorderColor = Color.Black;
            speedingSeries.LabelBorderColor = Color.Black;

            //Stacked Checkbox
            if (showStacked == true)
            {
                // With stacked columns, the speeders value is drawn on top of the total column for
                // the same hour instead of beside it.
                carSeries.ChartType = SeriesChartType.StackedColumn;
                speedingSeries.ChartType = SeriesChartType.StackedColumn;
            }
            else
            {
                carSeries.ChartType = SeriesChartType.Column;
                speedingSeries.ChartType = SeriesChartType.Column;
            }

            // The range is inclusive at both ends, so start and end must be valid indexes into
            // carcount, speeders and hours. For example, start 6 and end 9 add four columns.
            for (int i = start; i <= end; i++)
            {
                chart1.Series[totalString].Points.AddXY(hours.ElementAt(i), carcount[i]);
                chart1.Series[speedersString].Points.AddXY(hours.ElementAt(i), speeders[i]);
            }

            //Speeders Checkbox
            if (showSpeeders != true)
            {
                // The speeders series is disabled rather than removed, so it keeps its points and
                // the show-counts handler still reaches it.
                speedingSeries.Enabled = false;
            }
            SetLabelInterval();
        }

        /// <summary>
        /// Returns a marker style based the the index passed in
        /// </summary>
        private MarkerStyle GetMarkerStyle(int idx)
        {
            MarkerStyle markerStyle = MarkerStyle.None;
            // The index cycles through seven styles, so series 7 reuses Circle and series 8 reuses
            // Diamond.
            switch (idx % 7)
            {
                case 0:
                    markerStyle = MarkerStyle.Circle;
                    break;
                case 1:
                    markerStyle = MarkerStyle.Diamond;
                    break;
                case 2:
                    markerStyle = MarkerStyle.Square;
                    break;
                case 3:
                    markerStyle = MarkerStyle.Triangle;
                    break;
                case 4:
                    markerStyle = MarkerStyle.Star5;
                    break;
                case 5:
                    markerStyle = MarkerStyle.Cross;
                    break;
                case 6:
                    markerStyle = MarkerStyle.Star10;
                    break;
            }
            return markerStyle;
        }

        /// <summary>
        /// Graphs the count vs time with a separate line for each different speed range inputted
        /// X-Axis: Time 
        /// Y-Axis: Count
        /// </summary>
        public void GraphCountVsTime(SortedDictionary<System.DateTime, Dictionary<string, int>> totalCarsBySpeed, List<SpeedRange> speedRangeList, bool showCounts)
        {
            
            chart1.Text = "Count vs. Time";
            chart1.Series.Clear();
            for (int i = 0; i < speedRangeList.Count; i++)
            {
                // Each line series is named after its range text. The loop below finds the series
                // by matching the inner dictionary keys against these names, so every key must
                // equal one of the range texts.
                var series = chart1.Series.Add(speedRangeList[i].GetRangeText());
                series.ChartType = SeriesChartType.Line;
                series.BorderWidth = 2;
                // The marker style varies per series, so lines stay distinguishable where colours
                // are hard to tell apart.
                series.MarkerStyle = GetMarkerStyle(i);
                series.MarkerSize = 12;
                series.LabelBackColor = Color.White;
                series.LabelBorderColor = Color.Black;
                series.IsValueShownAsLabel = showCounts;
                chkShowCounts.Checked = showCounts;
            }

            // X values are DateTime.ToString strings, so points are placed in insertion order. The
            // SortedDictionary supplies them in chronological order. A time that lacks a range key
            // simply adds no point to that line.
            foreach (var pair in totalCarsBySpeed)
            {
                foreach (var carSpeed in pair.Value)
                {
                    chart1.Series[carSpeed.Key].Points.AddXY(pair.Key.ToString(), carSpeed.Value);
                }
            }
            SetLabelInterval();
        }

        /// <summary>
        /// Sets the interval of labels on the X-Axis based the current width of the graph and 
        /// the number of points in the largest series.
        /// This makes is so the user does not have to scroll left and right as much
        /// </summary>
        public void SetLabelInterval()
        {
            // The interval stays 1 when the chart has no points, for example right after
            // Series.Clear.
            var interval = 1.0;
            var largest = 0;
            // The busiest series decides the spacing, because all series share the one X axis.
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                if (chart1.Series[i].Points.Count > largest)
                {
                    largest = chart1.Series[i].Points.Count;
                }
            }

            if (largest != 0)
            {
                // One X-axis label is allowed per 22 pixels of form width, not chart width. For
                // example, a width of 900 fits 40 labels. With 30 points the result is 0.75, which
                // is raised to 1 so every label shows. With 100 points the result is 2.5, which is
                // rounded up to 3, so every third label shows.
                var labelsThatCanFit = Width / 22;
                interval = largest * 1.0 / labelsThatCanFit;
                if (interval < 1.0)
                {
                    interval = 1.0;
                }
                else
                {
                    interval = Math.Ceiling(interval);
                }
            }
            // Only the first chart area is configured. It is the only one the designer creates.
            chart1.ChartAreas[0].AxisX.LabelStyle.Interval = interval;
        }

        /// <summary>
        /// Graphs the total number of cars that are within a specific speed range by comparing its speed from every interval in time
        /// X-Axis: Speed
        /// Y-Axis: Count
        /// </summary>
        public void GraphCountVsSpeed(int min, int max, int interval, SortedDictionary<System.DateTime, Dictionary<string, int>> totalCarsBySpeed, List<SpeedRange> speedRangeList, bool showPostedLimit, int postedLimit, bool showCounts)
        {
            // This stays 0 if no range contains the posted limit, so the marker then lands on the
            // first column.
            int postedLimitIndex = 0;

            chart1.Text = "Count vs. Speed";
            chart1.Series.Clear();
            const string speedString = "Speed";
            const string postedLimitString = "Posted Limit";
            var series = chart1.Series.Add(speedString);
            series.ChartType = SeriesChartType.Column;
            series.IsValueShownAsLabel = showCounts;
            chkShowCounts.Checked = showCounts;

            series.LabelBackColor = Color.White;
            series.LabelBorderColor = Color.Black;

            for (int i = 0; i < speedRangeList.Count; i++)
            {
                // Each column is the sum for that range over every time slot, so the time
                // dimension collapses into one total per range.
                int count = getCarCountBySpeed(speedRangeList[i].GetRangeText(), totalCarsBySpeed);
                if (speedRangeList[i].IsSpeedInRange(postedLimit))
                {
                    // The last range that contains the limit wins, in case ranges overlap.
                    postedLimitIndex = i;
                }
                series.Points.AddXY(speedRangeList[i].GetRangeText(), count);
            }
            // The interval is computed before the posted-limit series is added. That series never
            // has more points than the speed series, so the result is the same either way.
            SetLabelInterval();

            if (showPostedLimit == true)
            {
                // This series keeps the default chart type and gets postedLimitIndex zeros
                // followed by a single 10. For example, if the third range holds the limit, its
                // points are 0, 0, 10, giving one bar of height 10 at that column.
                var series2 = chart1.Series.Add(postedLimitString);
                for (int i = 0; i < postedLimitIndex; i++)
                {
                    series2.Points.AddY(0.0);
                }
                series2.Points.AddY(10.0);
            }
            else
            {
                // This removes the chart's only legend, and no graph method in this form adds one
                // back, so later graphs on the same form also show no legend.
                chart1.Legends.Clear();
            }
        }


        /// <summary>
        /// Returns the total number of cars within a specific speed range from each time interval
        /// </summary>
        private int getCarCountBySpeed(String text, SortedDictionary<System.DateTime, Dictionary<string, int>> carTimeSpeedList)
        {
            // Time slots without the given range key add nothing. An empty dictionary returns 0.
            // For example, slots holding 3 and 5 for the key give 8.
            var total = 0;
            foreach (var pair in carTimeSpeedList)
            {
                if (pair.Value.ContainsKey(text))
                {
                    total += pair.Value[text];
                }
            }
            return total;

        }

        //Changes the size of the graph based on what was selected from the dropdown menu
        private void cmbChartSize_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The GraphSize pixel size is treated as the client area, so the border on both sides
            // and the title bar are added to get the outer size. FixGraphSize then lays the
            // controls out inside it.
            Width = _graphSizeList[cmbChartSize.SelectedIndex].GetWidthInPixels()  + _BorderWidth * 2 ;
            Height = _graphSizeList[cmbChartSize.SelectedIndex].GetHeightInPixels() +  _BorderWidth * 2 + _TitlebarHeight;
            FixGraphSize();
        }

        //Changes the graph so it's either displayed in 3D or 2D
        private void chk3D_CheckedChanged(object sender, System.EventArgs e)
        {
            if (chk3D.Checked == true)
            {
                // Only the first chart area is switched, and it is the only one the chart has.
                chart1.ChartAreas[0].Area3DStyle.Enable3D = true;
            }
            else
            {
                chart1.ChartAreas[0].Area3DStyle.Enable3D = false;
            }
        }



        /// <summary>
        /// When printing or copying to clipboard, this is used to get the current graph and
        /// turn it into a bitmap image
        /// </summary>
        private void CaptureScreen()
        {
            //Get the width and height of the whole form
            Size screenSize = Size;
            // DrawToBitmap renders the whole window, frame included, so the frame has to be cut
            // away afterwards.
            Bitmap bitmap = new Bitmap(screenSize.Width, screenSize.Height);
            System.Drawing.Rectangle fullScreenRect = new System.Drawing.Rectangle(0, 0, Size.Width, Size.Height);
            DrawToBitmap(bitmap, fullScreenRect);

            //Get the light gray area rectangle by creating a rectangle, the same size as the client area, that's located after the title bar
            //and the top and left borders
            Size clientRegionSize = ClientSize;
            // The client area starts one border width in from the left edge and one title bar plus
            // one border down from the top. Cropping there removes the frame.
            System.Drawing.Rectangle clientPortionRect = new System.Drawing.Rectangle(_BorderWidth, _TitlebarHeight + _BorderWidth, clientRegionSize.Width, clientRegionSize.Height);
            // The cropped copy is kept in _memoryImage for the caller, and the full-window bitmap
            // is disposed here.
            _memoryImage = cropAtRect(bitmap, clientPortionRect);
            bitmap.Dispose();
        }
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {

        }

        /// <summary>
        /// Handles all methods when the print button is pressed.  
        /// Will hide the option controls and buttons, show a print settings dialog and then print the document
        /// </summary>
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // These controls are hidden before printing so the page image holds only the
            // statistics, comments and chart.
            chk3D.Visible = false;
            chkShowCounts.Visible = false;
            gbChartSize.Visible = false;
            btnPrint.Visible = false;
            btnCopyToClipboard.Visible = false;
            //Sets the paper size for printer
            int width = _graphSizeList[cmbChartSize.SelectedIndex].GetWidthInPaperSize();
            int height = _graphSizeList[cmbChartSize.SelectedIndex].GetHeightInPaperSize();
            PaperSize paperSize = new PaperSize(_graphSizeList[cmbChartSize.SelectedIndex].GetName(), width, height);
            PaperKind paperKind = _graphSizeList[cmbChartSize.SelectedIndex].GetPaperKind();
            // RawKind carries the GraphSize's paper kind, for example Letter for the 8.5 x 11
            // entries and Custom for Small, Medium and Large.
            paperSize.RawKind = (int)paperKind;
            printDocument1.DefaultPageSettings.PaperSize = paperSize;

            //Prints the page
            printDialog1.Document = printDocument1;
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // Print raises PrintPage on this thread before it returns, so the capture in
                // PrintImage happens while the controls are still hidden.
                printDocument1.Print();
            }
            // The controls are shown again whether the dialog was accepted or cancelled.
            chk3D.Visible = true;
            chkShowCounts.Visible = true;
            gbChartSize.Visible = true;
            btnPrint.Visible = true;
            btnCopyToClipboard.Visible = true;
        }

        /// <summary>
        /// When printing, this gets the current screen image and prints it
        /// </summary>
        private void PrintImage(object o, PrintPageEventArgs e)
        {
            // The form is captured at print time, so the current chart, size and 3D setting are
            // what get printed. HasMorePages is never set, so the job is a single page.
            CaptureScreen();
            e.Graphics.DrawImage(_memoryImage, new Point(0, 0));
        }

        /// <summary>
        /// Handles all methods when the Copy To Clipboard button is pressed
        /// </summary>
        private void btnCopyToClipboard_Click(object sender, System.EventArgs e)
        {
            // These controls are hidden for the capture in the same way as for printing, so the
            // clipboard image holds the same content as a printed page.
            chk3D.Visible = false;
            chkShowCounts.Visible = false;
            gbChartSize.Visible = false;
            btnPrint.Visible = false;
            btnCopyToClipboard.Visible = false;
            CaptureScreen();
            Clipboard.SetImage(_memoryImage);
            chk3D.Visible = true;
            chkShowCounts.Visible = true;
            gbChartSize.Visible = true;
            btnPrint.Visible = true;
            btnCopyToClipboard.Visible = true;
        }

        /// <summary>
        /// Crops the image based on a rectangle size
        /// </summary>
        public Bitmap cropAtRect(Bitmap b, Rectangle r)
        {
            // The source is drawn shifted by the rectangle's offset, so the rectangle's top-left
            // lands at the new bitmap's origin and everything outside it is clipped. For example,
            // a rectangle at (8, 31) draws the source at (-8, -31).
            Bitmap nb = new Bitmap(r.Width, r.Height);
            using (Graphics g = Graphics.FromImage(nb))
                g.DrawImage(b, -r.X, -r.Y);
            return nb;
        }

        /// <summary>
        /// Shows the count number above each column if checked
        /// </summary>
        private void chkShowCounts_CheckedChanged(object sender, System.EventArgs e)
        {
           
            // The flag is applied to every series on the chart, including a disabled speeders
            // series and the posted-limit series.
            foreach (var s in chart1.Series)
            {
                s.IsValueShownAsLabel = chkShowCounts.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This builds the form's controls at design size. The sample series and combo entries
        /// created here are replaced once the constructor and any Graph method run.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphForm));
            label1 = new Label();
            Date = new Label();
            ReportStartDate = new Label();
            label4 = new Label();
            ReportEndDate = new Label();
            label6 = new Label();
            TimeInterval = new Label();
            label8 = new Label();
            SpeedInterval = new Label();
            label10 = new Label();
            PostedSpeedLimit = new Label();
            label12 = new Label();
            AverageSpeed = new Label();
            label14 = new Label();
            HighestSpeed = new Label();
            label16 = new Label();
            Percentile50th = new Label();
            label18 = new Label();
            Percentile85th = new Label();
            label20 = new Label();
            NumberAboveSpeedLimit = new Label();
            label22 = new Label();
            TotalNumberOfVehicles = new Label();
            label24 = new Label();
            chart1 = new Chart();
            gbChartSize = new GroupBox();
            cmbChartSize = new ComboBox();
            chk3D = new CheckBox();
            btnPrint = new Button();
            printDocument1 = new PrintDocument();
            printPreviewDialog1 = new PrintPreviewDialog();
            btnCopyToClipboard = new Button();
            printDialog1 = new PrintDialog();
            txtGraphComments = new TextBox();
            label2 = new Label();
            chkShowCounts = new CheckBox();
            ((ISupportInitialize)chart1).BeginInit();
            gbChartSize.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Location = new Point(19, 9);
            label1.Margin = new Padding(3, 0, 3, 3);
            label1.Name = "label1";
            label1.Size = new Size(151, 13);
            label1.TabIndex = 0;
            label1.Text = "Date:";
            label1.TextAlign = ContentAlignment.TopRight;
            // 
            // Date
            // 
            Date.AutoSize = true;
            Date.Location = new Point(169, 9);
            Date.Name = "Date";
            Date.Size = new Size(35, 13);
            Date.TabIndex = 1;
            Date.Text = "label2";
            // 
            // ReportStartDate
            // 
            ReportStartDate.AutoSize = true;
            ReportStartDate.Location = new Point(169, 25);
            ReportStartDate.Name = "ReportStartDate";
            ReportStartDate.Size = new Size(35, 13);
            ReportStartDate.TabIndex = 3;
            ReportStartDate.Text = "label3";
            // 
            // label4
            // 
            label4.Location = new Point(19, 25);
            label4.Margin = new Padding(3, 0, 3, 3);
            label4.Name = "label4";
            label4.Size = new Size(151, 13);
            label4.TabIndex = 2;
            label4.Text = "Report Start Date:";
            label4.TextAlign = ContentAlignment.TopRight;
            // 
            // ReportEndDate
            // 
            ReportEndDate.AutoSize = true;
            ReportEndDate.Location = new Point(169, 41);
            ReportEndDate.Name = "ReportEndDate";
            ReportEndDate.Size = new Size(35, 13);
            ReportEndDate.TabIndex = 5;
            ReportEndDate.Text = "label5";
            // 
            // label6
            // 
            label6.Location = new Point(19, 41);
            label6.Margin = new Padding(3, 0, 3, 3);
            label6.Name = "label6";
            label6.Size = new Size(151, 13);
            label6.TabIndex = 4;
            label6.Text = "Report End Date:";
            label6.TextAlign = ContentAlignment.TopRight;
            // 
            // TimeInterval
            // 
            TimeInterval.AutoSize = true;
            TimeInterval.Location = new Point(169, 57);
            TimeInterval.Name = "TimeInterval";
            TimeInterval.Size = new Size(35, 13);
            TimeInterval.TabIndex = 7;
            TimeInterval.Text = "label7";
            // 
            // label8
            // 
            label8.Location = new Point(19, 57);
            label8.Margin = new Padding(3, 0, 3, 3);
            label8.Name = "label8";
            label8.Size = new Size(151, 13);
            label8.TabIndex = 6;
            label8.Text = "Time Interval:";
            label8.TextAlign = ContentAlignment.TopRight;
            // 
            // SpeedInterval
            // 
            SpeedInterval.AutoSize = true;
            SpeedInterval.Location = new Point(169, 73);
            SpeedInterval.Name = "SpeedInterval";
            SpeedInterval.Size = new Size(35, 13);
            SpeedInterval.TabIndex = 9;
            SpeedInterval.Text = "label9";
            // 
            // label10
            // 
            label10.Location = new Point(19, 73);
            label10.Margin = new Padding(3, 0, 3, 3);
            label10.Name = "label10";
            label10.Size = new Size(151, 13);
            label10.TabIndex = 8;
            label10.Text = "Speed Interval:";
            label10.TextAlign = ContentAlignment.TopRight;
            // 
            // PostedSpeedLimit
            // 
            PostedSpeedLimit.AutoSize = true;
            PostedSpeedLimit.Location = new Point(169, 89);
            PostedSpeedLimit.Name = "PostedSpeedLimit";
            PostedSpeedLimit.Size = new Size(41, 13);
            PostedSpeedLimit.TabIndex = 11;
            PostedSpeedLimit.Text = "label11";
            // 
            // label12
            // 
            label12.Location = new Point(19, 89);
            label12.Margin = new Padding(3, 0, 3, 3);
            label12.Name = "label12";
            label12.Size = new Size(151, 13);
            label12.TabIndex = 10;
            label12.Text = "Posted Speed Limit:";
            label12.TextAlign = ContentAlignment.TopRight;
            // 
            // AverageSpeed
            // 
            AverageSpeed.AutoSize = true;
            AverageSpeed.Location = new Point(169, 105);
            AverageSpeed.Name = "AverageSpeed";
            AverageSpeed.Size = new Size(41, 13);
            AverageSpeed.TabIndex = 13;
            AverageSpeed.Text = "label13";
            // 
            // label14
            // 
            label14.Location = new Point(19, 105);
            label14.Margin = new Padding(3, 0, 3, 3);
            label14.Name = "label14";
            label14.Size = new Size(151, 13);
            label14.TabIndex = 12;
            label14.Text = "Average Speed:";
            label14.TextAlign = ContentAlignment.TopRight;
            // 
            // HighestSpeed
            // 
            HighestSpeed.AutoSize = true;
            HighestSpeed.Location = new Point(169, 121);
            HighestSpeed.Name = "HighestSpeed";
            HighestSpeed.Size = new Size(41, 13);
            HighestSpeed.TabIndex = 15;
            HighestSpeed.Text = "label15";
            // 
            // label16
            // 
            label16.Location = new Point(19, 121);
            label16.Margin = new Padding(3, 0, 3, 3);
            label16.Name = "label16";
            label16.Size = new Size(151, 13);
            label16.TabIndex = 14;
            label16.Text = "Highest Speed:";
            label16.TextAlign = ContentAlignment.TopRight;
            // 
            // Percentile50th
            // 
            Percentile50th.AutoSize = true;
            Percentile50th.Location = new Point(169, 137);
            Percentile50th.Name = "Percentile50th";
            Percentile50th.Size = new Size(41, 13);
            Percentile50th.TabIndex = 17;
            Percentile50th.Text = "label17";
            // 
            // label18
            // 
            label18.Location = new Point(19, 137);
            label18.Margin = new Padding(3, 0, 3, 3);
            label18.Name = "label18";
            label18.Size = new Size(151, 13);
            label18.TabIndex = 16;
            label18.Text = "50th Percentile:";
            label18.TextAlign = ContentAlignment.TopRight;
            // 
            // Percentile85th
            // 
            Percentile85th.AutoSize = true;
            Percentile85th.Location = new Point(169, 153);
            Percentile85th.Name = "Percentile85th";
            Percentile85th.Size = new Size(41, 13);
            Percentile85th.TabIndex = 19;
            Percentile85th.Text = "label19";
            // 
            // label20
            // 
            label20.Location = new Point(19, 153);
            label20.Margin = new Padding(3, 0, 3, 3);
            label20.Name = "label20";
            label20.Size = new Size(151, 13);
            label20.TabIndex = 18;
            label20.Text = "85th Percentile:";
            label20.TextAlign = ContentAlignment.TopRight;
            // 
            // NumberAboveSpeedLimit
            // 
            NumberAboveSpeedLimit.AutoSize = true;
            NumberAboveSpeedLimit.Location = new Point(169, 169);
            NumberAboveSpeedLimit.Name = "NumberAboveSpeedLimit";
            NumberAboveSpeedLimit.Size = new Size(41, 13);
            NumberAboveSpeedLimit.TabIndex = 21;
            NumberAboveSpeedLimit.Text = "label21";
            // 
            // label22
            // 
            label22.Location = new Point(19, 169);
            label22.Margin = new Padding(3, 0, 3, 3);
            label22.Name = "label22";
            label22.Size = new Size(151, 13);
            label22.TabIndex = 20;
            label22.Text = "Number Above Speed Limit:";
            label22.TextAlign = ContentAlignment.TopRight;
            // 
            // TotalNumberOfVehicles
            // 
            TotalNumberOfVehicles.AutoSize = true;
            TotalNumberOfVehicles.Location = new Point(169, 185);
            TotalNumberOfVehicles.Name = "TotalNumberOfVehicles";
            TotalNumberOfVehicles.Size = new Size(41, 13);
            TotalNumberOfVehicles.TabIndex = 23;
            TotalNumberOfVehicles.Text = "label23";
            // 
            // label24
            // 
            label24.Location = new Point(19, 185);
            label24.Margin = new Padding(3, 0, 3, 3);
            label24.Name = "label24";
            label24.Size = new Size(151, 13);
            label24.TabIndex = 22;
            label24.Text = "Total Number of Vehicles:";
            label24.TextAlign = ContentAlignment.TopRight;
            // 
            // chart1
            // 
            chart1.Anchor = AnchorStyles.None;
            chartArea1.AxisX.Interval = 1.0;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelAutoFitStyle = LabelAutoFitStyles.DecreaseFont | LabelAutoFitStyles.LabelsAngleStep30 | LabelAutoFitStyles.WordWrap;
            chartArea1.AxisX.LabelStyle.Angle = -90;
            chartArea1.AxisX.LabelStyle.Interval = 1.0;
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(12, 205);
            chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.IsValueShownAsLabel = true;
            series1.LabelBackColor = Color.White;
            series1.LabelBorderColor = Color.Black;
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            chart1.Series.Add(series1);
            chart1.Size = new Size(860, 389);
            chart1.TabIndex = 24;
            chart1.Text = "chart1";
            // 
            // gbChartSize
            // 
            gbChartSize.Controls.Add(cmbChartSize);
            gbChartSize.Location = new Point(312, 13);
            gbChartSize.Name = "gbChartSize";
            gbChartSize.Size = new Size(108, 57);
            gbChartSize.TabIndex = 25;
            gbChartSize.TabStop = false;
            gbChartSize.Text = "Chart Size";
            // 
            // cmbChartSize
            // 
            cmbChartSize.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbChartSize.FormattingEnabled = true;
            cmbChartSize.Items.AddRange(new object[] { "Normal", "8.5 x 11", "11 x 8.5", "11 x 17", "17 x 11" });
            cmbChartSize.Location = new Point(6, 19);
            cmbChartSize.Name = "cmbChartSize";
            cmbChartSize.Size = new Size(91, 21);
            cmbChartSize.TabIndex = 0;
            cmbChartSize.SelectedIndexChanged += cmbChartSize_SelectedIndexChanged;
            // 
            // chk3D
            // 
            chk3D.AutoSize = true;
            chk3D.Location = new Point(426, 21);
            chk3D.Name = "chk3D";
            chk3D.Size = new Size(40, 17);
            chk3D.TabIndex = 26;
            chk3D.Text = "3D";
            chk3D.UseVisualStyleBackColor = true;
            chk3D.CheckedChanged += chk3D_CheckedChanged;
            // 
            // btnPrint
            // 
            btnPrint.Location = new Point(754, 9);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(118, 23);
            btnPrint.TabIndex = 27;
            btnPrint.Text = "Print";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // printPreviewDialog1
            // 
            printPreviewDialog1.AutoScrollMargin = new Size(0, 0);
            printPreviewDialog1.AutoScrollMinSize = new Size(0, 0);
            printPreviewDialog1.ClientSize = new Size(400, 300);
            printPreviewDialog1.Enabled = true;
            printPreviewDialog1.Icon = (Icon)resources.GetObject("printPreviewDialog1.Icon");
            printPreviewDialog1.Name = "printPreviewDialog1";
            printPreviewDialog1.Visible = false;
            // 
            // btnCopyToClipboard
            // 
            btnCopyToClipboard.Location = new Point(754, 41);
            btnCopyToClipboard.Name = "btnCopyToClipboard";
            btnCopyToClipboard.Size = new Size(118, 23);
            btnCopyToClipboard.TabIndex = 28;
            btnCopyToClipboard.Text = "Copy To Clipboard";
            btnCopyToClipboard.UseVisualStyleBackColor = true;
            btnCopyToClipboard.Click += btnCopyToClipboard_Click;
            // 
            // printDialog1
            // 
            printDialog1.UseEXDialog = true;
            // 
            // txtGraphComments
            // 
            txtGraphComments.Location = new Point(309, 89);
            txtGraphComments.Multiline = true;
            txtGraphComments.Name = "txtGraphComments";
            txtGraphComments.Size = new Size(409, 109);
            txtGraphComments.TabIndex = 29;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(309, 73);
            label2.Name = "label2";
            label2.Size = new Size(59, 13);
            label2.TabIndex = 30;
            label2.Text = "Comments:";
            // 
            // chkShowCounts
            // 
            chkShowCounts.AutoSize = true;
            chkShowCounts.Location = new Point(426, 44);
            chkShowCounts.Name = "chkShowCounts";
            chkShowCounts.Size = new Size(89, 17);
            chkShowCounts.TabIndex = 31;
            chkShowCounts.Text = "Show Counts";
            chkShowCounts.UseVisualStyleBackColor = true;
            chkShowCounts.CheckedChanged += chkShowCounts_CheckedChanged;
            // 
            // GraphForm
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(884, 607);
            Controls.Add(chkShowCounts);
            Controls.Add(label2);
            Controls.Add(txtGraphComments);
            Controls.Add(btnCopyToClipboard);
            Controls.Add(btnPrint);
            Controls.Add(chk3D);
            Controls.Add(gbChartSize);
            Controls.Add(chart1);
            Controls.Add(TotalNumberOfVehicles);
            Controls.Add(label24);
            Controls.Add(NumberAboveSpeedLimit);
            Controls.Add(label22);
            Controls.Add(Percentile85th);
            Controls.Add(label20);
            Controls.Add(Percentile50th);
            Controls.Add(label18);
            Controls.Add(HighestSpeed);
            Controls.Add(label16);
            Controls.Add(AverageSpeed);
            Controls.Add(label14);
            Controls.Add(PostedSpeedLimit);
            Controls.Add(label12);
            Controls.Add(SpeedInterval);
            Controls.Add(label10);
            Controls.Add(TimeInterval);
            Controls.Add(label8);
            Controls.Add(ReportEndDate);
            Controls.Add(label6);
            Controls.Add(ReportStartDate);
            Controls.Add(label4);
            Controls.Add(Date);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "GraphForm";
            Text = "GraphForm";
            ((ISupportInitialize)chart1).EndInit();
            gbChartSize.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    } //end class
} //end namespace
