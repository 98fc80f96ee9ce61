/*
 * Previews or prints one landscape page built from shared and passed-in data. The constructor
 * keeps the two channel lists. Preview and PrintAct each open the print dialog first, and the
 * document's PrintPage handler, printDocument1_PrintPage, then draws the page. That handler places
 * the chart image from ChartImage.SaveImage and two bitmaps read from the folder
 * FolderPath.GraphFoler returns. It adds up to three texts per channel and the current date and
 * time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;


using PHForm.Common;
using PHForm.Properties;

using System.IO;

namespace PHForm.Print
{
    public partial class PrintForm : Form
    {
        /// <summary>
        /// データチャンネル1
        /// </summary>
        private List<string> iData1 = new List<string>();
        /// <summary>
        /// データチャンネル2
        /// </summary>
        private List<string> iData2 = new List<string>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="iList1"></param>
        /// <param name="iList2"></param>
        public PrintForm(List<string> iList1, List<string> iList2)
        {
            InitializeComponent();
            // The lists are kept by reference, not copied, so changes the caller makes before
            // printing show up on the page.
            iData1 = iList1;
            iData2 = iList2;
            // The page is laid out for landscape; Preview keeps it on the chosen printer's settings.
            printDocument1.DefaultPageSettings.Landscape = true;
            // Setting this overrides the false set in InitializeComponent, so the preview control
            // scales the whole page to fit.
            printPreviewControl1.AutoZoom = true;
        }

        /// <summary>
        /// プリントプレビュー
        /// </summary>
        public void Preview()
        {
            // Only Cancel stops here; any other result goes on to the preview.
            if (printDialog1.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            // Taking the printer's default page settings drops the landscape flag set in the
            // constructor, which is why the next line sets it again.
            printDocument1.DefaultPageSettings = printDialog1.PrinterSettings.DefaultPageSettings;
            printDocument1.DefaultPageSettings.Landscape = true;
            // Mono's print dialog leaves its own PrintController on the document, which the
            // preview would print through instead of drawing the page.
            printDocument1.PrintController = new StandardPrintController();
            // The preview renders through printDocument1, so this calls printDocument1_PrintPage
            // to draw the page.
            printPreviewDialog1.ShowDialog();
        }

        /// <summary>
        /// 印刷物のデザイン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // The time is read once as the page starts, so the stamp printed at the end shows when
            // drawing began.
            DateTime tNow = DateTime.Now;
            bool imgChk = true;
            // One font serves every text on the page and is released when the page is done.
            Font font = new Font(Resources.FontType, 9);
            //フォルダ種類
            FolderPath _pathInfo = new FolderPath();
            //フォルダバスの設定
            string graphFolder = _pathInfo.GraphFoler();

#region "グラフ"
            // With no chart image, imgChk is false and the channel texts move up into the space
            // the chart takes from y 130. They go from rows 420 and 485 to rows 130 and 195. A set
            // image is drawn at (150, 130) at its own size.
            if (ChartImage.SaveImage == null)
            {
                imgChk = false;
            }
            else
            {
                //チャート画像の描画
                e.Graphics.DrawImage(ChartImage.SaveImage, 150, 130);
                imgChk = true;
            }
#endregion

#region "メーカロゴ"
            //メーカロゴ
            Image logoImg;
            try
            {
                // A missing or unreadable bitmap throws here and the catch leaves the logo out;
                // the rest of the page still prints.
                logoImg = Image.FromFile(graphFolder + "HOR_TALROLOR.bmp");
                e.Graphics.DrawImage(logoImg, 90, 50, 190, 75);
                logoImg.Dispose();
            }
            catch
            {}
#endregion

#region "TRGボックス"
            //TRGボックス
            Image OutBoxImg;
            try
            {
                OutBoxImg = Image.FromFile(graphFolder + "CheckBox.bmp");
                // The check-box image is scaled into a 300 by 100 area at (700, 670), as the logo
                // is scaled to 190 by 75 at (90, 50).
                e.Graphics.DrawImage(OutBoxImg, 700, 670, 300, 100);
                OutBoxImg.Dispose();
            }
            catch
            {}
#endregion

#region "画面表示ﾃﾞｰﾀ"
            // With an empty first list, no channel text prints at all. A non-empty first item in
            // iData1 puts CH1 in the left column (x 70 and 300) and CH2 in the right (x 600 and
            // 830); otherwise CH2 moves to the left column. Each channel's draws sit in their own
            // try, so a short or null list silently stops that channel's remaining texts. With
            // iData2 holding two items, its value and second text print but not its temperature.
            if (iData1.Count != 0)
            {
                //グラフを表示しているか
                if (imgChk)
                {
                    // Row print1 holds each channel's value and temperature, and print2, 65 units
                    // lower, holds the second text.
                    int print1 = 420, print2 = 485;

                    //測定値を表示しているか
                    if (iData1[0] != "")
                    {
                        //CH1測定値ラベル
                        try
                        {
                            //CH1測定値表示
                            e.Graphics.DrawString(iData1[0], font, Brushes.Black, 70, print1);
                            //CH1払出表示
                            e.Graphics.DrawString(iData1[1], font, Brushes.Black, 70, print2);
                            //CH1温度表示
                            e.Graphics.DrawString(iData1[2], font, Brushes.Black, 300, print1);
                        }
                        catch
                        { }

                        //CH2測定値ラベル
                        try
                        {
                            //CH2測定値表示
                            e.Graphics.DrawString(iData2[0], font, Brushes.Black, 600, print1);
                            //CH2払出表示
                            e.Graphics.DrawString(iData2[1], font, Brushes.Black, 600, print2);
                            //CH2温度表示
                            e.Graphics.DrawString(iData2[2], font, Brushes.Black, 830, print1);
                        }
                        catch
                        { }
                    }
                    else
                    {
                        //CH2測定値ラベル
                        try
                        {
                            //CH2測定値表示
                            e.Graphics.DrawString(iData2[0], font, Brushes.Black, 70, print1);
                            //CH2払出表示
                            e.Graphics.DrawString(iData2[1], font, Brushes.Black, 70, print2);
                            //CH2温度表示
                            e.Graphics.DrawString(iData2[2], font, Brushes.Black, 300, print1);
                        }
                        catch
                        { }
                    }
                }
                else
                {
                    //測定値を表示しているか
                    if (iData1[0] != "")
                    {
                        //CH1測定値ラベル
                        try
                        {                            
                            //CH1測定値表示
                            e.Graphics.DrawString(iData1[0], font, Brushes.Black, 70, 130);
                            //CH1払出表示
                            e.Graphics.DrawString(iData1[1], font, Brushes.Black, 70, 195);
                            //CH1温度表示
                            e.Graphics.DrawString(iData1[2], font, Brushes.Black, 300, 130);
                        }
                        catch
                        { }

                        //CH2測定値ラベル
                        try
                        {
                            //CH2測定値表示
                            e.Graphics.DrawString(iData2[0], font, Brushes.Black, 600, 130);
                            //CH2払出表示
                            e.Graphics.DrawString(iData2[1], font, Brushes.Black, 600, 195);
                            //CH2温度表示
                            e.Graphics.DrawString(iData2[2], font, Brushes.Black, 830, 130);
                        }
                        catch
                        { }
                    }
                    else
                    {
                        //CH2測定値ラベル
                        try
                        {
                            //CH2測定値表示
                            e.Graphics.DrawString(iData2[0], font, Brushes.Black, 70, 130);
                            //CH2払出表示
                            e.Graphics.DrawString(iData2[1], font, Brushes.Black, 70, 195);
                            //CH2温度表示
                            e.Graphics.DrawString(iData2[2], font, Brushes.Black, 300, 130);
                        }
                        catch
                        { }
                    }
                }
            }
#endregion

            //印刷する日時
            e.Graphics.DrawString(tNow.ToString(), font, Brushes.Black, 850, 40);
            // Disposed only after the last DrawString, since every text on the page uses it.
            font.Dispose();
            // The page is always a single page.
            e.HasMorePages = false;
        }
        /// <summary>
        /// 印刷を行います
        /// </summary>
        public void PrintAct()
        {
            // Only OK prints, and unlike Preview the dialog's page settings are not copied onto
            // the document here. If Preview ran first, the StandardPrintController it set stays on
            // printDocument1 and is used here too.
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                printDocument1.Print();
            }
        }
    }
}
