/*
 * Drives MeasForm end to end. The constructor loads Readings as the meter script, connects over
 * USB, selects two channels (pH and conductivity) with default graph settings, clears the stored
 * readings and starts the modal timer, then shows the form. Tests click tool-strip items by name,
 * run the message loop with Pump until a condition holds, and read the results from the static
 * archives, the MDI child windows and files on disk. While the send thread lives, Idle must come
 * before any Stop or Close; Run and Dispose keep that order. The messages list gathers every
 * message box text, which the tests assert empty or equal to specific error codes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Data.Machine;
using PHForm.Common;
using PHForm.Meas;
using Xunit;

namespace PHForm.Tests
{
    /// <summary>
    /// The measurement screen's jobs through its own buttons and menus, against the meter stand-in
    /// over USB (RS-232C for the timeout), with the environment MeterTests needs. Modal windows are
    /// handled by a timer: message boxes are recorded by their text and closed, other dialogs go
    /// to onModal (which acts as the user would and closes them).
    /// </summary>
    public class MeasFormTests : IDisposable
    {
        /// <summary>
        /// Covers public and private, instance and static members, so the reflection helpers reach
        /// private fields such as thread and handlers such as saveFileDialog1_FileOk.
        /// </summary>
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;
        readonly MeasForm form;
        /// <summary>
        /// A Forms timer ticks on the UI thread through the message loop, so it also fires inside a
        /// modal dialog's own loop and can close that dialog; 50 ms keeps each wait short.
        /// </summary>
        readonly System.Windows.Forms.Timer modalTimer = new System.Windows.Forms.Timer { Interval = 50 };
        readonly List<string> messages = new List<string>();
        /// <summary>
        /// Tests that need a dialog filled in replace this; by default a dialog is just closed.
        /// </summary>
        Action<Form> onModal = f => f.Close();

        public MeasFormTests()
        {
            // The first flag selects USB, the second RS-232C, and the third is the port name, as
            // the timeout test shows by swapping them.
            ConnectionArchive.ConnectionMethodset(true, false, null);
            Meter(string.Format(Head, 3) + Readings);
            Assert.Equal(0, setinfoConnection_usb.getSerialSeries_usb(true));
            // Arguments in order: channel 1 on, channel 2 on, their modes, interval 2, hold off
            // and hold value 6, which is the order the round-trip test reads back.
            MeasconditionArchive.conditionSet(true, true, MeasMode.PH, MeasMode.COND, 2, false, 6);
            GraphArchive.XAuto = GraphArchive.CH1YAuto = GraphArchive.CH2YAuto = true;
            GraphArchive.GraphType = "0";
            // These lists are static, and readings left by an earlier test would meet the Pump
            // conditions at once.
            DataArchive.CH1Data.Clear();
            DataArchive.CH2Data.Clear();
            modalTimer.Tick += (s, e) =>
            {
                // Takes a snapshot, because closing a form changes OpenForms while it is being
                // walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FieldInfo text = f.GetType().GetField("msgbox_text", Any);   // Mono's MessageBoxForm
                    // The text is recorded before the box is closed, so tests can compare it with
                    // ErrorOutput.ErrCode or resource strings.
                    if (text != null) { messages.Add((string)text.GetValue(f)); f.Close(); }
                    else onModal(f);
                }
            };
            // Started before the form exists, so a dialog raised while MeasForm opens is already
            // handled.
            modalTimer.Start();
            form = new MeasForm();
            form.Show();
        }

        public void Dispose()
        {
            // Idle comes first, for the reason given on Idle, then the window is closed and then
            // the timer disposed.
            Idle();
            form.Close();
            modalTimer.Dispose();
        }

        /// <summary>
        /// Head takes the model number in {0}; Date begins with a space so it can follow another
        /// field directly.
        /// </summary>
        const string Head = "model {0}\nserial M-1\nversion 1.0\noperator OP\n", Date = " 2024-05-01T09:30:00";
        /// <summary>
        /// Channel 1 has two pH readings, 7.05 at 09:30 and 7.01 at 09:31; channel 2 has one
        /// conductivity line of 1.413, which the tests below see twice in CH2Data and CH2Result.
        /// The cal lines supply the calibration texts that are checked in the info window.
        /// </summary>
        const string Readings = "read 1 pH 7.05 0 0 25.1 -2.8 2 0 0 0 00 0001" + Date + "\n" +
            "read 1 pH 7.01 0 0 25.0 -0.6 1 0 0 0 00 0001 2024-05-01T09:31:00\n" +
            "read 2 COND 1.413 2 1 25.0 0 1 0 0 0 00 0002 2024-05-01T10:00:00\n" +
            "cal pH 1 2 0 0 -2.8 0" + Date + " 4.01 25.0 171.0 100.0 6.86 25.0 2.8 98.7\n" +
            "cal COND 2 0 0 0 2024-05-01T10:00:00 0.998 1.000 1\n";

        static void Meter(string text)
        {
            // Sets an environment variable of this process, which the next connection uses to find
            // the meter script; the constructor calls this before connecting.
            Environment.SetEnvironmentVariable("METER_FILE", MeterTests.WriteMeterFile(text));
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a misspelt field fails here with a
        /// NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Any).GetValue(o); }
        /// <summary>
        /// Searches all descendants and takes the first match; when nothing matches, the index
        /// throws.
        /// </summary>
        static T Child<T>(Control c, string name) where T : Control { return (T)c.Controls.Find(name, true)[0]; }
        /// <summary>
        /// Disposed windows are ignored, and Single fails if there is no live window of the type or
        /// more than one.
        /// </summary>
        T Window<T>() where T : Form { return form.MdiChildren.OfType<T>().Single(f => !f.IsDisposed); }
        /// <summary>
        /// Looks at top-level tool-strip items and one level of their drop-downs, so an item nested
        /// deeper is not found and First throws.
        /// </summary>
        ToolStripItem Item(string name)
        {
            return form.Controls.OfType<ToolStrip>().SelectMany(s => s.Items.Cast<ToolStripItem>())
                .SelectMany(i => new[] { i }.Concat(i is ToolStripMenuItem ? ((ToolStripMenuItem)i).DropDownItems.Cast<ToolStripItem>() : new ToolStripItem[0]))
                .First(i => i.Name == name);
        }
        void Click(string name) { Item(name).PerformClick(); }

        static bool Pump(Func<bool> done, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            // Runs the message loop every 10 ms so that the send thread's Invoke calls and the
            // modal timer get through, and gives up after ms (10 s by default).
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // Checked once more, so a condition met right at the deadline still counts.
            return done();
        }

        /// <summary>
        /// Waits for the send thread to end: Stop and Close join it on this thread, which would never
        /// answer the thread's Invoke if it were still waiting for that.
        /// </summary>
        void Idle()
        {
            // Before the first Start the thread field is null, which counts as idle.
            Pump(() => { var t = Field<Thread>(form, "thread"); return t == null || !t.IsAlive; });
        }

        /// <summary>Start, <paramref name="readings"/> readings of channel 1, then Stop.</summary>
        void Run(int readings)
        {
            Click("tsBtnStart");
            // On a timeout, the collected message box texts become the assertion message.
            Assert.True(Pump(() => DataArchive.CH1Data.Count >= readings), string.Join(";", messages));
            Idle();
            Click("tsBtnStop");
        }

        [Fact]
        public void StartShowsStoresAndWritesEachReading()
        {
            // Read before Start, so that this run's temporary CSV files are found there.
            string tmp = new FolderPath().TempDataFolder();
            Click("tsBtnStart");
            Assert.True(Pump(() => DataArchive.CH1Data.Count == 2));
            // While a run is going, Start and Save are disabled and Stop is enabled.
            Assert.Equal(new[] { false, true, false }, new[] { "tsBtnStart", "tsBtnStop", "tsBtnSave" }.Select(n => Item(n).Enabled));

            var display = Window<digitalDisplay>();
            // The labels show the last channel-1 reading (7.01 at 09:31, with no pH unit) and
            // channel 2's 1.413 mS/cm.
            Assert.Equal(new[] { "pH", "7.01", "", "25.0", "Hold", "2024/05/01 09:31:00", "COND", "1.413", "mS/cm", "Hold" },
                new[] { "laCH1measItem", "laCH1measData", "laCH1unit", "laCH1Tempera", "laCH1hold", "laCH1time",
                    "laCH2measItem", "laCH2measData", "laCH2unit", "laCH2hold" }.Select(n => Child<Label>(display, n).Text));
            // Readings are kept as RMD records that carry the operator from the script and the
            // record number.
            Assert.StartsWith("RMD,OP,0001,01,1,", DataArchive.CH1Data[0]);
            Assert.StartsWith("RMD,OP,0002,10,2,", DataArchive.CH2Data[1]);
            Assert.Equal(new[] { 7.05, 7.01 }, GraphDataProcess.CH1Result);
            Assert.Equal(new[] { 1.413, 1.413 }, GraphDataProcess.CH2Result);
            // Single requires exactly one temporary CSV per channel.
            string[] ch1 = File.ReadAllLines(Directory.GetFiles(tmp, "*tmp_CH1.csv").Single());
            string[] ch2 = File.ReadAllLines(Directory.GetFiles(tmp, "*tmp_CH2.csv").Single());
            // After six header lines, each row holds the date, the value, a tab before the unit,
            // and the temperature; pH has no unit, so that field holds only the tab.
            Assert.Equal(new[] { "2024/05/01 09:30:00,7.05,\t,25.1", "2024/05/01 09:31:00,7.01,\t,25.0" }, ch1.Skip(6));
            Assert.Equal("2024/05/01 10:00:00,1.413,\tmS/cm,25.0", ch2.Last());
            Assert.Empty(messages);
        }

        [Fact]
        public void HoldEndsTheRunWhenEveryChannelIsHeld()
        {
            // Hold on with hold value 1: once every channel is held, the run ends without Stop.
            MeasconditionArchive.conditionSet(true, true, MeasMode.PH, MeasMode.COND, 2, true, 1);
            Click("tsBtnStart");
            // Start is enabled again only when the run has ended by itself.
            Assert.True(Pump(() => Item("tsBtnStart").Enabled));
            Assert.False(Item("tsBtnStop").Enabled);
            Assert.Equal(2, DataArchive.CH1Data.Count);   // channel 1 holds at its second reading
            Assert.Equal("Hold", Child<Label>(Window<digitalDisplay>(), "laCH1hold").Text);
            // After the automatic end, the graph window exists with one chart area.
            Assert.Equal(1, Window<GraphForm>().chart1.ChartAreas.Count);
            Assert.Empty(messages);
        }

        [Fact]
        public void StopShowsInfoAndGraph()
        {
            // Stop stays disabled until a run starts.
            Assert.False(Item("tsBtnStop").Enabled);
            Run(2);
            Assert.True(Item("tsBtnStart").Enabled && !Item("tsBtnStop").Enabled);
            var info = Window<InfoForm>();
            Assert.Contains(":7.01", Child<TextBox>(info, "tbCH1MeasResult").Text);
            // The first calibration point shows buffer 4.01 and its potential of 171.0 mV, taken
            // from the cal line.
            Assert.Contains("[4.01][171.0mV]", Child<TextBox>(info, "tbCH1Calibration").Text);
            Assert.Contains("[4.01][6.86][", Child<TextBox>(info, "tbCH1Calibration").Text);   // sensitivity between the points
            Assert.Contains(":1.413 mS/cm", Child<TextBox>(info, "tbCH2MeasResult").Text);
            Assert.Contains("0.998", Child<TextBox>(info, "tbCH2Calibration").Text);
            Chart chart = Window<GraphForm>().chart1;
            // There is one series per channel, named after its mode, and one table row per
            // channel-1 reading.
            Assert.Equal(new[] { "pH", "COND" }, chart.Series.Select(s => s.Name));
            Assert.Equal(2, ((System.Data.DataTable)chart.DataSource).Rows.Count);
            Assert.Empty(messages);
        }

        /// <summary>The calibration part of the info window for the other modes (ORP: the offset potential).</summary>
        [Theory]
        [InlineData(3, MeasMode.Ion, MeasMode.Sali, "read 1 ION 12.5 2 0 25.0 62.4 2 0 0 0 12 0001" + Date + "\nread 2 SAL 0.70 0 0 25.0 0 0 0 0 0 00 0001" + Date +
            "\ncal ION 1 12 2 0 0 60.0 0" + Date + " 1.0 2 0 25.0 120.5 100.0 10.0 2 0 25.0 63.2 97.6\ncal SAL 2 0 0 0" + Date + " 1.002\n",
            "[ 1.0  mg/L][  120.5mV]", ":1.002")]
        [InlineData(3, MeasMode.ORP, MeasMode.Machine, "read 1 ORP 231 0 0 24.9 231 0 0 0 0 00 0001" + Date + "\ncal ORP 1 0 0 0" + Date + " 1.5 24.9\n", ":1.5mV", null)]
        [InlineData(37, MeasMode.DO, MeasMode.Machine, "read 1 DO 8.1 0 0 25.0 0 0 0 0 0 00 0001" + Date +
            "\ncal DO 1 0 0 0" + Date + " 1 0 1013 0 0.00 2 0 1013 0 8.26 35.0 60\n", ":35.0PPT", null)]
        public void InfoShowsTheCalibrationOfEachMode(int model, MeasMode item1, MeasMode item2, string meter, string ch1, string ch2)
        {
            Meter(string.Format(Head, model) + meter);
            Assert.Equal(0, setinfoConnection_usb.getSerialSeries_usb(true));
            // Machine as item 2 turns channel 2 off, so that case checks channel 1 alone.
            MeasconditionArchive.conditionSet(true, item2 != MeasMode.Machine, item1, item2, 2, false, 6);
            Run(1);
            var info = Window<InfoForm>();
            // The expected strings come from each mode's cal line: a padded concentration and
            // potential for Ion, the offset for ORP, and a PPT value for DO.
            Assert.Contains(ch1, Child<TextBox>(info, "tbCH1Calibration").Text);
            if (ch2 != null) Assert.Contains(ch2, Child<TextBox>(info, "tbCH2Calibration").Text);
            Assert.Empty(messages);
        }

        [Fact]
        public void MenusReopenTheWindowsAndSetupOpensTheSettingDialog()
        {
            Run(1);
            // Every MDI child is closed first, which proves the menus create new windows instead
            // of finding the old ones.
            foreach (Form f in form.MdiChildren) f.Close();
            Click("tsMeasInfoMenu");
            Click("tsGraphMenu");
            Click("tsMeasValueMenu");
            // Run(1) stopped after the first reading, 7.05.
            Assert.Contains(":7.05", Child<TextBox>(Window<InfoForm>(), "tbCH1MeasResult").Text);
            Window<GraphForm>();
            Window<digitalDisplay>();

            var opened = new List<bool>();
            // For each modal dialog, records whether it is the SettingForm with channel 1
            // selectable; both the button and the menu must open it.
            onModal = f => { opened.Add(f is SettingForm && Child<CheckBox>(f, "chkCh1").Enabled); f.Close(); };
            Click("tsBtnSetup");
            Click("tsSetupMenu");
            Assert.Equal(new[] { true, true }, opened);
        }

        [Fact]
        public void GraphPropertiesOkStoresTheChoiceAndRedraws()
        {
            Run(2);
            Chart chart = Window<GraphForm>().chart1;
            // The redraw must cope with an X range that lies past the two readings.
            GraphArchive.XMinValue = GraphArchive.XMaxValue = 5;   // kept from a longer run
            onModal = f =>
            {
                Child<CheckBox>(f, "cbAutoYCH1").Checked = false;
                Child<NumericUpDown>(f, "nudYaxisStaCH1").Value = 6.5m;
                Child<NumericUpDown>(f, "nudYaxisEndCH1").Value = 7.5m;
                Child<RadioButton>(f, "rbStyle2").Checked = true;
                Child<Label>(f, "laBackColor").BackColor = Color.Yellow;   // what the colour dialog's OK sets
                Child<Button>(f, "btnOK").PerformClick();
            };
            // OnDoubleClick is protected, so it is invoked by reflection to raise the chart's
            // DoubleClick, which opens the graph properties dialog that onModal fills in.
            typeof(Control).GetMethod("OnDoubleClick", Any).Invoke(chart, new object[] { EventArgs.Empty });

            // The dialog stores the Y range 6.5 to 7.5, style "1" for the second radio button, and
            // the background as the RGB values 255, 255, 0.
            Assert.Equal(new object[] { false, 6.5, 7.5, "1", 255, 255, 0 }, new object[] { GraphArchive.CH1YAuto,
                GraphArchive.CH1YMinValue, GraphArchive.CH1YMaxValue, GraphArchive.GraphType,
                GraphArchive.BackColor[0], GraphArchive.BackColor[1], GraphArchive.BackColor[2] });
            ChartArea area = chart.ChartAreas[0];
            // Colours are compared as ARGB because a named colour and one built from components
            // are not Equal.
            Assert.Equal(new object[] { 6.5, 7.5, Color.Yellow.ToArgb(), SeriesChartType.Point }, new object[] {
                area.AxisY.Minimum, area.AxisY.Maximum, area.BackColor.ToArgb(), chart.Series[0].ChartType });
        }

        void SaveAs(string path)
        {
            // Skips showing the save dialog: the path goes into the dialog and its FileOk handler
            // is called directly. The button clicked beforehand decides what gets written.
            var dialog = Field<SaveFileDialog>(form, "saveFileDialog1");
            dialog.FileName = path;
            typeof(MeasForm).GetMethod("saveFileDialog1_FileOk", Any).Invoke(form, new object[] { dialog, new System.ComponentModel.CancelEventArgs() });
        }

        void Open(string path)
        {
            // The path is set while the open dialog is showing; this handler then closes the
            // dialog.
            onModal = f => { Field<OpenFileDialog>(form, "openFileDialog1").FileName = path; f.Close(); };
            Click("tsBtnOpen");
        }

        [Fact]
        public void SaveAndOpenRoundTripAndAnotherModelIsRefused()
        {
            Run(2);
            // A fresh name, so separate runs never collide.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".msd");
            Click("tsBtnSave");   // the dialog offers the last reading's date
            // The suggested name is the last reading's date and time to the minute, 09:31 on
            // 2024-05-01.
            Assert.Equal("202405010931", Field<SaveFileDialog>(form, "saveFileDialog1").FileName);
            // Graph settings are changed before saving, so the test can see them restored from the
            // file.
            GraphArchive.CH1YAuto = false;
            GraphArchive.CH1YMinValue = 6.0;
            SaveAs(file);
            List<string> ch1 = DataArchive.CH1Data.ToList(), ch2 = DataArchive.CH2Data.ToList();
            string cal1 = DataArchive.CH1Calibration;

            DataArchive.CH1Data.Clear();
            DataArchive.CH2Data.Clear();
            // Everything the file holds is set to other values, so the open must restore each of
            // them.
            MeasconditionArchive.conditionSet(false, true, MeasMode.ORP, MeasMode.Tds, 9, true, 3);
            GraphArchive.CH1YAuto = true;
            MachineArchive.MachineExplanationset(null, "OTHER", null, null, null);
            Open(file);
            Assert.Equal(ch1, DataArchive.CH1Data);
            Assert.Equal(ch2, DataArchive.CH2Data);
            Assert.Equal(cal1, DataArchive.CH1Calibration);
            // Values come back as saved, including serial M-1 in place of OTHER.
            Assert.Equal(new object[] { true, true, MeasMode.PH, MeasMode.COND, 2, false, 6, false, 6.0, "M-1" }, new object[] {
                MeasconditionArchive.ch1Select, MeasconditionArchive.ch2Select, MeasconditionArchive.item1Select,
                MeasconditionArchive.item2Select, MeasconditionArchive.IntervalSet, MeasconditionArchive.checkHold,
                MeasconditionArchive.HoldSet, GraphArchive.CH1YAuto, GraphArchive.CH1YMinValue, MachineArchive.SerialNum });
            Assert.Contains(":7.01", Child<TextBox>(Window<InfoForm>(), "tbCH1MeasResult").Text);
            Assert.Empty(messages);

            // With a different model set, the saved file is refused with error -49 and no data is
            // loaded.
            MachineArchive.MachineExplanationset("F72", null, null, null, null);
            DataArchive.CH1Data.Clear();
            Open(file);
            Assert.Equal(new[] { ErrorOutput.ErrCode(-49) }, messages);
            Assert.Empty(DataArchive.CH1Data);
        }

        [Fact]
        public void TextSaveWritesOneCsvPerSelectedChannel()
        {
            Run(2);
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Click("tsBtnTextSave");
            SaveAs(Path.Combine(dir, "run.CSV"));
            // One file per selected channel, with the channel added to the base name and a
            // lowercase .csv extension.
            Assert.Equal(new[] { "run_CH1.csv", "run_CH2.csv" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            string[] ch1 = File.ReadAllLines(Path.Combine(dir, "run_CH1.csv"));
            // The second and third rows name the measurement mode and the instrument model.
            Assert.Equal(new[] { Properties.Resources.InfoDisplayMeasMode + ",pH", Properties.Resources.InstrumentModel + ",F74" }, ch1.Skip(1).Take(2));
            Assert.Equal(new[] { "2024/05/01 09:30:00,7.05,\t,25.1", "2024/05/01 09:31:00,7.01,\t,25.0" }, ch1.Skip(6));
            Assert.Equal("2024/05/01 10:00:00,1.413,\tmS/cm,25.0", File.ReadAllLines(Path.Combine(dir, "run_CH2.csv")).Last());
            Assert.Empty(messages);

            // A .txt name has no writer and produces the FileSaveFailed message.
            SaveAs(Path.Combine(dir, "run.txt"));   // no writer for it
            Assert.Equal(new[] { Properties.Resources.FileSaveFailed }, messages);
        }

        [Fact]
        public void PrintPagesTheChartAndBothChannels()
        {
            Run(2);
            Bitmap page = null;
            double k = 0;
            bool landscape = false;
            onModal = f =>
            {
                if (f is PrintPreviewDialog)
                {
                    // Swapping in a PreviewPrintController renders the page to an image without a
                    // printer, and k then converts page units to image pixels.
                    var controller = new PreviewPrintController();
                    PrintDocument doc = ((PrintPreviewDialog)f).Document;
                    landscape = doc.DefaultPageSettings.Landscape;
                    doc.PrintController = controller;
                    doc.Print();
                    page = new Bitmap(controller.GetPreviewPageInfo().Single().Image);
                    k = page.Width / (double)doc.DefaultPageSettings.Bounds.Width;
                }
                // Every modal, preview and print dialog alike, is closed with OK so that printing
                // goes ahead.
                f.DialogResult = DialogResult.OK;   // the print dialog's OK
                f.Close();
            };
            Click("tsBtnPrint");
            Assert.NotNull(page);
            Assert.True(landscape);
            // Page units are 1/100 inch: the chart at (150, 130), channel 1 text at x 70 and channel 2 at x 600 below it.
            Func<int, int, int, int, bool> inked = (x, y, w, h) => Enumerable.Range((int)(x * k), (int)(w * k)).Any(
                px => Enumerable.Range((int)(y * k), (int)(h * k)).Any(py => page.GetPixel(px, py).GetBrightness() < 0.5));
            Assert.True(inked(150, 130, 300, 250), "chart");
            Assert.True(inked(70, 420, 200, 40), "channel 1");
            Assert.True(inked(600, 420, 200, 40), "channel 2");
        }

        [Fact]
        public void InfoFontButtonSetsTheFontOfEveryBox()
        {
            Click("tsMeasInfoMenu");
            var info = Window<InfoForm>();
            var font = new Font(FontFamily.GenericMonospace, 14f);
            // The font is placed in the dialog beforehand, and the timer closes the dialog itself.
            Field<FontDialog>(info, "fontDialog1").Font = font;
            var menu = Child<TextBox>(info, "tbCH2Calibration").ContextMenuStrip;
            // The menu is reached through one box but must change the font of all six.
            menu.Items["infofont"].PerformClick();
            Assert.All(new[] { "tbCH1infomation", "tbCH1MeasResult", "tbCH1Calibration", "tbCH2infomation", "tbCH2MeasResult", "tbCH2Calibration" },
                n => Assert.Equal(font, Child<TextBox>(info, n).Font));
        }

        [Fact]
        public void StartWithoutDeviceOrChannelShowsItsError()
        {
            // Model Er means there is no device, so the first Start is refused. The reconnect
            // below restores the device, and with both channels off the second Start is refused
            // for having no channel.
            MachineArchive.MachineExplanationset("Er", "", "", "", "");
            Click("tsBtnStart");
            Assert.Equal(0, setinfoConnection_usb.getSerialSeries_usb(true));
            MeasconditionArchive.conditionSet(false, false, MeasMode.PH, MeasMode.COND, 2, false, 6);
            Click("tsBtnStart");
            // One message per refused Start, in order, and no run begins.
            Assert.Equal(new[] { ErrorOutput.ErrCode(-41), ErrorOutput.ErrCode(-44) }, messages);
            Assert.True(Item("tsBtnStart").Enabled && !Item("tsBtnStop").Enabled);
        }

        [Fact]
        public void ErReplyNotReadyIsDroppedAndAnErrorEndsTheRun()
        {
            // ER,2 is dropped as not ready, while ER,3 ends the run and shows code 13, its number
            // plus ten as in CheckError.
            Meter(string.Format(Head, 3) + "read 1 ER 2\nread 1 ER 3\n" + Readings);
            Click("tsBtnStart");
            Assert.True(Pump(() => Item("tsBtnStart").Enabled));
            Assert.Equal(new[] { ErrorOutput.ErrCode(13) }, messages);
            Assert.Empty(DataArchive.CH1Data);   // ER,2 dropped, ER,3 ended the run before a reading
        }

        [Fact]
        public void MeterThatStopsAnsweringTimesOutAndEndsTheRun()
        {
            // The process id makes the port name unique, so separate test processes do not share a
            // port.
            string port = "/dev/ttyS-meas-" + Process.GetCurrentProcess().Id;
            // Serves the same meter script over a serial line at that path.
            var socat = MeterTests.StartRsMeter(port, Environment.GetEnvironmentVariable("METER_FILE"));
            try
            {
                ConnectionArchive.ConnectionMethodset(false, true, port);
                RsInterface.rsPortcomfirm(port);
                // 0 means the port opened.
                Assert.Equal(0, RsInterface.rsOpen());
                // The link's 5 s read timeout, shortened so the test stays quick.
                Field<System.IO.Ports.SerialPort>(typeof(RsInterface).GetField("rsInter", Any).GetValue(null), "m_port").ReadTimeout = 300;
                Click("tsBtnStart");
                Assert.True(Pump(() => DataArchive.CH1Data.Count == 1));
                // SIGSTOP freezes the meter process without closing its end of the line, so the
                // next read waits until the timeout.
                Process.Start("kill", "-STOP " + socat.Id).WaitForExit();
                // A longer limit, because the run must notice the timeout and end by itself.
                Assert.True(Pump(() => Item("tsBtnStart").Enabled, 20000));
                // The timeout yields error -31 and no other message.
                Assert.Equal(new[] { ErrorOutput.ErrCode(-31) }, messages);
            }
            finally
            {
                // Runs even when the test fails: it closes the port, switches back to USB and
                // stops the meter, so later tests get the usual setup.
                RsInterface.rsClose();
                ConnectionArchive.ConnectionMethodset(true, false, null);
                MeterTests.StopRsMeter(socat, port);
            }
        }
    }
}
