/*
 * Reads stored measurement records from a connected instrument over RS or USB and passes each
 * reply to the screen. sendStart first calls memoryStart, which checks the settings, opens the
 * link, switches the device to connection mode and reads the record count. It then calls
 * dataRequest, which asks for one record at a time and raises myEvent through Control.Invoke with
 * each reply, then with "END" or "ERROR". Another thread can call setRunning(false) to stop the
 * loop between records. The stop flag and the error code share lockObject, and getError reads the
 * last code.
 */
using System;
using System.Windows.Forms;
using Data.Command;
using Data.Machine;

namespace PHForm.Mem
{
    class memorySend
    {
        #region メンバ変数

        /// <summary>
        /// Set in memoryStart from the device's reply and used by dataRequest as the last record
        /// number; a count of zero makes memoryStart fail with -46.
        /// </summary>
        private int memoNum;            //メモリー件数
        /// <summary>
        /// A field rather than a local, so a pass that builds no new command sends the previous one
        /// again.
        /// </summary>
        private string memReqCmd;
        /// <summary>
        /// Built in memoryStart; dataRequest reads it to choose the command form, so memoryStart
        /// must run first.
        /// </summary>
        private ModelFunction mod;
        

        //画面へのイベントハンドラ（デリゲート）
        public delegate void EventHandler(string rcvData);

        //イベントハンドラ
        private EventHandler handlers = null;

        //メッセージイベントハンドラ
        public event EventHandler myEvent
        {
            // Subscribers are combined into handlers, which are called through cnt.Invoke so that
            // they run on the UI thread.
            add { this.handlers += value; }//サブスクリプションが登録される
            remove { this.handlers -= value; }
        }

        /// <summary>
        /// Holds the last error code, which is 0 when no error has been set; it is read and written
        /// only under lockObject.
        /// </summary>
        private int errCode;
        /// <summary>
        /// The form whose thread runs every myEvent call made through Invoke.
        /// </summary>
        private Control cnt;

        /// <summary>
        /// true means keep going. setRunning(false) asks the running transfer to stop.
        /// </summary>
        private bool running = true;
        /// <summary>
        /// Guards both running and errCode, so setRunning, setError and getError can be called from
        /// different threads.
        /// </summary>
        private Object lockObject = new Object();

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mainThreadForm">画面</param>
        public memorySend(Control mainThreadForm)
        {
            cnt = mainThreadForm;
        }

        #endregion





        #region 前処理

        /// <summary>
        /// メモリーデータ送信制御
        /// </summary>
        public void sendStart()
        {
            // Clears the previous run's code, so getError reports only this run.
            this.setError(0);

            bool started = this.memoryStart();
            if (started == false)
            {
                // memoryStart has already stored the error code, so the screen only gets "ERROR"
                // and no record is requested.
                cnt.Invoke(this.handlers, new object[] { "ERROR" });
                return;
            }
            this.dataRequest(started);
        }

        /// <summary>
        /// メモリー開始前処理…機器通信設定、通信要否設定、共通通信…待受け指令数データ要求、モデル判断
        /// </summary>
        public bool memoryStart()
        {
            string rcvBuff = null;

            // If neither RsCon nor UsbCon is set, this value is never replaced, and it becomes the
            // error code.
            int result = -50;

            string sndBuff = null;

            //機器通信設定
            if (!checkSetting.checkInfo())
            {
                this.setError(-41);
                return false;
            }

            if (ConnectionArchive.RsCon)
            {
                // On RS the port is confirmed and opened before the serial query, and an open
                // failure code is returned as it is.
                RsInterface.rsPortcomfirm(ConnectionArchive.PortNum);
                result = RsInterface.rsOpen();
                if (result != 0)
                {
                    this.setError(result);
                    return false;
                }
                result = setinfoConnection_rs.getSerialSeries_rs(false);
            }
            else if (ConnectionArchive.UsbCon)
            {
                result = setinfoConnection_usb.getSerialSeries_usb(false);
            }

            if (result != 0)
            {
                this.setError(result);
                return false;
            }
            rcvBuff = null;


            //［共通通信］設定変更要求
            sndBuff = MakeControl.Connect(true);
            // Failures before this point return without offLine; from the next request on, each
            // failure sends the offline command, because the device has accepted connection mode.
            result = this.sendReceive(sndBuff, ref rcvBuff, 2);
            if (result != 0)
            {
                this.setError(result);
                return false;
            }
            rcvBuff = null;


            //［共通通信］データ要求…待受け指令数
            memoNum = 0;
            sndBuff = MakeRequest.ReqMemCnt();
            result = this.sendReceive(sndBuff, ref rcvBuff, 2);
            if (result != 0)
            {
                this.setError(result);
                this.offLine();
                return false;
            }

            try
            {
                // An exception while parsing the count is turned into error -12.
                memoNum = ResReqOther.GetMemCnt(rcvBuff);
            }
            catch
            {
                this.setError(-12);
                this.offLine();
                return false;
            }

            if (memoNum == 0)
            {
                this.setError(-46);
                this.offLine();
                return false;
            }
            MemForm.ProgMax = this.memoNum;

            rcvBuff = null;

            // The model's capabilities are read once here and decide the command form for every
            // record.
            mod = new ModelFunction(MachineArchive.Model);
            MachineArchive.HiLowSpec = mod.IsHighSpec;

            //データクリア
            MemDataArchive.clearCalibData();

            return true;
        }
        #endregion


        /// <summary>
        /// ［通信中受付の指令］データ要求&受信データ編集&受信データ集計
        /// </summary>
        /// <param name="started"></param>
        private void dataRequest(bool started)
        {
            string rcvBuff;
            string message = null;

            int result = 0;
            // Holds 2 when the next two-channel request is for channel 1, and 1 when it is for
            // channel 2.
            int chFlag = 2;

            for (int i = 1; i <= this.memoNum; i++)
            {
                // The stop flag is read under the same lock that setRunning writes under. It is
                // checked once per request, so a stop takes effect between records and never in
                // the middle of an exchange.
                lock (this.lockObject)
                {
                    if (this.running == false)
                    {
                        message = "END";
                        break;
                    }
                }

                // The record number is zero-padded to four digits, e.g. record 7 gives "R,MS,0007"
                // and record 42 gives "R,MS,0042". Above 2000 no prefix is built, and memReqCmd
                // keeps the value from the previous pass.
                string prefix = null;
                if (i < 10)
                    prefix = "R,MS,000";
                else if (i < 100)
                    prefix = "R,MS,00";
                else if (i < 1000)
                    prefix = "R,MS,0";
                else if (i <= 2000)
                    prefix = "R,MS,";

                if (prefix != null)
                {
                    if (this.mod.IsHighSpec)//上位
                    {
                        memReqCmd = prefix + i;
                    }
                    else if (this.mod.Ch1Available && !this.mod.Ch2Available)//1ch
                    {
                        memReqCmd = prefix + i + ",1";
                    }
                    else if (this.mod.Ch1Available && this.mod.Ch2Available)//2ch
                    {
                        // Each record is asked for twice. With memoNum 1: i=1 sends "R,MS,0001,1"
                        // and drops i to 0; the loop raises it back to 1 and sends "R,MS,0001,2";
                        // then i equals memoNum and the loop ends.
                        if (chFlag == 2)
                        {
                            memReqCmd = prefix + i + ",1";
                            chFlag = 1;
                            i--;
                        }
                        else if (chFlag == 1)
                        {
                            memReqCmd = prefix + i + ",2";
                            chFlag = 2;
                        }
                    }
                    else if (!this.mod.Ch1Available && this.mod.Ch2Available)
                    {
                        memReqCmd = prefix + i + ",1";
                    }
                }

                rcvBuff = null;
                // One attempt per record; a failure ends the whole transfer with "ERROR".
                result = this.sendReceive(memReqCmd, ref rcvBuff, 1);
                if (result != 0)
                {
                    this.setError(result);
                    message = "ERROR";
                    break;
                }

                message = rcvBuff;

                try
                {
                    // The raw reply goes to the subscribers. Invoke waits for them to return, so
                    // the next request waits for the screen.
                    cnt.Invoke(this.handlers, new object[] { message });
                }
                catch
                {
                    this.setError(-47);
                    message = "ERROR";
                    break;
                }

                // In two-channel mode, i was lowered after the channel 1 request, so END comes
                // only after channel 2 of the last record.
                if (i == memoNum)
                {
                    message = "END";
                    break;
                }
            }

            // The device is set offline before the final event. Exceptions are ignored, so this
            // method returns normally.
            if (message == "END" || message == "ERROR")
            {
                try
                {
                    this.offLine();
                    cnt.Invoke(this.handlers, new object[] { message });
                }
                catch { }
            }

            if (memoNum == 0)
            {
                message = "ERROR";
                this.offLine();
                try
                {
                    cnt.Invoke(this.handlers, new object[] { message });            //イベントハンドラを呼ぶ
                }
                catch { return; }
            }

            // When started is true, offLine runs again even if it already ran for END or ERROR, so
            // the offline command can be sent twice.
            if (started)
            {
                offLine();
            }
        }

        #region 停止制御

        /// <summary>
        /// 停止制御処理
        /// </summary>
        /// <param name="running"></param>
        public void setRunning(bool running)
        {
            // Can be called from the screen thread while dataRequest runs on another thread.
            lock (this.lockObject)
            {
                this.running = running;
            }
        }
        #endregion

        #region 切断
        /// <summary>
        /// Sends the connect(false) command with up to three attempts and returns its result code;
        /// the reply is not used.
        /// </summary>
        public int offLine()
        {
            string rcvBuff = null;
            string sndBuff = MakeControl.Connect(false);        //Off-line
            return this.sendReceive(sndBuff, ref rcvBuff, 3);
        }
        #endregion

        #region 送信データ送受信

        /// <summary>
        /// 送信データ送受信
        /// </summary>
        /// <param name="sndBuff">送信データ</param>
        /// <param name="rcvBuff">受信データ</param>
        /// <param name="roop">処理回数</param>
        /// <returns>送信結果(0=成功、0以外=エラー・コード)</returns>
        private int sendReceive(string sndBuff, ref string rcvBuff, int roop)
        {
            // The user ID is added once, before the attempts, so each retry sends the same text.
            sndBuff = UserID.CheckAndAddUserID(sndBuff, MachineArchive.Model);    //ユーザIDチェック

            int result = 0;

            for (int i = 0; i < roop; i++)
            {
                result = 0;
                if (ConnectionArchive.RsCon)
                {
                    //通信ポートOpen
                    RsInterface.rsPortcomfirm(ConnectionArchive.PortNum);
                    // On RS the port is opened on each attempt. An open failure returns at once,
                    // with no further attempts.
                    result = RsInterface.rsOpen();
                    if (result != 0)
                        return result;                  //通信Open失敗
                    result = RsInterface.rsCommunicate(sndBuff, ref rcvBuff);
                }
                else if (ConnectionArchive.UsbCon)
                {
                    result = UsbInterface.usbCommunicate(sndBuff, ref rcvBuff);
                }

                // For commands starting with "C,OL", the reply is left as received.
                if (!sndBuff.StartsWith("C,OL"))
                {
                    rcvBuff = UserID.CheckAndRemoveUserID(rcvBuff, MachineArchive.Model);     //ユーザIDチェック
                }

                // A transport success whose reply starts with "ER" becomes the code from
                // CheckResponse.CheckError; a nonzero code leads to another attempt.
                if (result == 0 && rcvBuff.StartsWith("ER"))
                {
                    result = CheckResponse.CheckError(rcvBuff);        //受信データのエラーチェック
                }
                if (result == 0)
                    return result;
            }
            // If every attempt fails, the last attempt's code is returned; with roop 2, two
            // failures return the second failure's code.
            return result;
        }
        #endregion

        #region 校正値データ送信要求
        /// <summary>
        /// 校正値データ送信要求
        /// </summary>
        /// <param name="mode">測定モード</param>
        /// <param name="ch">チャンネル</param>
        /// <returns>送信パターン</returns>
        private string requestCommand(MeasMode mode, byte ch)
        {
            string rcvBuff = null;
            // Only PH, Ion and ORP use ch. Any other mode not listed gives null.
            switch (mode)
            {
                case MeasMode.PH:
                    rcvBuff = MakeRequest.ReqCalibPH(ch);
                    break;

                case MeasMode.Ion:
                    rcvBuff = MakeRequest.ReqCalibIon(ch);
                    break;

                case MeasMode.COND:
                    rcvBuff = MakeRequest.ReqCalibCond();
                    break;

                case MeasMode.ORP:
                    rcvBuff = MakeRequest.ReqCalibORP(ch);
                    break;
                case MeasMode.Sali:
                    rcvBuff = MakeRequest.ReqCalibSali();
                    break;
                case MeasMode.DO:
                    rcvBuff = MakeRequest.ReqCalibDO();
                    break;
                default:
                    rcvBuff = null;
                    break;
            }

            return rcvBuff;
        }
        #endregion

        #region 処理エラー
        /// <summary>
        /// 処理エラー
        /// </summary>
        /// <param name="er">エラーコード</param>
        private void setError(int er)
        {
            lock (this.lockObject)
            {
                this.errCode = er;
            }
        }
        #endregion

        #region エラー確認
        public int getError()
        {
            int result = 0;
            lock (this.lockObject)
            {
                // The code is copied under the lock and returned after it is released.
                result = this.errCode;
            }
            return result;
        }
        #endregion

    }
}
