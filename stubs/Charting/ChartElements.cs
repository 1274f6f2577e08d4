// Stand-in for System.Windows.Forms.DataVisualization.Charting under Mono (which ships that assembly
// unimplemented), written for the ValneTro project. It holds only the types and members ValneTro uses.
// This file: the chart elements (areas, axes, cursors, legends, series, points), their collections
// and the enumerations. The Chart control that lays them out and paints them is in Chart.cs.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Chart types a series can be drawn with.</summary>
    public enum SeriesChartType
    {
        Point,
        FastPoint,
        Bubble,
        Line,
        Spline,
        StepLine,
        FastLine,
        Column,
        StackedColumn,
        Area,
        SplineArea,
        StackedArea,
        Stock,
        Candlestick,
        Range,
        SplineRange,
        RangeColumn
    }

    /// <summary>Line styles of series lines and borders.</summary>
    public enum ChartDashStyle
    {
        NotSet,
        Dash,
        DashDot,
        DashDotDot,
        Dot,
        Solid
    }

    /// <summary>Chart edge an automatically placed legend is docked to.</summary>
    public enum Docking
    {
        Top,
        Right,
        Bottom,
        Left
    }

    /// <summary>Arrangement of the legend items: one column, one row, or chosen by the docking (Table).</summary>
    public enum LegendStyle
    {
        Column,
        Row,
        Table
    }

    /// <summary>Shape of the symbol of a legend item.</summary>
    public enum LegendImageStyle
    {
        Rectangle,
        Line,
        Marker
    }

    /// <summary>Content of a legend cell.</summary>
    public enum LegendCellType
    {
        Text,
        SeriesSymbol,
        Image
    }

    /// <summary>
    /// Base of all chart elements: a name and the chart that repaints when the element changes.
    /// </summary>
    public abstract class ChartNamedElement
    {
        private string sName_g = "";
        internal Chart chart_g;

        /// <summary>Name by which collections find the element.</summary>
        public virtual string Name
        {
            get { return sName_g; }
            set { sName_g = value ?? ""; changed(); }
        }

        /// <summary>Asks the owning chart (if any) to repaint.</summary>
        internal void changed()
        {
            if (chart_g != null)
            {
                chart_g.invalidateChart();
            }
        }
    }

    /// <summary>
    /// Collection of named chart elements, indexed by position or by name. Adding an element hands
    /// it the owning chart; every change repaints the chart.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        internal Chart chart_g;

        internal ChartNamedElementCollection(Chart chart_i)
        {
            chart_g = chart_i;
        }

        /// <summary>Element with the given name; ArgumentException if there is none.</summary>
        public T this[string name]
        {
            get
            {
                T element = FindByName(name);
                if (element == null)
                {
                    throw new ArgumentException("Chart element with the name '" + name + "' not found.");
                }
                return element;
            }
        }

        /// <summary>Element with the given name, or null.</summary>
        public T FindByName(string name)
        {
            foreach (T element in this)
            {
                if (element.Name == name)
                {
                    return element;
                }
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.chart_g = chart_g;
            elementAdded(item);
            notify();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            item.chart_g = chart_g;
            elementAdded(item);
            notify();
        }

        protected override void RemoveItem(int index)
        {
            this[index].chart_g = null;
            base.RemoveItem(index);
            notify();
        }

        protected override void ClearItems()
        {
            foreach (T element in this)
            {
                element.chart_g = null;
            }
            base.ClearItems();
            notify();
        }

        /// <summary>Lets a derived collection finish wiring an added element.</summary>
        internal virtual void elementAdded(T item_i)
        {
        }

        private void notify()
        {
            if (chart_g != null)
            {
                chart_g.invalidateChart();
            }
        }
    }

    /// <summary>The chart areas of a chart.</summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart_i) : base(chart_i)
        {
        }

        internal override void elementAdded(ChartArea item_i)
        {
            item_i.attach(chart_g);
        }
    }

    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart_i) : base(chart_i)
        {
        }

        internal override void elementAdded(Legend item_i)
        {
            item_i.Position.chart_g = chart_g;
        }
    }

    /// <summary>The series of a chart.</summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart_i) : base(chart_i)
        {
        }

        /// <summary>Creates a series with the given name, adds it and returns it.</summary>
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>
    /// Position and size of an element in percent of the chart. Auto (the default) lets the chart
    /// place the element; setting X, Y, Width or Height switches Auto off.
    /// </summary>
    public class ElementPosition
    {
        private bool bAuto_g = true;
        private float f32X_g;
        private float f32Y_g;
        private float f32Width_g;
        private float f32Height_g;
        internal Chart chart_g;

        public bool Auto
        {
            get { return bAuto_g; }
            set { bAuto_g = value; changed(); }
        }

        public float X
        {
            get { return f32X_g; }
            set { f32X_g = value; bAuto_g = false; changed(); }
        }

        public float Y
        {
            get { return f32Y_g; }
            set { f32Y_g = value; bAuto_g = false; changed(); }
        }

        public float Width
        {
            get { return f32Width_g; }
            set { f32Width_g = value; bAuto_g = false; changed(); }
        }

        public float Height
        {
            get { return f32Height_g; }
            set { f32Height_g = value; bAuto_g = false; changed(); }
        }

        /// <summary>The position in pixels inside a chart of the given size.</summary>
        internal RectangleF toPixels(Size chartSize_i)
        {
            return new RectangleF(f32X_g * chartSize_i.Width / 100f, f32Y_g * chartSize_i.Height / 100f,
                f32Width_g * chartSize_i.Width / 100f, f32Height_g * chartSize_i.Height / 100f);
        }

        private void changed()
        {
            if (chart_g != null)
            {
                chart_g.invalidateChart();
            }
        }
    }

    /// <summary>
    /// A plotting area with its axes and cursor. Series choose their area by name (an unknown or
    /// empty name means the first area).
    /// </summary>
    public class ChartArea : ChartNamedElement
    {
        private Color backColor_g = Color.Empty;

        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
            AxisX2 = new Axis(this, true);
            CursorX = new Cursor(this);
            Position = new ElementPosition();
        }

        public ChartArea(string name) : this()
        {
            Name = name;
        }

        /// <summary>Primary horizontal axis (bottom).</summary>
        public Axis AxisX { get; private set; }

        /// <summary>Primary vertical axis (left).</summary>
        public Axis AxisY { get; private set; }

        /// <summary>Secondary horizontal axis; kept but not drawn, as no series plots against it.</summary>
        public Axis AxisX2 { get; private set; }

        /// <summary>Vertical cursor line along the X axis, set by code or by clicking.</summary>
        public Cursor CursorX { get; private set; }

        /// <summary>Position of the area in percent of the chart.</summary>
        public ElementPosition Position { get; private set; }

        /// <summary>Fill of the plot rectangle.</summary>
        public Color BackColor
        {
            get { return backColor_g; }
            set { backColor_g = value; changed(); }
        }

        internal void attach(Chart chart_i)
        {
            chart_g = chart_i;
            Position.chart_g = chart_i;
        }
    }

    /// <summary>Label settings of an axis.</summary>
    public class LabelStyle
    {
        private string sFormat_g = "";
        private readonly Axis axis_g;

        internal LabelStyle(Axis axis_i)
        {
            axis_g = axis_i;
        }

        /// <summary>Numeric format string of the labels (double.ToString format); empty = general.</summary>
        public string Format
        {
            get { return sFormat_g; }
            set { sFormat_g = value ?? ""; axis_g.changed(); }
        }
    }

    /// <summary>
    /// Zoomed view of an axis. A user selection on a chart area with CursorX.IsUserSelectionEnabled
    /// zooms the X axis to the selected range; ZoomReset returns to the previous view.
    /// </summary>
    public class AxisScaleView
    {
        private readonly Axis axis_g;
        private readonly System.Collections.Generic.List<double[]> views_g = new System.Collections.Generic.List<double[]>();

        internal AxisScaleView(Axis axis_i)
        {
            axis_g = axis_i;
        }

        internal bool isZoomed
        {
            get { return views_g.Count > 0; }
        }

        /// <summary>Current zoomed range {start, end}; only valid while zoomed.</summary>
        internal double[] current
        {
            get { return views_g[views_g.Count - 1]; }
        }

        internal void zoom(double start_i, double end_i)
        {
            if (end_i > start_i)
            {
                views_g.Add(new double[] { start_i, end_i });
                axis_g.changed();
            }
        }

        /// <summary>Undoes the last zoom step.</summary>
        public void ZoomReset()
        {
            if (views_g.Count > 0)
            {
                views_g.RemoveAt(views_g.Count - 1);
                axis_g.changed();
            }
        }
    }

    /// <summary>
    /// An axis. Minimum and Maximum are NaN (automatic, scaled to the data) until set; setting NaN
    /// returns to automatic scaling.
    /// </summary>
    public class Axis
    {
        private double f64Minimum_g = double.NaN;
        private double f64Maximum_g = double.NaN;
        private bool bIsMarginVisible_g = true;
        private readonly ChartArea area_g;

        internal Axis(ChartArea area_i, bool bHorizontal_i)
        {
            area_g = area_i;
            bHorizontal = bHorizontal_i;
            LabelStyle = new LabelStyle(this);
            ScaleView = new AxisScaleView(this);
        }

        internal bool bHorizontal;

        public double Minimum
        {
            get { return f64Minimum_g; }
            set { f64Minimum_g = value; changed(); }
        }

        public double Maximum
        {
            get { return f64Maximum_g; }
            set { f64Maximum_g = value; changed(); }
        }

        /// <summary>When automatic, leaves a gap of one point spacing before the first and after the last point.</summary>
        public bool IsMarginVisible
        {
            get { return bIsMarginVisible_g; }
            set { bIsMarginVisible_g = value; changed(); }
        }

        public LabelStyle LabelStyle { get; private set; }

        public AxisScaleView ScaleView { get; private set; }

        internal void changed()
        {
            area_g.changed();
        }
    }

    /// <summary>
    /// Cursor of a chart area: a vertical line at Position (NaN = none). With IsUserEnabled a click
    /// in the plot moves it (snapped to whole X values); with IsUserSelectionEnabled dragging selects
    /// a range, which zooms the X axis.
    /// </summary>
    public class Cursor
    {
        private double f64Position_g = double.NaN;
        private int s32LineWidth_g = 1;
        private bool bIsUserEnabled_g;
        private bool bIsUserSelectionEnabled_g;
        private readonly ChartArea area_g;

        /// <summary>Range being dragged (NaN while no selection is in progress).</summary>
        internal double f64SelectionStart = double.NaN;
        internal double f64SelectionEnd = double.NaN;

        internal Cursor(ChartArea area_i)
        {
            area_g = area_i;
        }

        public double Position
        {
            get { return f64Position_g; }
            set { f64Position_g = value; area_g.changed(); }
        }

        public int LineWidth
        {
            get { return s32LineWidth_g; }
            set { s32LineWidth_g = value; area_g.changed(); }
        }

        public bool IsUserEnabled
        {
            get { return bIsUserEnabled_g; }
            set { bIsUserEnabled_g = value; }
        }

        public bool IsUserSelectionEnabled
        {
            get { return bIsUserSelectionEnabled_g; }
            set { bIsUserSelectionEnabled_g = value; }
        }
    }

    /// <summary>
    /// A legend. With Position.Auto it is docked to a chart edge; otherwise it sits at Position.
    /// Its items are the enabled series with IsVisibleInLegend that name it (or name no legend),
    /// unless the chart's CustomizeLegend handler replaces them.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        private Color backColor_g = Color.Empty;
        private Docking docking_g = Docking.Right;
        private bool bIsTextAutoFit_g = true;
        private LegendStyle legendStyle_g = LegendStyle.Table;
        private float f32MaximumAutoSize_g = 50f;

        public Legend()
        {
            Position = new ElementPosition();
        }

        public Legend(string name) : this()
        {
            Name = name;
        }

        public ElementPosition Position { get; private set; }

        public Color BackColor
        {
            get { return backColor_g; }
            set { backColor_g = value; changed(); }
        }

        public Docking Docking
        {
            get { return docking_g; }
            set { docking_g = value; changed(); }
        }

        /// <summary>Shrinks the text of a fixed-size legend until the items fit.</summary>
        public bool IsTextAutoFit
        {
            get { return bIsTextAutoFit_g; }
            set { bIsTextAutoFit_g = value; changed(); }
        }

        public LegendStyle LegendStyle
        {
            get { return legendStyle_g; }
            set { legendStyle_g = value; changed(); }
        }

        /// <summary>Largest size of a docked legend in percent of the chart (0 = no limit).</summary>
        public float MaximumAutoSize
        {
            get { return f32MaximumAutoSize_g; }
            set { f32MaximumAutoSize_g = value; changed(); }
        }
    }

    /// <summary>One cell of a legend item: the series symbol or a text.</summary>
    public class LegendCell
    {
        public LegendCell(LegendCellType cellType, string text, ContentAlignment alignment)
        {
            CellType = cellType;
            Text = text ?? "";
            Alignment = alignment;
        }

        public LegendCellType CellType { get; set; }

        public string Text { get; set; }

        public ContentAlignment Alignment { get; set; }
    }

    /// <summary>The cells of a legend item, drawn from left to right.</summary>
    public class LegendCellCollection : Collection<LegendCell>
    {
        /// <summary>Adds a cell and returns its index.</summary>
        public int Add(LegendCellType cellType, string text, ContentAlignment alignment)
        {
            Add(new LegendCell(cellType, text, alignment));
            return Count - 1;
        }
    }

    /// <summary>
    /// An entry of a legend. Without cells it shows its symbol and its Name; with cells it shows the
    /// cells.
    /// </summary>
    public class LegendItem
    {
        public LegendItem()
        {
            Name = "";
            SeriesName = "";
            Color = Color.Empty;
            BorderColor = Color.Black;
            BorderWidth = 1;
            ImageStyle = LegendImageStyle.Rectangle;
            Cells = new LegendCellCollection();
        }

        public string Name { get; set; }

        public string SeriesName { get; set; }

        /// <summary>Colour of the symbol (fill, line or marker).</summary>
        public Color Color { get; set; }

        /// <summary>Outline of a rectangle symbol (Transparent or Empty = none).</summary>
        public Color BorderColor { get; set; }

        /// <summary>Line width of a line symbol and outline width of a rectangle symbol.</summary>
        public int BorderWidth { get; set; }

        public LegendImageStyle ImageStyle { get; set; }

        public LegendCellCollection Cells { get; private set; }
    }

    /// <summary>The items of a legend, as handed to CustomizeLegend.</summary>
    public class LegendItemsCollection : Collection<LegendItem>
    {
    }

    /// <summary>Arguments of Chart.CustomizeLegend: the items about to be drawn, which the handler may change.</summary>
    public class CustomizeLegendEventArgs : EventArgs
    {
        public CustomizeLegendEventArgs(LegendItemsCollection legendItems, string legendName)
        {
            LegendItems = legendItems;
            LegendName = legendName;
        }

        public LegendItemsCollection LegendItems { get; private set; }

        public string LegendName { get; private set; }
    }

    /// <summary>A data point: an X value and one or more Y values, optionally with its own colour.</summary>
    public class DataPoint
    {
        private Color color_g = Color.Empty;
        internal Series series_g;

        public DataPoint()
        {
            YValues = new double[] { 0.0 };
        }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }

        /// <summary>
        /// The Y values. Elements may be changed in place; the chart shows the change at its next
        /// repaint (for example after the next binding of points).
        /// </summary>
        public double[] YValues { get; set; }

        /// <summary>Colour of this point (Empty = the series colour).</summary>
        public Color Color
        {
            get { return color_g; }
            set
            {
                color_g = value;
                if (series_g != null)
                {
                    series_g.changed();
                }
            }
        }
    }

    /// <summary>The points of a series. Every change repaints the chart.</summary>
    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series_g;
        private bool bBinding_g;

        internal DataPointCollection(Series series_i)
        {
            series_g = series_i;
        }

        /// <summary>Adds a point (x, y) and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            DataPoint point = new DataPoint(xValue, yValue);
            if (series_g.YValuesPerPoint > 1)
            {
                point.YValues = new double[series_g.YValuesPerPoint];
                point.YValues[0] = yValue;
            }
            Add(point);
            return Count - 1;
        }

        /// <summary>
        /// Replaces all points by one point per element of the first sequence; further sequences
        /// give the further Y values of each point. X stays 0, so the points are plotted by their
        /// index 1, 2, 3, ... Elements are converted with Convert.ToDouble.
        /// </summary>
        public void DataBindY(params IEnumerable[] yValue)
        {
            bBinding_g = true;
            try
            {
                Clear();
                if (yValue != null && yValue.Length > 0 && yValue[0] != null)
                {
                    IEnumerator[] enumerators = new IEnumerator[yValue.Length];
                    for (int i = 0; i < yValue.Length; i++)
                    {
                        enumerators[i] = yValue[i] == null ? null : yValue[i].GetEnumerator();
                    }
                    while (enumerators[0].MoveNext())
                    {
                        double[] values = new double[Math.Max(yValue.Length, series_g.YValuesPerPoint)];
                        values[0] = Convert.ToDouble(enumerators[0].Current);
                        for (int i = 1; i < enumerators.Length; i++)
                        {
                            if (enumerators[i] != null && enumerators[i].MoveNext())
                            {
                                values[i] = Convert.ToDouble(enumerators[i].Current);
                            }
                        }
                        DataPoint point = new DataPoint();
                        point.YValues = values;
                        Add(point);
                    }
                }
            }
            finally
            {
                bBinding_g = false;
            }
            series_g.changed();
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            lock (this)
            {
                base.InsertItem(index, item);
            }
            item.series_g = series_g;
            notify();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            lock (this)
            {
                base.SetItem(index, item);
            }
            item.series_g = series_g;
            notify();
        }

        protected override void RemoveItem(int index)
        {
            lock (this)
            {
                base.RemoveItem(index);
            }
            notify();
        }

        protected override void ClearItems()
        {
            lock (this)
            {
                base.ClearItems();
            }
            notify();
        }

        /// <summary>Copy of the points for painting, safe against changes from another thread.</summary>
        internal DataPoint[] snapshot()
        {
            lock (this)
            {
                DataPoint[] points = new DataPoint[Count];
                CopyTo(points, 0);
                return points;
            }
        }

        private void notify()
        {
            if (!bBinding_g)
            {
                series_g.changed();
            }
        }
    }

    /// <summary>
    /// A data series: its points and how they are drawn. Color Empty means the palette colour of the
    /// series' position in the chart (ApplyPaletteColors makes it explicit).
    /// </summary>
    public class Series : ChartNamedElement
    {
        private SeriesChartType chartType_g = SeriesChartType.Column;
        private Color color_g = Color.Empty;
        private Color borderColor_g = Color.Empty;
        private int s32BorderWidth_g = 1;
        private ChartDashStyle borderDashStyle_g = ChartDashStyle.Solid;
        private bool bEnabled_g = true;
        private bool bIsVisibleInLegend_g = true;
        private string sChartArea_g = "";
        private string sLegend_g = "";
        private int s32MarkerBorderWidth_g = 1;
        private int s32YValuesPerPoint_g = 1;

        public Series()
        {
            Points = new DataPointCollection(this);
            CustomProperties = "";
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public DataPointCollection Points { get; private set; }

        public SeriesChartType ChartType
        {
            get { return chartType_g; }
            set { chartType_g = value; changed(); }
        }

        /// <summary>Line colour of line types, fill colour of the others.</summary>
        public Color Color
        {
            get { return color_g; }
            set { color_g = value; changed(); }
        }

        /// <summary>Outline of columns and areas (Empty = none).</summary>
        public Color BorderColor
        {
            get { return borderColor_g; }
            set { borderColor_g = value; changed(); }
        }

        /// <summary>Line width of line types, outline width of the others.</summary>
        public int BorderWidth
        {
            get { return s32BorderWidth_g; }
            set { s32BorderWidth_g = value; changed(); }
        }

        public ChartDashStyle BorderDashStyle
        {
            get { return borderDashStyle_g; }
            set { borderDashStyle_g = value; changed(); }
        }

        /// <summary>A disabled series is neither drawn nor listed in the default legend.</summary>
        public bool Enabled
        {
            get { return bEnabled_g; }
            set { bEnabled_g = value; changed(); }
        }

        public bool IsVisibleInLegend
        {
            get { return bIsVisibleInLegend_g; }
            set { bIsVisibleInLegend_g = value; changed(); }
        }

        /// <summary>Name of the chart area the series is drawn in.</summary>
        public string ChartArea
        {
            get { return sChartArea_g; }
            set { sChartArea_g = value ?? ""; changed(); }
        }

        /// <summary>Name of the legend that lists the series.</summary>
        public string Legend
        {
            get { return sLegend_g; }
            set { sLegend_g = value ?? ""; changed(); }
        }

        /// <summary>Custom attribute string ("Name=Value, ..."); kept for the designer code.</summary>
        public string CustomProperties { get; set; }

        /// <summary>Outline width of point markers; the outline colour is not set, so none is drawn.</summary>
        public int MarkerBorderWidth
        {
            get { return s32MarkerBorderWidth_g; }
            set { s32MarkerBorderWidth_g = value; changed(); }
        }

        /// <summary>
        /// Number of Y values that AddXY and DataBindY give each point (missing ones are 0). Range,
        /// stock and candlestick types read (low, high) from the first two; with one Y value they
        /// reach from the base line to it.
        /// </summary>
        public int YValuesPerPoint
        {
            get { return s32YValuesPerPoint_g; }
            set { s32YValuesPerPoint_g = value; changed(); }
        }
    }
}
