/*
 * Static gateway that sends every serial-port operation to one shared Connection.F7Rs instance.
 * Callers list the ports, confirm one, open it, exchange command strings, check whether it is open
 * and close it. Only the combined send-and-receive call is serialized by a lock; the other calls
 * go straight to the instance.
 */
using System.Windows.Forms;//2012-03-16


namespace PHForm
{
    //サブモジュール名： RS232C通信IF部
    //モジュールID： tsRSinterface
    //機能概要： Connectionクラスへの呼び出し
    //機能詳細： 通信ポートの呼び出しとポートの値取得を行う

    public static class RsInterface
    {
        #region < private フィールド >
        /// <summary>
        /// Every method reads this field at call time, so after CreateInstance all later calls go
        /// to the new object.
        /// </summary>
        private static Connection.F7Rs rsInter = new Connection.F7Rs();//2012-01-10

        /// <summary>
        /// Held only by rsCommunicate, so two threads cannot interleave one command with the reply
        /// meant for another.
        /// </summary>
        private static object lockObject = new object();//2012-10-29　RS232C用ロック用オブジェクト
        #endregion

        #region < public メソッド >
        //初期値のポートNo取得
        public static string[] rsPortnumber()
        {
            return rsInter.GetPortNames();

        }

        //クラスインスタンスの作成
        public static void CreateInstance()
        {
            rsInter = null;

            rsInter = new Connection.F7Rs();

        }

        //ポート番号の確定
        public static void rsPortcomfirm(string portNum)
        {
            rsInter.portComfirmation(portNum);

        }

        //ポートのオープン
        public static int rsOpen()
        {
            return rsInter.Open();

        }

        //ポートのクローズ
        public static void rsClose()
        {
            rsInter.Close();

        }

        //データ受信のみ
        public static int rsRead(ref string rcvData)
        {
            //スレッド制御入れなくても正常動作の為入れない
            return rsInter.Read(out rcvData);

        }

        //データの送受信
        public static int rsCommunicate(string sndData, ref string rcvData)
        {
            // Holding the lock across both send and receive keeps each request paired with its own
            // reply.
            lock (lockObject)//RS232C専用ロックオブジェクト（sndData,rcvDataがメソッドに対して送信するときの値のためIF層でロックする）       
            {
                return rsInter.Communicate(sndData, ref rcvData);

            }

        }

        //ポートが開いているかの確認
        public static bool isportOpen()
        {
            return rsInter.IsOpen;
        }
        #endregion
    }
}
