// Stand-in for System.Windows.Forms.DataVisualization (the .NET Framework chart control), used
// where Mono's copy is unfinished (adding a ChartArea or Series throws NotImplementedException).
// It carries only the chart members the program's chart windows call, built under the same
// assembly name. It keeps what the callers set and binds series to Chart.DataSource; it draws
// nothing and prints nothing (there is no printer).
//
// Binding rule: DataBind() fills every series that has YValueMembers with one point per row of
// DataSource (an IEnumerable, or an IListSource such as a DataTable). Members are property names
// matched ignoring case; YValueMembers may list several, separated by commas. The chart binds by
// itself when its window handle is created, and again whenever DataSource is set afterwards.
// X values: a DateTime becomes its OLE automation date, anything else is converted to double.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The chart control: areas, series, legends and titles, bound to DataSource.</summary>
    public class Chart : Control, ISupportInitialize
    {
        object dataSource;
        bool bound;

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public LegendCollection Legends { get; } = new LegendCollection();
        public TitleCollection Titles { get; } = new TitleCollection();
        public AnnotationCollection Annotations { get; } = new AnnotationCollection();
        public PrintingManager Printing { get; } = new PrintingManager();
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.BrightPastel;
        public ChartImageAlignmentStyle BackImageAlignment { get; set; }

        /// <summary>Rows the series take their points from; see DataBind.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                bound = false;
                if (IsHandleCreated)
                {
                    DataBind();
                }
            }
        }

        /// <summary>
        /// Replaces the points of every series that has YValueMembers with one point per row of
        /// DataSource. A member that no row property matches throws ArgumentException.
        /// </summary>
        public void DataBind()
        {
            bound = true;
            IEnumerable rows = dataSource is IListSource source ? source.GetList() : dataSource as IEnumerable;
            foreach (Series series in Series)
            {
                if (rows == null || string.IsNullOrEmpty(series.YValueMembers))
                {
                    continue;
                }
                string[] yMembers = series.YValueMembers.Split(',');
                series.Points.Clear();
                foreach (object row in rows)
                {
                    DataPoint point = new DataPoint { YValues = new double[yMembers.Length] };
                    if (!string.IsNullOrEmpty(series.XValueMember))
                    {
                        point.XValue = DataPoint.ToDouble(Member(row, series.XValueMember));
                    }
                    for (int i = 0; i < yMembers.Length; i++)
                    {
                        point.YValues[i] = DataPoint.ToDouble(Member(row, yMembers[i]));
                    }
                    series.Points.Add(point);
                }
            }
        }

        static object Member(object row, string name)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(row).Find(name.Trim(), true);
            if (property == null)
            {
                throw new ArgumentException("Data source has no member named '" + name + "'.");
            }
            return property.GetValue(row);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (!bound && dataSource != null)
            {
                DataBind();
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Base of the elements kept in named collections.</summary>
    public abstract class ChartNamedElement
    {
        public virtual string Name { get; set; } = "";
    }

    /// <summary>
    /// Elements reachable by index or by name. An element added without a name is named with the
    /// collection's prefix and the first free number (Series1, ChartArea1, ...); adding a name
    /// that is already there throws ArgumentException.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly string prefix;

        internal ChartNamedElementCollection(string prefix)
        {
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get { return Find(name) ?? throw new ArgumentException("No element named '" + name + "'."); }
        }

        T Find(string name)
        {
            foreach (T item in this)
            {
                if (item.Name == name)
                {
                    return item;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (Find(prefix + n) != null)
                {
                    n++;
                }
                item.Name = prefix + n;
            }
            else if (Find(item.Name) != null)
            {
                throw new ArgumentException("An element named '" + item.Name + "' already exists.");
            }
            base.InsertItem(index, item);
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea> { internal ChartAreaCollection() : base("ChartArea") { } }
    public class SeriesCollection : ChartNamedElementCollection<Series> { internal SeriesCollection() : base("Series") { } }
    public class LegendCollection : ChartNamedElementCollection<Legend> { internal LegendCollection() : base("Legend") { } }
    public class TitleCollection : ChartNamedElementCollection<Title> { internal TitleCollection() : base("Title") { } }
    public class AnnotationCollection : ChartNamedElementCollection<Annotation> { internal AnnotationCollection() : base("Annotation") { } }

    /// <summary>One plot area with its four axes and two cursors.</summary>
    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisX2 { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public ElementPosition Position { get; } = new ElementPosition();
        public string AlignWithChartArea { get; set; } = "NotSet";
        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
    }

    public class Axis
    {
        public string Title { get; set; } = "";
        /// <summary>NaN means automatic, as in the real control.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public IntervalAutoMode IntervalAutoMode { get; set; }
        public bool IsLabelAutoFit { get; set; } = true;
        public bool IsStartedFromZero { get; set; } = true;
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Grid MajorGrid { get; } = new Grid();
        public TickMark MajorTickMark { get; } = new TickMark();
        public TickMark MinorTickMark { get; } = new TickMark { Enabled = false };
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public TextOrientation TextOrientation { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public Color LineColor { get; set; } = Color.Black;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class TickMark : Grid
    {
        public double Interval { get; set; }
        public double IntervalOffset { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }
        public DateTimeIntervalType IntervalOffsetType { get; set; }
    }

    public class AxisScaleView
    {
        public bool Zoomable { get; set; } = true;
    }

    public class Cursor
    {
        public double Interval { get; set; } = 1;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; } = Color.Red;
    }

    /// <summary>Position in percent of the chart.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public Series(string name) { Name = name; }
        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public string LegendToolTip { get; set; } = "";
        public string ToolTip { get; set; } = "";
        public string XValueMember { get; set; } = "";
        /// <summary>One member, or several separated by commas (e.g. low and high of a Range).</summary>
        public string YValueMembers { get; set; } = "";
        public ChartValueType XValueType { get; set; }
        public bool IsXValueIndexed { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; } = 1;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public MarkerStyle MarkerStyle { get; set; }
        public int MarkerSize { get; set; } = 5;
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            return AddXY((object)xValue, yValue);
        }

        /// <summary>Adds a point; see the file head for how x is stored.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            Add(new DataPoint { XValue = DataPoint.ToDouble(xValue), YValues = Array.ConvertAll(yValue, DataPoint.ToDouble) });
            return Count - 1;
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];

        internal static double ToDouble(object value)
        {
            if (value == null || value is DBNull)
            {
                return 0;
            }
            return value is DateTime date ? date.ToOADate() : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class Legend : ChartNamedElement
    {
        public StringAlignment Alignment { get; set; }
        public int AutoFitMinFontSize { get; set; } = 7;
        public string DockedToChartArea { get; set; } = "NotSet";
        public Docking Docking { get; set; } = Docking.Right;
        public Font Font { get; set; }
        public bool IsDockedInsideChartArea { get; set; } = true;
        public bool IsTextAutoFit { get; set; } = true;
        public LegendStyle LegendStyle { get; set; } = LegendStyle.Table;
        public float MaximumAutoSize { get; set; } = 50;
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
        public string DockedToChartArea { get; set; } = "NotSet";
        public Font Font { get; set; }
    }

    public class Annotation : ChartNamedElement
    {
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
    }

    public class LineAnnotation : Annotation { }

    /// <summary>
    /// Holds the page settings the callers set up; Print prints nothing here. PrintDocument is a
    /// plain class of this file rather than System.Drawing.Printing.PrintDocument, whose page
    /// settings throw InvalidPrinterException under Mono when no printer is installed.
    /// </summary>
    public class PrintingManager
    {
        public ChartPrintDocument PrintDocument { get; } = new ChartPrintDocument();

        public void Print(bool showPrintDialog) { }
    }

    public class ChartPrintDocument
    {
        public ChartPageSettings DefaultPageSettings { get; } = new ChartPageSettings();
    }

    public class ChartPageSettings
    {
        public bool Landscape { get; set; }
        public Margins Margins { get; set; } = new Margins();
        public PrinterResolution PrinterResolution { get; set; } = new PrinterResolution();
    }

    public enum SeriesChartType { Line, FastLine, Column }
    public enum ChartValueType { Auto, Date }
    public enum AxisType { Primary, Secondary }
    public enum ChartDashStyle { NotSet, DashDot, Dot, Solid }
    public enum DateTimeIntervalType { Auto }
    public enum IntervalAutoMode { FixedCount, VariableCount }
    public enum TextOrientation { Auto, Rotated270 }
    public enum Docking { Top, Right, Left }
    public enum LegendStyle { Column, Table }
    public enum MarkerStyle { None, Circle }
    public enum ChartColorPalette { None, BrightPastel }
    public enum ChartImageAlignmentStyle { TopLeft, Center }
}
