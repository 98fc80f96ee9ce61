/*
 * Draws one or two measurement channels from the shared GraphDataProcess results onto a chart,
 * taking axis ranges, colours and chart type from the shared GraphArchive settings. GraphDrawing
 * checks the axis ranges and picks the channels to draw. GraphChart then rebuilds the whole chart
 * as a DataTable bound to one or two series, using GraphValueSize to compute padded Y limits that
 * come back through two static fields. After each draw the chart is rendered at 800 by 300 into
 * ChartImage.SaveImage, and closing the form clears it. The owner form's Name ("MeasForm" or
 * "FileForm") selects the dialog mode, the X values and the axis titles.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using Data;
using Data.Machine;
using PHForm.Properties;

namespace PHForm.Common
{
    /// <summary>
    /// Owns one Chart whose designer defaults are removed in the constructor, so the chart stays
    /// empty until GraphDrawing runs.
    /// </summary>
    public class GraphForm : Form
    {
        /// <summary>
        /// Y limits last computed by GraphValueSize. They are static, so every GraphForm shares
        /// them, and they are only meaningful right after that call.
        /// </summary>
        private static double yMinValue = 0;
        private static double yMaxValue = 0;
        /// <summary>
        /// Static, so creating any GraphForm replaces the owner that every open GraphForm compares
        /// against in its name checks.
        /// </summary>
        private static Form ownerForm;
        /// <summary>
        /// Recreated on every GraphChart call, which adds it under the name "chArea1" after
        /// clearing the old areas.
        /// </summary>
        private ChartArea chartArea1;
        private IContainer components = null;
        public Chart chart1;

        /// <summary>
        /// Stores the owner before building the controls. It then strips the designer's default
        /// area, legend and "Value" series so the chart starts empty.
        /// </summary>
        public GraphForm(Form owner)
        {
            ownerForm = owner;
            InitializeComponent();
            graphDelete();
        }

        /// <summary>
        /// Empties each chart collection; the count checks only skip Clear on collections that are
        /// already empty. GraphChart repeats the same steps at its start.
        /// </summary>
        public void graphDelete()
        {
            if (chart1.Series.Count > 0)
            {
                chart1.Series.Clear();
            }
            if (chart1.ChartAreas.Count > 0)
            {
                chart1.ChartAreas.Clear();
            }
            if (chart1.Titles.Count > 0)
            {
                chart1.Titles.Clear();
            }
            if (chart1.Legends.Count > 0)
            {
                chart1.Legends.Clear();
            }
            if (chart1.Annotations.Count > 0)
            {
                chart1.Annotations.Clear();
            }
        }
        /// <summary>
        /// Opens the graph settings dialog on a double-click, passing true only when the owner is
        /// named "MeasForm". On OK the chart is redrawn with GraphDrawing(false), so the X range
        /// left in GraphArchive is kept rather than reset; the dialog is disposed either way.
        /// </summary>
        private void chart1_DoubleClick(object sender, EventArgs e)
        {
            GraphProperty fGraphProperty;
            if (ownerForm.Name == "MeasForm")
            {
                fGraphProperty = new GraphProperty(true);
            }
            else
            {
                fGraphProperty = new GraphProperty(false);
            }

            DialogResult dr = fGraphProperty.ShowDialog();
            if (dr == DialogResult.OK)
            {
                GraphDrawing(false);
            }
            fGraphProperty.Dispose();
        }

        /// <summary>
        /// With XAuto true it sets GraphArchive.XAuto and resets the X range to 0..0, which
        /// GraphChart reads as showing every point; with false the stored X range is used as it
        /// stands. A channel only takes part when it has more than one result. Any range whose
        /// minimum exceeds its maximum shows Resources.AxisValue and returns before anything is
        /// cleared, so the previous chart stays. When neither channel has more than one result,
        /// nothing is drawn.
        /// </summary>
        public void GraphDrawing(bool XAuto)
        {
            if (XAuto)
            {
                GraphArchive.XAuto = XAuto;
                GraphArchive.XMinValue = 0;
                GraphArchive.XMaxValue = 0;
            }

            // Channel 1 leads whenever it has data; channel 2 is added on the secondary axis only
            // if it also has more than one result.
            if (GraphDataProcess.CH1Result.Count > 1)
            {
                if (GraphArchive.XMinValue > GraphArchive.XMaxValue)
                {
                    MessageBox.Show(Resources.AxisValue, Text);
                    return;
                }
                if (GraphArchive.CH1YMinValue > GraphArchive.CH1YMaxValue)
                {
                    MessageBox.Show(Resources.AxisValue, Text);
                    return;
                }
                if (GraphDataProcess.CH2Result.Count > 1)
                {
                    if (GraphArchive.CH2YMinValue > GraphArchive.CH2YMaxValue)
                    {
                        MessageBox.Show(Resources.AxisValue, Text);
                        return;
                    }
                    GraphChart(1, true);
                }
                else
                {
                    GraphChart(1, false);
                }
            }
            else
            {
                // Channel 2 alone is drawn on the primary axis, and these checks use the CH1 Y
                // limits, which GraphChart also applies to the primary axis.
                if (GraphDataProcess.CH2Result.Count > 1)
                {
                    if (GraphArchive.CH1YMinValue > GraphArchive.CH1YMaxValue)
                    {
                        MessageBox.Show(Resources.AxisValue, Text);
                        return;
                    }
                    if (GraphArchive.XMinValue > GraphArchive.XMaxValue)
                    {
                        MessageBox.Show(Resources.AxisValue, Text);
                        return;
                    }
                    GraphChart(2, false);
                }
            }
        }

        /// <summary>
        /// 그래프 출력
        /// </summary>
        /// <param name="ch">채널(1,2)</param>
        /// <param name="twice">2개 출력시 ch1만 출력 = false, ch1, 2 모두 출력 = true</param>
        private void GraphChart(int ch, bool twice)
        {
            // Clears first because the area and series below are recreated under fixed names, and
            // adding a series whose name is already in the collection throws.
            if (chart1.Series.Count > 0)
            {
                chart1.Series.Clear();
            }
            if (chart1.ChartAreas.Count > 0)
            {
                chart1.ChartAreas.Clear();
            }
            if (chart1.Titles.Count > 0)
            {
                chart1.Titles.Clear();
            }
            if (chart1.Legends.Count > 0)
            {
                chart1.Legends.Clear();
            }
            if (chart1.Annotations.Count > 0)
            {
                chart1.Annotations.Clear();
            }
            //그래프 기본 속성 부여
            if (GraphArchive.AroundColor.Count != 0)
            {
                // AroundColor holds red, green and blue at indices 0 to 2; an empty list gives
                // white.
                chart1.BackColor = Color.FromArgb(GraphArchive.AroundColor[0], GraphArchive.AroundColor[1], GraphArchive.AroundColor[2]);
            }
            else
            {
                chart1.BackColor = Color.White;
            }
            //첫번째 검사가 끝이난 후에 데이터가 있을 경우만
            //------검사가 끝난 후 값--------------------------------------
            if (GraphDataProcess.InDexDate != null && GraphDataProcess.CHDate != null)
            {
                // Reached only when both InDexDate and CHDate exist; otherwise the chart is left
                // empty apart from its back colour.
                chartArea1 = new ChartArea();
                chartArea1.Name = "chArea1";
                if (GraphArchive.BackColor.Count != 0)
                {
                    // BackColor follows the same RGB-list rule, here for the plot area.
                    chartArea1.BackColor = Color.FromArgb(GraphArchive.BackColor[0], GraphArchive.BackColor[1], GraphArchive.BackColor[2]);
                }
                else
                {
                    chartArea1.BackColor = Color.White;
                }
                chart1.ChartAreas.Add(chartArea1);

                //Y축 제목 폰트 출력
                string measName = null;
                Series measSeries = new Series();
                // The series name is the text checkSetting.MeasToString gives for the channel's
                // mode. It is later reused as the DataTable column name and to look the series up.
                // GraphValueSize fills yMinValue and yMaxValue for that channel.
                if (ch == 1)
                {
                    measName = checkSetting.MeasToString(GraphDataProcess.mode1);
                    measSeries.Name = measName;
                    GraphValueSize(1);
                }
                else
                {
                    measName = checkSetting.MeasToString(GraphDataProcess.mode2);
                    measSeries.Name = measName;
                    GraphValueSize(2);
                }
                measSeries.MarkerStyle = MarkerStyle.None;

                // GraphType "0" draws a line and "1" draws points; any other value leaves the
                // series at its default chart type.
                if (GraphArchive.GraphType == "0")
                {
                    measSeries.ChartType = SeriesChartType.Line;
                }
                else if (GraphArchive.GraphType == "1")
                {
                    measSeries.ChartType = SeriesChartType.Point;
                }

                chart1.Series.Add(measSeries);

                // The primary axis follows CH1YAuto and the CH1 limits even when ch is 2. In auto
                // mode the computed limits are written back into GraphArchive, so a later manual
                // draw starts from them.
                if (GraphArchive.CH1YAuto == true)
                {
                    chartArea1.AxisY.Maximum = yMaxValue;
                    chartArea1.AxisY.Minimum = yMinValue;
                    GraphArchive.CH1YMaxValue = yMaxValue;
                    GraphArchive.CH1YMinValue = yMinValue;
                }
                else if (GraphArchive.CH1YAuto == false)
                {
                    chartArea1.AxisY.Maximum = GraphArchive.CH1YMaxValue;
                    chartArea1.AxisY.Minimum = GraphArchive.CH1YMinValue;
                }

                //데이터 조회시
                if (ownerForm.Name == "FileForm")
                {
                    // When viewing files, the raw mode value of the drawn channel is appended to
                    // the title with no unit lookup.
                    chartArea1.AxisY.Title = measName + (ch == 1 ? GraphDataProcess.mode1 : GraphDataProcess.mode2);
                }
                else if (measName == "pH")
                {
                    // pH is titled without a unit. Other measurements get "(unit)" from
                    // Unit.unitSet, using the channel's mode and its two MeUnit entries.
                    chartArea1.AxisY.Title = measName;
                }
                else if (ch == 1)
                {
                    chartArea1.AxisY.Title = measName + "(" + Unit.unitSet(GraphDataProcess.mode1, GraphDataProcess.MeUnit1[0], GraphDataProcess.MeUnit1[1]) + ")";
                }
                else if (ch == 2)
                {
                    chartArea1.AxisY.Title = measName + "(" + Unit.unitSet(GraphDataProcess.mode2, GraphDataProcess.MeUnit2[0], GraphDataProcess.MeUnit2[1]) + ")";
                }

                chartArea1.AxisY.TitleForeColor = Color.Blue;
                chartArea1.AxisY.TitleFont = new Font("Microsoft Sans Serif", 9);
                // count ends as XMaxValue − XMinValue + 1, or 0 when XMaxValue is smaller; for
                // example, 10..59 gives 50.
                int count = 0;

                for (int i = GraphArchive.XMinValue; i <= GraphArchive.XMaxValue; i++)
                {
                    count++;
                }
                //데이터 수가 1개 이하 일 경우
                if (count <= 1)
                {
                    // An auto range (0..0 from GraphDrawing(true)) gives count 1, so every point
                    // is shown; a range of one point from XMinValue shows the points from there
                    // on. The loops below read count entries starting at XMinValue.
                    chartArea1.AxisX.Maximum = GraphDataProcess.InDexDate.Count - GraphArchive.XMinValue;
                    // For example, XMinValue 0 with 120 dates gives an axis maximum and count of
                    // 120, so rows 0 to 119 are read.
                    count = GraphDataProcess.InDexDate.Count - GraphArchive.XMinValue;
                }
                else
                {
                    chartArea1.AxisX.Maximum = count;
                }
                // The X axis starts at 1, matching the FileForm x values of i + 1 when XMinValue
                // is 0.
                chartArea1.AxisX.Minimum = 1;

                // Above 50 points the tick spacing is a fifth of count by integer division, so 120
                // gives 24. 21 to 50 points give 5, 11 to 20 give 3 and 6 to 10 give 2; 5 or fewer
                // keep the chart's own interval.
                if (count > 50)
                {
                    chartArea1.AxisX.Interval = count / 5;
                }
                else if (count > 20)
                {
                    chartArea1.AxisX.Interval = 5;
                }
                else if (count > 10)
                {
                    chartArea1.AxisX.Interval = 3;
                }
                else if (count > 5)
                {
                    chartArea1.AxisX.Interval = 2;
                }

                // The primary series is blue to match its blue axis title; the secondary series
                // uses red.
                chart1.Series[measName].Color = Color.Blue;

                string measName2 = null;
                Series measSeries2 = null;
                if (twice)
                {
                    measSeries2 = new Series();
                    measName2 = checkSetting.MeasToString(GraphDataProcess.mode2);
                    // Both channels can map to the same name. The "2" suffix keeps the series
                    // names and DataTable column names distinct, since both are looked up by name.
                    if (measName2 == measName)
                    {
                        measName2 = measName2 + "2";
                    }
                    measSeries2.Name = measName2;
                    // This overwrites yMinValue/yMaxValue, so it must stay after the primary axis
                    // has taken its limits above.
                    GraphValueSize(2);
                    // Plotting against AxisY2 lets each channel keep its own Y range.
                    measSeries2.YAxisType = AxisType.Secondary;
                    if (GraphArchive.GraphType == "0")
                    {
                        measSeries2.ChartType = SeriesChartType.Line;
                    }
                    else if (GraphArchive.GraphType == "1")
                    {
                        measSeries2.ChartType = SeriesChartType.Point;
                    }
                    chart1.Series.Add(measSeries2);
                    // Follows the same auto or manual rule as the primary axis, using the CH2
                    // settings and the limits GraphValueSize(2) just produced.
                    if (GraphArchive.CH2YAuto == true)
                    {
                        chartArea1.AxisY2.Maximum = yMaxValue;
                        chartArea1.AxisY2.Minimum = yMinValue;
                        GraphArchive.CH2YMaxValue = yMaxValue;
                        GraphArchive.CH2YMinValue = yMinValue;
                    }
                    else if (GraphArchive.CH2YAuto == false)
                    {
                        chartArea1.AxisY2.Maximum = GraphArchive.CH2YMaxValue;
                        chartArea1.AxisY2.Minimum = GraphArchive.CH2YMinValue;
                    }

                    //데이터 조회시
                    if (ownerForm.Name == "FileForm")
                    {
                        // For file viewing the title is the name followed by the raw mode2 value.
                        chartArea1.AxisY2.Title = measName2 + GraphDataProcess.mode2;
                    }
                    else if (measName2 == "pH" || measName2 == ("pH2"))
                    {
                        // "pH2" is matched because of the suffix added above when both channels
                        // are pH.
                        chartArea1.AxisY2.Title = measName2;
                    }
                    else
                    {
                        chartArea1.AxisY2.Title = measName2 + "(" + Unit.unitSet(GraphDataProcess.mode2, GraphDataProcess.MeUnit2[0], GraphDataProcess.MeUnit2[1]) + ")";
                    }

                    chartArea1.AxisY2.TitleForeColor = Color.Red;
                    chart1.Series[measName2].Color = Color.Red;
                    chartArea1.AxisY2.TitleFont = new Font("Microsoft Sans Serif", 9);
                }

                // A single transparent legend docked at the top lists the one or two series.
                Legend lg = new Legend();
                lg.Name = "Legend1";
                lg.Docking = Docking.Top;
                lg.BackColor = Color.Transparent;
                chart1.Legends.Add(lg);

                // Three nearly identical table builders follow, for both channels, channel 1 alone
                // or channel 2 alone. Their X handling has to be kept in step.
                if (ch == 1)
                {
                    if (twice)
                    {
                        // Columns added by name only are string columns, so times, seconds and
                        // values are all stored as text.
                        DataTable dt = new DataTable("sample");

                        dt.Columns.Add("x");
                        dt.Columns.Add(measName);
                        dt.Columns.Add(measName2);

                        // Reads count rows starting at XMinValue. CHDate, CH1Result and CH2Result
                        // must each hold at least XMinValue + count entries, or the indexing
                        // fails.
                        for (int i = GraphArchive.XMinValue; i < (GraphArchive.XMinValue + count); i++)
                        {
                            DataRow dr = dt.NewRow();

                            if (ownerForm.Name == "MeasForm")
                            {
                                // With TimeSelect "0" each point is labelled with its clock time.
                                // Any other value gives the seconds elapsed since the first shown
                                // sample, so the first row is 0. The axis title is only set on
                                // rows after the first.
                                if (GraphArchive.TimeSelect == "0")
                                {
                                    dr["x"] = GraphDataProcess.CHDate[i].ToString("HH:mm:ss");
                                    chartArea1.AxisX.Title = Resources.RealTime;
                                }
                                else
                                {
                                    if (i == GraphArchive.XMinValue)
                                    {
                                        dr["x"] = 0;
                                    }
                                    else
                                    {
                                        // For example, samples at 10:00:00 and 10:00:30 give 30
                                        // for the second row.
                                        TimeSpan span = GraphDataProcess.CHDate[i] - GraphDataProcess.CHDate[GraphArchive.XMinValue];
                                        dr["x"] = span.TotalSeconds;

                                        chartArea1.AxisX.Title = Properties.Resources.ElapsedTime + "(s)";
                                    }
                                }
                            }
                            //데이터 조회시
                            else
                            {
                                // "X" reaches the "x" column because a DataRow name lookup falls
                                // back to case-insensitive matching. FileForm points are numbered
                                // from 1.
                                dr["X"] = i + 1;
                            }

                            // NaN results are skipped, so the cell stays DBNull and that point has
                            // no Y value.
                            if (!double.IsNaN(GraphDataProcess.CH1Result[i]))
                            {
                                dr[measName] = GraphDataProcess.CH1Result[i];
                            }
                            if (!double.IsNaN(GraphDataProcess.CH2Result[i]))
                            {
                                dr[measName2] = GraphDataProcess.CH2Result[i];
                            }

                            dt.Rows.Add(dr);
                        }
                        // Binding the table makes each series read its X from column "x" and its Y
                        // from the column carrying its own name.
                        chart1.DataSource = dt;
                        chart1.Series[measName].XValueMember = "x";
                        chart1.Series[measName].YValueMembers = measName;
                        chart1.Series[measName2].XValueMember = "x";
                        chart1.Series[measName2].YValueMembers = measName2;
                    }
                    else
                    {
                        // Channel 1 alone uses the same rows without the second value column.
                        DataTable dt = new DataTable("sample");

                        dt.Columns.Add("x");
                        dt.Columns.Add(measName);

                        for (int i = GraphArchive.XMinValue; i < (GraphArchive.XMinValue + count); i++)
                        {
                            DataRow dr = dt.NewRow();

                            if (ownerForm.Name == "MeasForm")
                            {
                                if (GraphArchive.TimeSelect == "0")
                                {
                                    dr["x"] = GraphDataProcess.CHDate[i].ToString("HH:mm:ss");
                                    chartArea1.AxisX.Title = Resources.RealTime;
                                }
                                else
                                {
                                    if (i == GraphArchive.XMinValue)
                                    {
                                        dr["x"] = 0;
                                    }
                                    else
                                    {
                                        TimeSpan span = GraphDataProcess.CHDate[i] - GraphDataProcess.CHDate[GraphArchive.XMinValue];
                                        dr["x"] = span.TotalSeconds;
                                        chartArea1.AxisX.Title = Resources.ElapsedTime + "(s)";
                                    }
                                }
                            }
                            //데이터 조회시
                            else
                            {
                                dr["X"] = i + 1;
                            }

                            if (!double.IsNaN(GraphDataProcess.CH1Result[i]))
                            {
                                dr[measName] = GraphDataProcess.CH1Result[i];
                            }


                            dt.Rows.Add(dr);
                        }
                        chart1.DataSource = dt;
                        chart1.Series[measName].XValueMember = "x";
                        chart1.Series[measName].YValueMembers = measName;
                    }
                }
                else
                {
                    // Channel 2 alone writes its values under measName, which was built from mode2
                    // when ch is 2.
                    DataTable dt = new DataTable("sample");

                    dt.Columns.Add("x");
                    dt.Columns.Add(measName);

                    for (int i = GraphArchive.XMinValue; i < (GraphArchive.XMinValue + count); i++)
                    {
                        DataRow dr = dt.NewRow();

                        if (ownerForm.Name == "MeasForm")
                        {
                            if (GraphArchive.TimeSelect == "0")
                            {
                                dr["x"] = GraphDataProcess.CHDate[i].ToString("HH:mm:ss");
                                chartArea1.AxisX.Title = Resources.RealTime;
                            }
                            else
                            {
                                if (i == GraphArchive.XMinValue)
                                {
                                    dr["x"] = 0;
                                }
                                else
                                {
                                    TimeSpan span = GraphDataProcess.CHDate[i] - GraphDataProcess.CHDate[GraphArchive.XMinValue];
                                    dr["x"] = span.TotalSeconds;
                                    chartArea1.AxisX.Title = Resources.ElapsedTime + "(s)";
                                }
                            }
                        }
                        //데이터 조회시
                        else
                        {
                            dr["X"] = i + 1;
                        }

                        if (!double.IsNaN(GraphDataProcess.CH2Result[i]))
                        {
                            dr[measName] = GraphDataProcess.CH2Result[i];
                        }

                        dt.Rows.Add(dr);
                    }
                    chart1.DataSource = dt;
                    chart1.Series[measName].XValueMember = "x";
                    chart1.Series[measName].YValueMembers = measName;
                }

                // The form is resized to 800 by 300 and the chart saved as a bitmap into memory.
                // That bitmap is loaded into ChartImage.SaveImage, and then the earlier size is
                // restored.
                MemoryStream ms = new MemoryStream();

                Size savedSize = Size;
                Size captureSize = Size;

                captureSize.Width = 800;
                captureSize.Height = 300;
                Size = captureSize;

                // Any error while saving or loading is swallowed, and ChartImage.SaveImage keeps
                // its previous value.
                try
                {
                    chart1.SaveImage(ms, ChartImageFormat.Bmp);
                    // The stream is left open, since an Image created by Image.FromStream needs
                    // its stream for as long as the image is used.
                    ChartImage.SaveImage = Image.FromStream(ms);
                }
                catch { }

                Size = savedSize;
            }
        }

        /// <summary>
        /// 그래프 최대,최소 값을 구하는 함수
        /// </summary>
        /// <param name="ch">채널(1,2)</param>
        public void GraphValueSize(int ch)
        {
            //값의 최대,최소 값을 찾아 minValue, maxValue값에 값을 대입시킨다.
            double minValue = 0;
            double maxValue = 0;

            if (ch == 1)
            {
                Utils.MinMaxNoNaN(GraphDataProcess.CH1Result, ref minValue, ref maxValue);
            }
            else
            {
                Utils.MinMaxNoNaN(GraphDataProcess.CH2Result, ref minValue, ref maxValue);
            }

            float range = (float)(maxValue - minValue);

            if (range == 0)
            {
                // When all values are equal, the precision of maxValue decides the padding. For
                // example, 0.1234 gives 0 to 0.1239, 7.125 gives 7.12 to 7.13, and a whole 7 gives
                // 2 to 12.
                int precision = GetPrecision((decimal)maxValue);

                if (precision == 6)
                {
                    // For 4 to 6 decimals a non-negative value has its axis anchored at 0. A
                    // negative one is lowered by half a unit of its last digit.
                    if (minValue >= 0)
                    {
                        minValue = 0;
                    }
                    if (minValue < 0)
                    {
                        minValue -= 0.000005;
                    }

                    maxValue += 0.000005;
                }
                else if (precision == 5)
                {
                    if (minValue >= 0)
                    {
                        minValue = 0;
                    }
                    if (minValue < 0)
                    {
                        minValue -= 0.00005;
                    }

                    maxValue += 0.00005;
                }
                else if (precision == 4)
                {
                    if (minValue >= 0)
                    {
                        minValue = 0;
                    }
                    if (minValue < 0)
                    {
                        minValue -= 0.0005;
                    }

                    maxValue += 0.0005;
                }
                else if (precision == 3)
                {
                    // For 1 to 3 decimals, half a unit of the last digit is added on each side.
                    minValue -= 0.005;
                    maxValue += 0.005;
                }
                else if (precision == 2)
                {
                    minValue -= 0.05;
                    maxValue += 0.05;
                }
                else if (precision == 1)
                {
                    minValue -= 0.5;
                    maxValue += 0.5;
                }
                else
                {
                    // Values with no decimals or more than six fall here.
                    minValue -= 5;
                    maxValue += 5;
                }
            }

            else
            {
                // Otherwise the decimal places of the range decide the scheme. Precisions 1 to 5
                // work in steps of 10^−(precision−1), one decimal coarser than the range.
                int precision = GetPrecision((decimal)range);
                if (precision == 6)
                {
                    // For a six-decimal range, a fixed 0.000002 is added on each side.
                    minValue -= 0.000002;
                    maxValue += 0.000002;
                }
                else if (precision == 5)
                {
                    // lowerCount and upperCount hold the bounds scaled by 10^4; the lower one is
                    // rounded down and the upper one truncated toward zero.
                    int lowerCount = (int)Math.Floor(minValue * 10000);
                    int upperCount = (int)(maxValue * 10000);
                    // Equal scaled bounds are spread to a width of five steps, three up and two
                    // down.
                    if ((upperCount - lowerCount) == 0)
                    {
                        upperCount = upperCount + 3;
                        lowerCount = lowerCount - 2;
                    }
                    else
                    {
                        // Otherwise upper and lower are widened by one step in turn, upper first,
                        // until the width is a multiple of 5. Five consecutive widths always
                        // contain one, so the loop always ends there; a width already a multiple
                        // of 5 grows by 5.
                        for (int count = 0; count < 5; count++)
                        {
                            if ((count % 2) == 0)
                            {
                                upperCount += 1;
                            }
                            else
                            {
                                lowerCount -= 1;
                            }

                            if (((upperCount - lowerCount) % 5) == 0)
                            {
                                break;
                            }
                        }
                    }

                    float lowerValue = (float)lowerCount / 10000;
                    float upperValue = (float)upperCount / 10000;

                    // Dividing back in float and parsing the float's text into a double yields the
                    // short decimal form, such as 6.6 rather than a long binary expansion.
                    minValue = double.Parse(lowerValue.ToString());
                    maxValue = double.Parse(upperValue.ToString());

                }
                else if (precision == 4)
                {
                    // Same scheme in steps of 0.001 for a range with four decimals.
                    int lowerCount = (int)Math.Floor(minValue * 1000);
                    int upperCount = (int)(maxValue * 1000);
                    if ((upperCount - lowerCount) == 0)
                    {
                        upperCount = upperCount + 3;
                        lowerCount = lowerCount - 2;
                    }
                    else
                    {
                        for (int count = 0; count < 5; count++)
                        {
                            if ((count % 2) == 0)
                            {
                                upperCount += 1;
                            }
                            else
                            {
                                lowerCount -= 1;
                            }

                            if (((upperCount - lowerCount) % 5) == 0)
                            {
                                break;
                            }
                        }
                    }

                    float lowerValue = (float)lowerCount / 1000;
                    float upperValue = (float)upperCount / 1000;

                    minValue = double.Parse(lowerValue.ToString());
                    maxValue = double.Parse(upperValue.ToString());
                }
                else if (precision == 3)
                {
                    // Same scheme in steps of 0.01 for a range with three decimals.
                    int lowerCount = (int)Math.Floor(minValue * 100);
                    int upperCount = (int)(maxValue * 100);
                    if ((upperCount - lowerCount) == 0)
                    {
                        upperCount = upperCount + 3;
                        lowerCount = lowerCount - 2;
                    }
                    else
                    {
                        for (int count = 0; count < 5; count++)
                        {
                            if ((count % 2) == 0)
                            {
                                upperCount += 1;
                            }
                            else
                            {
                                lowerCount -= 1;
                            }

                            if (((upperCount - lowerCount) % 5) == 0)
                            {
                                break;
                            }
                        }
                    }

                    float lowerValue = (float)lowerCount / 100;
                    float upperValue = (float)upperCount / 100;

                    minValue = double.Parse(lowerValue.ToString());
                    maxValue = double.Parse(upperValue.ToString());
                }
                else if (precision == 2)
                {
                    // Worked example: min 6.83 and max 7.41 give a range of 0.58 with precision 2.
                    // The bounds start at 68 and 74, a width of 6. Widening gives 75 (7), 67 (8),
                    // 76 (9) and 66 (10), so the limits become 6.6 to 7.6.
                    int lowerCount = (int)Math.Floor(minValue * 10);
                    int upperCount = (int)(maxValue * 10);
                    if ((upperCount - lowerCount) == 0)
                    {
                        upperCount = upperCount + 3;
                        lowerCount = lowerCount - 2;
                    }
                    else
                    {
                        for (int count = 0; count < 5; count++)
                        {
                            if ((count % 2) == 0)
                            {
                                upperCount += 1;
                            }
                            else
                            {
                                lowerCount -= 1;
                            }

                            if (((upperCount - lowerCount) % 5) == 0)
                            {
                                break;
                            }
                        }
                    }

                    float lowerValue = (float)lowerCount / 10;
                    float upperValue = (float)upperCount / 10;

                    minValue = double.Parse(lowerValue.ToString());
                    maxValue = double.Parse(upperValue.ToString());
                }
                else if (precision == 1)
                {
                    // Same scheme in whole units for a range with one decimal.
                    int lowerCount = (int)Math.Floor(minValue * 1);
                    int upperCount = (int)(maxValue * 1);
                    if ((upperCount - lowerCount) == 0)
                    {
                        upperCount = upperCount + 3;
                        lowerCount = lowerCount - 2;
                    }
                    else
                    {
                        for (int count = 0; count < 5; count++)
                        {
                            if ((count % 2) == 0)
                            {
                                upperCount += 1;
                            }
                            else
                            {
                                lowerCount -= 1;
                            }

                            if (((upperCount - lowerCount) % 5) == 0)
                            {
                                break;
                            }
                        }
                    }

                    float lowerValue = (float)lowerCount / 1;
                    float upperValue = (float)upperCount / 1;

                    minValue = double.Parse(lowerValue.ToString());
                    maxValue = double.Parse(upperValue.ToString());
                }
                else
                {
                    // A range with no decimals or more than six gets 2 below and 3 above, so 3..15
                    // becomes 1..18.
                    minValue -= 2;
                    maxValue += 3;
                }
            }

            // These statics are the only output; GraphChart reads them straight after the call.
            yMinValue = minValue;
            yMaxValue = maxValue;
        }

        //지정한 자리수에서 버림한 값을 반환하는 함수
        public double ToRoundDown(double dValue, int iDigits)
        {
            double dCoef = System.Math.Pow(10, iDigits);

            return dValue > 0 ? System.Math.Floor(dValue * dCoef) / dCoef :
                                System.Math.Ceiling(dValue * dCoef) / dCoef;
        }

        //소수점 이하 자리수를 반환하는 함수
        private int GetPrecision(decimal value)
        {
            int count = value.ToString().TrimEnd('0').IndexOf('.');
            return count == -1 ? 0 : value.ToString().TrimEnd('0').Substring(count + 1).Length;
        }

        private void GraphForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clears the snapshot so it does not outlive the form.
            ChartImage.SaveImage = null;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The default area, legend and "Value" series built here are removed by the constructor's
        /// graphDelete call. The double-click and FormClosing handlers wired here connect the form
        /// to the methods above.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GraphForm));
            ChartArea defaultArea = new ChartArea();
            Legend defaultLegend = new Legend();
            Series defaultSeries = new Series();
            this.chart1 = new Chart();
            ((ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();

            this.chart1.AccessibleDescription = null;
            this.chart1.AccessibleName = null;
            resources.ApplyResources(this.chart1, "chart1");
            defaultArea.AxisY2.Maximum = 60;
            defaultArea.AxisY2.Minimum = 0;
            defaultArea.BackColor = Color.FromArgb(192, 192, 255);
            defaultArea.BackImageTransparentColor = Color.White;
            defaultArea.BackSecondaryColor = Color.White;
            defaultArea.Name = "ChartArea1";
            defaultArea.ShadowColor = Color.FromArgb(255, 192, 255);
            this.chart1.ChartAreas.Add(defaultArea);
            defaultLegend.Name = "Legend1";
            this.chart1.Legends.Add(defaultLegend);
            this.chart1.Name = "chart1";
            defaultSeries.BackImageTransparentColor = Color.FromArgb(255, 128, 128);
            defaultSeries.BackSecondaryColor = Color.FromArgb(64, 64, 64);
            defaultSeries.BorderColor = Color.FromArgb(255, 224, 192);
            defaultSeries.ChartArea = "ChartArea1";
            defaultSeries.ChartType = SeriesChartType.Spline;
            defaultSeries.LabelBackColor = Color.White;
            defaultSeries.LabelBorderColor = Color.White;
            defaultSeries.Legend = "Legend1";
            defaultSeries.Name = "Value";
            this.chart1.Series.Add(defaultSeries);
            this.chart1.DoubleClick += new EventHandler(this.chart1_DoubleClick);

            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.chart1);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "GraphForm";
            this.FormClosing += new FormClosingEventHandler(this.GraphForm_FormClosing);
            ((ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
