/*
 * Builds the start window after loading the saved connection, device, setting and graph data
 * through FileProcess. It then adds three buttons, each opening a newly built modal dialog. When
 * the window closes it shuts the serial port and saves the graph data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PHForm.About;
using PHForm.Meas;
using PHForm.Mem;
using PHForm.Properties;

namespace PHForm
{
    /// <summary>
    /// 起動画面：測定画面、メモリデータ画面、バージョン情報を開く
    /// </summary>
    public class MainForm : Form
    {
        public MainForm()
        {
            // 保存された設定を画面を作る前に読み込む
            Data.Utils.UpgradeSetting();
            FileProcess fp = new FileProcess();
            fp.LoadConInfo();
            fp.LoadMachineData();
            fp.SettingDataLoad();
            fp.GraphDataLoad();

            Text = Application.ProductName;
            ClientSize = new Size(260, 150);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            AddButton(Resources.StartMeasure, 10, () => new MeasForm());
            AddButton(Resources.GetMemData, 55, () => new MemForm());
            AddButton(Resources.VersionInfomation, 100, () => new AboutBox());
            FormClosed += (s, e) =>
            {
                RsInterface.rsClose();
                new FileProcess().GraphDataSave();
            };
        }

        private void AddButton(string text, int top, Func<Form> create)
        {
            Button button = new Button { Text = text, Location = new Point(10, top), Size = new Size(240, 40) };
            button.Click += (s, e) =>
            {
                // Each click builds a fresh form, and the using block disposes it when ShowDialog
                // returns, because a form shown modally is not disposed on closing.
                using (Form form = create())
                {
                    form.ShowDialog(this);
                }
            };
            Controls.Add(button);
        }
    }
}
