/*
 * Shows one measurement record in two read-only text panes, one for basic information and one for
 * measurement values, and keeps print and text-file copies of the same content. displayData_mem
 * builds a MeasResult from received data for the current model. It then clears the file buffers
 * and both panes, and fills the information part before the measurement part. A failure anywhere
 * in that chain ends in the data-load error message. Only element 0 of the print arrays and of
 * Basic and Result is written here, and closing the form clears the file buffers again.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Data.Command;
using static ExtensionMethods.Extensions;
using Data.Machine;
using PHForm.Properties;
using static Data.Command.MeasResult;
using static PHForm.FileProcess;
using Control = System.Windows.Forms.Control;

namespace PHForm.Common
{
    public partial class InfoForm2 : Form
    {
        /// <summary>
        /// Print text for the information pane; this class fills and clears only element 0.
        /// </summary>
        private string[] printDataInfo = new string[2];
        private string[] printDataMeas = new string[2];

        public InfoForm2()
        {
            InitializeComponent();
            // Mono's TextBox brings its own edit menu, which hides ContextMenuStrip (the font item).
            tbCH1infomation.ContextMenu = tbCH1MeasResult.ContextMenu = null;
        }

        /// <summary>
        /// The setter replaces the whole array, so later display and clear calls write into the
        /// caller's array.
        /// </summary>
        public string[] PrintDataInfo
        {
            get { return printDataInfo; }
            set { printDataInfo = value; }
        }

        public string[] PrintDataMeas
        {
            get { return printDataMeas; }
            set { printDataMeas = value; }
        }

        /// <summary>
        /// 文字列の長さを設定する
        /// </summary>
        /// <param name="rawdata">入力文字列</param>
        /// <returns>生成された文字列</returns>
        public string StLength(string rawdata)
        {
            // Pads a label with spaces to exactly InfoDisplayStringNum bytes in Shift-JIS, where a
            // Japanese character takes two bytes, so the colons line up in the fixed-pitch font.
            // With 20, "Channel" (7 bytes) gets 13 spaces; a two-kanji label (4 bytes) is padded
            // to 20 characters (22 bytes) and the cut leaves 16 spaces.
            Encoding enc = Encoding.GetEncoding("shift-jis");

            byte[] bData = enc.GetBytes(rawdata);
            var sData = rawdata;

            // Labels already at or over the byte limit come back unchanged, not truncated.
            if (bData.Length < Int32.Parse(Resources.InfoDisplayStringNum))
            {
                sData = sData.PadRight(Int32.Parse(Resources.InfoDisplayStringNum), ' ');
                byte[] right = enc.GetBytes(sData);

                // The original text is shorter than the limit, so the byte cut always falls inside
                // the added single-byte spaces and never splits a character.
                sData = enc.GetString(right, 0, Int32.Parse(Resources.InfoDisplayStringNum));
            }

            return sData;
        }

        //メモリから読んだデータの処理
        public void displayData_mem(string rcvData)
        {
            var fp = new FileProcess();
            try
            {
                //インスタンスの生成
                var mr1 = MeasResult.CreateInstance(MachineArchive.Model, rcvData);

                // This runs only after CreateInstance succeeds, so bad data leaves the previous
                // display in place.
                fp.fileDataClear();
                displayClear();

                //infoformの表示
                displayData_memInfo(mr1);

                //measformの表示
                displayData_memMeas(mr1);
            }
            catch (Exception)
            {
                // Code -49 maps to the data-load failure text in ErrorOutput.ErrCode.
                MessageBox.Show(ErrorOutput.ErrCode(-49), Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //メモリからデータを読んだ時の基本情報表示（ファイルから読む場合も兼用）
        public void displayData_memInfo(MeasResult mr1)
        {
            //infoformの表示
            string displayTxt = null;
            // Each item is built twice: a padded "label:value" line for the pane and printing, and
            // an unpadded "label,value" line for the text file.
            string printInfoTxt = null;
            string TextFileInfoTxt = null;

            //ファイル出力用文字列
            string iStrTxt = null;
            string strTxt = null;
            string reStrTxt = null;
            string tmpTxt = null;

            iStrTxt = Resources.InfoDisplayMeasMode;
            strTxt = StLength(iStrTxt);
            tmpTxt = checkSetting.MeasToString(mr1.MeasElm);
            reStrTxt = string.Format("{0}:{1}\r\n", strTxt, tmpTxt);
            displayTxt = reStrTxt;
            printInfoTxt = reStrTxt;
            TextFileInfoTxt = string.Format("{0},{1}\r\n", iStrTxt, tmpTxt);

            iStrTxt = Resources.InfoDisplayChannel;
            strTxt = StLength(iStrTxt);
            reStrTxt = string.Format("{0}:{1}\r\n", strTxt, mr1.ChannelNum);
            displayTxt = displayTxt + reStrTxt;
            printInfoTxt = printInfoTxt + reStrTxt;
            TextFileInfoTxt = TextFileInfoTxt + string.Format("{0},{1}\r\n", iStrTxt, mr1.ChannelNum);


            // ReSharper disable once IdentifierTypo
            iStrTxt = Resources.InstrumentModel;
            strTxt = StLength(iStrTxt);

            // ReSharper disable once IdentifierTypo
            tmpTxt = MachineArchive.Model.DisplayName();
            reStrTxt = string.Format("{0}:{1}\r\n", strTxt, tmpTxt);
            displayTxt = displayTxt + reStrTxt;

            printInfoTxt = printInfoTxt + reStrTxt;
            TextFileInfoTxt = TextFileInfoTxt + string.Format("{0},{1}\r\n", iStrTxt, tmpTxt);


            iStrTxt = Resources.InstrumentSerial;
            strTxt = StLength(iStrTxt);
            reStrTxt = string.Format("{0}:{1}\r\n", strTxt, MachineArchive.SerialNum);
            displayTxt = displayTxt + reStrTxt;
            printInfoTxt = printInfoTxt + reStrTxt;
            TextFileInfoTxt = TextFileInfoTxt + string.Format("{0},{1}\r\n", iStrTxt, MachineArchive.SerialNum);

            //infoformの表示
            tbCH1infomation.Text = displayTxt;
            printDataInfo[0] = printInfoTxt;
            // The comma-separated form is stored for file output.
            Basic[0] = TextFileInfoTxt;
        }

        //メモリからデータを読んだ時の測定条件値
        public void displayData_memMeas(MeasResult mr1)
        {
            //measformの表示
            var strMeas = InfoForm.GetMeasData(mr1, true, false);
            var strMeasEnumerator = strMeas.GetEnumerator();

            // The sequence from GetMeasData is read by position: first the pane text, then the
            // print text, then the file text, so these three steps must keep that order.
            strMeasEnumerator.MoveNext();
            tbCH1MeasResult.Text = strMeasEnumerator.Current;

            strMeasEnumerator.MoveNext();
            printDataMeas[0] = strMeasEnumerator.Current;

            strMeasEnumerator.MoveNext();
            Result[0] = strMeasEnumerator.Current;
        }

        //データの消去（info form、meas form）
        public void displayClear()
        {
            //infoformの初期化
            tbCH1infomation.Text = null;

            //measformの初期化
            tbCH1MeasResult.Text = null;

            //印刷用情報表示バッファの初期化
            PrintDataInfo[0] = null;
            // Basic and Result are not reset here.
            PrintDataMeas[0] = null;
        }

        //フォント指定
        private void Font_Click(object sender, EventArgs e)
        {
            //フォント設定ダイアログを表示する
            fontDialog1.ShowDialog();

            // Whatever font the dialog holds afterwards goes to both panes, so they always share
            // one font.
            var font = fontDialog1.Font;
            tbCH1infomation.Font = font;
            tbCH1MeasResult.Font = font;
        }

        //後始末　フォームが閉じられたときバッファをクリア
        private void InfoForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clears the file buffers so data from a closed form is not carried into later output.
            var fp = new FileProcess();
            fp.fileDataClear();
        }
    }
}
