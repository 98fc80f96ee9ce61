/*
 * Edits the connection method and port, the device name and description, and, when opened from the
 * measuring screen, the measurement conditions, filling each from its archive. Reading the device
 * opens the chosen RS-232C port or uses USB, then refreshes the device data and channel lists
 * shown. OK writes the archives and saves them through FileProcess. Closing without OK after a
 * successful read restores the device data captured when the form was created. Closing also shuts
 * the port unless RS-232C is saved and the port last opened here is the saved one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PHForm.Properties;
using Data.Machine;
using ExtensionMethods;

namespace PHForm
{
    /// <summary>
    /// 設定画面：通信方式、機器情報、(測定画面からは)測定条件
    /// </summary>
    public class SettingForm : Form
    {
        private bool fromMeasForm;      //測定画面から開いたか
        private bool saved = false; //OKで保存したか
        private bool deviceRead = false;

        //開いた時点の機器情報(キャンセル時に戻す)
        private string oldModel = MachineArchive.Model.DisplayName();
        private string oldSerial = MachineArchive.SerialNum;
        private string oldName = MachineArchive.Name;
        private string oldDescription = MachineArchive.Description;
        private string oldProgram = MachineArchive.ProgramNo;

        //F7Rsが確定しているポート(開いたまま別のポート名は受け付けない)
        private string rsPort = ConnectionArchive.PortNum;

        private RadioButton rbUsb;
        private RadioButton rbRs;
        private ComboBox cmbPort;
        private Label lblError;
        private TextBox txtModel;
        private TextBox txtSerial;
        private TextBox txtProgram;
        private TextBox txtName;
        private TextBox txtDescription;
        private CheckBox chkCh1;
        private CheckBox chkCh2;
        private ComboBox cmbItem1;
        private ComboBox cmbItem2;
        private NumericUpDown numInterval;
        private CheckBox chkHold;
        private ComboBox cmbHold;

        public SettingForm(bool meas)
        {
            // fromMeasForm must be set before InitializeComponent, which builds the measurement
            // group and sizes the form only when it is true.
            fromMeasForm = meas;
            InitializeComponent();

            rbRs.Checked = ConnectionArchive.RsCon;
            rbUsb.Checked = !ConnectionArchive.RsCon;
            cmbPort.Items.AddRange(RsInterface.rsPortnumber());
            cmbPort.SelectedItem = ConnectionArchive.PortNum;
            // A saved port that is no longer listed matches nothing, so the first listed port is
            // taken; with no ports the box stays empty.
            if (cmbPort.SelectedIndex < 0 && cmbPort.Items.Count > 0) cmbPort.SelectedIndex = 0;
            cmbPort.Enabled = rbRs.Checked;
            ShowDevice();

            if (fromMeasForm)
            {
                FillChannels(MeasconditionArchive.item1Select, MeasconditionArchive.item2Select);
                // ANDing with Enabled keeps a channel the current model lacks unchecked, even if
                // it was saved as selected.
                chkCh1.Checked = MeasconditionArchive.ch1Select && chkCh1.Enabled;
                chkCh2.Checked = MeasconditionArchive.ch2Select && chkCh2.Enabled;
                // NumericUpDown throws on a value below Minimum, which FillChannels has just set,
                // so a saved interval under it is raised to it.
                numInterval.Value = Math.Max(MeasconditionArchive.IntervalSet, numInterval.Minimum);
                chkHold.Checked = MeasconditionArchive.checkHold;
                int hold = MeasconditionArchive.HoldSet;
                // The hold box lists 0 to 6, so HoldSet doubles as the index; a value outside that
                // range leaves nothing selected.
                cmbHold.SelectedIndex = (hold >= 0 && hold < cmbHold.Items.Count) ? hold : -1;
            }
        }

        /// <summary>
        /// 機器情報の表示
        /// </summary>
        private void ShowDevice()
        {
            txtModel.Text = MachineArchive.Model.DisplayName();
            txtSerial.Text = MachineArchive.SerialNum;
            txtProgram.Text = MachineArchive.ProgramNo;
            txtName.Text = MachineArchive.Name;
            txtDescription.Text = MachineArchive.Description;
        }

        /// <summary>
        /// 現在の機種で使えるチャンネルと測定項目(index i は MeasMode i+1)
        /// </summary>
        private void FillChannels(MeasMode item1, MeasMode item2)
        {
            ModelFunction func = new ModelFunction(MachineArchive.Model);
            chkCh1.Enabled = func.Ch1Available;
            chkCh2.Enabled = func.Ch2Available;
            if (!chkCh1.Enabled) chkCh1.Checked = false;
            if (!chkCh2.Enabled) chkCh2.Checked = false;
            FillItems(cmbItem1, func.Ch1CanMeas, item1);
            FillItems(cmbItem2, func.Ch2CanMeas, item2);
            numInterval.Minimum = MeasconditionArchive.GetMinValue();
        }

        private static void FillItems(ComboBox cmb, bool[] canMeas, MeasMode item)
        {
            cmb.Items.Clear();
            for (int i = 0; i < canMeas.Length; i++)
            {
                // Only measurable modes are listed, so positions shift: with canMeas {false, true,
                // true} the box holds MeasMode 2 and 3, and asking for mode 1 ends on the first
                // entry, mode 2.
                if (canMeas[i]) cmb.Items.Add((MeasMode)(i + 1));
            }
            cmb.SelectedItem = item;
            if (cmb.SelectedIndex < 0 && cmb.Items.Count > 0) cmb.SelectedIndex = 0;
        }

        private static MeasMode SelectedMode(ComboBox cmb)
        {
            // An empty list gives MeasMode.Machine instead of casting null.
            return cmb.SelectedItem == null ? MeasMode.Machine : (MeasMode)cmb.SelectedItem;
        }

        /// <summary>
        /// 接続中の機器から機種・機番・プログラム番号を読み込む
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            int ret;
            lblError.Text = "";
            if (rbRs.Checked)
            {
                string port = (string)cmbPort.SelectedItem;
                // Choosing another port closes the open one first; rsPort then tracks the port
                // this form last opened.
                if (port != rsPort)
                {
                    RsInterface.rsClose();
                    rsPort = port;
                }
                RsInterface.rsPortcomfirm(port);
                ret = RsInterface.rsOpen();
                if (ret == 0)
                {
                    ret = setinfoConnection_rs.getSerialSeries_rs(true);
                }
            }
            else
            {
                ret = setinfoConnection_usb.getSerialSeries_usb(true);
            }

            // On any nonzero code deviceRead stays false, so cancelling restores nothing, and the
            // label shows ErrorOutput's text for the code.
            if (ret != 0)
            {
                lblError.Text = ErrorOutput.ErrCode(ret);
                return;
            }
            deviceRead = true;
            ShowDevice();
            if (fromMeasForm)
            {
                // The lists are rebuilt for the newly read model, keeping the current choices
                // where that model still offers them.
                FillChannels(SelectedMode(cmbItem1), SelectedMode(cmbItem2));
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            FileProcess fp = new FileProcess();

            ConnectionArchive.ConnectionMethodset(rbUsb.Checked, rbRs.Checked, (string)cmbPort.SelectedItem);
            fp.SaveConInfo();

            // Model, serial and program number go in as null; only the editable name and
            // description come from the form.
            MachineArchive.MachineExplanationset(null, null, txtName.Text, txtDescription.Text, null);
            fp.MachineSetFileSave();

            if (fromMeasForm)
            {
                MeasconditionArchive.conditionSet(chkCh1.Checked, chkCh2.Checked,
                    SelectedMode(cmbItem1), SelectedMode(cmbItem2),
                    (int)numInterval.Value, chkHold.Checked, cmbHold.SelectedIndex);
                fp.SettingDataSave();
            }
            // saved stops FormClosed from rolling the device data back, and setting DialogResult
            // closes the modal form.
            saved = true;
            DialogResult = DialogResult.OK;
        }

        private void SettingForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //キャンセル時は読み込んだ機器情報を元に戻す
            if (!saved && deviceRead)
            {
                MachineArchive.MachineExplanationset(oldModel, oldSerial ?? "", oldName ?? "", oldDescription ?? "", oldProgram ?? "");
            }
            //使わないポートは閉じる(次に確定するポート名を受け付けるように)
            if (!ConnectionArchive.RsCon || rsPort != ConnectionArchive.PortNum)
            {
                // With COM1 saved and COM3 last read here, rsPort differs, so COM3 is closed;
                // after OK on COM3 it stays open.
                RsInterface.rsClose();
            }
        }

        private static Label AddLabel(Control parent, string text, int x, int y, int width)
        {
            Label label = new Label { Text = text, Location = new Point(x, y + 3), Size = new Size(width, 18) };
            parent.Controls.Add(label);
            return label;
        }

        private static TextBox AddText(Control parent, string name, string label, int y, bool readOnly)
        {
            AddLabel(parent, label, 10, y, 140);
            TextBox text = new TextBox { Name = name, Location = new Point(155, y), Size = new Size(235, 20), ReadOnly = readOnly };
            parent.Controls.Add(text);
            return text;
        }

        /// <summary>
        /// Builds every control in code. The measurement controls exist only when opened from the
        /// measuring screen, and every use of them is guarded by fromMeasForm.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            //
            // 通信
            //
            GroupBox grpLink = new GroupBox { Text = Resources.Communication, Location = new Point(10, 10), Size = new Size(400, 55) };
            AddLabel(grpLink, Resources.CommunicationMethod, 10, 20, 90);
            rbUsb = new RadioButton { Name = "rbUsb", Text = "USB", Location = new Point(105, 20), Size = new Size(60, 24) };
            rbRs = new RadioButton { Name = "rbRs", Text = "RS-232C", Location = new Point(170, 20), Size = new Size(85, 24) };
            cmbPort = new ComboBox { Name = "cmbPort", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(260, 21), Size = new Size(130, 20) };
            rbRs.CheckedChanged += (s, e) => cmbPort.Enabled = rbRs.Checked;
            grpLink.Controls.AddRange(new Control[] { rbUsb, rbRs, cmbPort });
            //
            // 機器情報
            //
            GroupBox grpDevice = new GroupBox { Text = Resources.DeviceSetting, Location = new Point(10, 75), Size = new Size(400, 185) };
            Button btnRead = new Button { Name = "btnRead", Text = Resources.DeviceInformationInport, Location = new Point(10, 20), Size = new Size(180, 26) };
            btnRead.Click += btnRead_Click;
            lblError = new Label { Name = "lblError", ForeColor = Color.Red, Location = new Point(195, 16), Size = new Size(200, 34) };
            grpDevice.Controls.AddRange(new Control[] { btnRead, lblError });
            txtModel = AddText(grpDevice, "txtModel", Resources.InstrumentModel, 55, true);
            txtSerial = AddText(grpDevice, "txtSerial", Resources.InstrumentSerial, 80, true);
            txtProgram = AddText(grpDevice, "txtProgram", Resources.ProgramNo, 105, true);
            txtName = AddText(grpDevice, "txtName", Resources.DeviceName, 130, false);
            txtDescription = AddText(grpDevice, "txtDescription", Resources.Detail, 155, false);
            Controls.AddRange(new Control[] { grpLink, grpDevice });
            //
            // 測定条件(測定画面のみ)
            //
            int bottom = 270;
            if (fromMeasForm)
            {
                GroupBox grpMeas = new GroupBox { Text = Resources.MeasurementSetting, Location = new Point(10, 270), Size = new Size(400, 160) };
                AddLabel(grpMeas, Resources.Channel, 10, 15, 140);
                AddLabel(grpMeas, Resources.MeasuringMode, 155, 15, 140);
                chkCh1 = new CheckBox { Name = "chkCh1", Text = "CH1", Location = new Point(10, 40), Size = new Size(140, 24) };
                chkCh2 = new CheckBox { Name = "chkCh2", Text = "CH2", Location = new Point(10, 68), Size = new Size(140, 24) };
                cmbItem1 = new ComboBox { Name = "cmbItem1", FormattingEnabled = true, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(155, 40), Size = new Size(130, 20) };
                cmbItem2 = new ComboBox { Name = "cmbItem2", FormattingEnabled = true, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(155, 68), Size = new Size(130, 20) };
                cmbItem1.Format += (s, e) => e.Value = checkSetting.measModeitem((MeasMode)e.ListItem);
                cmbItem2.Format += (s, e) => e.Value = checkSetting.measModeitem((MeasMode)e.ListItem);
                AddLabel(grpMeas, Resources.MeasurementInterval, 10, 98, 140);
                // タイマー(ミリ秒, int)が受け付ける範囲
                numInterval = new NumericUpDown { Name = "numInterval", Maximum = int.MaxValue / 1000, Location = new Point(155, 98), Size = new Size(80, 20) };
                AddLabel(grpMeas, "sec", 240, 98, 40);
                chkHold = new CheckBox { Name = "chkHold", Text = Resources.Hold, Location = new Point(10, 126), Size = new Size(140, 24) };
                AddLabel(grpMeas, Resources.HoldType, 155, 126, 90);
                cmbHold = new ComboBox { Name = "cmbHold", FormattingEnabled = true, DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(250, 126), Size = new Size(140, 20) };
                cmbHold.Items.AddRange(new object[] { 0, 1, 2, 3, 4, 5, 6 });
                cmbHold.Format += (s, e) => e.Value = checkSetting.holdModeitem((int)e.ListItem);
                grpMeas.Controls.AddRange(new Control[] { chkCh1, chkCh2, cmbItem1, cmbItem2, numInterval, chkHold, cmbHold });
                Controls.Add(grpMeas);
                bottom = 440;
            }
            //
            // OK / キャンセル
            //
            Button btnOk = new Button { Name = "btnOk", Text = "OK", Location = new Point(240, bottom), Size = new Size(80, 28) };
            Button btnCancel = new Button { Name = "btnCancel", Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(330, bottom), Size = new Size(80, 28) };
            btnOk.Click += btnOk_Click;
            Controls.AddRange(new Control[] { btnOk, btnCancel });
            //
            // SettingForm
            //
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(420, bottom + 38);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "SettingForm";
            Text = fromMeasForm ? Resources.MeasurementSetting : Resources.Communication;
            FormClosed += SettingForm_FormClosed;
            ResumeLayout(false);
        }
    }
}
