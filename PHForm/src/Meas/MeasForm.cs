/*
 * Runs the measurement window: an MDI parent that starts and stops repeated measurements, shows
 * the results in child info, graph and digital-value forms, and saves or loads them. Start creates
 * a measSend, subscribes dataUpdate to its event, runs the first sendStart on a new thread and
 * then starts measTimer, and each tick raises measCounter and starts another sendStart thread.
 * dataUpdate fills in blank timestamps and feeds the digital display, DataArchive, the graph data
 * and per-channel temp files, and it ends the run on an error or once both channels hold. measEnd
 * is the shared shutdown path that re-enables the toolbar, stops and releases the sender, and
 * redraws the child forms. The save buttons only prepare saveFileDialog1; the file is written in
 * its FileOk handler, in a format chosen by the extension.
 */
#region Using

using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using PHForm.Common;
using PHForm.Print;
using PHForm.Properties;
using Data.Command;
using Data.Machine;
using Data;

#endregion

namespace PHForm.Meas
{
    /// <summary>
    /// メジャメントFormクラス
    /// </summary>
    public partial class MeasForm : Form
    {
        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MeasForm()
        {
            // InitializeComponent must run first because InitializeForm makes digitDis a child of
            // this form, which needs IsMdiContainer already set.
            InitializeComponent();
            InitializeForm();
        }

        #endregion

        #region Constants

        /// <summary>
        /// フォームのフラグ
        /// </summary>
        private static class formFlg
        {
            /// <summary>
            /// All makes FormOpen open every child form; each of the other values opens just one.
            /// </summary>
            public const int All = 0;
            public const int Info = 1;
            public const int Graph = 2;
            public const int DigitalVolume = 3;
        }

        #endregion

        #region Definition

        //----------------------------------------------------
        // 定義宣言
        //---------------------------------------------------- 
        private int measCounter;
        /// <summary>
        /// iform and gform stay null until FormOpen first creates them, so code that uses them
        /// either checks for null or calls FormOpen first.
        /// </summary>
        private InfoForm iform;
        private GraphForm gform;
        /// <summary>
        /// A new sender is created on every Start; dataUpdate is subscribed to the event of that
        /// instance.
        /// </summary>
        private measSend measSender;
        /// <summary>
        /// Holds the most recent sendStart thread. measEnd and FormClosed join it, and a non-null
        /// value tells FormClosed that a run has been started at some point.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// This is the container the designer code fills; measTimer is created in it, so Dispose
        /// also disposes the timer.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created here rather than on demand, so digitDis is never null; FormOpen only has to
        /// check whether it has been disposed.
        /// </summary>
        private digitalDisplay digitDis = new digitalDisplay();
        private FileProcess WriteTempData = new FileProcess();

        /// <summary>
        /// The model is read once, when the form is constructed, and IsHighSpec later decides
        /// whether Start locks the toolbar.
        /// </summary>
        private Data.Machine.ModelFunction modelFunc= new Data.Machine.ModelFunction(MachineArchive.Model);
        /// <summary>
        /// Temp file paths for channel 1 and channel 2, at index ch - 1. An empty entry means that
        /// channel's temp file has not been created yet in this run.
        /// </summary>
        private string[] path = { "", "" };
        private FolderPath folderPath = new FolderPath();
        /// <summary>
        /// Set once a channel's display reports a hold, or when that channel delivers null. When
        /// checkHold is on, the run ends as soon as both flags are true.
        /// </summary>
        private bool ch1Hold = false;
        private bool ch2Hold = false;
       
        #endregion

        #region 初期化処理

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void InitializeForm()
        {
            //子フォームを開く(イベントハンドラで記述すると√マークがつかないため、コンストラクタ側で記述する)
            digitDis.MdiParent = this;//親フォームのmdiContainerプロパティをセットするのと同じ?
            // Manual start position stops Windows from cascading the child, so it keeps its set
            // location.
            digitDis.StartPosition = FormStartPosition.Manual; //位置固定
            digitDis.Show();
        }
        

        /// <summary>
        /// 計測条件設定フォーム表示
        /// </summary>
        private void tsBtnSetup_Click(object sender, EventArgs e)
        {
            // The true argument is passed to SettingForm's constructor, and the dialog is disposed
            // when it closes.
            using (SettingForm sform = new SettingForm(true))
            {
                sform.ShowDialog();
            }
        }

        /// <summary>
        /// form表示クリア
        /// </summary>
        private void clearForm()
        {
            // The graph form can be disposed if the user closed it, so it is checked for disposal
            // as well as null before it is cleared.
            if (gform != null && !gform.IsDisposed)
            {
                gform.graphDelete();
            }
            if (iform != null)
            {
                iform.displayClear();
            }
        }


        /// <summary>
        /// 計測スタート
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnStart_Click(object sender, EventArgs e)
        {
            // The sender gets this form so it can refer back to it, and dataUpdate becomes the
            // receiver for every result it reports.
            measSender = new measSend(this);
            measSender.myEvent += new measSend.EventHandler(dataUpdate); //イベント通知の宣言

            // Displays, graph data and the temp files from the previous run are cleared before the
            // device is started, so the new run begins empty.
            clearForm();
            GraphDataProcess.DataClear();

            //一時ファイル削除
            FileProcess.RemoveAllFiles(folderPath.TempDataFolder());

            //計測開始
            bool start = measSender.measStart();
            // If the device does not start, the method returns before the buttons, counter or
            // timer change, so the form stays idle.
            if (start==false)
            {
                return;
            }

            //ボタン制御
            if (!modelFunc.IsHighSpec || MeasconditionArchive.HoldSet != 5)
            {
                // On a high-spec model with HoldSet 5 this block is skipped, and the toolbar stays
                // enabled while the run goes on.
                tsBtnStart.Enabled = false;     //startボタン無効
                tsBtnStop.Enabled = true;       //stopボタン有効
                tsBtnSetup.Enabled = false;     //1.5.6追加
                tsBtnPrint.Enabled = false;
                tsSetupMenu.Enabled = false;
                tsBtnSave.Enabled = false;
                tsBtnOpen.Enabled = false;
                tsBtnTextSave.Enabled = false;

            }

            // After these lines the counter is 1 for the first sample. Each tick then adds one
            // before it starts the next request.
            measCounter = 0;

            for (int a = 0; a < path.Count(); a++)
            {
                // Clearing the paths makes CheckAndWriteForTmpFile create fresh temp files with
                // headers for the new run.
                path[a] = "";
            }
            measCounter++;

            //sendStartを別スレッドで起動
            Thread.Sleep(500);
            // The first request is sent here at once; the timer sends all later ones.
            thread = new Thread(measSender.sendStart);
            thread.Start();

            //間隔のバリデーションチェック
            if(MeasconditionArchive.IntervalSet < MeasconditionArchive.GetMinValue())
            {
                // The interval is raised to the minimum when it is too short, and the raised value
                // is kept for later runs.
                MeasconditionArchive.IntervalSet = MeasconditionArchive.GetMinValue();
            }
            // IntervalSet is in seconds and Interval is in milliseconds, so a setting of 3 gives
            // 3000.
            measTimer.Interval = MeasconditionArchive.IntervalSet * 1000;
            measTimer.Enabled = true;       //タイマーイベントを有効にする
            measTimer.Start();              //タイマースタート
        }

        #endregion

        #region イベントハンドラ通知先
        
        /// <summary>
        /// delegate利用でイベントを通知を受けて動作するメソッド
        /// </summary>
        /// <param name="rcvData1">ch1の受信データ</param>
        /// <param name="rcvData2">ch2の受信データ</param>
        /// <param name="ercode">エラーコード</param>
        /// <param name="specdigit">表示桁数</param>
        /// <remarks>ch1/2の受信データを制御し、表示を行います</remarks>
        public void dataUpdate(string rcvData1, string rcvData2, int ercode, int specdigit)
        {
            //NGを受けてきたら、タイマー計測をストップさせる
            if (rcvData1 == "ERROR")
            {
                // Passes true, so measEnd does not Join the sending thread. An error code of 0
                // ends the run without showing a message.
                measEnd(true);
                if (ercode != 0)
                {
                    measSend.errOutput(ercode);
                }
                return;
            }
            if (rcvData2 == "ERROR")
            {
                measEnd(true);
                if (ercode != 0)
                {
                    measSend.errOutput(ercode);
                }
                return;
            }

            //計測異常
            if ((rcvData1 == "TIMING ERROR") || (rcvData2 == "TIMING ERROR"))
            {
                // Undoes the counter step from the tick, so the next sample takes the same
                // sequence number as the one that failed.
                measCounter--;
                return;
            }

            //最初の計測であれば、displayClear
            if (measCounter == 1)
            {
                // The digital display is cleared only when the first sample of a run arrives.
                digitDis.displayClear();
            }


            if (rcvData1 != null && !ch1Hold)
            {
                // A channel is processed only while it is not held. The blank timestamp is filled
                // in before the data is displayed and stored, so every consumer sees the same
                // time.
                rcvData1 = CheckAndSetMeasurementDateTime(rcvData1);
                ch1Hold = digitDis.CH1_changeDisplay(rcvData1, specdigit);
                DataArchive.setData(rcvData1, 1, measCounter);
                if (MeasconditionArchive.checkHold == false)
                {
                    // When hold checking is off, the display's hold result is ignored and the
                    // channel stays active.
                    ch1Hold = false;
                }
            }
            else
            {
                // A null result, or a channel that is already held, counts as held, so an unused
                // channel does not stop the hold condition from being met.
                ch1Hold = true;
            }

            if (rcvData2 != null && !ch2Hold)
            {
                rcvData2 = CheckAndSetMeasurementDateTime(rcvData2);
                ch2Hold = digitDis.CH2_changeDisplay(rcvData2, specdigit);
                DataArchive.setData(rcvData2, 2, measCounter);

                if (MeasconditionArchive.checkHold == false)
                {
                    ch2Hold = false;
                }
            }
            else
            {
                ch2Hold = true;
            }

            // The selected channels are appended on every call, even when held. A held channel's
            // string skipped the timestamp step above, so it is stored as it was received.
            if (MeasconditionArchive.ch1Select)
            {
                DataArchive.CH1Data.Add(rcvData1);    //受信データを追加
                GraphDataProcess.AddMeasResult1(rcvData1);
                
                CheckAndWriteForTmpFile(1, rcvData1, measCounter);
            }
            if (MeasconditionArchive.ch2Select)
            {
                DataArchive.CH2Data.Add(rcvData2);    //受信データを追加
                GraphDataProcess.AddMeasResult2(rcvData2);

                CheckAndWriteForTmpFile(2, rcvData2, measCounter);
            }

            // The run ends only when hold checking is on and both channels are held.
            if ((MeasconditionArchive.checkHold && (ch1Hold && ch2Hold)))
            {
                measEnd(true);
            }
        }

        private void CheckAndWriteForTmpFile(int ch,string rcvData,int measCounter)
        {
            // A null result writes nothing and creates no file, so a channel that never reports
            // gets no temp file.
            if (rcvData == null) return;

            if (String.IsNullOrWhiteSpace(path[ch - 1]))
            {
                // On the first write of a run the file path is created and the header is written,
                // using this first record; every call then appends the record.
                path[ch - 1] = WriteTempData.CreateTempFilePath(ch);
                WriteTempData.writeHeadder(path[ch - 1], rcvData, ch.ToString());
            }

            WriteTempData.textDataSave_appendOne(path[ch - 1], rcvData, ch.ToString());
        }

        /// <summary>
        /// Takes a comma-separated result record and, if its timestamp field holds four spaces,
        /// puts the current date and time there. Null, empty, or records not starting with RMD or
        /// RMS are returned unchanged.
        /// </summary>
        private static string CheckAndSetMeasurementDateTime(String input)
        {
            if ((input == null) || (input.Length == 0))
            {
                return input;
            }
            string output = input;

            //コンマ区切りのリストに変換
            string[] fields = input.Split(',');

            // offset moves the timestamp index past optional leading fields. For example, an RMD
            // record with 21 fields gets offset 2, so its timestamp starts at field 8.
            int offset = 0;
            if (fields[0] == "RMD")
            {
                if (MachineArchive.HiLowSpec || fields.Length == 21)
                {
                    offset = 2; //高低規格使用時か日付と規格上下限がセットに入っていたら、2
                }
                else
                {
                    offset = 1; //簡易判定用のはずではあるが、日付しか入ってないときは、1
                }
            }
            else if (fields[0] == "RMS")
            {
                if (MachineArchive.HiLowSpec)
                {
                    offset = 3;
                }
                else
                {
                    offset = 2;
                }
            }
            else
            {
                return input;
            }

            //日時の要素が空白の場合は、現在時刻を入れる
            if (fields[offset + 6].CompareTo("    ") == 0)
            {
                DateTime dt = DateTime.Now;
                string str = Utils.DateToString(dt);

                //コンマ区切りのリストに変換
                string[] dtNow = str.Split(',');

                for (int i = 0; i < dtNow.Count(); i++)
                {
                    fields[offset + 6 + i] = dtNow[i];
                }
                // Joins the fields again with commas and no trailing comma, so the field count
                // stays the same as the input.
                output = "";
                for (int i = 0; i < fields.Count() - 1; i++)
                {
                    output += fields[i] + ',';
                }
                output += fields[fields.Count() - 1];
            }

            return output;
        }

        /// <summary>
        /// 計測ストップ
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnStop_Click(object sender, EventArgs e)
        {
            // Passes false, so measEnd waits for the current sendStart thread to finish.
            measEnd(false);
        }

        /// <summary>
        /// 計測終了
        /// </summary>
        /// <param name="isInvoke">DelegateやMethodInvokerからのメソッド呼び出しの場合はtrueとし、Joinによる処理停止を行わない。</param>
        /// <remarks>通常メソッドは呼び出し元のスレッドで処理されるが、WinFormアプリケーション全体のメインスレッドで処理させたい時に使われる。</remarks>
        private void measEnd(bool isInvoke)
        {
            // The timer is stopped first so no new sendStart thread can start while the run is
            // shutting down.
            measTimer.Stop();       //タイマーストップ
            measTimer.Enabled = false;
            //ボタン制御
            tsBtnStart.Enabled = true;      //startボタン有効
            tsBtnStop.Enabled = false;       //stopボタン無効
            tsBtnSetup.Enabled = true;      //1.5.6追加
            tsBtnPrint.Enabled = true;
            tsSetupMenu.Enabled = true;
            tsBtnSave.Enabled = true;
            tsBtnOpen.Enabled = true;
            tsBtnTextSave.Enabled = true;
            // stopMeas comes before Join so the running sendStart can return. offLine runs only
            // after the wait, when no request thread is using the sender.
            measSender.stopMeas();          //エラー中断リセット
            if (isInvoke == false)
            {
                thread.Join();  //スレッド計測停止までここで待機。無限ループとかで待機しなくなる防止
            }
            measSender.offLine();

            // Hold flags are reset so the next run starts with both channels active.
            ch1Hold = false;
            ch2Hold = false;

            GraphDataProcess.FinishMeasResult();

            // Ensures iform and gform exist and are not disposed before the refresh calls below
            // use them.
            FormOpen(formFlg.All);
            digitDis.DeleteInterval();
            iform.displayClear();
            // Clears the temp-file data once the run's display is rebuilt.
            WriteTempData.fileDataClear();
            iform.basicData();
            gform.GraphDrawing(true);
            iform.displayData();
        }

        /// <summary>
        /// プリント実行
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnPrint_Click(object sender, EventArgs e)
        {
            //プリント情報セット
            List<string> prtLeft = new List<string>();
            List<string> prtRight = new List<string>();

            // Each side is filled in its own try. A missing entry, or a null iform, stops that
            // side where it is, and printing still goes ahead with whatever was added.
            try
            {
                prtLeft.Add(iform.PrintDataInfo[0]);
                prtLeft.Add(iform.PrintDataMeas[0]);
                prtLeft.Add(iform.PrintDataCalib[0]);
            }
            catch
            { }

            try
            {
                prtRight.Add(iform.PrintDataInfo[1]);
                prtRight.Add(iform.PrintDataMeas[1]);
                prtRight.Add(iform.PrintDataCalib[1]);
            }
            catch
            { }

            // Both lists go to PrintForm, which shows a preview, and the form is disposed
            // afterwards.
            using (PrintForm pform = new PrintForm(prtLeft, prtRight))
            {
                pform.Preview();
            }
        }
        
        #endregion

        #region タイマーイベント処理

        /// <summary>
        /// タイマーイベント
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void measTimer_Tick(object sender, EventArgs e)
        {
            //65000件を超えたら表示フリーズするので、強制的にMEASを終了させる
            if (measCounter == 65000)
            {
                // Passes false, so this joins the thread that was started for the last sample
                // before the message is shown.
                measEnd(false);
                int errCode = -45;
                string msg = ErrorOutput.ErrCode(errCode);
                MessageBox.Show(msg, Resources.ErrorInformation,
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Raised before the new thread starts, so the data reported by that thread is stored
            // under the new sequence number.
            measCounter++;
            thread = new Thread(measSender.sendStart);
            thread.Start();
        }

        #endregion

        #region メニュー/ボタンイベント処理

        /// <summary>
        /// 計測情報メニュー処理
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsMeasInfoMenu_Click(object sender, EventArgs e)
        {
            // Opens or reuses the info form, then reloads its base data and the measurement data.
            FormOpen(formFlg.Info);
            iform.basicData();
            iform.displayData();
            
        }

        /// <summary>
        /// グラフメニュー処理
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsGraphMenu_Click(object sender, EventArgs e)
        {
            // The graph is drawn with false here; measEnd passes true after a run.
            FormOpen(formFlg.Graph);
            gform.GraphDrawing(false);
        }

        /// <summary>
        /// 計測値メニュー処理
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsMeasValueMenu_Click(object sender, EventArgs e)
        {
            FormOpen(formFlg.DigitalVolume);
        }

        /// <summary>
        /// フォームを開きます
        /// </summary>
        /// <param name="index">フォームのフラグ</param>
        private void FormOpen(int index)
        {
            //計測情報はすでに開いているか判断
            if ((index == formFlg.Info) || (index == formFlg.All))
            {
                // A new child is created only when none exists or the old one was closed. An open
                // child is left as it is, with its position and contents unchanged.
                if (iform == null)
                {
                    iform = new InfoForm();
                    iform.MdiParent = this;
                    iform.StartPosition = FormStartPosition.Manual; //位置固定
                    iform.SetBounds(0, 0, 450, 550);
                    iform.Show();
                }
                else if (iform.IsDisposed == true)
                {
                    iform = new InfoForm();
                    iform.MdiParent = this;
                    iform.StartPosition = FormStartPosition.Manual; //位置固定
                    iform.SetBounds(0, 0, 450, 550);
                    iform.Show();
                }
            }
            //グラフはすでに開いているか判断
            if ((index == formFlg.Graph) || (index == formFlg.All))
            {
                if (gform == null)
                {
                    gform = new GraphForm(this);
                    gform.MdiParent = this;
                    gform.StartPosition = FormStartPosition.Manual; //位置固定
                    gform.SetBounds(400, 0, 400, 500);
                    gform.Show();
                }
                else if (gform.IsDisposed == true)
                {
                    gform = new GraphForm(this);
                    gform.MdiParent = this;
                    gform.StartPosition = FormStartPosition.Manual; //位置固定
                    gform.SetBounds(400, 0, 400, 500);
                    gform.Show();
                }
            }
            //計測値はすでに開いているか判断
            if ((index == formFlg.DigitalVolume) || (index == formFlg.All))
            {
                // digitDis is never null, so only disposal is checked; a recreated display gets
                // fixed bounds, unlike the one made at startup.
                if (digitDis.IsDisposed == true)
                {
                    digitDis = new digitalDisplay();
                    digitDis.MdiParent = this;//親フォームのmdiContainerプロパティをセットするのと同じ?
                    digitDis.StartPosition = FormStartPosition.Manual; //位置固定
                    digitDis.SetBounds(100, 0, 420, 500);
                    digitDis.Show();
                }
            }
        }

        #endregion

        #region おまけファイル処理

        /// <summary>
        /// ファイルセーブ
        /// </summary>
        /// <remarks>計測日でファイル作成</remarks>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnSave_Click(object sender, EventArgs e)
        {
            //計測日のファイル名を作成
            if (DataArchive.CH1Data.Count > 0)
            {
                // The default file name comes from the CalibDate of the last stored CH1 record,
                // else of the last CH2 record, else the current time, formatted as 12 digits down
                // to the minute.
                MeasResult data = MeasResult.CreateInstance(MachineArchive.Model, DataArchive.CH1Data[DataArchive.CH1Data.Count - 1]);
                saveFileDialog1.FileName = data.CalibDate.ToString("yyyyMMddHHmm");
            }
            else if (DataArchive.CH2Data.Count > 0)
            {
                MeasResult data2 = MeasResult.CreateInstance(MachineArchive.Model, DataArchive.CH2Data[DataArchive.CH2Data.Count - 1]);
                saveFileDialog1.FileName = data2.CalibDate.ToString("yyyyMMddHHmm");
            }
            else
            {
                saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMddHHmm");
            }

            //いらないといえばいらないが、後々やりやすいのでのこす
            saveFileDialog1.Filter = "msd|*.msd";
            // The dialog's result is ignored; saving happens only in saveFileDialog1_FileOk, which
            // runs only when a file is accepted.
            saveFileDialog1.ShowDialog();
        }

        /// <summary>
        /// formが閉じた時に行う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeasForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A null thread means no run was ever started, so there is no sender to stop.
            // Otherwise the same stop, Join and offLine order as in measEnd is used.
            if (thread != null)
            {
                measSender.stopMeas();
                thread.Join();
                measSender.offLine();
                measTimer.Stop();       //タイマーストップ
                measTimer.Enabled = false;
            }
            try
            {
                //usbのインスタンス解放
                UsbInterface.usbClose();
            }
            catch
            {
            }
            
            GraphDataDelete();
        }

        /// <summary>
        /// グラフ用データ削除
        /// </summary>
        private void GraphDataDelete()
        {
            // Clears the chart image and the graph data when the form closes.
            ChartImage.SaveImage = null;
            GraphDataProcess.DataClear();
        }
       
        /// <summary>
        /// ファイルオープン
        /// </summary>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnOpen_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "msd|*.msd";
            // Clearing FileName makes a cancelled dialog leave FileNames empty, so the load below
            // is skipped.
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();

            BinaryFile aBinaryFile = new BinaryFile();
            string[] fileNames = openFileDialog1.FileNames;
            BinaryFile.FILERES ret;
            List<String> fileData = null;

            try
            {
                if (fileNames.Length != 0)
                {
                    // Only the first selected file is loaded. A LoadFile failure returns without a
                    // message, while a wrong type or any exception shows error -49.
                    ret = aBinaryFile.LoadFile(fileNames[0], out fileData);
                    if (ret != BinaryFile.FILERES.SUCCEEDED)
                    {
                        return;
                    }

                    if (!DataArchive.CheckType(fileData))
                    {
                        MessageBox.Show(ErrorOutput.ErrCode(-49), Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        return;
                    }

                    // The info display is cleared before the archive is replaced, then every child
                    // form is opened and redrawn from the loaded data.
                    if (iform != null)
                    {
                        iform.displayClear();
                    }
                    DataArchive.FromBinData(fileData);
                    WriteTempData.fileDataClear();
                    FormOpen(formFlg.All);
                    iform.basicData();
                    iform.displayData();
                    gform.GraphDrawing(false);
                }
                return;
            }
            catch
            {
                MessageBox.Show(ErrorOutput.ErrCode(-49), Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// ファイルセーブ形式指定
        /// </summary>
        /// <remarks>拡張子指定でセーブ出力を変更</remarks>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // saved stays false unless a save returned SUCCEEDED. An exception also leaves it
            // false and shows the failure message.
            bool saved = false;
            try
            {
                FileProcess aFileProcess = new FileProcess();
                // The extension of the accepted name picks the format, and both save buttons share
                // this dialog, so the Filter set by the button decides what gets written.
                string fileName = saveFileDialog1.FileName;
                BinaryFile.FILERES errComp = BinaryFile.FILERES.SUCCEEDED;

                DialogResult result;
                string path1 = null;
                string path2 = null;


                // A null name returns from inside the try before the saved check runs, so no
                // failure message is shown.
                if(fileName == null)
                {
                    return;
                }

                //バイナリセーブ
                if ((fileName != "") && ((fileName.Split('.')).Last().ToLower() == "msd"))
                {
                    errComp = aFileProcess.BinarySave(
                        fileName, DataArchive.CH1Data, DataArchive.CH2Data,
                        DataArchive.CH1Calibration, DataArchive.CH2Calibration);


                }
                //テキストセーブ
                else if ((fileName != "") && ((fileName.Split('.')).Last().ToLower() == "csv"))
                {
                    // The two files are written next to the chosen name with a channel suffix, so
                    // report.csv becomes report_CH1.csv and report_CH2.csv.
                    path1 = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileNameWithoutExtension(fileName) + "_CH1.csv";
                    path2 = Path.GetDirectoryName(fileName) + "\\" + Path.GetFileNameWithoutExtension(fileName) + "_CH2.csv";

                    if (File.Exists(path1) || File.Exists(path2))
                    {
                        result = MessageBox.Show(Resources.FileExist,
                            Resources.Warning, MessageBoxButtons.OKCancel);

                        // Cancel returns before the saved check, so no failure message is shown.
                        if (result == DialogResult.Cancel)
                        {
                            return;
                        }

                    }

                    // Only selected channels are written, and errComp keeps the first failure.
                    if (MeasconditionArchive.ch1Select)
                    {
                        errComp = WriteTempData.textDataSave_all(path1, DataArchive.CH1Data, "1");
                    }
                    if (MeasconditionArchive.ch2Select)
                    {
                        BinaryFile.FILERES errComp2 = WriteTempData.textDataSave_all(path2, DataArchive.CH2Data, "2");
                        if (errComp == BinaryFile.FILERES.SUCCEEDED)
                        {
                            errComp = errComp2;
                        }
                    }

                }
                // Any other extension writes nothing.
                else
                {
                    errComp = BinaryFile.FILERES.FILE_SAVE_FAILED;
                }

                if (errComp == BinaryFile.FILERES.SUCCEEDED)
                {
                    saved = true;
                }

            }
            catch
            { }
            if (!saved)
            {
                MessageBox.Show(Resources.FileSaveFailed, Resources.Warning,
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// テキストファイルセーブ
        /// </summary>
        /// <remarks>.CSV拡張子でファイルsave</remarks>
        /// <param name="sender">イベント通知対象</param>
        /// <param name="e">イベント情報</param>
        private void tsBtnTextSave_Click(object sender, EventArgs e)
        {
            //計測日のファイル名を作成
            if (DataArchive.CH1Data.Count > 0)
            {
                MeasResult data = MeasResult.CreateInstance(MachineArchive.Model, DataArchive.CH1Data[DataArchive.CH1Data.Count - 1]);
                saveFileDialog1.FileName = data.CalibDate.ToString("yyyyMMddHHmm");
            }
            else if (DataArchive.CH2Data.Count > 0)
            {
                MeasResult data2 = MeasResult.CreateInstance(MachineArchive.Model, DataArchive.CH2Data[DataArchive.CH2Data.Count - 1]);
                saveFileDialog1.FileName = data2.CalibDate.ToString("yyyyMMddHHmm");
            }
            else
            {
                saveFileDialog1.FileName = DateTime.Now.ToString("yyyyMMddHHmm");
            }

            // Same default name as the binary save, but the csv filter sends the FileOk handler
            // down the text branch.
            saveFileDialog1.Filter = "csv|*.csv";
            saveFileDialog1.ShowDialog();
        }
        #endregion

        #region Dispose処理

        /// <summary>
        /// Resharper(Dispose処理)
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when nothing was added to it; otherwise disposing it disposes
            // measTimer along with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }

}
