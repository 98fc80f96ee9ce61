/*
 * Runs a measurement session with an instrument over RS-232C or USB. measStart checks the
 * settings, identifies the device, sends CONNECT, picks channels, sets the measurement modes,
 * reads calibration data and starts measuring. It also fills rmdCh and specdigit, which each later
 * sendStart cycle uses. Every exchange goes through sendReceive, which adds and strips a user ID
 * and retries while an error code comes back. dataRequest passes the per-channel replies to
 * subscribers on the control's thread. stopMeas sets a flag that polling reads under lockObject,
 * and offLine sends break commands followed by CONNECT(false).
 */
using System;
using System.Threading;
using Data;
using Data.Machine;
using System.Windows.Forms;
using Data.Command;

namespace PHForm.Meas
{
    /// <summary>
    /// 測定送信用のスレッドクラス
    /// </summary>
    class measSend
    {
        /// <summary>
        /// Static, so it is shared by every measSend instance: sendStart holds it for a whole
        /// polling cycle, and no two cycles of any instance overlap.
        /// </summary>
        private static object measLock = new object(); 
        /// <summary>
        /// Subscribers receive the CH1 and CH2 reply strings (null for an unpolled channel, or
        /// "ERROR" / "TIMING ERROR"), the last error code from dataRequest, and specdigit.
        /// </summary>
        public delegate void EventHandler(string rcvData1, string rcvData2, int ercode, int spec);
        /// <summary>
        /// Backing delegate for myEvent, which dataRequest invokes directly through cnt.Invoke
        /// rather than by raising the event.
        /// </summary>
        EventHandler handlers;

        /// <summary>
        /// イベントメソッドの登録はイベントハンドラー配列を使用
        /// </summary>
        public event EventHandler myEvent
        {
            add
            {
                // The lock-free add and remove: the combined delegate is published only if
                // handlers has not changed since it was read. Otherwise the loop retries with the
                // newer value, so concurrent subscribers are never lost.
                EventHandler handler = handlers;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler updated = (EventHandler)System.Delegate.Combine(comparand, value);
                      //Compares handlers with comparand and, if they are equal, replaces handlers with the new method.
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref handlers, updated, comparand);
                }
                while ((object)handler != (object)comparand);
            }
            // Mirrors add using Delegate.Remove; removing a handler that is not in the list leaves
            // the list unchanged, and the loop still ends after one successful exchange.
            remove
            {
                EventHandler handler = handlers;
                EventHandler comparand;
                do
                {
                    comparand = handler;
                    EventHandler updated = (EventHandler)System.Delegate.Remove(comparand, value);
                      //Compares handlers with comparand and, if they are equal, replaces handlers with the new method.
                    handler = System.Threading.Interlocked.CompareExchange<EventHandler>(ref handlers, updated, comparand);
                }
                while ((object)handler != (object)comparand);
            }
        }

        /// <summary>
        /// Starts at 3 and is overwritten by measStart with 0 (both channels), 1 or 2; it is the
        /// value passed to SetIndCh.
        /// </summary>
        byte ch = 3;
        /// <summary>
        /// Request strings for polling, built by measStart: index 0 polls CH1 and index 1 polls
        /// CH2, and a null entry makes dataRequest skip that slot.
        /// </summary>
        string[] rmdCh = new string[2];
        /// <summary>
        /// Built from MachineArchive.Model when the object is created; measStart relies on this
        /// instance for the spec and channel checks until it rebuilds it after calibration.
        /// </summary>
        Data.Machine.ModelFunction modelFunc = new Data.Machine.ModelFunction(Data.Machine.MachineArchive.Model);

        /// <summary>
        /// データ通信をロックするオブジェクト
        /// </summary>
        object lockObject = new object();  
        /// <summary>
        /// how much digit Spec have in case of low spec
        /// </summary>
        int specdigit;  
        /// <summary>
        /// 一時停止リクエストを保持する変数
        /// </summary>
        bool stopRequest;
        /// <summary>
        /// 呼び出し元のメインスレッドクラスのインスタンスを保持。
        /// (イベントハンドラー作用時のデリゲート用参照)
        /// </summary>
        System.Windows.Forms.Control cnt;

        /// <summary>
        /// コンストラクニメソッド
        /// </summary>
        /// <param name="mainThreadForm">MainThreadクラスのインスタンス</param>
        public measSend(System.Windows.Forms.Control mainThreadForm)
        {
            // Kept both to marshal subscriber calls onto this control's thread with Invoke and to
            // skip that call once the control is disposed.
            this.cnt = mainThreadForm;
        }


        /// <summary>
        /// サーバーに対して送信受信を行うメソッド
        /// </summary>
        /// <param name="sndBuff">送信文字列(ref型)</param>
        /// <param name="rcvBuff">受信文字列(ref型)</param>
        /// <param name="roop">送信試行回数</param>
        int sendReceive(string sndBuff, ref string rcvBuff, int roop)
        {
            // If roop is 0 the loop never runs, and 0 is returned without sending anything.
            int res = 0;
            // The user ID is added once, before the loop, so every retry sends the same string.
            sndBuff = UserID.CheckAndAddUserID(sndBuff, MachineArchive.Model);

            for (int i = 0; i < roop; i++)
            {
                res = 0;
                if (ConnectionArchive.RsCon)
                {    /* 接続先がRS232Cの場合は、接続してからデータ送受信  */
                    // On RS-232C the port is confirmed and opened on every attempt; an open
                    // failure returns at once, with no further retries.
                    RsInterface.rsPortcomfirm(ConnectionArchive.PortNum);
                    res = RsInterface.rsOpen();
                    if (res != 0)
                    {
                        return res;
                    }
                    res = RsInterface.rsCommunicate(sndBuff, ref rcvBuff);
                }
                else if (ConnectionArchive.UsbCon)
                {  /* 接続先がUSBの場合は、接続後データ送受信 */
                    res = UsbInterface.usbCommunicate(sndBuff, ref rcvBuff);
                }
                // Replies to commands starting with "C,OL" keep their user ID; all other replies
                // have it stripped before the error check.
                if (!sndBuff.StartsWith("C,OL"))
                {
                    rcvBuff = UserID.CheckAndRemoveUserID(rcvBuff, MachineArchive.Model);
                }
                // A transport success whose reply starts with "ER" is converted into an error
                // code, so a device-reported error also triggers a retry.
                if (res == 0 && rcvBuff.StartsWith("ER"))
                {
                    res = CheckResponse.CheckError(rcvBuff);
                }

                // Retries only while the code is nonzero. For example, with roop = 2, a first
                // reply "ER.." that CheckError maps to nonzero is followed by one more attempt,
                // and that second result is returned.
                if (res != 0) continue;
                else break;
            }
            return res;
        }

        /// <summary>
        /// meassendの測定Modeに対応したcal取得リクエスト文字列を返却
        /// </summary>
        /// <param name="mode">測定Mode</param>
        /// <param name="ch">ch</param>
        /// <param name="model">装置モデル名</param>
        /// <returns>リクエスト文字列</returns>
        string requestCommand(MeasMode mode, byte ch, Model model)
        {
            // Returns null when no calibration request applies, and measStart then leaves that
            // channel's calibration as null.
            string cmd = null;

            switch (mode)
            {
                case MeasMode.PH:
                    cmd = MakeRequest.ReqCalibPH(ch);
                    break;

                case MeasMode.Ion:
                    cmd = MakeRequest.ReqCalibIon(ch);
                    break;

                // The COND, salinity and DO requests take no channel argument, so both channels
                // produce the same command for these modes.
                case MeasMode.COND:
                    cmd = MakeRequest.ReqCalibCond();
                    break;

                case MeasMode.ORP:
                    cmd = MakeRequest.ReqCalibORP(ch);
                    break;

                case MeasMode.Sali:
                    // Salinity only gets a request on models with salt calibration; otherwise cmd
                    // stays null.
                    if (ModelFunction.HasSaltCalib(model))
                    cmd = MakeRequest.ReqCalibSali();
                    break;

                case MeasMode.DO:
                    cmd = MakeRequest.ReqCalibDO();
                    break;

                default:
                    cmd = null;
                    break;
            }
            return cmd;
        }

        /// <summary>
        /// メッセージボックスにエラーメッセージを表示するメソッド
        /// </summary>
        /// <param name="er">エラーコード</param>
        public static void errOutput(int er)
        {
            // Turns the code into display text and shows a modal error box; it is called from the
            // polling paths as well as from measStart.
            string errstr = ErrorOutput.ErrCode(er);
            MessageBox.Show(errstr, Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// データ送受信の準備ができているかを判定
        /// データ送受信のリクエスト文字列を送信・受信
        /// </summary>
        /// <returns>成否</returns>
        public bool measStart()
        {
            string rcvBuff = null;
            // Stays at its initial value only if neither RS-232C nor USB is selected; that nonzero
            // value then ends the start at the series check below.
            int errorCode = -50;
            string reqCmd = null;

            // These two setting checks run before any communication, so a failure here needs no
            // offLine.
            if (!checkSetting.checkInfo())
            {
                errOutput(-41);
                return false;
            }

            if (!checkSetting.checkMeasinfo())
            {
                errOutput(-44);
                return false;
            }

            if (ConnectionArchive.RsCon)
            {    /* 接続先がRS232Cの場合は、接続してからデータ送受信  */
                RsInterface.rsPortcomfirm(ConnectionArchive.PortNum);
                // RS-232C opens the port here before the series query; USB goes straight to its
                // query.
                errorCode = RsInterface.rsOpen();
                if (errorCode != 0)
                {
                    errOutput(errorCode);
                    return false;
                }
                // As on USB, a failed series query ends the start with its error.
                errorCode = setinfoConnection_rs.getSerialSeries_rs(false);
            }
            else if (ConnectionArchive.UsbCon)
            {  /* 接続先がUSBの場合は、接続後データ送受信 */

                errorCode = setinfoConnection_usb.getSerialSeries_usb(false);
            }
            if (errorCode != 0)
            {
                errOutput(errorCode);
                return false;
            }

            // Recorded so that offLine, which may run later, picks the high-spec or low-spec break
            // commands.
            MachineArchive.HiLowSpec = modelFunc.IsHighSpec;

            /* CONNECT送信  */
            rcvBuff = null;
            reqCmd = MakeControl.Connect(true);
            // CONNECT is tried up to twice. From this point most failures call offLine before
            // returning, but a missing channel selection (-43) returns without it.
            errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
            if (errorCode != 0)
            {
                errOutput(errorCode);
                return false;
            }
            rcvBuff = null;

            
            if (modelFunc.IsHighSpec)  //ハイスペック
            {
                // specdigit is passed to every subscriber call: 0 for high-spec models and 1 for
                // low-spec ones.
                specdigit = 0;
                //ch設定
                if (MeasconditionArchive.ch1Select && MeasconditionArchive.ch2Select)
                {
                    // Channel 0 selects both channels, and each slot then polls its own channel
                    // number.
                    ch = 0;
                    reqCmd = MakeControl.SetIndCh(ch);
                    rmdCh[0] = MakeRequest.ReqMeasData(1);
                    rmdCh[1] = MakeRequest.ReqMeasData(2);
                }
                else if (MeasconditionArchive.ch1Select && !MeasconditionArchive.ch2Select)
                {
                    ch = 1;
                    reqCmd = MakeControl.SetIndCh(ch);
                    rmdCh[0] = MakeRequest.ReqMeasData(ch);
                    rmdCh[1] = null;
                }
                else if (!MeasconditionArchive.ch1Select && MeasconditionArchive.ch2Select)
                {
                    ch = 2;
                    reqCmd = MakeControl.SetIndCh(ch);
                    rmdCh[0] = null;
                    rmdCh[1] = MakeRequest.ReqMeasData(ch);
                }
                else
                {
                    errorCode = -43;
                    errOutput(errorCode);
                    return false;
                }

                // The channel-indicator command is only sent when the model has both channels; on
                // single-channel models it is skipped and treated as success.
                if (modelFunc.Ch1Available && modelFunc.Ch2Available)
                {
                    errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                }
                else
                {
                    errorCode = 0;
                }
                if (errorCode != 0)
                {
                    errOutput(errorCode);
                    offLine();
                    return false;
                }
            }
            else if (!modelFunc.IsHighSpec)  //ロースペック
            {
                // In the low-spec branch reqCmd is built but not sent here; it is overwritten by
                // later steps.
                specdigit = 1;
                if (MeasconditionArchive.ch1Select && MeasconditionArchive.ch2Select)
                {
                    ch = 0;
                    reqCmd = MakeControl.SetIndCh(ch);
                    rmdCh[0] = MakeRequest.ReqMeasData(1);
                    rmdCh[1] = MakeRequest.ReqMeasData(2);
                }
                else if (MeasconditionArchive.ch1Select && !MeasconditionArchive.ch2Select)
                {
                    ch = 1;
                    reqCmd = MakeControl.SetIndCh(ch);
                    rmdCh[0] = MakeRequest.ReqMeasData(ch);
                    rmdCh[1] = null;
                }
                else if (!MeasconditionArchive.ch1Select && MeasconditionArchive.ch2Select)
                {
                    // When CH2 alone is selected on a low-spec model without CH1, slot 1 holds a
                    // request for channel 1. For example, Ch1Available false gives ch = 1 and
                    // rmdCh = {null, ReqMeasData(1)}.
                    if (modelFunc.Ch1Available)
                    {
                        ch = 2;//点滅しない
                        reqCmd = MakeControl.SetIndCh(ch);
                        rmdCh[0] = null;
                        rmdCh[1] = MakeRequest.ReqMeasData(ch);
                    }
                    if (!modelFunc.Ch1Available)
                    {
                        ch = 1;//点滅する
                        reqCmd = MakeControl.SetIndCh(ch);
                        rmdCh[0] = null;
                        rmdCh[1] = MakeRequest.ReqMeasData(ch);
                    }

                }
                else
                {
                    errorCode = -43;
                    errOutput(errorCode);
                    return false;
                }
            }

            
            // setMeasMode shows its own error and calls offLine on failure, so this line only
            // needs to return.
            if (!setMeasMode()) return false;

            // On models that need it, a one-second pause follows the mode change before any data
            // is requested.
            if (ModelFunction.DoesNeed1SecWaitBeforeGetData(MachineArchive.Model))
            {
                Thread.Sleep(1000);
            }

            rcvBuff = null;
            // Calibration data is cleared first, so a channel that is unselected or has no
            // calibration request ends up with null rather than stale data.
            DataArchive.CH1Calibration = null;
            DataArchive.CH2Calibration = null;

            if (MeasconditionArchive.ch1Select)
            {
                reqCmd = requestCommand(MeasconditionArchive.item1Select, 1, MachineArchive.Model);
                if (reqCmd != null)
                {
                    errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                    if (errorCode != 0)
                    {
                        errOutput(errorCode);
                        offLine();
                        return false;
                    }
                    DataArchive.CH1Calibration = rcvBuff;
                }
            }
            if (MeasconditionArchive.ch2Select)
            {
                reqCmd = requestCommand(MeasconditionArchive.item2Select, 2, MachineArchive.Model);
                if (reqCmd != null)
                {
                    errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                    if (errorCode != 0)
                    {
                        errOutput(errorCode);
                        offLine();
                        return false;
                    }
                    DataArchive.CH2Calibration = rcvBuff;
                }
            }
            rcvBuff = null;
            // Rebuilt from the current MachineArchive.Model, so the hold/start branch below uses
            // the model as it stands after the series query.
            modelFunc = new Data.Machine.ModelFunction(Data.Machine.MachineArchive.Model);

            if (modelFunc.IsHighSpec)
            {
                /* HOLD送信  */
                if (MeasconditionArchive.HoldSet != 6 &&
                    MeasconditionArchive.HoldSet != -1)
                {
                    reqCmd = MakeControl.SetHold(MeasconditionArchive.HoldSet);
                    errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                    if (errorCode != 0)
                    {
                        errOutput(errorCode);
                        offLine();
                        return false;
                    }

                    reqCmd = MakeControl.StartMeas();
                    errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                    if (errorCode != 0)
                    {
                        errOutput(errorCode);
                        offLine();
                        return false;
                    }
                }
            }
            else if (!modelFunc.IsHighSpec)
            {
                // Low-spec models send StartMeasRow only when checkHold is set and the model has
                // an instantaneous mode; each send is tried up to twice.
                if (MeasconditionArchive.checkHold)  //instantaneousの判定
                {
                    if (MeasconditionArchive.ch1Select && ModelFunction.HasInstantaneousMode(MachineArchive.Model))
                    {
                        reqCmd = MakeControl.StartMeasRow(1);
                        errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                        if (errorCode != 0)
                        {
                            errOutput(errorCode);
                            offLine();
                            return false;
                        }
                    }
                    rcvBuff = null;
                    // CH2 is started as row 2 when CH1 exists, and as row 1 on models without CH1,
                    // matching the request chosen for rmdCh[1].
                    if (MeasconditionArchive.ch2Select && modelFunc.Ch1Available)
                    {
                        if (ModelFunction.HasInstantaneousMode(MachineArchive.Model))
                        {
                            reqCmd = MakeControl.StartMeasRow(2);
                            errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                            if (errorCode != 0)
                            {
                                errOutput(errorCode);
                                offLine();
                                return false;
                            }
                        }
                    }
                    else if (MeasconditionArchive.ch2Select && !modelFunc.Ch1Available)
                    {
                        if (ModelFunction.HasInstantaneousMode(MachineArchive.Model))
                        {
                            reqCmd = MakeControl.StartMeasRow(1);
                            errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                            if (errorCode != 0)
                            {
                                errOutput(errorCode);
                                offLine();
                                return false;
                            }
                        }   
                    }
                }
            }

            return true;
        }


        /// <summary>
        /// データ送受信の準備ができているかを判定
        /// measSendを送信
        /// </summary>
        /// <returns>成否</returns>
        private bool setMeasMode()
        {
            string rcvBuff = null;
            string reqCmd = "";
            // Overwritten only for the channels that are selected; if neither is selected, no
            // command is sent and true is returned.
            int errorCode = -50;

            /* measSend送信    */
            if (MeasconditionArchive.ch1Select)
            {
                // CH1's mode is always sent before CH2's, and a CH1 failure stops the method
                // before CH2 is touched.
                reqCmd = MakeControl.SetMeasMode(MeasconditionArchive.item1Select, 1);
                errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                if (errorCode != 0)
                {
                    errOutput(errorCode);
                    offLine();
                    return false;
                }
            }
            rcvBuff = null;
            if (MeasconditionArchive.ch2Select)
            {
                reqCmd = MakeControl.SetMeasMode(MeasconditionArchive.item2Select, 2);
                errorCode = sendReceive(reqCmd, ref rcvBuff, 2);
                if (errorCode != 0)
                {
                    errOutput(errorCode);
                    offLine();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// スレッドのメソッド
        /// </summary>
        public void sendStart()
        {
            /* 一時停止リクエストの確認用変数 */
            bool stop;
            // When no mode is re-sent this cycle, flOK stays true, so dataRequest polls normally.
            bool flOK;

            // The static lock is taken first and the instance lock only briefly inside it, so a
            // concurrent stopMeas waits just for the flag read, not for the whole cycle.
            lock (measSend.measLock)
            {
                lock (lockObject)
                {
                    //一時停止リクエストが発生しているかを確認
                    stop = this.stopRequest;  //excute stopmeasの変更要求を防ぐ
                }

                flOK = true;
                // Modes are re-sent every cycle only if no stop was requested, checkHold is off
                // and the model lacks an instantaneous mode.
                if (!stop && !MeasconditionArchive.checkHold && !ModelFunction.HasInstantaneousMode(MachineArchive.Model))
                {
                    flOK = setMeasMode();

                    if (ModelFunction.DoesNeed1SecWaitBeforeGetData(MachineArchive.Model))
                    {
                        Thread.Sleep(1000);
                    }
                }

                // dataRequest runs even when a stop was requested; it re-reads the flag itself and
                // then sends nothing.
                dataRequest(flOK);
            }
        }


        /// <summary>
        /// データ送受信のリクエスト文字列を送信
        /// </summary>
        /// <param name="flOK"></param>
        void dataRequest(bool flOK)
        {
            string rcvBuff;
            // Both slots start as null, and a slot stays null when its channel is skipped or the
            // loop breaks early.
            string[] rcvData = new string [2];
            int errorCode = 0;
            bool stop = false;

            for (int i = 0; i < 2; i++)
            {
                lock (lockObject)
                {
                    // The flag is re-read before each channel, so a stop between CH1 and CH2 keeps
                    // CH2 from being polled.
                    stop = stopRequest;
                }
                rcvBuff = null;

                if (!stop && rmdCh[i] != null)
                {
                    // If the mode resend failed, each requested channel is reported as "ERROR"
                    // without sending anything.
                    if (!flOK)
                    {
                        rcvData[i] = "ERROR";
                    }
                    else
                    {
                        // A single attempt is made here; there are no retries during polling.
                        errorCode = sendReceive(rmdCh[i], ref rcvBuff, 1);
                        if (errorCode != 0)
                        {
                            // Error 12 is reported as "TIMING ERROR" with no offLine, and the loop
                            // ends; after a CH1 failure of this kind CH2 stays null.
                            if (errorCode == 12)  /* OFFLINE戻し処理に:ER12が帰ってきたとき */
                            {
                                rcvData[i] = "TIMING ERROR";
                                break;
                            }
                            else if (errorCode != -21)
                            {
                                offLine();
                            }

                            // A CH1 failure marks both slots as "ERROR" even if CH2 was not
                            // requested. For example, CH1 fails with -21 and both slots become
                            // "ERROR".
                            if (i == 0)//CH1の通信で失敗した場合
                            {
                                rcvData[i] = "ERROR";
                                rcvData[1] = "ERROR";
                                break;
                            }
                            else
                            {
                                rcvData[i] = "ERROR";
                                break;
                            }

                        }
                        else
                        {
                            //通信が成功した場合,置き換える.
                            rcvData[i] = rcvBuff;
                        }
                    }
                }
                else
                {
                    rcvData[i] = null;
                }
            }

            // The flag is read once more so that a stop requested during the exchanges suppresses
            // the subscriber call.
            lock (lockObject)
            {
                stop = stopRequest;
            }
            
            /* 周期的な処理が行われている最中にDSの切断ボタンを押されたときはevent発火しない */
            if (!stop && !cnt.IsDisposed)
            {
                //マルチスレッド対応　デリゲート作用により別のスレッドで関数を実行する。
                cnt.Invoke(handlers, new object[] { rcvData[0], rcvData[1], errorCode, specdigit });
            }
        }


        /// <summary>
        /// 一時停止リクエストのメソッド
        /// </summary>
        public void stopMeas()
        {
            // No member of this class sets stopRequest back to false, so once it is set every
            // later cycle on this instance skips the mode resend, the data requests and the
            // subscriber call.
            lock (lockObject)
            {
                this.stopRequest = true;
            }
        }


        /// <summary>
        /// データ送受信のCONNECT送信
        /// </summary>
        /// <returns>成否</returns>
        public int offLine()
        {
            // The return value is the CONNECT result; the break commands only decide whether the
            // second break command is sent.
            int err = 0;
            string rcvBuff = null;
            string reqCmd = null;

            // Uses the HiLowSpec value saved by measStart, not modelFunc, to choose between the
            // break commands.
            if (MachineArchive.HiLowSpec)
            {
                /* BREAK送信(中断コマンド) */
                reqCmd = MakeControl.BreakInMem();
                // Each break command gets a single attempt, and the result of the second one is
                // ignored.
                err = sendReceive(reqCmd, ref rcvBuff, 1);

                /* BREAK送信(追従終了コマンド) */
                reqCmd = null;
                if (err != -31)
                {
                    reqCmd = MakeControl.BreakFollow();
                    sendReceive(reqCmd, ref rcvBuff, 1);
                }
            }
            else if (!MachineArchive.HiLowSpec)
            {   /* BREAK送信(中断コマンド) */
                // Low-spec models end tracking row by row: row 1 first, then row 2 unless row 1
                // returned -31.
                reqCmd = MakeControl.BreakFollowRow(1);
                err = sendReceive(reqCmd, ref rcvBuff, 1);

                /* BREAK送信(追従終了コマンド) */
                reqCmd = null;
                // As on high-spec models, a timeout on channel 1 skips the channel 2 command.
                if (err != -31)
                {
                    reqCmd = MakeControl.BreakFollowRow(2);
                    sendReceive(reqCmd, ref rcvBuff, 1);
                }
            }

            /* CONNECT送信 */
            reqCmd = null;
            reqCmd = MakeControl.Connect(false);
            // CONNECT(false) gets up to three attempts, and its code is the method's return value.
            return sendReceive(reqCmd, ref rcvBuff, 3);
        }

    }
}
