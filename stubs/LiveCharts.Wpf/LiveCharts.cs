// Stand-in for the LiveCharts 0.9 chart library (namespace LiveCharts), which no registry serves here.
// A renderer: it keeps what it is given and draws nothing. Only the members the add-on calls.
using System.Collections;
using System.Collections.Generic;
using LiveCharts.Wpf;

namespace LiveCharts
{
    public class SeriesCollection : List<Series>
    {
    }

    /// <summary>
    /// A plain list here, so adding values raises no change notice, unlike LiveCharts.
    /// </summary>
    public class ChartValues<T> : List<T>
    {
    }

    public enum StackMode
    {
        Values,
        Percentage
    }

    public enum ZoomingOptions
    {
        None,
        X
    }

    public enum LegendLocation
    {
        None,
        Bottom
    }
}

namespace LiveCharts.Wpf
{
    /// <summary>
    /// This stub draws nothing, whereas the LiveCharts chart renders its axes and series.
    /// </summary>
    public class CartesianChart : System.Windows.Controls.Control
    {
        public List<Axis> AxisX { get; } = new List<Axis>();
        public List<Axis> AxisY { get; } = new List<Axis>();
        public SeriesCollection Series { get; set; }
        public ZoomingOptions Zoom { get; set; }
        public LegendLocation LegendLocation { get; set; }
    }

    public class Axis
    {
        public IList<string> Labels { get; set; }
        public Separator Separator { get; } = new Separator();
        public double MinValue { get; set; }
    }

    public class Separator
    {
        public double Step { get; set; }
    }

    public abstract class Series
    {
        public string Title { get; set; }
        public IList Values { get; set; }
    }

    public class ColumnSeries : Series
    {
    }

    public class StackedColumnSeries : Series
    {
        public StackMode StackMode { get; set; }
    }

    public class LineSeries : Series
    {
        public double LineSmoothness { get; set; }
    }
}
