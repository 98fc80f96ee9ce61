// Stand-in for Mono's non-working System.Windows.Forms.DataVisualization (Chart control):
// draws the series bound from a DataTable as lines or points against the Y or Y2 axis, with
// the axis titles and a legend on top, on screen and into SaveImage's stream.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private object dataSource;

        public Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
            ChartAreas = new ChartElementCollection<ChartArea>(this);
            Series = new ChartElementCollection<Series>(this);
            Legends = new ChartElementCollection<Legend>(this);
            // Titles and Annotations are kept but never drawn by this stub, while the real Chart
            // renders both.
            Titles = new ChartElementCollection<Title>(this);
            Annotations = new ChartElementCollection<Annotation>(this);
        }

        public ChartElementCollection<ChartArea> ChartAreas { get; }
        public ChartElementCollection<Series> Series { get; }
        public ChartElementCollection<Legend> Legends { get; }
        public ChartElementCollection<Title> Titles { get; }
        public ChartElementCollection<Annotation> Annotations { get; }

        /// <summary>
        /// A DataTable; each series reads its XValueMember and YValueMembers columns from it
        /// whenever the chart is drawn.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Invalidate(); }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
            Invalidate();
        }

        /// <summary>Draws the chart at its current size into the stream.</summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            // The format argument is ignored and a BMP is always written, unlike the real Chart,
            // which encodes the image in the requested ChartImageFormat.
            using (Bitmap bitmap = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Draw(g, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
                }
                // Bmp is the only format there is.
                bitmap.Save(imageStream, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle bounds)
        {
            using (SolidBrush back = new SolidBrush(BackColor))
            {
                g.FillRectangle(back, bounds);
            }
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn here and every series goes into it, while the
            // real Chart lays out all its areas.
            ChartArea area = ChartAreas[0];
            DataTable table = DataSource as DataTable;
            int rows = table == null ? 0 : table.Rows.Count;

            // Y values per series, NaN where the cell is empty; X is the row number from 1.
            List<double[]> values = new List<double[]>();
            List<double> primary = new List<double>();
            List<double> secondary = new List<double>();
            bool hasY2 = false;
            foreach (Series s in Series)
            {
                double[] y = new double[rows];
                for (int i = 0; i < rows; i++)
                {
                    y[i] = Cell(table, i, s.YValueMembers);
                }
                values.Add(y);
                if (s.YAxisType == AxisType.Secondary)
                {
                    hasY2 = true;
                    secondary.AddRange(y);
                }
                else
                {
                    primary.AddRange(y);
                }
            }

            double xMin, xMax, yMin, yMax, y2Min = 0, y2Max = 1;
            // X is the row number, and the X column's text serves only as a label, unlike the real
            // Chart, which plots numeric or date X members at their own values.
            Range(area.AxisX, rows > 0 ? new double[] { 1, rows } : new double[0], out xMin, out xMax);
            Range(area.AxisY, primary, out yMin, out yMax);
            if (hasY2)
            {
                Range(area.AxisY2, secondary, out y2Min, out y2Max);
            }
            double xStep = Math.Max(1, Math.Ceiling(Step(xMax - xMin, area.AxisX.Interval)));
            double yStep = Step(yMax - yMin, area.AxisY.Interval);
            double y2Step = Step(y2Max - y2Min, area.AxisY2.Interval);

            Font font = Font;
            int pad = 8;
            int top = bounds.Top + pad;
            if (Legends.Count > 0 && Series.Count > 0)
            {
                // The legend always sits centred above the plot here, whereas the real Legend is
                // docked at the right by default.
                top += DrawLegend(g, Legends[0], bounds, top) + 4;
            }

            Font yTitleFont = area.AxisY.TitleFont ?? font;
            Font y2TitleFont = area.AxisY2.TitleFont ?? font;
            Font xTitleFont = area.AxisX.TitleFont ?? font;
            int left = bounds.Left + pad + TitleSpace(area.AxisY, yTitleFont) + LabelWidth(g, font, yMin, yMax, yStep) + 6;
            int right = bounds.Right - pad - (hasY2 ? TitleSpace(area.AxisY2, y2TitleFont) + LabelWidth(g, font, y2Min, y2Max, y2Step) + 6 : 12);
            int bottom = bounds.Bottom - pad - font.Height - 6 - TitleSpace(area.AxisX, xTitleFont);
            Rectangle plot = Rectangle.FromLTRB(left, top, right, bottom);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }

            using (SolidBrush areaBack = new SolidBrush(area.BackColor))
            {
                g.FillRectangle(areaBack, plot);
            }

            // Grid and X labels: the label at position x is the X column text of row x.
            string[] labels = new string[rows];
            for (int i = 0; i < rows; i++)
            {
                labels[i] = Series.Count > 0 ? CellText(table, i, Series[0].XValueMember) : "";
            }
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Near };
            StringFormat rightAlign = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            StringFormat leftAlign = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center };
            using (Pen grid = new Pen(Color.LightGray))
            {
                float lastRight = float.MinValue;
                for (int k = 0; xMin + k * xStep <= xMax + 1e-9; k++)
                {
                    double x = xMin + k * xStep;
                    float px = MapX(plot, x, xMin, xMax);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    int index = (int)Math.Round(x) - 1;
                    string label = index >= 0 && index < rows && labels[index] != "" ? labels[index] : x.ToString(CultureInfo.CurrentCulture);
                    // A label that would overlap the one before it is left out.
                    float half = g.MeasureString(label, font).Width / 2;
                    if (px - half > lastRight)
                    {
                        g.DrawString(label, font, Brushes.Black, px, plot.Bottom + 4, center);
                        lastRight = px + half;
                    }
                }
                int decimals = Decimals(yStep);
                foreach (double v in Ticks(yMin, yMax, yStep))
                {
                    float py = MapY(plot, v, yMin, yMax);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    g.DrawString(v.ToString("F" + decimals), font, Brushes.Black, plot.Left - 4, py, rightAlign);
                }
                if (hasY2)
                {
                    decimals = Decimals(y2Step);
                    foreach (double v in Ticks(y2Min, y2Max, y2Step))
                    {
                        g.DrawString(v.ToString("F" + decimals), font, Brushes.Black, plot.Right + 4, MapY(plot, v, y2Min, y2Max), leftAlign);
                    }
                }
            }
            g.DrawRectangle(Pens.Black, plot);

            // Axis titles: Y reads upwards on the left, Y2 downwards on the right, X centred below.
            DrawTitle(g, area.AxisY, yTitleFont, bounds.Left + pad, (plot.Top + plot.Bottom) / 2f, -90);
            if (hasY2)
            {
                DrawTitle(g, area.AxisY2, y2TitleFont, bounds.Right - pad, (plot.Top + plot.Bottom) / 2f, 90);
            }
            DrawTitle(g, area.AxisX, xTitleFont, (plot.Left + plot.Right) / 2f, plot.Bottom + 6 + font.Height, 0);

            Region clip = g.Clip;
            g.SetClip(plot);
            for (int n = 0; n < Series.Count; n++)
            {
                Series s = Series[n];
                bool y2 = s.YAxisType == AxisType.Secondary;
                List<PointF> run = new List<PointF>();
                using (Pen pen = new Pen(SeriesColor(s), 2))
                using (SolidBrush brush = new SolidBrush(SeriesColor(s)))
                {
                    for (int i = 0; i <= rows; i++)
                    {
                        double v = i < rows ? values[n][i] : double.NaN;
                        if (!double.IsNaN(v))
                        {
                            run.Add(new PointF(MapX(plot, i + 1, xMin, xMax), y2 ? MapY(plot, v, y2Min, y2Max) : MapY(plot, v, yMin, yMax)));
                            continue;
                        }
                        // An empty cell ends a run of joined points.
                        DrawRun(g, s, run, pen, brush);
                        run.Clear();
                    }
                }
            }
            g.Clip = clip;
        }

        private static void DrawRun(Graphics g, Series s, List<PointF> run, Pen pen, Brush brush)
        {
            // Only Point and Spline are told apart; every other chart type, such as Column or
            // Area, is drawn as straight lines, unlike the real Chart.
            if (s.ChartType == SeriesChartType.Point || run.Count == 1)
            {
                foreach (PointF p in run)
                {
                    g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                }
            }
            else if (run.Count > 1)
            {
                if (s.ChartType == SeriesChartType.Spline)
                {
                    g.DrawCurve(pen, run.ToArray());
                }
                else
                {
                    g.DrawLines(pen, run.ToArray());
                }
            }
        }

        /// <summary>Draws the legend across the top and returns its height.</summary>
        private int DrawLegend(Graphics g, Legend legend, Rectangle bounds, int top)
        {
            Font font = Font;
            int height = font.Height + 6;
            float width = 0;
            foreach (Series s in Series)
            {
                width += 24 + g.MeasureString(s.Name, font).Width + 12;
            }
            float x = bounds.Left + (bounds.Width - width) / 2;
            using (SolidBrush back = new SolidBrush(legend.BackColor))
            {
                g.FillRectangle(back, x, top, width, height);
            }
            foreach (Series s in Series)
            {
                float middle = top + height / 2f;
                using (Pen pen = new Pen(SeriesColor(s), 2))
                using (SolidBrush brush = new SolidBrush(SeriesColor(s)))
                {
                    if (s.ChartType == SeriesChartType.Point)
                    {
                        g.FillEllipse(brush, x + 7, middle - 3, 6, 6);
                    }
                    else
                    {
                        g.DrawLine(pen, x, middle, x + 20, middle);
                    }
                }
                g.DrawString(s.Name, font, Brushes.Black, x + 24, top + 3);
                x += 24 + g.MeasureString(s.Name, font).Width + 12;
            }
            return height;
        }

        private static void DrawTitle(Graphics g, Axis axis, Font font, float x, float y, float angle)
        {
            if (string.IsNullOrEmpty(axis.Title))
            {
                return;
            }
            GraphicsState state = g.Save();
            g.TranslateTransform(x, y);
            g.RotateTransform(angle);
            // Centred on (x, y) along the text; its top edge lies on that point, so a title turned
            // by -90 or 90 grows inwards from the left or right edge.
            StringFormat format = new StringFormat { Alignment = StringAlignment.Center };
            using (SolidBrush brush = new SolidBrush(axis.TitleForeColor))
            {
                g.DrawString(axis.Title, font, brush, 0, 0, format);
            }
            g.Restore(state);
        }

        private static Color SeriesColor(Series s)
        {
            return s.Color.IsEmpty ? Color.Black : s.Color;
        }

        private static int TitleSpace(Axis axis, Font font)
        {
            return string.IsNullOrEmpty(axis.Title) ? 0 : font.Height + 4;
        }

        private static int LabelWidth(Graphics g, Font font, double min, double max, double step)
        {
            float width = 0;
            int decimals = Decimals(step);
            foreach (double v in Ticks(min, max, step))
            {
                width = Math.Max(width, g.MeasureString(v.ToString("F" + decimals), font).Width);
            }
            return (int)Math.Ceiling(width);
        }

        /// <summary>The axis's own limits, or else the limits of the data (NaN skipped).</summary>
        private static void Range(Axis axis, IEnumerable<double> data, out double min, out double max)
        {
            double low = double.NaN, high = double.NaN;
            foreach (double v in data)
            {
                if (double.IsNaN(v)) continue;
                low = double.IsNaN(low) ? v : Math.Min(low, v);
                high = double.IsNaN(high) ? v : Math.Max(high, v);
            }
            min = double.IsNaN(axis.Minimum) ? (double.IsNaN(low) ? 0 : low) : axis.Minimum;
            max = double.IsNaN(axis.Maximum) ? (double.IsNaN(high) ? 1 : high) : axis.Maximum;
            if (max <= min)
            {
                max = min + 1;
            }
        }

        /// <summary>The given interval, or else a 1, 2 or 5 times a power of ten near range / 5.</summary>
        private static double Step(double range, double interval)
        {
            if (interval > 0)
            {
                return interval;
            }
            double raw = range / 5;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double f = raw / power;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
        }

        private static IEnumerable<double> Ticks(double min, double max, double step)
        {
            double first = Math.Ceiling(min / step - 1e-9) * step;
            for (int k = 0; first + k * step <= max + step * 1e-9; k++)
            {
                yield return first + k * step;
            }
        }

        private static int Decimals(double step)
        {
            return Math.Min(10, Math.Max(0, (int)-Math.Floor(Math.Log10(step) + 1e-9)));
        }

        private static float MapX(Rectangle plot, double x, double min, double max)
        {
            return (float)(plot.Left + (x - min) / (max - min) * plot.Width);
        }

        private static float MapY(Rectangle plot, double y, double min, double max)
        {
            return (float)(plot.Bottom - (y - min) / (max - min) * plot.Height);
        }

        private static string CellText(DataTable table, int row, string column)
        {
            if (table == null || !table.Columns.Contains(column))
            {
                return "";
            }
            object cell = table.Rows[row][column];
            return cell == DBNull.Value ? "" : Convert.ToString(cell, table.Locale);
        }

        private static double Cell(DataTable table, int row, string column)
        {
            double value;
            string text = CellText(table, row, column);
            return double.TryParse(text, NumberStyles.Float, table == null ? CultureInfo.CurrentCulture : table.Locale, out value) ? value : double.NaN;
        }
    }
}
