using System;
using System.IO;
using System.Windows.Forms;

namespace PHForm
{
    /// <summary>
    /// 各種情報書き込みフォルダ作成解析
    /// </summary>
    public class FolderPath
    {
        /// <summary>
        /// アプリケーション実行ファイル格納フォルダ
        /// </summary>
        private string bootFoler = Application.StartupPath + "\\";
        /// <summary>
        /// 一般設定フォルダを設定
        /// </summary>
        private string settingFolder = (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\F-7x\\");

        /// <summary>
        /// 機種設定情報格納フォルダ(F-70:HQ-40D)
        /// </summary>
        /// <returns></returns>
        public string MachineInfoFile()
        {
            // Failures to create the folder are swallowed. The file path is returned even when the
            // folder does not exist, so callers must cope with a missing folder when they read or
            // write.
            string folderName = settingFolder + "\\Machine";       //containing folder
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName + "\\MachineInfo.xml";
        }

        /// <summary>
        /// 測定設定情報格納フォルダ(測定設定)
        /// </summary>
        /// <returns></returns>
        public string MeasInfoFile()
        {
            string folderName = settingFolder + "\\Meas";       //containing folder
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName + "\\MeasInfo.ini";
        }

        /// <summary>
        /// 通信設定情報格納フォルダ(F-70,HQ-440D)
        /// </summary>
        /// <returns></returns>
        public string ConInfoFile()
        {
            // This uses the same Meas folder as MeasInfoFile. Only the file name differs, so both
            // files live side by side.
            string folderName = settingFolder + "\\Meas";

            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName + "\\ConInfo.xml";
        }

        /// <summary>
        /// グラフ・詳細設定情報格納フォルダ(F-70)
        /// </summary>
        /// <returns></returns>
        public string GraphInfoFile()
        {
            string folderName = settingFolder + "\\Graph";       //containing folder
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName + "\\GraphInfo.ini";
        }

        /// <summary>
        /// 機器設定情報格納フォルダ(グラフ背景、バナー画像書込)
        /// </summary>
        /// <returns></returns>
        public string GraphFoler()
        {
            // Unlike the other paths, this one starts from bootFoler rather than the Documents
            // folder. It returns the folder itself with a trailing backslash, so callers append a
            // bare file name.
            string folderName = bootFoler + "Setting\\Graph\\";       //containing folder
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName;
        }

        /// <summary>
        /// TempDataFolder
        /// </summary>
        /// <returns></returns>
        public string TempDataFolder()
        {
            // No separator is added here because settingFolder already ends with a backslash. The
            // returned folder has no trailing backslash.
            string folderName = settingFolder + "Tmp";
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            return folderName;
        }
    }
}
