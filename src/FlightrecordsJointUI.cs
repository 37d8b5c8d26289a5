using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BelraRel
{
    /// <summary>
    /// Chart window for one joint in four stacked chart areas: position (ChartArea1), speed
    /// (ChartArea2), current with its window band (ChartArea3) and target moment with the moment
    /// band of the robot type (ChartArea4). With a record it charts the record's rows; without one
    /// it is the live view of the real-time interface and is fed by UpdateLiveView.
    /// </summary>
    public class FlightrecordsJointUI : Form
    {
        /// <summary>
        /// Joint names by joint number, used in the area titles.
        /// </summary>
        static readonly string[] JointNames = { "Base", "Shoulder", "Elbow", "Wrist 1", "Wrist 2", "Wrist 3" };

        /// <summary>
        /// Live view: the most points each live series keeps; older points are dropped.
        /// </summary>
        const int LivePoints = 1000;

        /// <summary>
        /// The joint the next FillChart call charts. FillChart moves it on by one, so the print
        /// path reaches joints 0 to 5 with one window.
        /// </summary>
        int joint;

        /// <summary>
        /// The record's rows; null for the live view.
        /// </summary>
        List<FlightrecordData> flightrecordDataList;

        Series series;

        private IContainer components;

        /// <summary>
        /// Public for printing: the callers use JointChart.Printing with its PrintDocument.
        /// </summary>
        public Chart JointChart;

        #region Construction

        /// <summary>
        /// text becomes the window caption. With a record and robot data the window charts joint
        /// from logData.flightrecordData for robotData.RobotType and shows itself. With a null
        /// record the window starts with empty live series for joint, and the caller shows it.
        /// </summary>
        public FlightrecordsJointUI(string text, int joint, LogData logData, RobotData robotData)
        {
            InitializeComponent();

            this.Text = text;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.joint = joint;

            if (logData != null && robotData != null)
            {
                flightrecordDataList = logData.flightrecordData;
                FillChart(robotData.RobotType);
                Show();
            }
            else
            {
                SetTitles(joint);
                AddSeries("Actual_q_D_" + joint, "ChartArea1", Color.Blue, false);
                AddSeries("Actual_qd_D_" + joint, "ChartArea2", Color.Blue, false);
                AddSeries("Actual_current_" + joint, "ChartArea3", Color.Blue, false);
                AddSeries("Target_moment_" + joint, "ChartArea4", Color.Green, false);
            }
        }

        #endregion

        #region Data writing

        /// <summary>
        /// Rebuilds the chart for the current joint from the record's rows and then moves on to
        /// the next joint. Sets Target_moment_window of that joint on every row to the moment band
        /// of robotType (the setter gives the negative twin) and draws both as constant lines at
        /// plus and minus that limit. A null or empty list leaves the chart empty; the joint still moves on.
        /// </summary>
        public void FillChart(int robotType)
        {
            JointChart.Series.Clear();
            JointChart.DataSource = null;

            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                SetTitles(joint);

                AddSeries("Target_q_D_" + joint, "ChartArea1", Color.Green, true);
                AddSeries("Actual_q_D_" + joint, "ChartArea1", Color.Blue, true);

                AddSeries("Target_qd_D_" + joint, "ChartArea2", Color.Green, true);
                AddSeries("Actual_qd_D_" + joint, "ChartArea2", Color.Blue, true);

                // The window band: both setters add and subtract the window around the target
                // current when the rows are read.
                AddSeries("Target_current_" + joint, "ChartArea3", Color.Green, true);
                AddSeries("Actual_current_" + joint, "ChartArea3", Color.Blue, true);
                AddSeries("Actual_current_window_positiv_" + joint, "ChartArea3", Color.Orange, true);
                AddSeries("Actual_current_window_negative_" + joint, "ChartArea3", Color.Orange, true);

                AddSeries("Target_moment_" + joint, "ChartArea4", Color.Green, true);

                double[] band = MomentBand(robotType);
                // Only a known robot type has a band. For any other type (1 = not known) the rows
                // keep their window values and no band is drawn.
                if (band != null)
                {
                    var window = typeof(FlightrecordData).GetProperty("Target_moment_window_" + joint);
                    foreach (FlightrecordData row in flightrecordDataList)
                    {
                        window.SetValue(row, band[joint]);
                    }
                    AddSeries("Target_moment_window_" + joint, "ChartArea4", Color.Red, true);
                    AddSeries("Target_moment_window_negative_" + joint, "ChartArea4", Color.Red, true);
                }

                // Set last, after every series has its member names; DataBind reads the rows now,
                // so a second call on the same list binds the new joint's members.
                JointChart.DataSource = flightrecordDataList;
                JointChart.DataBind();
            }

            joint++;
        }

        /// <summary>
        /// Called from the real-time interface's socket thread for each thinned sample. Adds the
        /// joint's actual position, speed, current and target moment to the live series on the
        /// window's thread. Does nothing before the window has a handle or after it is closed.
        /// </summary>
        public void UpdateLiveView(FlightrecordData flightrecordData)
        {
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new Action(() =>
                {
                    foreach (Series live in JointChart.Series)
                    {
                        double value = (double)typeof(FlightrecordData).GetProperty(live.Name).GetValue(flightrecordData);
                        live.Points.AddXY(flightrecordData.Timestamp, value);
                        if (live.Points.Count > LivePoints)
                        {
                            live.Points.RemoveAt(0);
                        }
                    }
                }));
            }
        }

        /// <summary>
        /// Published joint torque limits in Nm, joints 0 to 5, by the robot types Request_Robot
        /// stores: 3 UR3, 5 UR5, 0 UR10, 6 UR16. Null for any other type.
        /// </summary>
        static double[] MomentBand(int robotType)
        {
            switch (robotType)
            {
                case 3: return new double[] { 56, 56, 28, 12, 12, 12 };
                case 5: return new double[] { 150, 150, 150, 28, 28, 28 };
                case 0:
                case 6: return new double[] { 330, 330, 150, 56, 56, 56 };
                default: return null;
            }
        }

        void SetTitles(int number)
        {
            string name = JointNames[number] + " Joint " + number;
            JointChart.Titles[0].Text = name + " Position";
            JointChart.Titles[1].Text = name + " Speed";
            JointChart.Titles[2].Text = name + " Current";
            JointChart.Titles[3].Text = name + " Moment";
        }

        /// <summary>
        /// Adds a line series named after the FlightrecordData property it shows. Bound series
        /// take X from Timestamp and Y from that property when the chart binds; live series get
        /// their points from UpdateLiveView. The legend has the area's name.
        /// </summary>
        void AddSeries(string name, string area, Color color, bool bound)
        {
            series = new Series(name);
            series.ChartType = SeriesChartType.FastLine;
            series.BorderWidth = 2;
            series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
            series.IsXValueIndexed = true;
            if (bound)
            {
                series.XValueMember = "Timestamp";
                series.YValueMembers = name;
            }
            series.ChartArea = area;
            series.Legend = area;
            series.Color = color;
            JointChart.Series.Add(series);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer code. Four areas stacked in percent of the chart: X 14, width 86, height 23,
        /// Y at 1, 25, 49, 73, all aligned with ChartArea1. Area, legend and title i+1 share the
        /// name ChartArea(i+1), so Titles[i] belongs to ChartArea(i+1).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.JointChart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.JointChart)).BeginInit();
            this.SuspendLayout();
            // 
            // JointChart
            // 
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY.Title = "°";
            chartArea1.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 23F;
            chartArea1.Position.Width = 86F;
            chartArea1.Position.X = 14F;
            chartArea1.Position.Y = 1F;
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisY.Title = "°/s";
            chartArea2.BackColor = System.Drawing.SystemColors.Control;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.Name = "ChartArea2";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 23F;
            chartArea2.Position.Width = 86F;
            chartArea2.Position.X = 14F;
            chartArea2.Position.Y = 25F;
            chartArea3.AlignWithChartArea = "ChartArea1";
            chartArea3.AxisX.MajorGrid.Enabled = false;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY.Title = "A";
            chartArea3.BackColor = System.Drawing.SystemColors.Control;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.Name = "ChartArea3";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 23F;
            chartArea3.Position.Width = 86F;
            chartArea3.Position.X = 14F;
            chartArea3.Position.Y = 49F;
            chartArea4.AlignWithChartArea = "ChartArea1";
            chartArea4.AxisX.MajorGrid.Enabled = false;
            chartArea4.AxisX.Title = "Datapoint Index";
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea4.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisY.Title = "Nm";
            chartArea4.BackColor = System.Drawing.SystemColors.Control;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.Name = "ChartArea4";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 23F;
            chartArea4.Position.Width = 86F;
            chartArea4.Position.X = 14F;
            chartArea4.Position.Y = 73F;
            this.JointChart.ChartAreas.Add(chartArea1);
            this.JointChart.ChartAreas.Add(chartArea2);
            this.JointChart.ChartAreas.Add(chartArea3);
            this.JointChart.ChartAreas.Add(chartArea4);
            this.JointChart.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend1.IsDockedInsideChartArea = false;
            legend1.Name = "ChartArea1";
            legend2.DockedToChartArea = "ChartArea2";
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend2.IsDockedInsideChartArea = false;
            legend2.Name = "ChartArea2";
            legend3.DockedToChartArea = "ChartArea3";
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend3.IsDockedInsideChartArea = false;
            legend3.Name = "ChartArea3";
            legend4.DockedToChartArea = "ChartArea4";
            legend4.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend4.IsDockedInsideChartArea = false;
            legend4.Name = "ChartArea4";
            this.JointChart.Legends.Add(legend1);
            this.JointChart.Legends.Add(legend2);
            this.JointChart.Legends.Add(legend3);
            this.JointChart.Legends.Add(legend4);
            this.JointChart.Location = new System.Drawing.Point(0, 0);
            this.JointChart.Name = "JointChart";
            this.JointChart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.JointChart.Size = new System.Drawing.Size(1137, 851);
            this.JointChart.TabIndex = 0;
            title1.DockedToChartArea = "ChartArea1";
            title1.Name = "ChartArea1";
            title2.DockedToChartArea = "ChartArea2";
            title2.Name = "ChartArea2";
            title3.DockedToChartArea = "ChartArea3";
            title3.Name = "ChartArea3";
            title4.DockedToChartArea = "ChartArea4";
            title4.Name = "ChartArea4";
            this.JointChart.Titles.Add(title1);
            this.JointChart.Titles.Add(title2);
            this.JointChart.Titles.Add(title3);
            this.JointChart.Titles.Add(title4);
            // 
            // FlightrecordsJointUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 851);
            this.Controls.Add(this.JointChart);
            this.Name = "FlightrecordsJointUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.JointChart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
