using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using PHForm.Common;
using PHForm.Print;
using Xunit;

namespace PHForm.Tests
{
    public class PrintTests
    {
        // Renders PrintForm's page as the preview does, on the CUPS printer (stubs/printer.sh).
        private static Bitmap RenderPage(List<string> ch1, List<string> ch2)
        {
            using (PrintForm pform = new PrintForm(ch1, ch2))
            {
                PreviewPrintController controller = new PreviewPrintController();
                pform.printDocument1.PrintController = controller;
                pform.printDocument1.Print();
                PreviewPageInfo[] pages = controller.GetPreviewPageInfo();
                Assert.Single(pages);
                return new Bitmap(pages[0].Image);
            }
        }

        private static bool HasInk(Bitmap page, Rectangle area)
        {
            // The preview image is in printer pixels; the page is laid out in hundredths of an inch.
            // (Mono's preview draws the page portrait whatever Landscape says.)
            float s = page.Width / (page.Width > page.Height ? 1169f : 827f);
            for (int x = (int)(area.Left * s); x < area.Right * s; x++)
                for (int y = (int)(area.Top * s); y < area.Bottom * s; y++)
                    if (page.GetPixel(x, y).GetBrightness() < 0.5f)
                        return true;
            return false;
        }

        [Fact]
        public void PageCarriesBothChannelsTextsBesideTheChart()
        {
            ChartImage.SaveImage = null;
            Bitmap page = RenderPage(new List<string> { "pH 7.00", "MTC", "25.0C" }, new List<string> { "COND 1.20 S/m", "ATC", "24.0C" });
            Assert.True(HasInk(page, new Rectangle(70, 130, 150, 20)));  // CH1 value
            Assert.True(HasInk(page, new Rectangle(600, 195, 60, 20)));  // CH2 second line

            Bitmap chart = new Bitmap(200, 100);
            using (Graphics g = Graphics.FromImage(chart)) g.Clear(Color.Black);
            ChartImage.SaveImage = chart;
            page = RenderPage(new List<string> { "pH 7.00", "MTC", "25.0C" }, new List<string> { "", "", "" });
            ChartImage.SaveImage = null;
            Assert.True(HasInk(page, new Rectangle(160, 140, 180, 80)));  // chart
            Assert.True(HasInk(page, new Rectangle(70, 420, 150, 20)));   // values move below it
            Assert.False(HasInk(page, new Rectangle(70, 130, 60, 20)));
        }
    }
}
