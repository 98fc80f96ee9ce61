/*
 * Keeps received memory records and six calibration lists in static storage shared across the
 * program. setMemdata builds the record list one record at a time, starting over when the record
 * number is 0. GetMemUnit reads one comma-separated field from a stored record. clearCalibData
 * empties only the calibration lists and leaves the record list alone, and every property returns
 * the stored list itself.
 */
using System;
using System.Collections.Generic;

using PHForm.Meas;
using Data.Machine;
using PHForm.Common;

namespace PHForm.Mem
{
    public static class MemDataArchive
    {
        /// <summary>
        /// 測定データを格納
        /// </summary>
        private static List<string> _memData = new List<string>();
        /// <summary>
        /// pH校正データを格納
        /// </summary>
        private static List<string> _calMemPh = new List<string>();
        /// <summary>
        /// ion校正データを格納
        /// </summary>
        private static List<string> _calMemIon = new List<string>();
        /// <summary>
        /// COND校正データを格納
        /// </summary>
        private static List<string> _calMemCond = new List<string>();
        /// <summary>
        /// SAL校正データを格納
        /// </summary>
        private static List<string> _calMemSalt = new List<string>();
        /// <summary>
        /// ORP校正データを格納
        /// </summary>
        private static List<string> _calMemORP = new List<string>();
        /// <summary>
        /// DO校正データを格納
        /// </summary>
        private static List<string> _calMemDO = new List<string>();

        /// <summary>
        /// 受信データを格納する
        /// </summary>
        /// <param name="rcvData"></param>
        /// <param name="dataNum"></param>
        public static void setMemdata(string rcvData, int dataNum)
        {
            //初回のみクリアする
            if (dataNum == 0)
                _memData.Clear();
            // Any dataNum other than 0 appends. dataNum is not used as a position, so numbers 0,
            // 1, 1 leave three records. A set that doesn't start at 0 is added after the previous
            // one.
            _memData.Add(rcvData);
        }

        /// <summary>
        /// 校正データを格納クリアする
        /// </summary>
        public static void clearCalibData()
        {
            // The lists are cleared in place, so references handed out earlier through PhArc and
            // the others see them empty; _memData is not touched.
            _calMemPh.Clear();
            _calMemIon.Clear();
            _calMemCond.Clear();
            _calMemSalt.Clear();
            _calMemORP.Clear();
            _calMemDO.Clear();
        }

        /// <summary>
        /// 受信データの単位を取得する
        /// </summary>
        /// <param name="idx"></param>
        public static string GetMemUnit(int idx)
        {
            // Returns null when idx is out of range or the record is too short. The unit is field
            // 17 (zero-based) when MachineArchive.HiLowSpec is true, and field 16 otherwise, so a
            // record with 17 fields yields null under HiLowSpec. A negative idx passes the Count
            // check, but the indexer then throws and the catch turns that into null too.
            string result = null;
            string[] subs = null;
            try
            {
                if (idx < _memData.Count)
                {
                    subs = _memData[idx].Split(',');
                    if (MachineArchive.HiLowSpec)
                        result = subs[17];
                    else
                        result = subs[16];
                }
            }
            catch { }
            return result;
        }		

        /// <summary>
        /// メモリ測定値データを格納
        /// </summary>
        public static List<string> memArc
        {
            // Read-only property, but the list itself is returned, so callers can still change its
            // contents.
            get { return _memData; }
        }

        /// <summary>
        /// 校正データpHを格納
        /// </summary>
        public static List<string> PhArc
        {
            // The setter swaps in another list, which clearCalibData then clears instead of the
            // old one.
            get { return _calMemPh; }
            set { _calMemPh = value; }
        }
        

        /// <summary>
        /// 校正データIonを格納
        /// </summary>
        public static List<string> IonArc
        {
            get { return _calMemIon; }
            set { _calMemIon = value; }
        }

        /// <summary>
        /// 校正データCondを格納
        /// </summary>
        public static List<string> CondArc
        {
            get { return _calMemCond; }
            set { _calMemCond = value; }
        }

        /// <summary>
        /// 校正データSalを格納
        /// </summary>
        public static List<string> SaltArc
        {
            get { return _calMemSalt; }
            set { _calMemSalt = value; }
        }

        /// <summary>
        /// 校正データORPを格納
        /// </summary>
        public static List<string> OrpArc
        {
            get { return _calMemORP; }
            set { _calMemORP = value; }
        }

        /// <summary>
        /// 校正データDOを格納
        /// </summary>
        public static List<string> DOArc
        {
            get { return _calMemDO; }
            set { _calMemDO = value; }
        }
    }
}
