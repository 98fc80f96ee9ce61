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
        private string setFile = (Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\F-7x\\");

        /// <summary>
        /// 機種設定情報格納フォルダ(F-70:HQ-40D)
        /// </summary>
        /// <returns></returns>
        public string MachineSetFoler()
        {
            // Failures to create the folder are swallowed. The file path is returned even when the
            // folder does not exist, so callers must cope with a missing folder when they read or
            // write.
            string folderName = setFile + "\\Machine";       //containing folder
            string systemFolder = string.Empty;
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            // The returned value is a file path inside the folder, not the folder itself, although
            // the method name says folder.
            systemFolder = folderName + "\\MachineInfo.xml";
            return systemFolder;
        }

        /// <summary>
        /// 測定設定情報格納フォルダ(測定設定)
        /// </summary>
        /// <returns></returns>
        public string SettingFoler()
        {
            string folderName = setFile + "\\Meas";       //containing folder
            string systemFolder = string.Empty;
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            systemFolder = folderName + "\\MeasInfo.ini";
            return systemFolder;
        }

        /// <summary>
        /// 通信設定情報格納フォルダ(F-70,HQ-440D)
        /// </summary>
        /// <returns></returns>
        public string ConSetFolder()
        {
            // This uses the same Meas folder as SettingFoler. Only the file name differs, so both
            // files live side by side.
            string folderName = setFile + "\\Meas";
            string systemFolder = string.Empty;

            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            systemFolder = folderName + "\\ConInfo.xml";
            return systemFolder;
        }

        /// <summary>
        /// グラフ・詳細設定情報格納フォルダ(F-70)
        /// </summary>
        /// <returns></returns>
        public string GraphSettingFoler()
        {
            string folderName = setFile + "\\Graph";       //containing folder
            string systemFolder = string.Empty;
            if (!Directory.Exists(folderName))
            {
                try
                {
                    Directory.CreateDirectory(folderName);
                }
                catch { }
            }
            systemFolder = folderName + "\\GraphInfo.ini";
            return systemFolder;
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
            // No separator is added here because setFile already ends with a backslash. The
            // returned folder has no trailing backslash.
            string folderName = setFile + "Tmp";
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
