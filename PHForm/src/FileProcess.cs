/*
 * Saves the program's settings and measurement data to disk and loads them back into the shared
 * static archives (MachineArchive, ConnectionArchive, MeasconditionArchive, GraphArchive) that the
 * rest of the program reads. The machine history and the connection choice go through
 * XmlSerializer, using the two nested classes at the bottom. Measurement and graph settings use
 * key=value text sections, and the Load methods parse them in the exact order the Save methods
 * write them. CSV exports are built row by row from MeasResult records. The BinaryFile builders
 * clear and fill the static BinaryFile.RawData list and then call WriteBinaryData, so two of them
 * must not run at once. The StreamReader and StreamWriter based methods share one readFile and one
 * saveFile field, so one instance handles one text file at a time.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using ExtensionMethods;
using PHForm.Common;
using Data;
using Data.Machine;
using Data.Command;

namespace PHForm
{
    /// <summary>
    /// Besides a FolderPath, an instance holds only the two stream fields. The text buffers below
    /// are static, so every instance sees the same contents.
    /// </summary>
    public class FileProcess  
    {
        /// <summary>
        /// SettingDataLoad and GraphDataLoad both reuse this reader. It stays assigned after Close,
        /// so their finally blocks only test it for null.
        /// </summary>
        private StreamReader readFile;//txtファイル読み込み用
        /// <summary>
        /// The text save methods reuse this writer in turn. Each one assigns it again and closes it
        /// when it completes normally.
        /// </summary>
        private StreamWriter saveFile;//txtファイル書込み用
        //テキスト保存用配列        
        private static string[] basic = new string[2];
        /// <summary>
        /// Each of the three arrays holds one text block per channel, with slot i for the i-th
        /// channel. textDataSave writes basic and result on one line and calibration on the next,
        /// and fileDataClear nulls both slots.
        /// </summary>
        private static string[] result = new string[2];
        private static string[] calibration = new string[2];

        /// <summary>
        /// Exposes the static basic buffer. The setter replaces the whole array, so later writes by
        /// fileDataClear and reads by textDataSave use the array given here.
        /// </summary>
        public static string[] Basic
        {
            set 
            { 
                basic = value;
            }
            get 
            { 
                return basic;
            }
        }
        /// <summary>
        /// Works like Basic, for the result text. textDataSave writes it directly after the basic
        /// text, with no separator between them.
        /// </summary>
        public static string[] Result
        {

            set
            {
                result = value;
            }
            get
            {
                return result;
            }
        }
        /// <summary>
        /// Works like Basic, for the calibration text. textDataSave writes it on its own line after
        /// each channel's basic and result text.
        /// </summary>
        public static string[] Calibration
        {
            set
            {
                calibration = value;
            }
            get
            {
                return calibration;
            }
        }

        /// <summary>
        /// Supplies the path of every file used by the load and save methods in this class, except
        /// CreateTempFilePath, which builds its own FolderPath.
        /// </summary>
        private FolderPath folderPath = new FolderPath();

        /// <summary>
        /// SaveMachineInfomation
        /// </summary>
        public void MachineSetFileSave()
        {
            // Keeps a newest-first history of machines in one XML file, trimmed to five entries
            // once it reaches five. The five parallel DeserializeData lists are the in-memory copy
            // and must stay aligned index by index, so every insert or removal is done on all five
            // lists.
            string filePath = this.folderPath.MachineInfoFile();
            machineSerial[] tmp;

            // fileNum is the history length before this save. It is read once, so the inserts made
            // later do not move the loop bounds used below.
            int fileNum = DeserializeData.de_serial.Count;
            bool listFull = false;
            int newSerial = 0;

            // Five is the history size. From five entries on, a new machine pushes the oldest one
            // out instead of growing the list.
            if (fileNum >= 5)
            {
                listFull = true;
            }
            else
            {
                listFull = false;
            }

            // After this scan, newSerial is 1 only when the lists are non-empty and no entry
            // matches the current serial. A match sets it to 0 and stops the scan, and an empty
            // list leaves it at 0. Example: history A, B, C with current B gives 0; current D
            // gives 1.
            for (int i = 0; i < fileNum; i++)
            {
                if (MachineArchive.SerialNum != DeserializeData.de_serial[i])
                {
                    newSerial = 1;
                }
                else if (MachineArchive.SerialNum == DeserializeData.de_serial[i])
                {
                    newSerial = 0;
                    break;
                }
            }

            // A new machine with a full history goes to the front, and the entry pushed to index 5
            // is dropped. Example: A, B, C, D, E plus F becomes F, A, B, C, D, and E is gone.
            if (listFull && newSerial == 1)
            {
                tmp = new machineSerial[fileNum];
                DeserializeData.de_model.Insert(0, MachineArchive.Model.DisplayName());
                DeserializeData.de_serial.Insert(0, MachineArchive.SerialNum);
                DeserializeData.de_name.Insert(0, MachineArchive.Name);
                DeserializeData.de_descri.Insert(0, MachineArchive.Description);
                DeserializeData.de_Program.Insert(0, MachineArchive.ProgramNo);

                // Any exception from the five removals is ignored, so the array is still built
                // from whatever the lists then hold.
                try
                {
                    DeserializeData.de_model.RemoveAt(5);
                    DeserializeData.de_serial.RemoveAt(5);
                    DeserializeData.de_name.RemoveAt(5);
                    DeserializeData.de_descri.RemoveAt(5);
                    DeserializeData.de_Program.RemoveAt(5);
                }
                catch
                {

                }

                // Copies the first five entries of the lists into the array that gets serialized.
                for (int i = 0; i < 5; i++)
                {
                    tmp[i] = new machineSerial();
                    tmp[i].model = DeserializeData.de_model[i];
                    tmp[i].serial = DeserializeData.de_serial[i];
                    tmp[i].name = DeserializeData.de_name[i];
                    tmp[i].descri = DeserializeData.de_descri[i];
                    tmp[i].program = DeserializeData.de_Program[i];
                }
            }
            else if (listFull && newSerial == 0)
            {
                // A known machine with a full history has its entry moved to the front while the
                // others keep their order, so the length stays the same. Example: A, B, C, D, E
                // with current C becomes C, A, B, D, E. The entry is rebuilt from MachineArchive,
                // so a changed name, description or program number replaces the stored one.
                tmp = new machineSerial[fileNum];
                for (int i = 0; i < fileNum; i++)
                {
                    if (MachineArchive.SerialNum == DeserializeData.de_serial[i])
                    {
                        DeserializeData.de_model.RemoveAt(i);
                        DeserializeData.de_serial.RemoveAt(i);
                        DeserializeData.de_name.RemoveAt(i);
                        DeserializeData.de_descri.RemoveAt(i);
                        DeserializeData.de_Program.RemoveAt(i);

                        DeserializeData.de_model.Insert(0, MachineArchive.Model.DisplayName());
                        DeserializeData.de_serial.Insert(0, MachineArchive.SerialNum);
                        DeserializeData.de_name.Insert(0, MachineArchive.Name);
                        DeserializeData.de_descri.Insert(0, MachineArchive.Description);
                        DeserializeData.de_Program.Insert(0, MachineArchive.ProgramNo);
                        break;
                    }
                }

                for (int i = 0; i < 5; i++)
                {
                    tmp[i] = new machineSerial();
                    tmp[i].model = DeserializeData.de_model[i];
                    tmp[i].serial = DeserializeData.de_serial[i];
                    tmp[i].name = DeserializeData.de_name[i];
                    tmp[i].descri = DeserializeData.de_descri[i];
                    tmp[i].program = DeserializeData.de_Program[i];
                }
            }
            else if (!listFull && newSerial == 1)
            {
                // A new machine joins a history of fewer than five, and the history grows by one,
                // with newSerial adding the extra slot. Example: A, B plus C gives C, A, B.
                tmp = new machineSerial[fileNum + newSerial];
                DeserializeData.de_model.Insert(0, MachineArchive.Model.DisplayName());
                DeserializeData.de_serial.Insert(0, MachineArchive.SerialNum);
                DeserializeData.de_name.Insert(0, MachineArchive.Name);
                DeserializeData.de_descri.Insert(0, MachineArchive.Description);
                DeserializeData.de_Program.Insert(0, MachineArchive.ProgramNo);

                for (int i = 0; i < (fileNum + 1); i++)
                {
                    tmp[i] = new machineSerial();
                    tmp[i].model = DeserializeData.de_model[i];
                    tmp[i].serial = DeserializeData.de_serial[i];
                    tmp[i].name = DeserializeData.de_name[i];
                    tmp[i].descri = DeserializeData.de_descri[i];
                    tmp[i].program = DeserializeData.de_Program[i];
                }
            }
            else if (!listFull && newSerial == 0 && fileNum != 0)
            {
                // A known machine in a history of fewer than five gets the same move-to-front as
                // in the full case, over the existing fileNum entries.
                tmp = new machineSerial[fileNum];
                for (int i = 0; i < fileNum; i++)
                {
                    if (MachineArchive.SerialNum == DeserializeData.de_serial[i])
                    {
                        DeserializeData.de_model.RemoveAt(i);
                        DeserializeData.de_serial.RemoveAt(i);
                        DeserializeData.de_name.RemoveAt(i);
                        DeserializeData.de_descri.RemoveAt(i);
                        DeserializeData.de_Program.RemoveAt(i);

                        DeserializeData.de_model.Insert(0, MachineArchive.Model.DisplayName());
                        DeserializeData.de_serial.Insert(0, MachineArchive.SerialNum);
                        DeserializeData.de_name.Insert(0, MachineArchive.Name);
                        DeserializeData.de_descri.Insert(0, MachineArchive.Description);
                        DeserializeData.de_Program.Insert(0, MachineArchive.ProgramNo);
                        break;
                    }
                }

                for (int i = 0; i < fileNum; i++)
                {
                    tmp[i] = new machineSerial();
                    tmp[i].model = DeserializeData.de_model[i];
                    tmp[i].serial = DeserializeData.de_serial[i];
                    tmp[i].name = DeserializeData.de_name[i];
                    tmp[i].descri = DeserializeData.de_descri[i];
                    tmp[i].program = DeserializeData.de_Program[i];
                }
            }
            else
            {
                // Reached only when the history is empty: fileNum is 0, so the scan never ran and
                // newSerial stayed 0. The current machine becomes the only entry.
                tmp = new machineSerial[1];
                tmp[0] = new machineSerial();
                tmp[0].model = MachineArchive.Model.DisplayName();
                tmp[0].serial = MachineArchive.SerialNum;
                tmp[0].name = MachineArchive.Name;
                tmp[0].descri = MachineArchive.Description;
                tmp[0].program = MachineArchive.ProgramNo;
                // The lists take the entry too, so a second save in this session keeps it.
                DeserializeData.de_model.Add(tmp[0].model);
                DeserializeData.de_serial.Add(tmp[0].serial);
                DeserializeData.de_name.Add(tmp[0].name);
                DeserializeData.de_descri.Add(tmp[0].descri);
                DeserializeData.de_Program.Add(tmp[0].program);
            }
            // FileMode.Create truncates an existing file, so every save rewrites the whole
            // history. An exception from opening or serializing is not caught here and reaches the
            // caller.
            XmlSerializer sr = new XmlSerializer(typeof(machineSerial[]));
            using (System.IO.FileStream f = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
            {
                sr.Serialize(f, tmp);
                f.Close();
            }
        }

        /// <summary>
        /// 機種設定データ読み込み
        /// </summary>
        public void LoadMachineData()
        {
            // Restores the history written by MachineSetFileSave and makes its first entry, the
            // machine saved most recently, the current one.
            string filePath = this.folderPath.MachineInfoFile();

            //指定したXMLファイルからデータを読み込む
            try
            {
                XmlSerializer sr = new XmlSerializer(typeof(machineSerial[]));
                machineSerial[] serial;
                using (FileStream f = new FileStream(filePath, FileMode.Open))
                {
                    serial = (machineSerial[])sr.Deserialize(f);
                    f.Close();
                }

                // Entries are appended after whatever the five lists already hold, and they stay
                // aligned by index.
                foreach (machineSerial s in serial)
                {
                    DeserializeData.de_model.Add(s.model);
                    DeserializeData.de_serial.Add(s.serial);
                    DeserializeData.de_name.Add(s.name);
                    DeserializeData.de_descri.Add(s.descri);
                    DeserializeData.de_Program.Add(s.program);
                }

                // Index 0 is the newest machine because the save puts it first. An empty array
                // makes this indexing throw. That exception, like a missing or unreadable file, is
                // swallowed by the catch below, and MachineArchive is left unchanged.
                MachineArchive.MachineExplanationset(
                    DeserializeData.de_model[0],
                    DeserializeData.de_serial[0],
                    DeserializeData.de_name[0],
                    DeserializeData.de_descri[0],
                    DeserializeData.de_Program[0]);

            }
            catch
            {
            }
        }

        public void LoadConInfo()
        {
            // Starts from the ConInfoSerial defaults. A missing file or a failed read therefore
            // still applies USB on, RS off and no port.
            ConInfoSerial serial = new ConInfoSerial();
            try
            {
                string filePath = folderPath.ConInfoFile();
                XmlSerializer sr = new XmlSerializer(typeof(ConInfoSerial));

                if (File.Exists(filePath))
                {
                    using (FileStream f = new FileStream(filePath, FileMode.Open))
                    {

                        serial = (ConInfoSerial)sr.Deserialize(f);
                        f.Close();
                    }
                }

            }
            catch
            {

            }
            finally
            {
                // This call sits in finally, so ConnectionArchive is set after every attempt: with
                // the file's values when deserialization succeeded, and with the defaults
                // otherwise.
                ConnectionArchive.ConnectionMethodset(serial.USBcon, serial.Rscon, serial.portNum);
            }

        }

        /// <summary>
        /// 通信メソッドをファイルに保存
        /// </summary>
        public void SaveConInfo()
        {
            // Copies the three ConnectionArchive values into the XML shape that LoadConInfo reads
            // back.
            ConInfoSerial tmp = new ConInfoSerial();
            tmp.USBcon = ConnectionArchive.UsbCon;
            tmp.Rscon = ConnectionArchive.RsCon;
            tmp.portNum = ConnectionArchive.PortNum;
            try
            {

                string filePath = folderPath.ConInfoFile();
                XmlSerializer sr = new XmlSerializer(typeof(ConInfoSerial));
                // FileMode.Create replaces the previous file. Any failure, including an unwritable
                // path, is swallowed, and the caller gets no sign of it.
                using (System.IO.FileStream f = new System.IO.FileStream(filePath, System.IO.FileMode.Create))
                {
                    sr.Serialize(f, tmp);
                    f.Close();
                }
            }
            catch
            {

            }


        }

        /// <summary>
        /// テキストファイル保存
        /// </summary>
        /// <param name="filenamePath">ファイル保存アドレス</param>
        /// <param name="saveCh">保存チャンネル数</param>
        public BinaryFile.FILERES textDataSave(string filenamePath, int saveCh)
        {
            // Starts as failed and turns to SUCCEEDED only after every channel has been written.
            // There is no catch, so an exception skips the return and reaches the caller after
            // finally closes the writer.
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;

            // Set to null first so that, if the constructor throws, the finally block does not
            // close a writer left over from an earlier call.
            saveFile = null;

            try
            {
                //ファイル名を指定して開く（上書き保存）
                saveFile = new StreamWriter(filenamePath, false, Encoding.Default);

                // saveCh counts channels from slot 0. With the two-slot arrays, a value above 2
                // raises IndexOutOfRangeException on the third pass. A channel whose basic text is
                // null is skipped entirely, so its result and calibration text are not written
                // even when set.
                for (int i = 0; i < saveCh; i++)
                {
                    if (FileProcess.basic[i] != null)
                    {
                        //指定文字列書込み
                        saveFile.Write(FileProcess.basic[i]);
                        // Result text follows basic text on the same line. Only the calibration
                        // text gets a line of its own.
                        saveFile.Write(FileProcess.result[i]);
                        saveFile.Write("\r\n");
                        saveFile.Write(FileProcess.calibration[i]);
                        saveFile.Write("\r\n");
                        
                    }
                }
                result = BinaryFile.FILERES.SUCCEEDED;
            }
            finally
            {
                if (saveFile != null)
                {
                    saveFile.Close();
                }
            }

            return result;
        }

            //データをチェックしてモードに応じた保存先へ保存する
        public BinaryFile.FILERES writeHeadder(string path, string chData, string ch)
        {
            string chMode = null;
            // The last header row names the four columns that textDataSave_appendOne writes for
            // each record, so a file started here can be extended by appends to the same path.
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;

            try
            {
                //ファイル名を指定する
                saveFile = new StreamWriter(path, false, Encoding.Default);
                    //ヘッダの書き込み
                    //測定モードの取得
                    if (ch == "1")
                    {
                        // Channel "1" and "2" choose the measurement mode stored for that graph
                        // channel. checkSetting.MeasToString turns it into text.
                        chMode = checkSetting.MeasToString(GraphDataProcess.mode1);
                    }
                    else if (ch == "2")
                    {
                        chMode = checkSetting.MeasToString(GraphDataProcess.mode2);
                    }
                    else
                    {
                        // Any other channel string returns FILE_SETING_FAILE. The writer was
                        // already opened with append false, so the file now exists and is empty;
                        // finally still closes it.
                        return BinaryFile.FILERES.FILE_SETING_FAILE;
                    }

                    //指定文字列書込
                    saveFile.Write(Properties.Resources.Channel + "," + ch + "\r\n");
                    saveFile.Write(Properties.Resources.InfoDisplayMeasMode + "," + chMode + "\r\n");
                    saveFile.Write(Properties.Resources.InstrumentModel + "," + GraphDataProcess.Model.ToString() + "\r\n");
                    // The tab after the comma makes spreadsheet programs treat the serial as text
                    // rather than a number.
                    saveFile.Write(Properties.Resources.InstrumentSerial + ",\t" + GraphDataProcess.SerialNum + "\r\n");
                    // A blank line separates the instrument block from the column header row.
                    saveFile.Write("\r\n");
                    // The column names come from resources, so the header text follows the
                    // resource language while the data rows keep a fixed format.
                    saveFile.Write(Properties.Resources.InfoDisplayDateTime + ","+ Properties.Resources.MeasurementValue + "," +
                        Properties.Resources.Unit + "," + Properties.Resources.InfoDisplayTemp + "\r\n");

                    result = BinaryFile.FILERES.SUCCEEDED;

            }
            finally
            {
                if (saveFile != null)
                {
                    saveFile.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// 単一ファイルへのTEXTファイル入力
        /// </summary>
        public BinaryFile.FILERES textDataSave_appendOne(string path, string chData, string ch)
        {

            // Appends one data row below a header written by writeHeadder. Opening with append
            // true creates the file when it is missing, and then the row has no header above it.
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;

            saveFile = null;

            string unit = null;

            try
            {
                //ファイル名を指定する
                saveFile = new StreamWriter(path, true, Encoding.Default);

                // chData is one raw record, parsed against the current machine model. The row
                // holds date and time as yyyy/MM/dd HH:mm:ss, then value, unit and temperature.
                // The date comes from CalibDate, and the unit carries the same leading tab as the
                // serial in the header.
                MeasResult tmp =MeasResult.CreateInstance(MachineArchive.Model, chData);
                //産出データ保存先
                //測定値テキストファイル保存処理
                unit = Unit.unitSetForText(tmp.MeasElm, tmp.MainUnit, tmp.SubUnit);

                //各チャンネル測定データ保存
                saveFile.Write(tmp.CalibDate.ToString("yyyy/MM/dd HH:mm:ss") + "," + tmp.MeasValue + ",\t" + unit + "," +
                     tmp.TempValue + "\r\n");

                result = BinaryFile.FILERES.SUCCEEDED;

            }
            finally
            {
                if (saveFile != null)
                {
                    saveFile.Close();
                }
            }

            return result;
        }

        public BinaryFile.FILERES textDataSave_all(string path, List<string> chData, string ch)
        {
            // Writes the header of writeHeadder and then one row per record, in a single
            // overwrite. The result matches writeHeadder followed by one textDataSave_appendOne
            // call per item of chData, and an empty chData list yields a file with only the
            // header.
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;

            saveFile = null;
            string chMode = null;
            string unit = null;

            try
            {

                //ファイル名を指定する
                saveFile = new StreamWriter(path, false, Encoding.Default);
                //ヘッダの書き込み
                //測定モードの取得
                if (ch == "1")
                {
                    chMode = checkSetting.MeasToString(GraphDataProcess.mode1);
                }
                else if (ch == "2")
                {
                    chMode = checkSetting.MeasToString(GraphDataProcess.mode2);
                }
                else
                {
                    // Returns before any row is written, although the writer above has already
                    // created the file empty.
                    return BinaryFile.FILERES.FILE_SETING_FAILE;
                }

                //指定文字列書込み
                saveFile.Write(Properties.Resources.Channel + "," + ch + "\r\n");
                saveFile.Write(Properties.Resources.InfoDisplayMeasMode + "," + chMode + "\r\n");
                saveFile.Write(Properties.Resources.InstrumentModel + "," + GraphDataProcess.Model.ToString() + "\r\n");
                saveFile.Write(Properties.Resources.InstrumentSerial + ",\t" + GraphDataProcess.SerialNum + "\r\n");
                saveFile.Write("\r\n");
                saveFile.Write(Properties.Resources.InfoDisplayDateTime + ","
                    + Properties.Resources.MeasurementValue + "," + Properties.Resources.Unit + "," + Properties.Resources.InfoDisplayTemp + "\r\n");

                //測定データファイル保存
                for (int i = 0; i < chData.Count; i++)
                {
                    // Each record is parsed with the MachineArchive model, while the header takes
                    // the model and serial from GraphDataProcess.
                    MeasResult tmp = MeasResult.CreateInstance(MachineArchive.Model, chData[i]);
                    //産出データ保存先
                    //測定値テキストファイル保存処理
                    unit = Unit.unitSetForText(tmp.MeasElm, tmp.MainUnit, tmp.SubUnit);

                    //各チャンネル測定データ保存
                    saveFile.Write(tmp.CalibDate.ToString("yyyy/MM/dd HH:mm:ss") + "," + tmp.MeasValue + ",\t" + unit + "," +
                         tmp.TempValue + "\r\n");
                }
                result = BinaryFile.FILERES.SUCCEEDED;
            }
            finally
            {
                if (saveFile != null)
                {
                    saveFile.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// テキスト形式ファイルの保存機能
        /// </summary>
        public BinaryFile.FILERES textDataSave_binfile()
        {
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;


            return result;
        }

        /// <summary>
        /// テンプファイルをすべて消去
        /// </summary>
        /// <param name="path">保存先のアドレス</param>
        public static void RemoveAllFiles(string path)
        {
            // A missing directory makes this a no-op.
            if (System.IO.Directory.Exists(path) == true)
            {
                try
                {
                    // Deletes only the files directly in the folder, not subfolders. The first
                    // failure ends the loop through the catch, so the files after it stay.
                    foreach (string deleteFiles in System.IO.Directory.GetFiles(path))
                    {
                        System.IO.File.Delete(deleteFiles);
                    }
                }
                catch
                {
                }

            }
            
        }


        /// <summary>
        /// テンプファイルのアドレスを作成
        /// </summary>
        public string CreateTempFilePath(int ch)
        {
            FolderPath folderPath = new FolderPath();

            // Names the file after the current time to the second plus the channel: channel 2
            // gives the temp folder, a backslash, the yyyyMMddHHmmss stamp, then tmp_CH2.csv. Two
            // calls for the same channel within one second return the same path.
            return folderPath.TempDataFolder() + "\\" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + "tmp_CH" + ch.ToString() + ".csv";
        }

        /// <summary>
        /// ファイル保存用のデータクリア
        /// </summary>
        public void fileDataClear()
        {

            // Clears both channel slots of all three buffers, so textDataSave skips every channel
            // until new text is set.
            FileProcess.basic[0] = null;
            FileProcess.basic[1] = null;
            FileProcess.result[0] = null;
            FileProcess.result[1] = null;
            FileProcess.calibration[0] = null;
            FileProcess.calibration[1] = null;
        }

            
            /// <summary>
            /// 設定保存データの呼込
            /// </summary>
        public void SettingDataLoad()
        {
            // Parses the section file written by SettingDataSave into MeasconditionArchive. Each
            // value is the text after the last '=' of its line.
            string filePath = folderPath.MeasInfoFile();

            try
            {
                readFile = new StreamReader(filePath, Encoding.Default);
                string line = readFile.ReadLine();
                while (line != null)
                {
                    // [Meas] and [MeasItem] expect their two keys on the two lines right after the
                    // header, in this order. A key that is out of place is passed over and is not
                    // read again.
                    if (line == "[Meas]")
                    {
                        line = readFile.ReadLine();
                        // At end of file, line is null and StartsWith throws. The catch below then
                        // ends the whole load, keeping the values already applied.
                        if (line.StartsWith("Channel1"))
                        {
                            // bool.Parse accepts True or False in any letter case, which matches
                            // what bool.ToString writes in SettingDataSave. Any other text throws
                            // and ends the load.
                            MeasconditionArchive.ch1Select = bool.Parse((line.Split('=')).Last());
                        }
                        line = readFile.ReadLine();
                        if (line.StartsWith("Channel2"))
                        {
                            MeasconditionArchive.ch2Select = bool.Parse((line.Split('=')).Last());
                        }
                    }
                    else if (line == "[MeasItem]")
                    {
                        line = readFile.ReadLine();
                        if (line.StartsWith("Item1"))
                        {
                            // item1 starts as PH and is passed by ref, so PH remains when
                            // measitemSelect does not assign it.
                            MeasMode item1 = MeasMode.PH;
                            checkSetting.measitemSelect((line.Split('=')).Last(), ref item1);
                            MeasconditionArchive.item1Select = item1;
                        }
                        line = readFile.ReadLine();
                        if (line.StartsWith("Item2"))
                        {
                            MeasMode item2 = MeasMode.PH;
                            checkSetting.measitemSelect((line.Split('=')).Last(), ref item2);
                            MeasconditionArchive.item2Select = item2;
                        }
                    }
                    else if (line == "[Hold]")
                    {
                        // [Hold] reads up to three lines, matches the keys in any order and stops
                        // at end of file.
                        line = readFile.ReadLine();

                        for (int i = 0; i < 3; i++)
                        {
                            if (line == null)
                            {
                                break;
                            }
                            else if (line.StartsWith("Interval"))
                            {
                                MeasconditionArchive.IntervalSet = int.Parse((line.Split('=')).Last());
                            }
                            else if (line.StartsWith("HoldCheck"))
                            {
                                MeasconditionArchive.checkHold = bool.Parse((line.Split('=')).Last());
                            }
                            else if (line.StartsWith("Way"))
                            {
                                MeasconditionArchive.HoldSet = int.Parse((line.Split('=')).Last());
                            }
                            // After the third pass, line already holds the line following the
                            // block, and the outer ReadLine below overwrites it without checking.
                            // A section header placed directly after [Hold] would therefore be
                            // missed; SettingDataSave writes [Hold] last.
                            line = readFile.ReadLine();
                        }
                    }
                    // For the two-key sections this reads the line after the keys, and the loop
                    // then checks it. Separator lines are skipped one pass at a time, and a header
                    // found here is still handled.
                    line = readFile.ReadLine();
                }
            }
            catch
            {

            }
            finally
            {
                // The reader is closed after an exception too.
                if (readFile != null)
                {
                    readFile.Close();
                }
            }
        }


        /// <summary>
        /// 設定データの保存処理
        /// </summary>
        public void SettingDataSave()
        {
            // Writes three sections with a blank line after the first two, in the layout
            // SettingDataLoad reads. Nothing here catches exceptions, so an I/O error reaches the
            // caller.
            string filePath = folderPath.MeasInfoFile();

            saveFile = new StreamWriter(filePath, false, Encoding.Default);
            saveFile.WriteLine("[Meas]");
            saveFile.WriteLine("Channel1="+MeasconditionArchive.ch1Select.ToString());
            saveFile.WriteLine("Channel2="+MeasconditionArchive.ch2Select.ToString());
            saveFile.WriteLine();
            saveFile.WriteLine("[MeasItem]");
            // item1Select is written through its ToString. On load, the text goes back through
            // checkSetting.measitemSelect.
            saveFile.WriteLine("Item1="+MeasconditionArchive.item1Select);
            saveFile.WriteLine("Item2="+MeasconditionArchive.item2Select);
            saveFile.WriteLine();
            saveFile.WriteLine("[Hold]");
            saveFile.WriteLine("Interval="+MeasconditionArchive.IntervalSet.ToString());
            saveFile.WriteLine("HoldCheck="+MeasconditionArchive.checkHold.ToString());
            saveFile.WriteLine("Way="+MeasconditionArchive.HoldSet.ToString());
            saveFile.Close();
        }

        /// <summary>
        /// グラフ設定の保存
        /// </summary>
        public void GraphDataSave()
        {
            // Writes the graph file that GraphDataLoad parses: six color lines, a time style and
            // two style lines, with a blank line after each section.
            string filePath = folderPath.GraphInfoFile();

            //保存処理
            saveFile = new StreamWriter(filePath,false,Encoding.Default);
            saveFile.WriteLine("[GraphColor]");
            // Only the first three entries of each color list are written, in R, G, B order. A
            // list with fewer than three entries falls back to 244 for all three channels.
            if (GraphArchive.BackColor.Count >= 3)
            {
                saveFile.WriteLine("AreaColorR="+GraphArchive.BackColor[0].ToString());
                saveFile.WriteLine("AreaColorG=" + GraphArchive.BackColor[1].ToString());
                saveFile.WriteLine("AreaColorB=" + GraphArchive.BackColor[2].ToString());
            }
            else
            {
                saveFile.WriteLine("AreaColorR=" + 244);
                saveFile.WriteLine("AreaColorG=" + 244);
                saveFile.WriteLine("AreaColorB=" + 244);
            }
            if (GraphArchive.AroundColor.Count >= 3)
            {
                saveFile.WriteLine("AroundColorR="+GraphArchive.AroundColor[0].ToString());
                saveFile.WriteLine("AroundColorG="+GraphArchive.AroundColor[1].ToString());
                saveFile.WriteLine("AroundColorB="+GraphArchive.AroundColor[2].ToString());
            }
            else
            {
                saveFile.WriteLine("AroundColorR=" + 244);
                saveFile.WriteLine("AroundColorG=" + 244);
                saveFile.WriteLine("AroundColorB=" + 244);
            }
            saveFile.WriteLine();
            saveFile.WriteLine("[Time]");
            saveFile.WriteLine("TimeStyle="+GraphArchive.TimeSelect);
            saveFile.WriteLine();
            saveFile.WriteLine("[GraphStyle]");
            saveFile.WriteLine("Style="+GraphArchive.GraphType);
            saveFile.WriteLine("LineType="+GraphArchive.LineType);
            saveFile.WriteLine();
            saveFile.Close();
        }

        /// <summary>
        /// グラフ設定の読込み
        /// </summary>
        public void GraphDataLoad()
        {
            // Restores the graph settings written by GraphDataSave into GraphArchive. A parse
            // error or a missing file ends the load through the catch, keeping whatever was
            // applied before it.
            string filePath = folderPath.GraphInfoFile();

            //読込み処理
            try
            {
                readFile = new StreamReader(filePath, Encoding.Default);
                string line = readFile.ReadLine();
                while (line != null)
                {
                    if (line == "[GraphColor]")
                    {
                        line = readFile.ReadLine();
                        // Reads up to six lines in any key order and stops at end of file. Values
                        // are appended to BackColor or AroundColor in file order, so the key picks
                        // the list but not the position: a file listing B before R stores blue at
                        // index 0.
                        for (int i = 0; i < 6; i++)
                        {
                            if (line == null)
                            {
                                break;
                            }
                            else if (line.StartsWith("AreaColorR"))
                            {
                                // Add appends after any entries already in the list. GraphDataSave
                                // and BinarySave use only indices 0 to 2, so loading into a
                                // non-empty list leaves the earlier values in use.
                                GraphArchive.BackColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            else if (line.StartsWith("AreaColorG"))
                            {
                                GraphArchive.BackColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            else if (line.StartsWith("AreaColorB"))
                            {
                                GraphArchive.BackColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            else if (line.StartsWith("AroundColorR"))
                            {
                                GraphArchive.AroundColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            else if (line.StartsWith("AroundColorG"))
                            {
                                GraphArchive.AroundColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            else if (line.StartsWith("AroundColorB"))
                            {
                                GraphArchive.AroundColor.Add(int.Parse((line.Split('=')).Last()));
                            }
                            // If fewer than six color keys follow the header, this loop keeps
                            // reading into the next section and consumes its lines without
                            // matching them.
                            line = readFile.ReadLine();
                        }
                    }
                    else if (line == "[Time]")
                    {
                        line = readFile.ReadLine();
                        // [Time] and [GraphStyle] expect their keys on the lines right after the
                        // header. A null line at end of file throws and ends the load.
                        if (line.StartsWith("TimeStyle"))
                        {
                            GraphArchive.TimeSelect = (line.Split('=')).Last();
                        }
                    }
                    else if (line == "[GraphStyle]")
                    {
                        line = readFile.ReadLine();
                        if (line.StartsWith("Style"))
                        {
                            GraphArchive.GraphType = (line.Split('=')).Last();
                        }
                        line = readFile.ReadLine();
                        if (line.StartsWith("LineType"))
                        {
                            GraphArchive.LineType = (line.Split('=')).Last();
                        }
                    }
                    // After [GraphColor], the loop has already read the separator line, so this
                    // reads the next header. A header placed directly after the six color lines
                    // would be lost.
                    line = readFile.ReadLine();
                }
            }
            catch
            {

            }
            finally
            {
                if (readFile != null)
                {
                    readFile.Close();
                }
            }
        }

        /// <summary>
        /// バイナリファイルに保存
        /// </summary>
        /// <param name="path">保存先</param>
        /// <param name="ch1Data">データ</param>
        public BinaryFile.FILERES BinarySave(string path, List<string> ch1Data, List<string> ch2Data, string cal1, string cal2)
        {
            //書込みデータ保存
            BinaryFile.RawData.Clear();

            // RawData is static and is cleared just above, so it holds only the lines of this
            // save. A data marker is added only when its list has at least one record, so an empty
            // channel leaves no [Data1] or [Data2] line.
            for (int i = 0; i < ch1Data.Count; i++)
            {
                if (i == 0)
                {
                    BinaryFile.RawData.Add("[Data1]");
                    BinaryFile.RawData.Add(ch1Data[i]);
                }
                else
                {
                    BinaryFile.RawData.Add(ch1Data[i]);
                }
            }

            for (int i = 0; i < ch2Data.Count; i++)
            {
                if (i == 0)
                {
                    BinaryFile.RawData.Add("[Data2]");
                    BinaryFile.RawData.Add(ch2Data[i]);
                }
                else
                {
                    BinaryFile.RawData.Add(ch2Data[i]);
                }
            }
            // A calibration block is written only for a non-null string: a marker line followed by
            // the raw text.
            if (cal1 != null)
            {
                BinaryFile.RawData.Add("[Calib1]");
                BinaryFile.RawData.Add(cal1);
            }
            if (cal2 != null)
            {
                BinaryFile.RawData.Add("[Calib2]");
                BinaryFile.RawData.Add(cal2);
            }
            //条件データの保存
            BinaryFile.RawData.Add("[MeasSetting]");
            // The measurement settings use the same key=value form as SettingDataSave, grouped
            // under one [MeasSetting] marker instead of three sections.
            BinaryFile.RawData.Add("Channel1=" + MeasconditionArchive.ch1Select.ToString());
            BinaryFile.RawData.Add("Channel2=" + MeasconditionArchive.ch2Select.ToString());
            BinaryFile.RawData.Add("Item1=" + MeasconditionArchive.item1Select);
            BinaryFile.RawData.Add("Item2=" + MeasconditionArchive.item2Select);
            BinaryFile.RawData.Add("Interval=" + MeasconditionArchive.IntervalSet.ToString());
            BinaryFile.RawData.Add("HoldCheck=" + MeasconditionArchive.checkHold.ToString());
            BinaryFile.RawData.Add("Way=" + MeasconditionArchive.HoldSet.ToString());
            BinaryFile.RawData.Add("[GraphSetting]");
            // Uses the same 244 fallback as GraphDataSave when a color list has fewer than three
            // entries.
            if (GraphArchive.BackColor.Count >= 3)
            {
                BinaryFile.RawData.Add("AreaColorR="+GraphArchive.BackColor[0].ToString());
                BinaryFile.RawData.Add("AreaColorG=" + GraphArchive.BackColor[1].ToString());
                BinaryFile.RawData.Add("AreaColorB=" + GraphArchive.BackColor[2].ToString());
            }
            else
            {
                BinaryFile.RawData.Add("AreaColorR="+244);
                BinaryFile.RawData.Add("AreaColorG="+244);
                BinaryFile.RawData.Add("AreaColorB="+244);
            }
            if (GraphArchive.AroundColor.Count >= 3)
            {
                BinaryFile.RawData.Add("AroundColorR="+GraphArchive.AroundColor[0].ToString());
                BinaryFile.RawData.Add("AroundColorG="+GraphArchive.AroundColor[1].ToString());
                BinaryFile.RawData.Add("AroundColorB="+GraphArchive.AroundColor[2].ToString());
            }
            else
            {
                BinaryFile.RawData.Add("AroundColorR="+244);
                BinaryFile.RawData.Add("AroundColorG="+244);
                BinaryFile.RawData.Add("AroundColorB="+244);
            }
            BinaryFile.RawData.Add("TimeStyle="+GraphArchive.TimeSelect);
            BinaryFile.RawData.Add("Style="+GraphArchive.GraphType);
            BinaryFile.RawData.Add("LineType=" + GraphArchive.LineType);
            // The axis range keys appear only in this file; GraphDataSave does not write them.
            BinaryFile.RawData.Add("Xauto=" + GraphArchive.XAuto.ToString());
            BinaryFile.RawData.Add("XminValue=" + GraphArchive.XMinValue.ToString());
            BinaryFile.RawData.Add("XmaxValue=" + GraphArchive.XMaxValue.ToString());
            BinaryFile.RawData.Add("CH1Yauto=" + GraphArchive.CH1YAuto.ToString());
            BinaryFile.RawData.Add("CH1YminValue=" + GraphArchive.CH1YMinValue.ToString());
            BinaryFile.RawData.Add("CH1YmaxValue=" + GraphArchive.CH1YMaxValue.ToString());
            BinaryFile.RawData.Add("CH2Yauto=" + GraphArchive.CH2YAuto.ToString());
            BinaryFile.RawData.Add("CH2YminValue=" + GraphArchive.CH2YMinValue.ToString());
            BinaryFile.RawData.Add("CH2YmaxValue=" + GraphArchive.CH2YMaxValue.ToString());
            BinaryFile.RawData.Add("[MachineSetting]");
            // The machine is identified by the model display name, as in the machine history.
            BinaryFile.RawData.Add("Machine=" + MachineArchive.Model.DisplayName());
            BinaryFile.RawData.Add("Serial=" + MachineArchive.SerialNum);
            BinaryFile.RawData.Add("Name=" + MachineArchive.Name);
            BinaryFile.RawData.Add("Descri=" + MachineArchive.Description);

            BinaryFile binData = new BinaryFile();

            // Returns the result of WriteBinaryData unchanged.
            return binData.WriteBinaryData(path);
        }

        /// <summary>
        /// ファイルにバイナリを文字列型で保存
        /// </summary>
        public BinaryFile.FILERES BinDataSaveToFileMode(string path, List<string> records)
        {
            //書込みデータ保存
            BinaryFile.RawData.Clear();

            // Builds one comma-separated line per record: a common block of measurement fields,
            // then a calibration block chosen by measurement mode. The lines go to
            // WriteBinaryData. Nothing here catches exceptions, so a parse or indexing error stops
            // the save and reaches the caller.
            for (int i = 0; i < records.Count; ++i)
            {
                string calibInfo = null;
                MeasResult measData = MeasResult.CreateInstance(MachineArchive.Model, records[i]);

                // The mode text decides both the unit and which calibration archive is read below.
                // An unrecognized mode gets no calibration block.
                string measMode = checkSetting.MeasToString(measData.MeasElm);

                string unit = null;

                // pH gets a literal unit; every other mode asks Unit.unitSet.
                if (measMode == "pH")
                {
                    unit = "pH";
                }
                else
                {
                    unit = Unit.unitSet(measData.MeasElm, measData.MainUnit, measData.SubUnit);
                }

                // The connecter is a quote and a comma, and a quote is written before the string
                // below. The long date therefore becomes one quoted field, followed by the
                // unquoted long time as the next field. The quoting matters because a long date
                // format can contain commas.
                string dateTime = MakeCalibDateTimeStringFromDateTime((DateTime)measData.MeasDate, "\",");

                // The runs of empty fields keep the column positions fixed. The common block ends
                // with the display name and serial of the current machine.
                calibInfo = calibInfo + measData.MeasElm + "," + measData.ChannelNum + "," + measData.MemNum + ",\"" + dateTime + "," + measData.MeasValue
                    + "," + unit + "," + measData.ElePotent
                    + "," + measData.TempValue + "," + checkSetting.IonSpec(measData.IonSpec) + "," + measData.IDNum + "," +
                    measData.OpeName + "," + checkSetting.tempSet(measData.TempComp) + ",,,,," + measData.MechStatus + "," +
                    MachineArchive.Model.DisplayName() + "," + MachineArchive.SerialNum + ",,";

                if (measMode == "pH")
                {
                    // The calibration archives are indexed by channel number minus one, so channel
                    // 1 reads slot 0.
                    CalibPH tmp = CalibPH.CreateInstance(MachineArchive.Model, PHForm.Mem.MemDataArchive.PhArc[int.Parse(measData.ChannelNum.ToString()) - 1]);

                    if (tmp != null)
                    {
                        // Here the connecter is quote, comma, quote, and a closing quote follows,
                        // so the date and the time both become quoted fields.
                        dateTime = MakeCalibDateTimeStringFromDateTime((DateTime)tmp.CalibDate, "\",\"");

                        calibInfo = calibInfo + ",\"" + dateTime + "\",," + tmp.OpeName + ",,"
                            + tmp.CalibPoint + "," + tmp.AsymPotent;

                        // Always writes four sensitivity fields: 100 for the first, the stored
                        // SensValue for points 1 through CalibPoint minus 1, and 0 for the rest.
                        // Example: CalibPoint 2 gives ,100, then CalibValues[1].SensValue, then
                        // ,0,0.
                        for (int j = 0; j < 4; ++j)
                        {
                            if (j == 0)
                            {
                                calibInfo = calibInfo + ",100";
                                continue;
                            }

                            if (j < tmp.CalibPoint)
                            {
                                calibInfo = calibInfo + "," + tmp.CalibValues[j].SensValue;
                                continue;
                            }

                            calibInfo = calibInfo + ",0";
                        }

                        // Then writes four fields per calibration point: value, potential,
                        // temperature and temperature compensation text. CalibPoint 3 therefore
                        // adds twelve fields.
                        for (int j = 0; j < tmp.CalibPoint; ++j)
                        {
                            calibInfo = calibInfo + "," + tmp.CalibValues[j].CalibValue + "," + tmp.CalibValues[j].ElePotent + "," + tmp.CalibValues[j].TempValue + "," + checkSetting.tempSet(tmp.TempComp);
                        }
                    }
                }
                else if (measMode == "ORP")
                {
                    // ORP takes its calibration from the comma-split text of OrpArc and adds a
                    // block only for high-spec models. It uses fields 1, 4, 5, 12 and 13, and gets
                    // the date by passing index 6 to Utils.StringToDate.
                    ModelFunction modalSpec = new ModelFunction(MachineArchive.Model);
                    string[] calibFields = PHForm.Mem.MemDataArchive.OrpArc[int.Parse(measData.ChannelNum.ToString()) - 1].Split(',');

                    if (calibFields.Length >= 6)
                    {
                        dateTime = MakeCalibDateTimeString(calibFields, 6, "\",");

                        if (modalSpec.IsHighSpec == true)
                        {
                            calibInfo = calibInfo + ",\"" + dateTime + "," + checkSetting.ElectrodeState(calibFields[4])
                                + "," + calibFields[1] + "," + calibFields[12] + ",," + calibFields[13] + "," + checkSetting.tempSet(calibFields[5]);
                        }
                    }
                }
                else if (measMode == "ION")
                {
                    // ION follows the pH layout. It adds a concentration unit built from the first
                    // calibration point and writes CalibConc where pH writes the calibrated value.
                    CalibIon tmp = CalibIon.CreateInstance(MachineArchive.Model, PHForm.Mem.MemDataArchive.IonArc[int.Parse(measData.ChannelNum.ToString()) - 1]);

                    if (tmp != null)
                    {
                        dateTime = MakeCalibDateTimeStringFromDateTime((DateTime)tmp.CalibDate, "\",\"");

                        calibInfo = calibInfo + ",\"" + dateTime + "\",," + tmp.OpeName + "," + Unit.calibUnitSet("01", tmp.CalibValues[0].MainUnit, tmp.CalibValues[0].SubUnit) + "," + tmp.CalibPoint + "," + tmp.AsymPotent;
                        for (int j = 0; j < 4; ++j)
                        {
                            if (j == 0)
                            {
                                calibInfo = calibInfo + ",100";
                                continue;
                            }

                            if (j < tmp.CalibPoint)
                            {
                                calibInfo = calibInfo + "," + tmp.CalibValues[j].SensValue;
                                continue;
                            }

                            calibInfo = calibInfo + ",0";

                        }

                        for (int j = 0; j < tmp.CalibPoint; ++j)
                        {
                            calibInfo = calibInfo + "," + tmp.CalibValues[j].CalibConc + "," + tmp.CalibValues[j].ElePotent + "," + tmp.CalibValues[j].TempValue + "," + checkSetting.tempSet(tmp.TempComp);
                        }
                    }
                }
                else if (measMode == "COND")
                {
                    //COND
                    string[] calibFields = PHForm.Mem.MemDataArchive.CondArc[int.Parse(measData.ChannelNum.ToString()) - 1].Split(',');


                    // COND writes the electrode state from field 4, field 1, a unit built from
                    // field 14, fields 12 and 13, and the compensation text from field 5.
                    if (calibFields.Length >= 6)
                    {
                        dateTime = MakeCalibDateTimeString(calibFields, 6, "\",");

                        calibInfo = calibInfo + ",\"" +dateTime+ "," + checkSetting.ElectrodeState(calibFields[4])
                         + "," + calibFields[1] + "," + Data.Unit.unitSet("10", calibFields[14], "0") + "," + calibFields[12] + "," + calibFields[13] + ",,," + checkSetting.tempSet(calibFields[5]);
                    }
                }
                else if (measMode == Properties.Resources.SALINITY)
                {
                    //塩分濃度
                    string[] calibFields = PHForm.Mem.MemDataArchive.CondArc[int.Parse(measData.ChannelNum.ToString()) - 1].Split(',');

                    // Salinity needs both the conductivity calibration and the salinity record of
                    // the same channel. It writes the COND block first, then a salinity block with
                    // PPT as its unit.
                    string[] saltResult = PHForm.Mem.MemDataArchive.SaltArc[int.Parse(measData.ChannelNum.ToString()) - 1].Split(',');

                    if (calibFields.Length >= 6 && saltResult.Length >= 6)
                    {
                        dateTime = MakeCalibDateTimeString(calibFields, 6, "\",");

                        calibInfo = calibInfo + ",\"" + dateTime + "," + checkSetting.ElectrodeState(calibFields[4])
                            + "," + calibFields[1] + "," + Data.Unit.unitSet("10", calibFields[14], "0") + "," + calibFields[12] + "," + calibFields[13] + ",,," + checkSetting.tempSet(calibFields[5]);

                        dateTime = MakeCalibDateTimeString(saltResult, 6, "\",");

                        calibInfo = calibInfo + ",\"" + dateTime + ",," + saltResult[1] + ",PPT," + saltResult[12] + ",,," + calibFields[13];
                    }
                }
                else if (measMode == "DO")
                {
                    //DO
                    string[] calibFields = PHForm.Mem.MemDataArchive.DOArc[int.Parse(measData.ChannelNum.ToString()) - 1].Split(',');

                    if (calibFields.Length >= 6)
                    {
                        dateTime = MakeCalibDateTimeString(calibFields, 6, "\",");

                        // DO writes mg/L as a fixed unit, along with fields 1, 13 and 16.
                        calibInfo = calibInfo + ",\"" + dateTime + ",," + calibFields[1] + ",mg/L," + calibFields[13] + ",,," + calibFields[16];
                    }
                }

                // The line is added even when no calibration block applied, so each record yields
                // exactly one line.
                BinaryFile.RawData.Add(calibInfo);

            }

            BinaryFile binData = new BinaryFile();

            return binData.WriteBinaryData(path);
        }

        /// <summary>
        /// Turns the date that Utils.StringToDate finds in input at index into long date and long
        /// time text in the current culture, joined by connecter. When no date is found, both parts
        /// are empty and only the connecter is returned; for a quote and a comma, the caller's
        /// output then has an empty quoted date and an empty time field.
        /// </summary>
        private string MakeCalibDateTimeString(string[] input, int index, string connecter)
        {
            string date = "";
            string time = "";


            DateTime? buff = Utils.StringToDate(input, index);

            if (buff != null)
            {
                //校正日時トリガ読み出し
                DateTime dateTime = Utils.StringToDate(input, index).Value;

                date = dateTime.ToLongDateString();
                time = dateTime.ToLongTimeString();
            }

            return date + connecter + time;
        }

        /// <summary>
        /// Joins the same long date and long time text for a DateTime that is already parsed.
        /// </summary>
        private string MakeCalibDateTimeStringFromDateTime(DateTime input, string connecter)
        {
            return input.ToLongDateString() + connecter + input.ToLongTimeString();
        }


        /// <summary>
        /// Writes the memory records as stored: a [Spec] marker, the HiLowSpec text, a title line
        /// from resources, then every memArc entry unchanged and in order.
        /// </summary>
        public BinaryFile.FILERES FromMemModetoBinaryFile(string path)
        {
            //書込みデータ保存
            BinaryFile.RawData.Clear();
            BinaryFile.RawData.Add("[Spec]");
            BinaryFile.RawData.Add(MachineArchive.HiLowSpec.ToString());
            BinaryFile.RawData.Add(Properties.Resources.MeasData);

            for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; ++i)
            {
                BinaryFile.RawData.Add(PHForm.Mem.MemDataArchive.memArc[i]);
            }

            BinaryFile binData = new BinaryFile();

            return binData.WriteBinaryData(path);
        }


        /// <summary>
        /// Overwrites path with one line per list item. Nothing here catches exceptions, so an
        /// error reaches the caller.
        /// </summary>
        public void testfile(string path,List<string> data)
        {

            //ファイル名を指定して開く（上書き保存）
            saveFile = new StreamWriter(path, false, Encoding.Default);

            for(int i =0;i<data.Count;++i)
            {
                saveFile.WriteLine(data[i]);
            }

            saveFile.Close();
        }

        /// <summary>
        /// Exports the memory records as a seven-column CSV. Each row has a 1-based row number and
        /// puts the record's IDNum in the last column.
        /// </summary>
        public BinaryFile.FILERES ToTextFileSaveFromFileandMemMode(string path)
        {
            BinaryFile.FILERES result = BinaryFile.FILERES.FILE_SAVE_FAILED;

            saveFile = null;
            try
            {

                saveFile = new StreamWriter(path, false, Encoding.Default);

                saveFile.WriteLine("No.,"+Properties.Resources.Date+"," + Properties.Resources.MeasurmentParameter +"," + Properties.Resources.MeasResult + "," + 
                    Properties.Resources.Unit + "," +Properties.Resources.Temperature + "," + Properties.Resources.SampleName);

                for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; ++i)
                {
                    MeasResult tmp = MeasResult.CreateInstance(MachineArchive.Model, PHForm.Mem.MemDataArchive.memArc[i]);
                    string date = "";

                    // A record without a measurement date gets an empty date field. Otherwise the
                    // date uses the format string from resources.
                    if(tmp.MeasDate !=null)
                    {
                        date =((DateTime)tmp.MeasDate).ToString(Properties.Resources.DateType);
                    }
                    //各チャンネル測定データ保存
                    saveFile.WriteLine((i + 1) + "," + date + "," + checkSetting.MeasToString(tmp.MeasElm) + "," +
                         tmp.MeasValue + "," + Data.Unit.unitSetForText(tmp.MeasElm, tmp.MainUnit, tmp.SubUnit) + "," +
                         tmp.TempValue +"," +tmp.IDNum);
                }

                // Any exception leaves FILE_SAVE_FAILED as the result. Rows written before it stay
                // in the file, because Close in finally flushes them.
                result = BinaryFile.FILERES.SUCCEEDED;
            }
            catch
            {

            }
            finally
            {
                if (saveFile != null)
                {
                    saveFile.Close();
                }
            }

            return result;
        }

        /// <summary>
        /// XML shape of one history entry. XmlSerializer maps each public field to an element of
        /// the same name, so renaming a field changes the file format, and older files then load
        /// with that field null.
        /// </summary>
        public class machineSerial
        {
            public string model;
            public string serial;
            public string name;
            public string descri;
            public string program;
        }

        /// <summary>
        /// XML shape of the connection choice. Its field initializers are also the fallback that
        /// LoadConInfo applies when no file can be read.
        /// </summary>
        public class ConInfoSerial
        {
            public bool USBcon = true;
            public bool Rscon = false;
            public string portNum = null;
        }

    }
}
