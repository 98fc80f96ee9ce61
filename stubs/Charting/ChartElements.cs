// Stand-in for Mono's non-working System.Windows.Forms.DataVisualization (Charting types):
// the chart elements, collections and enums that PHForm's GraphForm uses, and only those.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Point, Spline }

    public enum MarkerStyle { None }

    public enum AxisType { Primary, Secondary }

    public enum Docking { Top }

    public enum ChartImageFormat { Bmp }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
    }

    /// <summary>
    /// Elements of a chart. Any change repaints the chart that owns the collection.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        public T this[string name]
        {
            get
            {
                foreach (T item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                throw new ArgumentException("No chart element named '" + name + "'.");
            }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }

    public class Axis
    {
        /// <summary>NaN: taken from the data.</summary>
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        /// <summary>0: chosen from the range.</summary>
        public double Interval { get; set; }
        public string Title { get; set; } = "";
        /// <summary>null: the chart's font.</summary>
        public Font TitleFont { get; set; }
        public Color TitleForeColor { get; set; } = Color.Black;
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BackColor { get; set; } = Color.White;
        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color ShadowColor { get; set; }
    }

    public class Series : ChartNamedElement
    {
        public SeriesChartType ChartType { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
        /// <summary>Empty: drawn in black.</summary>
        public Color Color { get; set; }
        public AxisType YAxisType { get; set; }
        /// <summary>Column of Chart.DataSource whose text labels the X axis at each point.</summary>
        public string XValueMember { get; set; } = "";
        /// <summary>Column of Chart.DataSource holding the Y values; an empty cell is a gap.</summary>
        public string YValueMembers { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";
        public Color BackImageTransparentColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Docking Docking { get; set; }
        public Color BackColor { get; set; } = Color.Transparent;
    }

    public class Title : ChartNamedElement
    {
    }

    public class Annotation : ChartNamedElement
    {
    }
}
