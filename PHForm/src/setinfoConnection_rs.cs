/*
 * Reads the model, serial number and software version from a device over the RS232C link. It
 * connects with a user ID, switches the device into abnormal mode and sends three read requests,
 * each retried up to NUM_OF_RETRY_SHORT times. Then it returns the device to online through
 * offlineCommand. Every failure after abnormal mode is entered sends offlineCommand before
 * returning. The result is either stored in MachineArchive or compared with what is already stored
 * there, depending on the save flag.
 */
using System;

using Data.Command;
using Data.Machine;

using ExtensionMethods;
//-----------------------------------------------------
//クラスモジュール　：　setinfoConnection_rs.cs
//クラス名　　　　　：　setinfoConnection_rs
//-----------------------------------------------------
//機能概要：RS232C通信に対する機器情報の設定プログラム
//-----------------------------------------------------
//バージョン情報：1.0.0
//-----------------------------------------------------
namespace PHForm
{
    public static class setinfoConnection_rs
    {
        //異常シリーズの情報初期値読みだし
        //第一引数(新しい情報を保存する(true) 一致を確認する(false))
        public static int getSerialSeries_rs(bool save)///
        {
            // Returns a Constant code. It can be a transport error from rsCommunicate, an error
            // read from the device reply, or GARBLED_MESSAGE or INVALID_POSITION for replies that
            // cannot be parsed. Check mode can also return DIFFERENT_DEVICE. Otherwise it returns
            // whatever the final offlineCommand returns.
            string rcvData = null;
            string sndData;
            int commErr = Constant.FAILURE;

            //ユーザーIDの追加
            sndData = MakeControl.Connect(true);

            // Up to four connect attempts. Attempts 0 and 1 send the Connect(true) text unchanged.
            // From attempt 2 a ", " is appended and kept, so attempt 3 sends the text with two
            // suffixes.
            for (int i = 0; i < 4; ++i)
            {
                rcvData = null;


                if (i > 1)  //一発目、一発目の接続失敗時 Connect(true)を送る
                    sndData = sndData + ", ";

                // A transport failure here returns at once, without sending the offline command.
                commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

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
                    // After a different-model reply the device is sent back online, and the loop
                    // tries again with the next connect string.
                    offlineCommand();
                }

            }
            //回答がOKでなければエラーを返す
            if (CheckResponse.CheckOK(rcvData) == Constant.FAILURE)
            {
                // Judged on the last reply only, so running out of attempts reports the device's
                // error code rather than a transport code.
                return CheckResponse.CheckError(rcvData);
            }


            //異常モードのコマンド送信===========================================
            commErr = Constant.FAILURE;

            sndData = MakeAbnormal.ToAbnormalMode(true);

            // The OK test comes before the transport check, so a reply that reads as OK is
            // accepted even if the same call reported an error.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;

                commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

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

            // From this step on, every failure sends offlineCommand before returning, so the
            // device is not left in abnormal mode.
            if (CheckResponse.CheckOK(rcvData) == Constant.FAILURE)
            {
                int retnum = CheckResponse.CheckError(rcvData);
                offlineCommand();
                return retnum;
            }
            //異常モードのコマンド送信===========================================



            //機種情報の読み出し==================================================
            commErr = Constant.FAILURE;

            sndData = MakeAbnormal.ReadModel();
          
            string modelName = null;      //機種名+シリーズ名
            Model model = Model.Er;       //機種名

            // The loop has no break, so the model is requested all NUM_OF_RETRY_SHORT times. The
            // variables keep the values from the last reply that parsed.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;       //2012/03/13変更

                commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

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
                    // Only these two messages abort. An ApplicationException with any other
                    // message is absorbed, and the next attempt proceeds.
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
            }

            // Any error code in the final reply aborts, even if an earlier attempt parsed a model.
            if (CheckResponse.CheckError(rcvData) != Constant.NO_ERROR) //回答がOKでない
            {
                int retnum = CheckResponse.CheckError(rcvData);
                offlineCommand();
                return retnum;
            }



            //機種情報の読み出しの通信
            //機番の読み出し=======================================================
            commErr = Constant.FAILURE;

            sndData = MakeAbnormal.ReadSerial();

            string serialNum = null;       //シリアル番号

            // Transport errors are retried, and only the last attempt returns the error. A reply
            // that cannot be parsed aborts at once with GARBLED_MESSAGE. Every attempt is sent,
            // and the last parsed serial is kept.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;       //2012/03/13変更

                commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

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
                    serialNum = ResAbnormal.GetSerial(rcvData);
                }
                catch (ApplicationException)
                {
                    commErr = Constant.GARBLED_MESSAGE;
                    offlineCommand();
                    return commErr;
                }
             }

            // Only an invalid-command reply aborts here; any other error code in the last reply
            // lets the sequence continue.
            if (CheckResponse.CheckError(rcvData) == Constant.INVALID_COMMAND)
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

            // Same retry rules as the serial request: transport errors are retried until the last
            // attempt, and parse failures abort immediately.
            for (int i = 0; i < Constant.NUM_OF_RETRY_SHORT; ++i)
            {
                rcvData = null;       //2012/03/13変更

                commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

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
                // Stores the model display name, serial and version, with the two null arguments
                // passed as is. filedataSelect is called right after storing.
                MachineArchive.MachineExplanationset(modelName, serialNum, null, null , softVersion);
                MachineArchive.filedataSelect();
            }
            else if (save == false)
            {
                // Check mode compares the parsed model and serial with those already in
                // MachineArchive; the version is not compared. A mismatch replaces the offline
                // result with DIFFERENT_DEVICE.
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
            // Sends Connect(false) with the user ID that CheckAndAddUserID chooses for
            // MachineArchive.Model. When called at the end of getSerialSeries_rs, this runs before
            // any newly read model is saved.
            string rcvData = null;
            string sndData;

            int commErr = Constant.FAILURE;

            //ユーザーIDの追加も取り消す
            sndData = MakeControl.Connect(false);
            sndData = UserID.CheckAndAddUserID(sndData, MachineArchive.Model);

            // The outer loop tries up to NUM_OF_DIFF_IDS user IDs, and the inner loop retries one
            // ID up to NUM_OF_RETRY_LONG times. For example, an OK reply on the first try returns
            // NO_ERROR after one exchange. If every reply says DIFFERENT_ID, it sends
            // NUM_OF_DIFF_IDS × NUM_OF_RETRY_LONG commands and returns DIFFERENT_ID.
            for (int i = 0; i < Constant.NUM_OF_DIFF_IDS; ++i)
            {
                for (int j = 0; j < Constant.NUM_OF_RETRY_LONG; ++j)
                {
                    rcvData = null;

                    commErr = RsInterface.rsCommunicate(sndData, ref rcvData);

                    //offline完了 = 回答が正常だった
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
                // Any error other than a wrong ID stops the search and is returned as is.
                if (commErr != Constant.DIFFERENT_ID)
                {
                    break;
                }
                //ユーザーIDを違うものに変える
                else
                {
                    // The replaced ID is kept for all later retries and for the next ID change.
                    sndData = UserID.ReplaceUserID(sndData);
                }
            }

            //ユーザーIDを変えてもだめ
            return commErr;
        }
        //異常->オンラインコマンド送信関数===========================================



    }


}
