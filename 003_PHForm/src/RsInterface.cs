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
        /// Shared by every caller; CreateInstance swaps it for a fresh object, dropping whatever
        /// port it had confirmed or opened.
        /// </summary>
        private static Connection.F7Rs rsInter = new Connection.F7Rs();//2012-01-10

        /// <summary>
        /// Serialises rsCommunicate so that one request and its reply are never interleaved with
        /// another caller's on the same port.
        /// </summary>
        private static object lockObject = new object();//2012-10-29　RS232C用ロック用オブジェクト
        #endregion

        #region < public メソッド >
        //初期値のポートNo取得
        public static string[] rsPortnumber()         //工程1
        {
            string[] setPortNum = rsInter.GetPortNames();

            return setPortNum;

        }

        //クラスインスタンスの作成
        public static void CreateInstance()          //工程2
        {
            rsInter = null;

            rsInter = new Connection.F7Rs();

        }

        //ポート番号の確定
        public static void rsPortcomfirm(string portNum)   //工程3
        {
            rsInter.portComfirmation(portNum);

        }

        //ポートのオープン
        public static int rsOpen()                            //工程4
        {
            int ret = rsInter.Open();         


            return ret;

        }

        //ポートのクローズ
        public static void rsClose()                      //工程5
        {
            rsInter.Close();

        }

        //データ受信のみ
        public static int rsRead(ref string rcvData)       //工程6
        {
            // Overwritten before use; FAILURE is returned only if that assignment is removed.
            int ret = Constant.FAILURE;

            //スレッド制御入れなくても正常動作の為入れない
            ret = rsInter.Read(out rcvData);

            return ret;

        }

        //データの送受信
        public static int rsCommunicate(string sndData, ref string rcvData)//工程6
        {
            int ret;

            // Only the send-and-receive path takes this lock; rsRead goes straight to the port
            // without it.
            lock (lockObject)//RS232C専用ロックオブジェクト（sndData,rcvDataがメソッドに対して送信するときの値のためIF層でロックする）       
            {
                ret = rsInter.Communicate(sndData, ref rcvData);

                return ret;

            }

        }

        //ポートが開いているかの確認
        public static bool isportOpen()
        {

            bool open = rsInter.IsOpen;

            return open;
        }
        #endregion
    }
}
