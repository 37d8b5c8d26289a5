/*
 * Shows a list of FlightrecordData samples as six stacked line-chart panels inside one chart
 * control on a form. The constructor builds the layout and adds a Safety_mode trace to the top
 * panel's secondary axis. A caller then invokes one Fill…Chart method, which retitles the panels,
 * adds series that name FlightrecordData properties, picks the top panel's X-axis title and
 * finally assigns the list as the chart's DataSource. Every series places points by list position,
 * so record i sits at the same horizontal slot in all six panels. Closing the form clears the
 * series and disposes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace BelraRel
{
    /// <summary>
    /// Owns one chart control and a scratch series variable shared by the Fill methods. Series
    /// names in JointData.Series must be unique, and the chart library rejects an Add whose name
    /// already exists with an ArgumentException. The constructor adds Safety_mode and every Fill
    /// method adds fixed names, so an instance is set up to take a single Fill call. The six
    /// panels, titles and legends are created once in InitializeComponent; the Fill methods only
    /// relabel them and add series.
    /// </summary>
    public class FlightrecordsData : Form
    {
        /// <summary>
        /// Scratch reference reused by every Fill method. Each new Series replaces it right after
        /// the previous one has been passed to JointData.Series.Add, so the chart's collection
        /// keeps the series alive, not this field. After a Fill call it points at the last series
        /// added, and nothing else in the class reads it.
        /// </summary>
        Series series;

        /// <summary>
        /// Container created at the start of InitializeComponent. The binding source is constructed
        /// with it, so Dispose(bool) releases that binding source through this container when the
        /// form is disposed.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// The only chart on the form. It holds ChartArea1 to ChartArea6 stacked top to bottom,
        /// each 16% of the chart high, with area n starting 1 + 16 × (n − 1) percent from the top;
        /// ChartArea4, for example, spans 49% to 65%. Legends and titles carry the same names as
        /// their areas. The Fill methods reach titles by index, so Titles[k] has to stay the title
        /// docked to ChartArea(k+1), which the add order in InitializeComponent guarantees.
        /// </summary>
        public Chart JointData;
        /// <summary>
        /// Single-column table that fills the form and hosts the chart in cell (0, 0). Because the
        /// chart is docked to fill that cell, resizing the form resizes all six panels together.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Binding source whose DataSource is the FlightrecordData type itself rather than a list,
        /// created with the components container. The Fill methods assign the data list straight to
        /// JointData.DataSource and do not route it through this source.
        /// </summary>
        private BindingSource flightrecordDataBindingSource;
        
        #region Construction
        
        /// <summary>
        /// Builds the form and leaves the chart with one series, Safety_mode, which has member
        /// names but no data yet. Points appear only after a Fill method assigns a non-empty list
        /// as the chart's DataSource.
        /// </summary>
        public FlightrecordsData(string text)
        {
            // Creates JointData with its areas, legends and titles, so it has to run before
            // anything below touches the chart. Until it returns JointData is null, and the
            // Series.Add at the end of the constructor depends on it.
            InitializeComponent();

            // The caller's text becomes the window caption, and the class uses it for nothing
            // else. One form type can therefore show any of the chart variants under a caption the
            // caller picks.
            this.Text = text;
            
            // InitializeComponent sets AutoScaleMode.Font, and assigning Dpi afterwards overrides
            // it, so scaling follows the screen's DPI. If this assignment moved above
            // InitializeComponent, the Font setting made there would win again.
            this.AutoScaleMode = AutoScaleMode.Dpi;

            // Created here rather than in a Fill method. Whichever Fill method runs later, the top
            // panel also carries the safety mode trace, bound from the same list as the new
            // series.
            Series series1 = new Series("Safety_mode");
            // FastLine is the chart library's fast-rendering line type, suited to recordings with
            // many points. Every series built in this class uses it together with a border width
            // of 2 pixels.
            series1.ChartType = SeriesChartType.FastLine;
            series1.BorderWidth = 2;
            // #SERIESNAME, #VAL and #VALX are chart keywords that are replaced when the pointer
            // rests on a point. A point with Y 3 and X value 42 shows "Safety_mode Value: 3 Index:
            // 42". Every series in the Fill methods uses the same pattern.
            series1.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
            series1.IsXValueIndexed = true;
            // Names the FlightrecordData property read for X when the chart binds. As a plain
            // string it is resolved only at runtime, so a renamed property surfaces at binding
            // time and not at compile time.
            series1.XValueMember = "Script_control_line";
            series1.YValueMembers = "Safety_mode";
            // Plots on ChartArea1's secondary Y axis, which InitializeComponent sets to minimum 1,
            // maximum 11 and interval 1, titled "Safe Mode". Each code from the tooltip list gets
            // its own tick, and the trace does not share a scale with whatever a Fill method puts
            // on the primary axis, such as degrees or amperes. That axis's ScaleView is not
            // zoomable, so zooming the panel leaves the 1 to 11 range in place.
            series1.YAxisType = AxisType.Secondary;
            series1.ChartArea = "ChartArea1";
            // Legends are named after their areas, so this selects legend1, which is docked to the
            // left of ChartArea1 outside the plot and lists its entries in a single column.
            series1.Legend = "ChartArea1";
            series1.Color = Color.Red;
            // Shown when the pointer rests on the legend entry. The text lists what the integer
            // values 1 to 11 on the secondary axis stand for, so this list and the axis range in
            // InitializeComponent have to agree if either one changes.
            series1.LegendToolTip = "1 = NORMAL" + "\n" +
                                    "2 = REDUCED" + "\n" +
                                    "3 = PROTECTIVE_STOP" + "\n" +
                                    "4 = RECOVERY" + "\n" +
                                    "5 = SAFEGUARD_STOP" + "\n" +
                                    "6 = SYSTEM_EMERGENCY_STOP" + "\n" +
                                    "7 = ROBOT_EMERGENCY_STOP" + "\n" +
                                    "8 = VIOLATION" + "\n" +
                                    "9 = FAULT" + "\n" +
                                    "10 = VALIDATE_JOINT_ID" + "\n" +
                                    "11 = Undefined";
            // Added before any data arrives. Once a Fill method assigns DataSource, this series
            // binds Safety_mode from the same list as the new series. If the list passed to a Fill
            // method is null or empty, DataSource is never set and this series stays without
            // points.
            this.JointData.Series.Add(series1);
        }
        
        #endregion
        
        #region Data writing

        /// <summary>
        /// Draws commanded and measured joint angles with one panel per joint, from the base in
        /// ChartArea1 down to the third wrist joint in ChartArea6. Each panel holds a green
        /// Target_q_D_n and a blue Actual_q_D_n series on a degree axis. Twelve series are added,
        /// so thirteen are bound once the list is assigned, counting Safety_mode.
        /// </summary>
        public void FillPositionChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list makes the whole method do nothing: titles keep their previous
            // text, no series are added and DataSource stays unset. The && short-circuits, so
            // Count is never read on a null list.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Joint 1

                JointData.Titles[0].Text = "Base Joint 0";

                // Only the Y-axis title changes per panel. The X-axis titles of ChartArea2 to
                // ChartArea6 stay as InitializeComponent left them, and among those only
                // ChartArea6 has one, "Time (s)".
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "°";

                // Series names double as legend text and as #SERIESNAME in the tooltip, and they
                // must be unique in the chart. Target and actual therefore carry distinct names,
                // each equal to the member it reads.
                series = new Series("Target_q_D_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // In the top panel the X member is Script_control_line, the same as the
                // Safety_mode series already there. With indexed X the value only labels the
                // point; the point's position comes from its list index.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_q_D_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                // Green marks the target and blue the actual value, a convention kept by every
                // method here that plots a target against an actual series.
                series.Color = Color.Green;
                JointData.Series.Add(series);

                // Measured angle for the base joint, placed in the same area as the target. Both
                // come from the same record at each index, so the two lines can be compared point
                // by point.
                series = new Series("Actual_q_D_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_q_D_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 2

                JointData.Titles[1].Text = "Shoulder Joint 1";

                // Titles[1] is the title docked to ChartArea2, so the shoulder panel gets its
                // caption and its degree axis here.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "°";

                series = new Series("Target_q_D_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Below the top panel the X member is Timestamp. ChartArea2 to ChartArea6 format X
                // labels as "0.000", so timestamps show three decimals, while ChartArea1 uses "0"
                // for whole script line numbers.
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_q_D_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_q_D_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_q_D_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 3

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "°";

                series = new Series("Target_q_D_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_q_D_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_q_D_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_q_D_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 4

                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "°";

                series = new Series("Target_q_D_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_q_D_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_q_D_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_q_D_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 5

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "°";

                series = new Series("Target_q_D_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_q_D_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_q_D_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_q_D_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 6

                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                // ChartArea6 is the only panel whose X axis carries a title from
                // InitializeComponent, "Time (s)", which fits the Timestamp member used here.
                JointData.ChartAreas["ChartArea6"].AxisY.Title = "°";

                series = new Series("Target_q_D_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_q_D_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_q_D_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_q_D_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Assigned last, after every series has its X and Y member names. When the chart
                // binds, it fills all thirteen series from this one list, with one point per
                // record in each.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Same six-panel layout as FillPositionChart, but for joint speeds: green Target_qd_D_n
        /// against blue Actual_qd_D_n for joints 0 to 5, on axes titled in degrees per second.
        /// Twelve series are added.
        /// </summary>
        public void FillVelocityChart(List<FlightrecordData> flightrecordDataList)
        {
            //Speed
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Joint 1

                JointData.Titles[0].Text = "Base Joint 0";

                // Velocity panels use "°/s". Apart from this unit and the qd member names, the
                // panel titles, colours and series pairing are the same as in the position chart.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "°/s";

                // Name and Y member are the same string here, as in most series of this class, so
                // the legend shows the raw property name.
                series = new Series("Target_qd_D_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Top-panel series take Script_control_line as X, like Safety_mode, so all three
                // series in ChartArea1 share one kind of X label.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_qd_D_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_qd_D_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 2

                JointData.Titles[1].Text = "Shoulder Joint 1";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "°/s";

                series = new Series("Target_qd_D_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // From the shoulder panel down, the X member switches to Timestamp. Because X is
                // indexed, point i of this series still lines up under point i of the top panel.
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qd_D_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_qd_D_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 3

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "°/s";

                series = new Series("Target_qd_D_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qd_D_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_qd_D_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 4

                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "°/s";

                series = new Series("Target_qd_D_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qd_D_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_qd_D_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 5

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "°/s";

                series = new Series("Target_qd_D_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qd_D_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_qd_D_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint 6

                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "°/s";

                series = new Series("Target_qd_D_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qd_D_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_qd_D_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_qd_D_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binding here fills the twelve speed series and Safety_mode. Before this point
                // the method reads only the list's count and its Script_control_line values.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots only commanded joint accelerations: one green Target_qdd_D_n series per joint
        /// panel, six in all, with Y axes in degrees per second squared. No measured acceleration
        /// series is added, so each panel holds a single line, and ChartArea1 also carries
        /// Safety_mode.
        /// </summary>
        public void FillAccelerationChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list leaves the form with empty panels and untouched titles.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Joint 1

                JointData.Titles[0].Text = "Base Joint 0";

                // "°/s²" is set on the primary Y axis only. Safety_mode keeps the secondary axis
                // with its constant 1 to 11 range.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "°/s²";

                // With one series per panel, this green trace is the only line in the top panel
                // apart from the red Safety_mode trace.
                series = new Series("Target_qdd_D_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line as X gives this top-panel series the same labelling as
                // Safety_mode. The lower panels use Timestamp.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_qdd_D_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                //Joint 2

                JointData.Titles[1].Text = "Shoulder Joint 1";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "°/s²";

                series = new Series("Target_qdd_D_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Timestamp X with indexed placement: even if timestamps are unevenly spaced,
                // points are drawn at equal spacing, one slot per record.
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qdd_D_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                //Joint 3

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "°/s²";

                series = new Series("Target_qdd_D_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qdd_D_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                //Joint 4

                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "°/s²";

                series = new Series("Target_qdd_D_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qdd_D_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                //Joint 5

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "°/s²";

                series = new Series("Target_qdd_D_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qdd_D_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                //Joint 6

                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "°/s²";

                series = new Series("Target_qdd_D_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_qdd_D_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                // Same X-title selection as elsewhere. It runs after the series are added and
                // before DataSource is assigned.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the six acceleration series and Safety_mode to the list, one point per
                // record in each.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots joint motor currents with four series per joint panel: green target, blue actual,
        /// and two red dotted series read from Actual_current_window_negative_n and
        /// Actual_current_window_positiv_n. Axes are in amperes. Six panels times four series gives
        /// twenty-four, the most of any Fill method here.
        /// </summary>
        public void FillCurrentChart(List<FlightrecordData> flightrecordDataList)
        {
            //Motor_currents
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Joint 1

                JointData.Titles[0].Text = "Base Joint 0";

                // Amperes on the primary axis. All four series of the panel share this axis, so
                // the window series and the currents are drawn on one scale.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "A";

                // Target current for the base joint, green like every target series in the class.
                series = new Series("Target_current_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_current_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                // Measured current in blue, drawn on the same axis as the target and the two
                // window series.
                series = new Series("Actual_current_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_current_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Lower window series, red and dotted, which sets it apart from the solid target
                // and actual lines in the same panel.
                series = new Series("Actual_current_window_negative_0");
                series.ChartType = SeriesChartType.FastLine;
                // The Dot dash style is set only on the two window series of each panel. Target
                // and actual keep the default solid style.
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_current_window_negative_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                // Upper window series, also red and dotted, so the two window series look alike
                // and differ only in name and member.
                series = new Series("Actual_current_window_positiv_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                // The member string has to match the FlightrecordData property name character for
                // character, because binding looks it up by name at runtime.
                series.YValueMembers = "Actual_current_window_positiv_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                //Joint 2

                JointData.Titles[1].Text = "Shoulder Joint 1";

                // From the shoulder joint on, each panel repeats the same four-series pattern with
                // member suffix 1 to 5 and Timestamp as X.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "A";

                series = new Series("Target_current_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Timestamp as X, as for every series outside ChartArea1. The top panel keeps
                // Script_control_line so its labels match Safety_mode.
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_current_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_current_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_negative_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_negative_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_positiv_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_positiv_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                //Joint 3

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "A";

                series = new Series("Target_current_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_current_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_current_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_negative_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_negative_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_positiv_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_positiv_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                //Joint 4

                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "A";

                series = new Series("Target_current_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_current_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_current_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_negative_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_negative_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_positiv_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_positiv_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                //Joint 5

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "A";

                series = new Series("Target_current_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_current_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_current_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

 
                // Lower window series for joint 4. As in every panel, the red dotted lines are the
                // window series and the blue line is the measured current.
                series = new Series("Actual_current_window_negative_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_negative_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_positiv_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_positiv_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                //Joint 6

                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "A";

                series = new Series("Target_current_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_current_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_current_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_negative_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_negative_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                series = new Series("Actual_current_window_positiv_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderDashStyle = ChartDashStyle.Dot;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_current_window_positiv_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Red;
                JointData.Series.Add(series);

                // Picks the top X title as the other methods do. The check runs once over the
                // list, not once per series, even with twenty-four series added.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binding fills all twenty-five series from the one list, and each series holds
                // one point per record, so a list of 10 000 records produces 250 000 points.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots measured TCP force and torque, one blue Actual_TCP_force_n series per panel.
        /// Members 0 to 2 are in newtons under titles X, Y and Z, and members 3 to 5 are in
        /// newton-metres under rX, rY and rZ. No target series is added.
        /// </summary>
        public void FillForceChart(List<FlightrecordData> flightrecordDataList)
        {
            // For an empty or null list the titles are not renamed, so the panels keep whatever
            // text they had, which for a fresh form is none.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //TCP_force per axis
                //X Axis
                JointData.Titles[0].Text = "X";

                // Newtons for the first three panels. The unit switches to "Nm" from ChartArea4,
                // where the rotational components begin.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "N";

                // Index 0 of the TCP force members goes to the panel titled X. Throughout this
                // method, suffix n maps to ChartArea(n+1) and to Titles[n].
                series = new Series("Actual_TCP_force_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // The top panel keeps Script_control_line as X, so this series and Safety_mode
                // share labels in ChartArea1.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_TCP_force_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Y Axis
                JointData.Titles[1].Text = "Y";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "N";

                series = new Series("Actual_TCP_force_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_force_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Z Axis
                JointData.Titles[2].Text = "Z";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "N";

                series = new Series("Actual_TCP_force_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_force_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rx Axis
                JointData.Titles[3].Text = "rX";

                // From index 3 the components are torques, so the Y title changes to "Nm" while
                // the series style stays the same.
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "Nm";

                series = new Series("Actual_TCP_force_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_force_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Ry Axis
                JointData.Titles[4].Text = "rY";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "Nm";

                series = new Series("Actual_TCP_force_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_force_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rz Axis
                JointData.Titles[5].Text = "rZ";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "Nm";

                series = new Series("Actual_TCP_force_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_force_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Same top-panel X-title rule: any nonzero Script_control_line in the list selects
                // "Script Line Number".
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the six force series plus Safety_mode. The class does not store the list
                // itself; the chart's DataSource is its only holder here.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Same X/Y/Z and rX/rY/rZ layout and units as FillForceChart, but reads FT_raw_wrench_0 to
        /// FT_raw_wrench_5, one blue series per panel, six series in total.
        /// </summary>
        public void FillFTRowWrenchChart(List<FlightrecordData> flightrecordDataList)
        {
            //TCP_force per axis
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //X Axis
                JointData.Titles[0].Text = "X";

                // Newtons for the three linear components, as in the force chart.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "N";

                // Series named after the FT_raw_wrench member it reads. Index 0 goes to the X
                // panel, and each later index moves one panel down.
                series = new Series("FT_raw_wrench_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line as X, shared with Safety_mode in the top panel; every lower
                // panel in this method uses Timestamp.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "FT_raw_wrench_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Y Axis
                JointData.Titles[1].Text = "Y";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "N";

                series = new Series("FT_raw_wrench_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "FT_raw_wrench_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Z Axis
                JointData.Titles[2].Text = "Z";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "N";

                series = new Series("FT_raw_wrench_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "FT_raw_wrench_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rx Axis
                JointData.Titles[3].Text = "rX";

                // Torque components from index 3 on, so the Y axis of this and the next two panels
                // reads "Nm".
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "Nm";

                series = new Series("FT_raw_wrench_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "FT_raw_wrench_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Ry Axis
                JointData.Titles[4].Text = "rY";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "Nm";

                series = new Series("FT_raw_wrench_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "FT_raw_wrench_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rz Axis
                JointData.Titles[5].Text = "rZ";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "Nm";

                series = new Series("FT_raw_wrench_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "FT_raw_wrench_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds seven series in total: the six wrench components and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Fills the six panels with tool readings: tool mode, temperature, output voltage with
        /// current, analog input type with two inputs, output mode with two digital output modes,
        /// and three accelerometer axes. Thirteen series are added. Only the mode and temperature
        /// series get an explicit colour, and only panels 1, 2 and 5 get a Y title, "Value".
        /// </summary>
        public void FillToolChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list adds nothing and leaves the tool panels blank.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Tool_mode, Tool_temperature, Tool_output_voltage, Tool_output_current, Tool_analog_input_types, Tool_analog_input0, Tool_analog_input1,
                //Tool_output_mode, Tool_digital_output0_mode, Tool_digital_output1_mode, Actual_tool_accelerometer_0, Actual_tool_accelerometer_1, Actual_tool_accelerometer_2

                //Tool_mode
                JointData.Titles[0].Text = "Tool Mode";

                // Generic "Value" title, because the mode is a numeric code rather than a physical
                // quantity; the legend tooltip below lists what the codes mean.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "Value";

                // Tool_mode sits on ChartArea1's primary axis and Safety_mode on the secondary
                // one, so each code range keeps its own scale.
                series = new Series("Tool_mode");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Tool_mode";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                // Legend tooltip listing what the numeric codes of this series stand for. Values
                // missing from the list still plot as plain numbers; they just have no entry here.
                series.LegendToolTip = "235 = JOINT_MODE_RESET" + "\n" +
                                       "236 = JOINT_MODE_SHUTTING_DOWN" + "\n" +
                                       "239 = JOINT_MODE_POWER_OFF" + "\n" +
                                       "245 = JOINT_MODE_NOT_RESPONDING" + "\n" +
                                       "247 = JOINT_MODE_BOOTING" + "\n" +
                                       "249 = JOINT_MODE_BOOTLOADER" + "\n" +
                                       "252 = JOINT_MODE_FAULT" + "\n" +
                                       "253 = JOINT_MODE_RUNNING" + "\n" +
                                       "255 = JOINT_MODE_IDLE";
                JointData.Series.Add(series);

                //Tool_temperature
                JointData.Titles[1].Text = "Temperature";

                // The temperature panel is titled "Value" rather than with a unit, and the series
                // below is the only one in ChartArea2.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "Value";

                // Blue like the mode series; these two are the only tool series given an explicit
                // colour.
                series = new Series("Tool_temperature");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_temperature";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Tool_output_voltage
                //Tool_output_current
                JointData.Titles[2].Text = "Voltage & Current";

                // Voltage and current share ChartArea3 and its single primary axis, so both are
                // drawn on one scale, and no Y title is set for this panel.
                series = new Series("Tool_output_voltage");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_output_voltage";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                // Second series in ChartArea3. No Color is assigned here, unlike the mode and
                // temperature series.
                series = new Series("Tool_output_current");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_output_current";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                //Tool_analog_input_types
                //Tool_analog_input0
                //Tool_analog_input1
                JointData.Titles[3].Text = "Analog Input";

                // Three series share ChartArea4: the input type value and the two analog input
                // readings, all on one axis without a title.
                series = new Series("Tool_analog_input_types");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_analog_input_types";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                // First analog input, plotted against Timestamp in the same panel as the input
                // type so the two can be read at the same record index.
                series = new Series("Tool_analog_input0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_analog_input0";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                series = new Series("Tool_analog_input1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_analog_input1";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                //Tool_output_mode
                JointData.Titles[4].Text = "Output Mode";

                // ChartArea5 gets "Value" and holds three series: the output mode and the two
                // digital output modes.
                JointData.ChartAreas["ChartArea5"].AxisY.Title = "Value";

                series = new Series("Tool_output_mode");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_output_mode";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                //Tool_digital_output0_mode
                series = new Series("Tool_digital_output0_mode");
                // Joins Tool_output_mode in ChartArea5. The comment above names the single value
                // it plots.
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_digital_output0_mode";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                //Tool_digital_output1_mode
                series = new Series("Tool_digital_output1_mode");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tool_digital_output1_mode";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                //Tool_accelerometer_0
                //Tool_accelerometer_1
                //Tool_accelerometer_2
                JointData.Titles[5].Text = "Acceleration";

                // Three accelerometer series share ChartArea6. The panel gets no Y title here and
                // keeps "Time (s)" on its X axis from InitializeComponent.
                series = new Series("Actual_tool_accelerometer_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_tool_accelerometer_0";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                JointData.Series.Add(series);

                series = new Series("Actual_tool_accelerometer_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_tool_accelerometer_1";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                JointData.Series.Add(series);

                series = new Series("Actual_tool_accelerometer_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_tool_accelerometer_2";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                JointData.Series.Add(series);

                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the thirteen tool series and Safety_mode, fourteen in all, to the list.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots elbow position in the upper three panels and elbow velocity in the lower three,
        /// one blue series each. The titles repeat X, Y and Z for both halves, so the panels are
        /// told apart by their Y unit: "m" for ChartArea1 to ChartArea3 and "m/s" for ChartArea4 to
        /// ChartArea6.
        /// </summary>
        public void FillElbowChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list returns without touching titles or series.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //X
                JointData.Titles[0].Text = "X";
                // Metres for the position panels. The unit is set per area because each area has
                // its own axes.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "m";

                // Elbow_position_x in the top panel, read with Script_control_line as X like
                // Safety_mode.
                series = new Series("Elbow_position_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // The top-panel X member is what the X-title check at the end of the method refers
                // to; the lower panels label by Timestamp.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Elbow_position_x";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Y
                JointData.Titles[1].Text = "Y";
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "m";

                series = new Series("Elbow_position_y");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Elbow_position_y";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Z
                JointData.Titles[2].Text = "Z";
                JointData.ChartAreas["ChartArea3"].AxisY.Title = "m";

                series = new Series("Elbow_position_z");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Elbow_position_z";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //X
                JointData.Titles[3].Text = "X";
                // The title text "X" is reused here for the velocity half, so only this "m/s" axis
                // title tells ChartArea4 apart from ChartArea1.
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "m/s";

                // Velocity series follow the same single blue series pattern as the position ones,
                // with Timestamp as X.
                series = new Series("Elbow_velocity_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Elbow_velocity_x";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //Y
                JointData.Titles[4].Text = "Y";
                JointData.ChartAreas["ChartArea5"].AxisY.Title = "m/s";

                series = new Series("Elbow_velocity_y");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Elbow_velocity_y";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //Z
                JointData.Titles[5].Text = "Z";
                JointData.ChartAreas["ChartArea6"].AxisY.Title = "m/s";

                series = new Series("Elbow_velocity_z");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Elbow_velocity_z";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Top-panel X title from the data, by the same any-nonzero rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the six elbow series plus Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }
        
        /// <summary>
        /// Shows controller I/O: digital input and output values, analog I/O types, two analog
        /// inputs, two analog outputs and the I/O current. Eight series are added. Panels 1 to 5
        /// are titled "Value" and ChartArea6 "A", and only the two digital series and the current
        /// series get a blue colour.
        /// </summary>
        public void FillIOChart(List<FlightrecordData> flightrecordDataList)
        {
            // Same guard as the other methods, so the I/O chart draws nothing for a null or empty
            // list.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Actual_digital_input_bits
                JointData.Titles[0].Text = "Digital Inputs";

                // "Value" because each digital field is plotted as one number per record.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "Value";

                // Reads Actual_digital_input_bits as one numeric value per record; the series does
                // not split it into separate traces.
                series = new Series("Actual_digital_input_bits");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_digital_input_bits";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_digital_output_bits
                JointData.Titles[1].Text = "Digital Output";

                // Digital outputs get their own panel and axis, titled "Value" like the inputs.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "Value";

                series = new Series("Actual_digital_output_bits");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_digital_output_bits";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Analog_io_types
                //Standard_analog_input0
                //Standard_analog_input1
                JointData.Titles[2].Text = "Analog Type";

                // ChartArea3 holds only the analog type series, which has no explicit colour.
                JointData.ChartAreas["ChartArea3"].AxisY.Title = "Value";

                // The type value is plotted as a number per record, sharing the time-indexed X
                // with the panels below.
                series = new Series("Analog_io_types");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Analog_io_types";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                JointData.Titles[3].Text = "Analog Input";

                // The two standard analog inputs share ChartArea4 and its "Value" axis.
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "Value";

                // First analog input. The second, added next, goes into the same area so both use
                // one scale.
                series = new Series("Standard_analog_input0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Standard_analog_input0";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                series = new Series("Standard_analog_input1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Standard_analog_input1";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                JointData.Titles[4].Text = "Analog Output";

                // The two standard analog outputs share ChartArea5, mirroring the input panel
                // above.
                JointData.ChartAreas["ChartArea5"].AxisY.Title = "Value";

                // Analog output 0; no colour is set, as for the other analog series.
                series = new Series("Standard_analog_output0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Standard_analog_output0";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                series = new Series("Standard_analog_output1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Standard_analog_output1";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                JointData.Titles[5].Text = "IO Current";

                // The I/O current panel is the only one in this method with a physical unit,
                // amperes.
                JointData.ChartAreas["ChartArea6"].AxisY.Title = "A";

                // Io_current is blue and alone in ChartArea6, whose X axis keeps "Time (s)".
                series = new Series("Io_current");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Io_current";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Top X title by the any-nonzero Script_control_line rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds nine series: the eight I/O series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }
        
        /// <summary>
        /// Plots general purpose registers: input and output bit registers split into 0–31 and
        /// 32–63 halves in the top two panels, then one series each for the input int, output int,
        /// input double and output double registers in panels 3 to 6. All six Y axes read "Value",
        /// no series gets an explicit colour, and eight series are added.
        /// </summary>
        public void FillGPIOChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list leaves the register panels empty and untitled.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Input_bit_registers0_to_31
                //Input_bit_registers32_to_63
                JointData.Titles[0].Text = "GP Input Bit Registers";

                // "Value" because register contents have no common unit.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "Value";

                // Two series share the top panel with Safety_mode: the lower and upper bit
                // register halves, both on the primary axis and both with Script_control_line as
                // X.
                series = new Series("Input_bit_registers0_to_31");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Input_bit_registers0_to_31";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                JointData.Series.Add(series);

                // Upper half of the input bit registers. Its X member is Script_control_line
                // because it lives in ChartArea1, unlike the output halves in ChartArea2.
                series = new Series("Input_bit_registers32_to_63");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Input_bit_registers32_to_63";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                JointData.Series.Add(series);

                //Output_bit_registers0_to_31
                //Output_bit_registers32_to_63
                JointData.Titles[1].Text = "GP Output Bit Registers";

                // The output bit register halves go to ChartArea2 with Timestamp as X.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "Value";

                series = new Series("Output_bit_registers0_to_31");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Output_bit_registers0_to_31";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                JointData.Series.Add(series);

                series = new Series("Output_bit_registers32_to_63");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Output_bit_registers32_to_63";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                JointData.Series.Add(series);

                //Input_int_register_x
                JointData.Titles[2].Text = "GP Input Int Registers";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "Value";

                // From here down to ChartArea6 each panel gets a single register series.
                series = new Series("Input_int_register_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Input_int_register_x";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                //Output_int_register_x
                JointData.Titles[3].Text = "GP Output Int Registers";

                // Output int register panel, titled "Value" like the rest of this method.
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "Value";

                series = new Series("Output_int_register_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Output_int_register_x";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                //Input_double_register_x
                JointData.Titles[4].Text = "GP Input Double Registers";

                // Double register panels follow the same single-series pattern.
                JointData.ChartAreas["ChartArea5"].AxisY.Title = "Value";

                series = new Series("Input_double_register_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Input_double_register_x";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                //Output_double_register_x
                JointData.Titles[5].Text = "GP Output Double Registers";

                // The last panel holds the output double register, and its X axis keeps "Time
                // (s)".
                JointData.ChartAreas["ChartArea6"].AxisY.Title = "Value";

                series = new Series("Output_double_register_x");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Output_double_register_x";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                JointData.Series.Add(series);

                // Top X title by the usual rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the eight register series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots commanded and measured TCP pose: green Target_TCP_pose_n against blue
        /// Actual_TCP_pose_n. Indices 0 to 2 are in metres under X, Y and Z, and indices 3 to 5 are
        /// in radians under rX, rY and rZ. Twelve series are added.
        /// </summary>
        public void FillTCPPoseChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list skips all panel setup.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Target_TCP_pose_X 
                //Actual_TCP_pose_X
                //X Axis
                JointData.Titles[0].Text = "X";

                // Metres for the three position components.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "m";

                // Target pose index 0 in ChartArea1, green and paired with the blue actual series
                // below.
                series = new Series("Target_TCP_pose_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line as X in the top panel, like Safety_mode; the lower five
                // panels use Timestamp.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_TCP_pose_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_TCP_pose_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Y Axis
                JointData.Titles[1].Text = "Y";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "m";

                series = new Series("Target_TCP_pose_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_pose_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_pose_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Z Axis
                JointData.Titles[2].Text = "Z";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "m";

                series = new Series("Target_TCP_pose_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_pose_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_pose_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rx Axis
                JointData.Titles[3].Text = "rX";

                // From index 3 the pose components are rotations, so the unit switches to radians
                // for ChartArea4 to ChartArea6.
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "rad";

                series = new Series("Target_TCP_pose_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_pose_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_pose_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Ry Axis
                JointData.Titles[4].Text = "rY";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "rad";

                series = new Series("Target_TCP_pose_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_pose_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_pose_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rz Axis
                JointData.Titles[5].Text = "rZ";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "rad";

                series = new Series("Target_TCP_pose_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_pose_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_pose_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_pose_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Same top X-title rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds twelve pose series and Safety_mode, thirteen in all.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Same layout as FillTCPPoseChart, but for TCP speed: green Target_TCP_speed_n against
        /// blue Actual_TCP_speed_n, in metres per second for n 0 to 2 and radians per second for n
        /// 3 to 5. Twelve series are added.
        /// </summary>
        public void FillTCPSpeedChart(List<FlightrecordData> flightrecordDataList)
        {
            // Guard against a null or empty list; the comment after the brace names the pair
            // plotted in the first panel.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {  //Target_TCP_speed_X
                //Actual_TCP_speed_X
                //X Axis
                JointData.Titles[0].Text = "X";

                // Linear speed components use "m/s" in the upper three panels.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "m/s";

                // Target speed index 0 in ChartArea1 with Script_control_line as X.
                series = new Series("Target_TCP_speed_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Target_TCP_speed_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_TCP_speed_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Y Axis
                JointData.Titles[1].Text = "Y";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "m/s";

                series = new Series("Target_TCP_speed_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_speed_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_speed_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Z Axis
                JointData.Titles[2].Text = "Z";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "m/s";

                series = new Series("Target_TCP_speed_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_speed_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_speed_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rx Axis
                JointData.Titles[3].Text = "rX";

                // Rotational speed components from index 3 use "rad/s".
                JointData.ChartAreas["ChartArea4"].AxisY.Title = "rad/s";

                series = new Series("Target_TCP_speed_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_speed_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_speed_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Ry Axis
                JointData.Titles[4].Text = "rY";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "rad/s";

                series = new Series("Target_TCP_speed_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_speed_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_speed_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Rz Axis
                JointData.Titles[5].Text = "rZ";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "rad/s";

                series = new Series("Target_TCP_speed_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_TCP_speed_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                series = new Series("Actual_TCP_speed_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_TCP_speed_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Top X title by the any-nonzero rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds twelve speed series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Collects assorted robot-level signals: robot mode, momentum with scalar TCP force,
        /// actual and target execution time, main and robot voltage with robot current, target
        /// speed fraction with speed scaling, and runtime state. Eleven series are added, and no
        /// Y-axis title is set in any panel, so each axis keeps whatever title it already had.
        /// </summary>
        public void FillMiscChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list adds nothing.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Robot_modes
                JointData.Titles[0].Text = "Modes";

                // Robot_mode goes on ChartArea1's primary axis. With Safety_mode on the secondary
                // axis, the top panel shows two mode codes on separate scales, so a Robot_mode of
                // 7 and a Safety_mode of 1 do not share one range.
                series = new Series("Robot_mode");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line as X in the top panel, matching Safety_mode.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Robot_mode";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                // Legend tooltip for the robot mode codes -1 through 8; the trace itself plots the
                // raw numbers.
                series.LegendToolTip = "-1 = ROBOT_MODE_NO_CONTROLLER" + "\n" +
                                       "0 = ROBOT_MODE_DISCONNECTED" + "\n" +
                                       "1 = ROBOT_MODE_CONFIRM_SAFETY" + "\n" +
                                       "2 = ROBOT_MODE_BOOTING" + "\n" +
                                       "3 = ROBOT_MODE_POWER_OFF" + "\n" +
                                       "4 = ROBOT_MODE_POWER_ON" + "\n" +
                                       "5 = ROBOT_MODE_IDLE" + "\n" +
                                       "6 = ROBOT_MODE_BACKDRIVE" + "\n" +
                                       "7 = ROBOT_MODE_RUNNING" + "\n" +
                                       "8 = ROBOT_MODE_UPDATING_FIRMWARE";
                JointData.Series.Add(series);

                //Actual_momentum
                //Tcp_force_scalar
                JointData.Titles[1].Text = "Force/Moment";

                // Momentum and scalar TCP force share ChartArea2 and one axis, so both are drawn
                // on a single scale.
                series = new Series("Actual_momentum");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_momentum";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                JointData.Series.Add(series);

                series = new Series("Tcp_force_scalar");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Tcp_force_scalar";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                JointData.Series.Add(series);

                //Actual_execution_time
                //Target_execution_time
                JointData.Titles[2].Text = "Execution Time";

                // Actual and target execution times share ChartArea3 with no colours set.
                series = new Series("Actual_execution_time");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_execution_time";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                series = new Series("Target_execution_time");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_execution_time";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                JointData.Series.Add(series);

                //Actual_main_voltage
                //Actual_robot_voltage
                //Actual_robot_current
                JointData.Titles[3].Text = "Voltage & Current";

                // Three series share ChartArea4: main voltage, robot voltage and robot current,
                // all on one primary axis even though volts and amperes are different units.
                series = new Series("Actual_main_voltage");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_main_voltage";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                series = new Series("Actual_robot_voltage");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_robot_voltage";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                // Robot current, the third series in ChartArea4.
                series = new Series("Actual_robot_current");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_robot_current";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                JointData.Series.Add(series);

                //Target_speed_fraction
                //Speed_scaling
                JointData.Titles[4].Text = "Speed Values";

                // Speed fraction and speed scaling share ChartArea5.
                series = new Series("Target_speed_fraction");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Target_speed_fraction";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                series = new Series("Speed_scaling");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Speed_scaling";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                JointData.Series.Add(series);

                //Runtime_state
                JointData.Titles[5].Text = "Runtime";

                // Runtime state sits alone in ChartArea6 and is green; the panel keeps its "Time
                // (s)" X title.
                series = new Series("Runtime_state");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Runtime_state";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                JointData.Series.Add(series);

                // Top X title by the usual rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds the eleven series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots each joint's mode code as one green Joint_mode_n series per joint panel, six in
        /// all. Every series carries the same legend tooltip listing the code meanings, and no
        /// Y-axis titles are set.
        /// </summary>
        public void FillJointModeChart(List<FlightrecordData> flightrecordDataList)
        {
            //Joint_modes
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                // Built once and assigned to all six series below, so editing this list changes
                // the legend tooltip of every joint panel.
                string jointModes = "235 = JOINT_MODE_RESET" + "\n" +
                                    "236 = JOINT_MODE_SHUTTING_DOWN" + "\n" +
                                    "237 = JOINT_PART_D_CALIBRATION_MODE (INTERNAL USE ONLY)" + "\n" +
                                    "238 = JOINT_MODE_BACKDRIVE" + "\n" +
                                    "239 = JOINT_MODE_POWER_OFF" + "\n" +
                                    "240 = JOINT_MODE_READY_FOR_POWER_OFF(FROM VERSION 5.1)" + "\n" +
                                    "245 = JOINT_MODE_NOT_RESPONDING" + "\n" +
                                    "246 = JOINT_MODE_MOTOR_INITIALISATION" + "\n" +
                                    "247 = JOINT_MODE_BOOTING" + "\n" +
                                    "248 = JOINT_PART_D_CALIBRATION_ERROR_MODE(INTERNAL USE ONLY)" + "\n" +
                                    "249 = JOINT_MODE_BOOTLOADER" + "\n" +
                                    "250 = JOINT_CALIBRATION_MODE(INTERNAL USE ONLY)" + "\n" +
                                    "251 = JOINT_MODE_VIOLATION" + "\n" +
                                    "252 = JOINT_MODE_FAULT" + "\n" +
                                    "253 = JOINT_MODE_RUNNING" + "\n" +
                                    "255 = JOINT_MODE_IDLE";

                //Joint_mode_0

                JointData.Titles[0].Text = "Base Joint 0";

                // Joint_mode_0 is on the top panel's primary axis. Safety_mode stays on the
                // secondary axis with its 1 to 11 range, so mode codes in the 235 to 255 range
                // listed above do not compress it.
                series = new Series("Joint_mode_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Joint_mode_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Green;
                // Legend tooltip only; the plotted values are the raw codes.
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                //Joint_mode_1

                JointData.Titles[1].Text = "Shoulder Joint 1";

                // Shoulder joint mode with Timestamp as X; the same string goes to its tooltip.
                series = new Series("Joint_mode_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_mode_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Green;
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                //Joint_mode_2

                JointData.Titles[2].Text = "Elbow Joint 2";

                series = new Series("Joint_mode_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_mode_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Green;
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                //Joint_mode_3

                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                series = new Series("Joint_mode_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_mode_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Green;
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                //Joint_mode_4

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                series = new Series("Joint_mode_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_mode_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Green;
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                //Joint_mode_5
                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                // The last joint panel; ChartArea6 keeps "Time (s)" on its X axis.
                series = new Series("Joint_mode_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_mode_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Green;
                series.LegendToolTip = jointModes;
                JointData.Series.Add(series);

                // Top X title by the any-nonzero rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds six joint mode series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        /// <summary>
        /// Plots joint temperatures: one blue Joint_temperatures_n series per joint panel, with Y
        /// axes in degrees Celsius and the joint titles used by the other per-joint methods.
        /// </summary>
        public void FillJointTemperatureChart(List<FlightrecordData> flightrecordDataList)
        {
            //Joint_temperatures
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Joint_temperatures_0

                JointData.Titles[0].Text = "Base Joint 0";

                // "°C" is set on each area's primary axis.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "°C";

                // Base joint temperature, alone in ChartArea1 apart from Safety_mode.
                series = new Series("Joint_temperatures_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line as X in the top panel; from the shoulder joint down it is
                // Timestamp.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Joint_temperatures_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint_temperatures_1

                JointData.Titles[1].Text = "Shoulder Joint 1";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "°C";

                // Shoulder joint temperature, one series per panel as for every joint in this
                // method.
                series = new Series("Joint_temperatures_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_temperatures_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint_temperatures_2

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "°C";

                series = new Series("Joint_temperatures_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_temperatures_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint_temperatures_3
                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "°C";

                series = new Series("Joint_temperatures_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_temperatures_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint_temperatures_4

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "°C";

                series = new Series("Joint_temperatures_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_temperatures_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Joint_temperatures_5
                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "°C";

                series = new Series("Joint_temperatures_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Joint_temperatures_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Same X-title rule for the top panel.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds six temperature series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }
        
        /// <summary>
        /// Plots measured joint voltages: one blue Actual_joint_voltage_n series per joint panel,
        /// with Y axes in volts.
        /// </summary>
        public void FillJointVoltageChart(List<FlightrecordData> flightrecordDataList)
        {
            //Joint_voltages
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Actual_joint_voltage_0

                JointData.Titles[0].Text = "Base Joint 0";

                // "V" on each panel's primary axis.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "V";

                // Base joint voltage in ChartArea1.
                series = new Series("Actual_joint_voltage_0");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                // Script_control_line X for the top panel, like Safety_mode.
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Actual_joint_voltage_0";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_joint_voltage_1

                JointData.Titles[1].Text = "Shoulder Joint 1";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "V";

                // Shoulder joint voltage with Timestamp as X.
                series = new Series("Actual_joint_voltage_1");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_joint_voltage_1";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_joint_voltage_2

                JointData.Titles[2].Text = "Elbow Joint 2";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "V";

                series = new Series("Actual_joint_voltage_2");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_joint_voltage_2";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_joint_voltage_3
                JointData.Titles[3].Text = "Wrist 1 Joint 3";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "V";

                series = new Series("Actual_joint_voltage_3");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_joint_voltage_3";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_joint_voltage_4

                JointData.Titles[4].Text = "Wrist 2 Joint 4";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "V";

                series = new Series("Actual_joint_voltage_4");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_joint_voltage_4";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                //Actual_joint_voltage_5
                JointData.Titles[5].Text = "Wrist 3 Joint 5";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "V";

                series = new Series("Actual_joint_voltage_5");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Actual_joint_voltage_5";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Top X title by the usual rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds six voltage series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }
        
        /// <summary>
        /// Plots payload mass in the top panel, in kilograms, and centre-of-gravity coordinates in
        /// the next three, in metres: four blue series in all. ChartArea5 and ChartArea6 get no
        /// title text, no Y title and no series, so they stay empty.
        /// </summary>
        public void FillCoGChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list leaves all six panels untouched.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //Payload
                JointData.Titles[0].Text = "Payload";

                // Kilograms for the payload mass.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "kg";

                // Payload in ChartArea1 with Script_control_line as X.
                series = new Series("Payload");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                series.YValueMembers = "Payload";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //CoGX
                JointData.Titles[1].Text = "CoGX";

                // Metres for the centre-of-gravity coordinates in ChartArea2 to ChartArea4.
                JointData.ChartAreas["ChartArea2"].AxisY.Title = "m";

                // The series name "CoGX" differs from the member "CoG_X" it reads. The name is
                // only the legend and tooltip label, while YValueMembers must match the
                // FlightrecordData property.
                series = new Series("CoGX");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "CoG_X";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //CoGY
                JointData.Titles[2].Text = "CoGY";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "m";

                series = new Series("CoGY");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "CoG_Y";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //CoGZ
                JointData.Titles[3].Text = "CoGZ";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "m";

                // Last series of this method. CoGZ reads CoG_Z in ChartArea4, and nothing is
                // placed below it.
                series = new Series("CoGZ");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "CoG_Z";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                // Top X title by the usual rule; the two empty panels are not affected by it.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds four series plus Safety_mode; ChartArea5 and ChartArea6 have no series to
                // bind.
                JointData.DataSource = flightrecordDataList;
            }
        }
        
        /// <summary>
        /// Plots six payload inertia values, Ixx, Iyy, Izz, Ixy, Ixz and Iyz, one blue series per
        /// panel, with Y axes in kilogram square metres.
        /// </summary>
        public void FillDensityChart(List<FlightrecordData> flightrecordDataList)
        {
            // A null or empty list adds nothing.
            if (flightrecordDataList != null && flightrecordDataList.Count > 0)
            {
                //payload_Ixx
                JointData.Titles[0].Text = "Ixx";

                // "kgm²" on every panel of this method.
                JointData.ChartAreas["ChartArea1"].AxisY.Title = "kgm²";

                // Diagonal element Ixx in ChartArea1; the series name, member and title are all
                // the same string.
                series = new Series("Ixx");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Script_control_line";
                // Script_control_line as X in the top panel.
                series.YValueMembers = "Ixx";
                series.ChartArea = "ChartArea1";
                series.Legend = "ChartArea1";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //payload_Iyy
                JointData.Titles[1].Text = "Iyy";

                JointData.ChartAreas["ChartArea2"].AxisY.Title = "kgm²";

                // Iyy in ChartArea2 with Timestamp as X.
                series = new Series("Iyy");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Iyy";
                series.ChartArea = "ChartArea2";
                series.Legend = "ChartArea2";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //payload_Izz
                JointData.Titles[2].Text = "Izz";

                JointData.ChartAreas["ChartArea3"].AxisY.Title = "kgm²";

                series = new Series("Izz");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Izz";
                series.ChartArea = "ChartArea3";
                series.Legend = "ChartArea3";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //payload_Ixy
                JointData.Titles[3].Text = "Ixy";

                JointData.ChartAreas["ChartArea4"].AxisY.Title = "kgm²";

                series = new Series("Ixy");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Ixy";
                series.ChartArea = "ChartArea4";
                series.Legend = "ChartArea4";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //payload_Ixz
                JointData.Titles[4].Text = "Ixz";

                JointData.ChartAreas["ChartArea5"].AxisY.Title = "kgm²";

                series = new Series("Ixz");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Ixz";
                series.ChartArea = "ChartArea5";
                series.Legend = "ChartArea5";
                series.Color = Color.Blue;
                JointData.Series.Add(series);
                
                //payload_Iyz
                JointData.Titles[5].Text = "Iyz";

                JointData.ChartAreas["ChartArea6"].AxisY.Title = "kgm²";

                // Iyz in the last panel, whose X axis keeps "Time (s)".
                series = new Series("Iyz");
                series.ChartType = SeriesChartType.FastLine;
                series.BorderWidth = 2;
                series.ToolTip = "#SERIESNAME" + " Value: " + "#VAL" + " Index: " + "#VALX";
                series.IsXValueIndexed = true;
                series.XValueMember = "Timestamp";
                series.YValueMembers = "Iyz";
                series.ChartArea = "ChartArea6";
                series.Legend = "ChartArea6";
                series.Color = Color.Blue;
                JointData.Series.Add(series);

                // Top X title by the any-nonzero rule.
                if (flightrecordDataList != null && flightrecordDataList.Exists(item => item.Script_control_line != 0))
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Script Line Number";
                }
                else
                {
                    JointData.ChartAreas["ChartArea1"].AxisX.Title = "Datapoint Index";
                }

                // Binds six inertia series and Safety_mode.
                JointData.DataSource = flightrecordDataList;
            }
        }

        #endregion

        #region Dispose
        
        /// <summary>
        /// FormClosing handler wired in InitializeComponent. It empties JointData.Series, which
        /// removes Safety_mode and every series a Fill method added, then disposes the form.
        /// </summary>
        private void BaseClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing first removes every series from the chart before the form and its
            // components are released.
            JointData.Series.Clear();
            // Calls the form's Dispose, which reaches Dispose(bool) below with disposing true and
            // releases the components container and the form's controls.
            Dispose();
        }

        /// <summary>
        /// Dispose override. It releases components only on an explicit dispose and only if
        /// InitializeComponent created it, then lets Form release its controls, including the
        /// chart.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is false on a finalizer call, where managed objects such as the container
            // must not be touched; components is still null if InitializeComponent did not get as
            // far as creating it.
            if (disposing && (components != null))
            {
                // Disposes the binding source that was created with this container.
                components.Dispose();
            }
            // The base call disposes child controls, such as tableLayoutPanel1 and the chart it
            // hosts.
            base.Dispose(disposing);
        }
        
        #endregion
        
        #region Windows Form Designer generated code
        
        /// <summary>
        /// Builds the chart with six areas stacked top to bottom, each 16% high, from Y 1%
        /// (ChartArea1) to 81% (ChartArea6), all at X 14% with width 86%, and aligns areas 2 to 6
        /// with ChartArea1. Adds six left-docked legends and six titles named after their areas,
        /// and enables user cursors with selection on both axes. Sets ChartArea1's secondary Y axis
        /// to 1 to 11, puts the chart in a one-column table layout and wires FormClosing to
        /// BaseClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.LineAnnotation lineAnnotation1 = new System.Windows.Forms.DataVisualization.Charting.LineAnnotation();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title4 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title5 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.Title title6 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FlightrecordsData));
            this.JointData = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flightrecordDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.JointData)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.flightrecordDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // JointData
            // 
            lineAnnotation1.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.DashDot;
            lineAnnotation1.Name = "LineAnnotation1";
            this.JointData.Annotations.Add(lineAnnotation1);
            this.JointData.BackImageAlignment = System.Windows.Forms.DataVisualization.Charting.ChartImageAlignmentStyle.Center;
            chartArea1.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX.LabelStyle.Format = "0";
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisX.MinorTickMark.Enabled = true;
            chartArea1.AxisX.Title = "Script Line Number";
            chartArea1.AxisX2.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisX2.IsLabelAutoFit = false;
            chartArea1.AxisX2.IsStartedFromZero = false;
            chartArea1.AxisX2.MajorGrid.Enabled = false;
            chartArea1.AxisX2.MinorTickMark.Enabled = true;
            chartArea1.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea1.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea1.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.Interval = 1D;
            chartArea1.AxisY2.IntervalOffset = 1D;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.MajorTickMark.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea1.AxisY2.Maximum = 11D;
            chartArea1.AxisY2.Minimum = 1D;
            chartArea1.AxisY2.ScaleView.Zoomable = false;
            chartArea1.AxisY2.TextOrientation = System.Windows.Forms.DataVisualization.Charting.TextOrientation.Rotated270;
            chartArea1.AxisY2.Title = "Safe Mode";
            chartArea1.BackColor = System.Drawing.SystemColors.Control;
            chartArea1.CursorX.Interval = 0.001D;
            chartArea1.CursorX.IsUserEnabled = true;
            chartArea1.CursorX.IsUserSelectionEnabled = true;
            chartArea1.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea1.CursorY.Interval = 0.01D;
            chartArea1.CursorY.IsUserEnabled = true;
            chartArea1.CursorY.IsUserSelectionEnabled = true;
            chartArea1.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea1.Name = "ChartArea1";
            chartArea1.Position.Auto = false;
            chartArea1.Position.Height = 16F;
            chartArea1.Position.Width = 86F;
            chartArea1.Position.X = 14F;
            chartArea1.Position.Y = 1F;
            chartArea2.AlignWithChartArea = "ChartArea1";
            chartArea2.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisX.LabelStyle.Format = "0.000";
            chartArea2.AxisX.LabelStyle.Interval = 0D;
            chartArea2.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea2.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorGrid.Enabled = false;
            chartArea2.AxisX.MajorTickMark.Interval = 0D;
            chartArea2.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea2.AxisX.MajorTickMark.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea2.AxisX.MinorTickMark.Enabled = true;
            chartArea2.AxisY.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea2.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea2.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea2.AxisY2.Interval = 1D;
            chartArea2.AxisY2.IntervalOffset = 1D;
            chartArea2.BackColor = System.Drawing.SystemColors.Control;
            chartArea2.CursorX.Interval = 0.001D;
            chartArea2.CursorX.IsUserEnabled = true;
            chartArea2.CursorX.IsUserSelectionEnabled = true;
            chartArea2.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea2.CursorY.Interval = 0.01D;
            chartArea2.CursorY.IsUserEnabled = true;
            chartArea2.CursorY.IsUserSelectionEnabled = true;
            chartArea2.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea2.Name = "ChartArea2";
            chartArea2.Position.Auto = false;
            chartArea2.Position.Height = 16F;
            chartArea2.Position.Width = 86F;
            chartArea2.Position.X = 14F;
            chartArea2.Position.Y = 17F;
            chartArea3.AlignWithChartArea = "ChartArea1";
            chartArea3.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea3.AxisX.LabelStyle.Format = "0.000";
            chartArea3.AxisX.LabelStyle.Interval = 0D;
            chartArea3.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea3.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisX.MajorGrid.Enabled = false;
            chartArea3.AxisX.MajorTickMark.Interval = 0D;
            chartArea3.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea3.AxisX.MajorTickMark.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea3.AxisX.MinorTickMark.Enabled = true;
            chartArea3.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea3.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea3.AxisY2.Interval = 1D;
            chartArea3.AxisY2.IntervalOffset = 1D;
            chartArea3.BackColor = System.Drawing.SystemColors.Control;
            chartArea3.CursorX.Interval = 0.001D;
            chartArea3.CursorX.IsUserEnabled = true;
            chartArea3.CursorX.IsUserSelectionEnabled = true;
            chartArea3.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea3.CursorY.Interval = 0.01D;
            chartArea3.CursorY.IsUserEnabled = true;
            chartArea3.CursorY.IsUserSelectionEnabled = true;
            chartArea3.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea3.Name = "ChartArea3";
            chartArea3.Position.Auto = false;
            chartArea3.Position.Height = 16F;
            chartArea3.Position.Width = 86F;
            chartArea3.Position.X = 14F;
            chartArea3.Position.Y = 33F;
            chartArea4.AlignWithChartArea = "ChartArea1";
            chartArea4.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea4.AxisX.LabelStyle.Format = "0.000";
            chartArea4.AxisX.LabelStyle.Interval = 0D;
            chartArea4.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea4.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorGrid.Enabled = false;
            chartArea4.AxisX.MajorTickMark.Interval = 0D;
            chartArea4.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea4.AxisX.MajorTickMark.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea4.AxisX.MinorTickMark.Enabled = true;
            chartArea4.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea4.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea4.AxisY2.Interval = 1D;
            chartArea4.AxisY2.IntervalOffset = 1D;
            chartArea4.AxisY2.Maximum = 9D;
            chartArea4.AxisY2.Minimum = 1D;
            chartArea4.BackColor = System.Drawing.SystemColors.Control;
            chartArea4.CursorX.Interval = 0.001D;
            chartArea4.CursorX.IsUserEnabled = true;
            chartArea4.CursorX.IsUserSelectionEnabled = true;
            chartArea4.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea4.CursorY.Interval = 0.01D;
            chartArea4.CursorY.IsUserEnabled = true;
            chartArea4.CursorY.IsUserSelectionEnabled = true;
            chartArea4.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea4.Name = "ChartArea4";
            chartArea4.Position.Auto = false;
            chartArea4.Position.Height = 16F;
            chartArea4.Position.Width = 86F;
            chartArea4.Position.X = 14F;
            chartArea4.Position.Y = 49F;
            chartArea5.AlignWithChartArea = "ChartArea1";
            chartArea5.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea5.AxisX.LabelStyle.Format = "0.000";
            chartArea5.AxisX.LabelStyle.Interval = 0D;
            chartArea5.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea5.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisX.MajorGrid.Enabled = false;
            chartArea5.AxisX.MajorTickMark.Interval = 0D;
            chartArea5.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea5.AxisX.MajorTickMark.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea5.AxisX.MinorTickMark.Enabled = true;
            chartArea5.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea5.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea5.AxisY2.Interval = 1D;
            chartArea5.AxisY2.IntervalOffset = 1D;
            chartArea5.AxisY2.Maximum = 9D;
            chartArea5.AxisY2.Minimum = 1D;
            chartArea5.BackColor = System.Drawing.SystemColors.Control;
            chartArea5.BackSecondaryColor = System.Drawing.SystemColors.Control;
            chartArea5.CursorX.Interval = 0.001D;
            chartArea5.CursorX.IsUserEnabled = true;
            chartArea5.CursorX.IsUserSelectionEnabled = true;
            chartArea5.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea5.CursorY.Interval = 0.01D;
            chartArea5.CursorY.IsUserEnabled = true;
            chartArea5.CursorY.IsUserSelectionEnabled = true;
            chartArea5.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea5.Name = "ChartArea5";
            chartArea5.Position.Auto = false;
            chartArea5.Position.Height = 16F;
            chartArea5.Position.Width = 86F;
            chartArea5.Position.X = 14F;
            chartArea5.Position.Y = 65F;
            chartArea6.AlignWithChartArea = "ChartArea1";
            chartArea6.AxisX.IntervalAutoMode = System.Windows.Forms.DataVisualization.Charting.IntervalAutoMode.VariableCount;
            chartArea6.AxisX.LabelStyle.Format = "0.000";
            chartArea6.AxisX.LabelStyle.Interval = 0D;
            chartArea6.AxisX.LabelStyle.IntervalOffset = 0D;
            chartArea6.AxisX.LabelStyle.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.AxisX.LabelStyle.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.AxisX.MajorGrid.Enabled = false;
            chartArea6.AxisX.MajorTickMark.Interval = 0D;
            chartArea6.AxisX.MajorTickMark.IntervalOffset = 0D;
            chartArea6.AxisX.MajorTickMark.IntervalOffsetType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.AxisX.MajorTickMark.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Auto;
            chartArea6.AxisX.MinorTickMark.Enabled = true;
            chartArea6.AxisX.Title = "Time (s)";
            chartArea6.AxisY.MajorGrid.LineColor = System.Drawing.Color.Gray;
            chartArea6.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dot;
            chartArea6.AxisY2.Interval = 1D;
            chartArea6.AxisY2.IntervalOffset = 1D;
            chartArea6.AxisY2.Maximum = 9D;
            chartArea6.AxisY2.Minimum = 1D;
            chartArea6.BackColor = System.Drawing.SystemColors.Control;
            chartArea6.BackSecondaryColor = System.Drawing.SystemColors.Control;
            chartArea6.CursorX.Interval = 0.001D;
            chartArea6.CursorX.IsUserEnabled = true;
            chartArea6.CursorX.IsUserSelectionEnabled = true;
            chartArea6.CursorX.LineColor = System.Drawing.Color.Magenta;
            chartArea6.CursorY.Interval = 0.01D;
            chartArea6.CursorY.IsUserEnabled = true;
            chartArea6.CursorY.IsUserSelectionEnabled = true;
            chartArea6.CursorY.LineColor = System.Drawing.Color.Magenta;
            chartArea6.Name = "ChartArea6";
            chartArea6.Position.Auto = false;
            chartArea6.Position.Height = 16F;
            chartArea6.Position.Width = 86F;
            chartArea6.Position.X = 14F;
            chartArea6.Position.Y = 81F;
            this.JointData.ChartAreas.Add(chartArea1);
            this.JointData.ChartAreas.Add(chartArea2);
            this.JointData.ChartAreas.Add(chartArea3);
            this.JointData.ChartAreas.Add(chartArea4);
            this.JointData.ChartAreas.Add(chartArea5);
            this.JointData.ChartAreas.Add(chartArea6);
            this.JointData.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Alignment = System.Drawing.StringAlignment.Center;
            legend1.AutoFitMinFontSize = 10;
            legend1.DockedToChartArea = "ChartArea1";
            legend1.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend1.IsDockedInsideChartArea = false;
            legend1.IsTextAutoFit = false;
            legend1.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend1.MaximumAutoSize = 25F;
            legend1.Name = "ChartArea1";
            legend2.Alignment = System.Drawing.StringAlignment.Center;
            legend2.AutoFitMinFontSize = 10;
            legend2.DockedToChartArea = "ChartArea2";
            legend2.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend2.IsDockedInsideChartArea = false;
            legend2.IsTextAutoFit = false;
            legend2.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend2.MaximumAutoSize = 25F;
            legend2.Name = "ChartArea2";
            legend3.Alignment = System.Drawing.StringAlignment.Center;
            legend3.AutoFitMinFontSize = 10;
            legend3.DockedToChartArea = "ChartArea3";
            legend3.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend3.IsDockedInsideChartArea = false;
            legend3.IsTextAutoFit = false;
            legend3.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend3.MaximumAutoSize = 25F;
            legend3.Name = "ChartArea3";
            legend4.Alignment = System.Drawing.StringAlignment.Center;
            legend4.AutoFitMinFontSize = 10;
            legend4.DockedToChartArea = "ChartArea4";
            legend4.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend4.IsDockedInsideChartArea = false;
            legend4.IsTextAutoFit = false;
            legend4.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend4.MaximumAutoSize = 25F;
            legend4.Name = "ChartArea4";
            legend5.Alignment = System.Drawing.StringAlignment.Center;
            legend5.AutoFitMinFontSize = 10;
            legend5.DockedToChartArea = "ChartArea5";
            legend5.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend5.IsDockedInsideChartArea = false;
            legend5.IsTextAutoFit = false;
            legend5.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend5.MaximumAutoSize = 25F;
            legend5.Name = "ChartArea5";
            legend6.Alignment = System.Drawing.StringAlignment.Center;
            legend6.AutoFitMinFontSize = 10;
            legend6.DockedToChartArea = "ChartArea6";
            legend6.Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Left;
            legend6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            legend6.IsDockedInsideChartArea = false;
            legend6.IsTextAutoFit = false;
            legend6.LegendStyle = System.Windows.Forms.DataVisualization.Charting.LegendStyle.Column;
            legend6.MaximumAutoSize = 25F;
            legend6.Name = "ChartArea6";
            this.JointData.Legends.Add(legend1);
            this.JointData.Legends.Add(legend2);
            this.JointData.Legends.Add(legend3);
            this.JointData.Legends.Add(legend4);
            this.JointData.Legends.Add(legend5);
            this.JointData.Legends.Add(legend6);
            this.JointData.Location = new System.Drawing.Point(2, 2);
            this.JointData.Margin = new System.Windows.Forms.Padding(2);
            this.JointData.Name = "JointData";
            this.JointData.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.JointData.Size = new System.Drawing.Size(1133, 854);
            this.JointData.TabIndex = 1;
            title1.DockedToChartArea = "ChartArea1";
            title1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title1.Name = "ChartArea1";
            title2.DockedToChartArea = "ChartArea2";
            title2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title2.Name = "ChartArea2";
            title3.DockedToChartArea = "ChartArea3";
            title3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title3.Name = "ChartArea3";
            title4.DockedToChartArea = "ChartArea4";
            title4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title4.Name = "ChartArea4";
            title5.DockedToChartArea = "ChartArea5";
            title5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title5.Name = "ChartArea5";
            title6.DockedToChartArea = "ChartArea6";
            title6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            title6.Name = "ChartArea6";
            this.JointData.Titles.Add(title1);
            this.JointData.Titles.Add(title2);
            this.JointData.Titles.Add(title3);
            this.JointData.Titles.Add(title4);
            this.JointData.Titles.Add(title5);
            this.JointData.Titles.Add(title6);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.JointData, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 858F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 858F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1137, 851);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // flightrecordDataBindingSource
            // 
            this.flightrecordDataBindingSource.DataSource = typeof(BelraRel.FlightrecordData);
            // 
            // FlightrecordsData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1137, 851);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(1153, 843);
            this.Name = "FlightrecordsData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BaseClosing);
            ((System.ComponentModel.ISupportInitialize)(this.JointData)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.flightrecordDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
