/*
 * Feeds meter readings into GraphDataProcess as reply strings, draws them with a GraphForm and
 * checks what comes out: the pixels of ChartImage.SaveImage, the rows of the chart's DataTable and
 * the per-channel result lists. GraphDataProcess and GraphArchive are static, so each test starts
 * with DataClear. Each test must also call FinishMeasResult after its last AddMeasResult, before
 * anything reads or draws the results.
 */
using Data.Machine;
using System.Drawing;
using System.Windows.Forms;
using PHForm.Common;
using Xunit;

namespace PHForm.Tests
{
    public class ChartTests
    {
        // A low-spec RMD reply: [2] mode, [7..12] date, [13] value, [14] sub-unit, [15] main unit.
        private static string Rmd(string mode, int second, double value)
        {
            // Field 12 is the second, padded to two digits (5 gives "05"), so seconds 0 to 11 give
            // each reading its own time within one minute.
            return "RMD,001," + mode + ",1,0,0,0,2024,05,01,10,00," + second.ToString("00") + "," + value + ",0,0,0,25.0,0,0";
        }

        /// <summary>
        /// Counts the x columns that hold at least one pixel of the given colour; the break stops
        /// at the first hit in a column, so the result runs from 0 to image.Width.
        /// </summary>
        private static int ColumnsWith(Bitmap image, Color color)
        {
            int columns = 0;
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    Color p = image.GetPixel(x, y);
                    // R, G and B are compared one by one because GetPixel returns a plain ARGB
                    // colour, which Color.Equals would not match with the named Color.Blue.
                    if (p.R == color.R && p.G == color.G && p.B == color.B)
                    {
                        columns++;
                        break;
                    }
                }
            }
            return columns;
        }

        [Fact]
        public void MeasuredChannelsReachThePrintImageAsLines()
        {
            // As the measurement screen feeds a two-channel run (pH and conductivity) and draws it,
            // with the graph settings' defaults (auto axes, lines).
            GraphArchive.CH1YAuto = GraphArchive.CH2YAuto = true;
            GraphArchive.GraphType = "0";
            GraphDataProcess.DataClear();
            // Twelve readings per channel: channel 1 climbs from 7.00 to 7.55 in steps of 0.05,
            // while channel 2 cycles through 1.2, 1.3 and 1.4.
            for (int i = 0; i < 12; i++)
            {
                GraphDataProcess.AddMeasResult1(Rmd("01", i, 7 + i * 0.05));
                GraphDataProcess.AddMeasResult2(Rmd("10", i, 1.2 + (i % 3) * 0.1));
            }
            GraphDataProcess.FinishMeasResult();

            using (Form owner = new Form { Name = "MeasForm" })
            using (GraphForm gform = new GraphForm(owner))
            {
                gform.GraphDrawing(true);

                // Channel 1 is blue, channel 2 red; a line across the plot colours most columns.
                Bitmap image = new Bitmap(ChartImage.SaveImage);
                // Requiring more than half the width rules out a few isolated markers; only a
                // drawn line crosses that many columns.
                Assert.True(ColumnsWith(image, Color.Blue) > image.Width / 2);
                Assert.True(ColumnsWith(image, Color.Red) > image.Width / 2);

                // A range of one point (4..4) draws the points from the fourth on.
                GraphArchive.XMinValue = GraphArchive.XMaxValue = 3;
                gform.GraphDrawing(false);
                // Twelve points minus the first three leaves 9 rows in the redrawn chart's data
                // table.
                Assert.Equal(9, ((System.Data.DataTable)gform.chart1.DataSource).Rows.Count);
            }
        }

        [Fact]
        public void AutoAxisKeepsANegativeMinimumInside()
        {
            GraphArchive.CH1YAuto = true;
            GraphDataProcess.DataClear();
            GraphDataProcess.AddMeasResult1(Rmd("02", 0, -12.34));
            GraphDataProcess.AddMeasResult1(Rmd("02", 1, -11.92));
            GraphDataProcess.FinishMeasResult();
            using (Form owner = new Form { Name = "MeasForm" })
            using (GraphForm gform = new GraphForm(owner))
            {
                gform.GraphDrawing(true);
                // Both values are negative, so the auto minimum must reach -12.34 or lower or the
                // lowest point falls off the plot; on failure the message shows the minimum that
                // was chosen.
                Assert.True(GraphArchive.CH1YMinValue <= -12.34, GraphArchive.CH1YMinValue.ToString());
            }
        }

        [Fact]
        public void UndatedMemoryRecordOfChannelTwoKeepsItsPlace()
        {
            // An RMS record (21 fields) whose date is blank ("    ").
            GraphDataProcess.DataClear();
            // Only the value 1.41 and the index "1" carry over, and the blank date still takes one
            // CHDate slot.
            GraphDataProcess.AddMeasResult2("RMS,0001,0001,10,2,0,1,00,    ,  ,  ,  ,  ,  ,1.41,2,1,0,25.0,0,0");
            GraphDataProcess.FinishMeasResult();
            Assert.Equal(new[] { 1.41 }, GraphDataProcess.CH2Result);
            Assert.Single(GraphDataProcess.CHDate);
            Assert.Equal(new[] { "1" }, GraphDataProcess.InDexDate);
        }
    }
}
