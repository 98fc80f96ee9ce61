/*
 * Reads the model, serial number and software version from a device over USB. It connects with a
 * user ID, switches to abnormal mode and sends three read requests, each retried up to
 * NUM_OF_RETRY_SHORT times. Then it returns the device online through offlineCommand. Model and
 * serial replies that cannot be parsed are retried before giving up, and these two steps stop at
 * the first good reply. Depending on the save flag, the result is stored in MachineArchive or
 * compared with it.
 */
using System;

using Data.Command;
using Data.Machine;

using ExtensionMethods;
//-----------------------------------------------------
//クラスモジュール　：　setinfoConnection_usb.cs
//クラス名　　　　　：　setinfoConnection_usb
//-----------------------------------------------------
//機能概要：USB通信に対する機器情報の設定プログラム
//-----------------------------------------------------
namespace PHForm
{
    public static class setinfoConnection_usb
    {
        //異常シリーズの情報初期値読みだし
        //第一引数(新しい情報を保存する(true) 一致を確認する(false))
        public static int getSerialSeries_usb(bool save)///
        {
            // Returns a Constant code. It can be a transport error from usbCommunicate, an error
            // read from the device reply, or GARBLED_MESSAGE or INVALID_POSITION. Check mode can
            // return DIFFERENT_DEVICE. Otherwise it returns whatever the final offlineCommand
            // returns.
            string rcvData = null;
            string sndData;
            int commErr = Constant.FAILURE;

            //ユーザーIDの追加
            sndData = MakeControl.Connect(true);

            // Up to four connect attempts. Attempts 0 and 1 send the Connect(true) text as built.
            // Attempts 2 and 3 each append another ", ", so the last attempt carries two suffixes.
            for (int i = 0; i < 4; ++i)
            {
                rcvData = null;


                if (i > 1)  //一発目、一発目の接続失敗時 Connect(true)を送る
                    sndData = sndData + ", ";

                commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                //通信エラー
                if (commErr != Constant.SUCCESS)
                {
                    return commErr;
                }

                //回答がOKであれば終了
                if (CheckResponse.CheckOK(rcvData) == Constant.SUCCESS)
                {
                    break;
                }

                //回答がエラーのうち、機種が違った時はオフラインコマンドを送る
                if (CheckResponse.CheckError(rcvData) == Constant.DIFFERENT_MODEL)
                {
                    // A different-model reply puts the device back online before the next connect
                    // attempt.
                    offlineCommand();
                }
            }
            //回答がOKでなければエラーを返す
            if (CheckResponse.CheckOK(rcvData) == Constant.FAILURE)
            {
                return CheckResponse.CheckError(rcvData);
            }


            //異常モードのコマンド送信===========================================
            sndData = MakeAbnormal.ToAbnormalMode(true);

            // A reply that reads as OK is accepted before the transport result is checked.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;

                commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                //回答がOKだった
                if (CheckResponse.CheckOK(rcvData) == Constant.SUCCESS)
                {
                    break;
                }

                //通信エラー
                if (commErr != Constant.SUCCESS)
                {
                    return commErr;
                }
            }

            // Every failure from here on sends offlineCommand first, so the device leaves abnormal
            // mode before the error is returned.
            if (CheckResponse.CheckOK(rcvData) == Constant.FAILURE)
            {
                int retnum = CheckResponse.CheckError(rcvData);

                offlineCommand();

                return retnum;
            }
            //異常モードのコマンド送信===========================================



            //機種情報の読み出し==================================================
            sndData = MakeAbnormal.ReadModel();

            string modelName = null;      //機種名+シリーズ名
            Model model = Model.Er;       //機種名

            // Breaks on the first reply that parses. A parse failure is retried, and only on the
            // last attempt do the two known messages abort. For example, with three attempts
            // allowed, failures on attempts 0 and 1 and a good reply on attempt 2 yield that
            // model.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;       //2012/03/13変更

                commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                //通信エラー
                if (commErr != Constant.SUCCESS)
                {
                    return commErr;
                }


                try
                {
                    modelName = ((ResAbnormal.GetModel(rcvData)).DisplayName());
                    model = (ResAbnormal.GetModel(rcvData));
                }
                catch (ApplicationException exm)
                {
                    //回答が正常な機種のものでない場合、もう一度通信を行う
                    if (i == (Constant.NUM_OF_RETRY_SHORT - 1))
                    {
                        if (exm.Message == "InvalidModelNumber.")
                        {
                            commErr = Constant.INVALID_POSITION;
                            offlineCommand();
                            return commErr;
                        }
                        else if (exm.Message == "InvalidCommandHeadder.")
                        {
                            commErr = Constant.GARBLED_MESSAGE;
                            offlineCommand();
                            return commErr;
                        }
                    }
                    // Also reached on the last attempt when the message matches neither text. The
                    // loop then ends with model still Model.Er and modelName null, and the error
                    // check below decides what happens.
                    continue;
                }
                break;
            }

            // The error check uses only the last reply received.
            if (CheckResponse.CheckError(rcvData) != Constant.NO_ERROR) //回答がOKでない
            {
                int retnum = CheckResponse.CheckError(rcvData);

                offlineCommand();

                return retnum;
            }



            //機種情報の読み出しの通信
            //機番の読み出し=======================================================
            sndData = MakeAbnormal.ReadSerial();

            string serialNum = null;       //シリアル番号

            // Transport errors end the step at once. Unparsable replies are retried, and only the
            // last one aborts with GARBLED_MESSAGE.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;

                commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                //通信エラー
                if (commErr != Constant.SUCCESS)
                {
                    return commErr;
                }

                try
                {
                    serialNum = ResAbnormal.GetSerial(rcvData);
                }
                catch (ApplicationException)
                {
                    if (i == (Constant.NUM_OF_RETRY_SHORT - 1))
                    {
                        commErr = Constant.GARBLED_MESSAGE;
                        offlineCommand();
                        return commErr;
                    }
                    continue;
                }

                break;

            }

            // Any error code in the last reply aborts here, not only an invalid command.
            if (CheckResponse.CheckError(rcvData) != Constant.NO_ERROR)
            {
                int retnum = CheckResponse.CheckError(rcvData);

                offlineCommand();

                return retnum;
            }
            //機番の読み出し=======================================================



            //ソフトバージョンの取得
            //ソフトバージョンの読み出し=======================================================
            //ソフトバージョンの取得
            commErr = Constant.FAILURE;

            sndData = MakeAbnormal.ReqSoftVer();

            string softVersion = null;

            // Here transport errors are retried until the last attempt, while a parse failure
            // aborts at once. The loop has no break, so every attempt is sent, and the last parsed
            // version is kept.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;       //2012/03/13変更

                commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                //通信エラー
                if ((commErr != Constant.SUCCESS) && (i == (Constant.NUM_OF_RETRY_SHORT - 1)))
                {
                    return commErr;
                }
                if (commErr != Constant.SUCCESS)
                {
                    continue;
                }

                try
                {
                    softVersion = ResAbnormal.GetSoftVer(rcvData);
                }
                catch (ApplicationException)
                {
                    commErr = Constant.GARBLED_MESSAGE;
                    offlineCommand();
                    return commErr;
                }

            }

            // Only an invalid-command reply aborts; other error codes let the sequence finish.
            if (CheckResponse.CheckError(rcvData) == Constant.INVALID_COMMAND)
            {
                int retnum = CheckResponse.CheckError(rcvData);

                offlineCommand();

                return retnum;
            }
            //ソフトバージョンの取得


            //オンラインコマンド送信===========================================
            commErr = offlineCommand();
            //オンラインコマンド送信===========================================

            //取得した機器情報を保存する設定
            if (save == true)
            {
                // Stores model display name, serial and version, with the two null arguments
                // passed as is, then calls filedataSelect.
                MachineArchive.MachineExplanationset(modelName, serialNum, null, null, softVersion);
                MachineArchive.filedataSelect();
            }
            else if (save == false)
            {
                // The stored model and serial must both match; the version is not compared. A
                // mismatch overrides the offline result with DIFFERENT_DEVICE.
                if (MachineArchive.Model != model || MachineArchive.SerialNum != serialNum)
                {
                    commErr = Constant.DIFFERENT_DEVICE;
                }
            }

            return commErr;
        }

        //異常->オンラインコマンド送信関数===========================================
        public static int offlineCommand()
        {
            string rcvData = null;
            string sndData;

            // Starts as NO_ERROR, so if NUM_OF_DIFF_IDS were zero, no command would be sent and
            // NO_ERROR would be returned.
            int commErr = Constant.NO_ERROR;//2012/03/09修正

            //ユーザーIDも取り消す
            sndData = MakeControl.Connect(false);

            // The ID is chosen from MachineArchive.Model. At the end of getSerialSeries_usb, this
            // runs before the newly read model is saved.
            sndData = UserID.CheckAndAddUserID(sndData, MachineArchive.Model);

            // Up to NUM_OF_DIFF_IDS IDs, each retried NUM_OF_RETRY_LONG times. With DIFFERENT_ID
            // on every reply, it sends NUM_OF_DIFF_IDS × NUM_OF_RETRY_LONG commands and returns
            // DIFFERENT_ID.
            for (int i = 0; i < Constant.NUM_OF_DIFF_IDS; ++i)
            {
                for (int j = 0; j < Constant.NUM_OF_RETRY_LONG; ++j)
                {
                    rcvData = null;

                    commErr = UsbInterface.usbCommunicate(sndData, ref rcvData);

                    //offline完了
                    if (CheckResponse.CheckOK(rcvData) == Constant.NO_ERROR)
                    {
                        return Constant.NO_ERROR;
                    }

                    //通信エラー
                    if (commErr != Constant.SUCCESS)
                    {
                        return commErr;
                    }
                }


                //回答が「IDが違う」なら、変える
                commErr = CheckResponse.CheckError(rcvData);
                // Any error except a wrong ID ends the search and is returned unchanged.
                if (commErr != Constant.DIFFERENT_ID)
                {
                    break;
                }
                //ユーザーIDを違う物に変える
                else
                {
                    // The new ID replaces the old one in sndData and is used for all remaining
                    // attempts.
                    sndData = UserID.ReplaceUserID(sndData);
                }
            }

            return commErr;
        }
        //異常->オンラインコマンド送信関数===========================================



    }


}
