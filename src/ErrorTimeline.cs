using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BelraRel
{
    /// <summary>
    /// Chart window that shows how often error codes occur in a log over time: one series per
    /// code, one point per date on which the code occurs, with the date on X and the number of
    /// entries of that date on Y. All categories are counted (info, warning, error, ...), unlike
    /// the warning summary of StartAnalysis, which counts warnings only. Entries from the flight
    /// record source are left out. The chart is filled once, in the constructor.
    /// </summary>
    public class ErrorTimeline : Form
    {
        /// <summary>
        /// Public so callers can reach the chart directly. It holds one area, ChartArea1, and one
        /// legend, Legend1; each series is named after its code.
        /// </summary>
        public Chart Timeline;

        #region Construction

        /// <summary>
        /// codes is a list of LogData whose ErrorCode fields name the codes. With fromSelection
        /// false (the default code list) an entry counts for the first code in list order that its
        /// ErrorCode contains; StartAnalysis matches codes the same way but counts warnings only.
        /// With fromSelection true (the selected list entries) the series are the distinct
        /// ErrorCode values of the selected entries, each counted by exact equality; selected
        /// flight records add no series. An empty list gives an empty chart. Entries whose Date
        /// does not parse are skipped, as in StartAnalysis.
        /// </summary>
        public ErrorTimeline(ObservableCollection<LogData> logFile, IList codes, bool fromSelection)
        {
            InitializeComponent();

            List<string> codeList = codes.Cast<LogData>()
                .Where(c => c.ErrorSource != "Flightrecord")
                .Select(c => c.ErrorCode)
                .Distinct()
                .ToList();

            // Per code, the count of entries per date; SortedDictionary keeps the dates in order,
            // so each series gets its points from the earliest date on.
            Dictionary<string, SortedDictionary<DateTime, int>> counts = codeList.ToDictionary(c => c, c => new SortedDictionary<DateTime, int>());

            foreach (LogData entry in logFile)
            {
                if (entry.ErrorSource == "Flightrecord")
                {
                    continue;
                }
                DateTime date;
                try
                {
                    // Current culture, as in StartAnalysis. The time of day is dropped so that
                    // every entry of a day adds to the same point.
                    date = DateTime.Parse(entry.Date).Date;
                }
                catch (Exception)
                {
                    continue;
                }
                string code = fromSelection
                    ? codeList.FirstOrDefault(c => c == entry.ErrorCode)
                    : codeList.FirstOrDefault(c => entry.ErrorCode.Contains(c));
                if (code == null)
                {
                    continue;
                }
                counts[code].TryGetValue(date, out int count);
                counts[code][date] = count + 1;
            }

            foreach (string code in codeList)
            {
                Series series = new Series(code);
                series.ChartType = SeriesChartType.Line;
                series.MarkerStyle = MarkerStyle.Circle;
                series.MarkerSize = 7;
                series.BorderWidth = 2;
                // A DateTime X is stored as its OLE automation date, so XValueType tells the axis
                // to read the values back as dates.
                series.XValueType = ChartValueType.Date;
                series.ToolTip = "#SERIESNAME" + " Count: " + "#VAL" + " Date: " + "#VALX{yyyy-MM-dd}";
                series.ChartArea = "ChartArea1";
                series.Legend = "Legend1";
                foreach (KeyValuePair<DateTime, int> point in counts[code])
                {
                    series.Points.AddXY(point.Key, point.Value);
                }
                Timeline.Series.Add(series);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code: the chart fills the form, with one area whose X axis labels dates as
        /// yyyy-MM-dd and a legend docked right that lists the codes.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.Timeline = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.Timeline)).BeginInit();
            this.SuspendLayout();
            // 
            // Timeline
            // 
            chartArea1.AxisX.LabelStyle.Format = "yyyy-MM-dd";
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.Title = "Date";
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Title = "Entries";
            chartArea1.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.Name = "ChartArea1";
            this.Timeline.ChartAreas.Add(chartArea1);
            this.Timeline.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Right;
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend1.Name = "Legend1";
            this.Timeline.Legends.Add(legend1);
            this.Timeline.Location = new System.Drawing.Point(0, 0);
            this.Timeline.Name = "Timeline";
            this.Timeline.Size = new System.Drawing.Size(1000, 600);
            this.Timeline.TabIndex = 0;
            // 
            // ErrorTimeline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 600);
            this.Controls.Add(this.Timeline);
            this.Name = "ErrorTimeline";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Error Timeline";
            ((System.ComponentModel.ISupportInitialize)(this.Timeline)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
