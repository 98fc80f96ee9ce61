using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Data.Machine;
using Xunit;

namespace PHForm.Tests
{
    /// <summary>
    /// The tests share the static archives, the METER_FILE variable and serial ports, so running
    /// them in parallel would let one test see another's state.
    /// </summary>
    [CollectionDefinition("SettingForm", DisableParallelization = true)]
    public class SettingFormCollection { }

    /// <summary>
    /// SettingForm's own handlers (device read, OK, Cancel) against the meter stand-in, with the
    /// environment MeterTests needs (LD_LIBRARY_PATH, LD_PRELOAD, MONO_IOMAP=all). Runs apart from
    /// the other tests: it changes the shared archives, METER_FILE and the serial port.
    /// </summary>
    [Collection("SettingForm")]
    public class SettingFormTests
    {
        static T Find<T>(Form form, string name) where T : Control
        {
            // This searches nested children too. Indexing [0] throws if no control has that name,
            // so a renamed control fails here, at the lookup.
            return (T)form.Controls.Find(name, true)[0];
        }

        static string MeterFile(string text) { return MeterTests.WriteMeterFile(text); }

        static Process StartRsMeter(string port, string text) { return MeterTests.StartRsMeter(port, MeterFile(text)); }

        [Fact]
        public void ReadsTheMeterOverRsAndUsbAndOkStoresWhatLoadsAgain()
        {
            // The process id keeps these device paths apart from another test run's paths. The a/b
            // suffixes give two distinct ports.
            string portA = "/dev/ttyS-setting-" + Process.GetCurrentProcess().Id + "a";
            string portB = "/dev/ttyS-setting-" + Process.GetCurrentProcess().Id + "b";
            Process meterA = StartRsMeter(portA, "model 36\nserial RS-A\nversion 0.9\n");
            Process meterB = StartRsMeter(portB, "model 63\nserial RS-B\nversion 3.1\n");
            Environment.SetEnvironmentVariable("METER_FILE", MeterFile("model 3\nserial USB-74\nversion 1.02\n"));
            try
            {
                using (var form = new SettingForm(true))
                {
                    form.Show();
                    Button read = Find<Button>(form, "btnRead");
                    TextBox model = Find<TextBox>(form, "txtModel");

                    // RS-232C on one port, then another one while the first is still open.
                    Find<RadioButton>(form, "rbRs").Checked = true;
                    Find<ComboBox>(form, "cmbPort").SelectedItem = portA;
                    read.PerformClick();
                    Assert.Equal("ES71", model.Text);
                    // The port stays open after a read, so the next read switches ports while the
                    // first is still held.
                    Assert.True(RsInterface.isportOpen());
                    Find<ComboBox>(form, "cmbPort").SelectedItem = portB;
                    read.PerformClick();
                    Assert.Equal(new[] { "LAQUAact-PH130", "RS-B", "3.1" },
                        new[] { model.Text, Find<TextBox>(form, "txtSerial").Text, Find<TextBox>(form, "txtProgram").Text });

                    // USB: an F74, whose channel 2 offers COND to TDS.
                    Find<RadioButton>(form, "rbUsb").Checked = true;
                    read.PerformClick();
                    Assert.Equal(new[] { "F74", "USB-74", "1.02" },
                        new[] { model.Text, Find<TextBox>(form, "txtSerial").Text, Find<TextBox>(form, "txtProgram").Text });
                    Assert.Equal(new object[] { MeasMode.COND, MeasMode.Sali, MeasMode.Resi, MeasMode.Tds },
                        Find<ComboBox>(form, "cmbItem2").Items.Cast<object>().ToArray());

                    Find<TextBox>(form, "txtName").Text = "bench 3";
                    Find<TextBox>(form, "txtDescription").Text = "lab B";
                    Find<CheckBox>(form, "chkCh1").Checked = true;
                    Find<ComboBox>(form, "cmbItem1").SelectedItem = MeasMode.ORP;
                    Find<CheckBox>(form, "chkCh2").Checked = true;
                    Find<ComboBox>(form, "cmbItem2").SelectedItem = MeasMode.Sali;
                    Find<NumericUpDown>(form, "numInterval").Value = 7;
                    Find<CheckBox>(form, "chkHold").Checked = true;
                    Find<ComboBox>(form, "cmbHold").SelectedIndex = 2;
                    Find<Button>(form, "btnOk").PerformClick();
                    form.Close();
                }
                // This is checked after the using block has disposed the form. Choosing USB and
                // pressing OK must release the serial port.
                Assert.False(RsInterface.isportOpen());   // USB chosen: the serial port is let go

                // A restart: the archives as a fresh process has them, then the start-up loads.
                ConnectionArchive.ConnectionMethodset(true, false, null);
                MachineArchive.MachineExplanationset("Er", "", "", "", "");
                MeasconditionArchive.conditionSet(false, false, MeasMode.Machine, MeasMode.Machine, 2, false, 6);
                DeserializeData.de_model.Clear(); DeserializeData.de_serial.Clear(); DeserializeData.de_name.Clear();
                DeserializeData.de_descri.Clear(); DeserializeData.de_Program.Clear();
                // The loads run in start-up order: connection, then machine, then measurement
                // settings.
                var fp = new FileProcess();
                fp.LoadConInfo();
                fp.LoadMachineData();
                fp.SettingDataLoad();

                // PortNum still holds portB even though USB is the chosen connection.
                Assert.Equal(new object[] { true, false, portB }, new object[] { ConnectionArchive.UsbCon, ConnectionArchive.RsCon, ConnectionArchive.PortNum });
                Assert.Equal(new object[] { Model.F74, "USB-74", "bench 3", "lab B", "1.02" }, new object[] {
                    MachineArchive.Model, MachineArchive.SerialNum, MachineArchive.Name, MachineArchive.Description, MachineArchive.ProgramNo });
                Assert.Equal(new object[] { true, true, MeasMode.ORP, MeasMode.Sali, 7, true, 2 }, new object[] {
                    MeasconditionArchive.ch1Select, MeasconditionArchive.ch2Select, MeasconditionArchive.item1Select,
                    MeasconditionArchive.item2Select, MeasconditionArchive.IntervalSet, MeasconditionArchive.checkHold, MeasconditionArchive.HoldSet });
            }
            finally
            {
                RsInterface.rsClose();
                MeterTests.StopRsMeter(meterA, portA);
                MeterTests.StopRsMeter(meterB, portB);
            }
        }

        [Fact]
        public void FailedReadShowsTheErrorAndCancelChangesNothing()
        {
            // These are known starting values. Cancel must leave every one of them untouched.
            ConnectionArchive.ConnectionMethodset(true, false, null);
            MachineArchive.MachineExplanationset("F72", "KEEP-1", "kept", "as is", "1.0");
            MeasconditionArchive.conditionSet(true, false, MeasMode.PH, MeasMode.Machine, 5, false, 6);
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/F-7x/";
            string[] files = { folder + "Meas/ConInfo.xml", folder + "Machine/MachineInfo.xml", folder + "Meas/MeasInfo.ini" };
            // A missing file is recorded as null, so "still absent" also counts as unchanged.
            string[] before = Array.ConvertAll(files, f => File.Exists(f) ? File.ReadAllText(f) : null);

            using (var form = new SettingForm(true))
            {
                form.Show();
                // METER_FILE is set after Show and points at a path that does not exist. The read
                // fails, and the fields must keep their archived values.
                Environment.SetEnvironmentVariable("METER_FILE", "/nonexistent/meter.txt");   // no device
                Find<Button>(form, "btnRead").PerformClick();
                Assert.Equal(ErrorOutput.ErrCode(-21), Find<Label>(form, "lblError").Text);
                Assert.Equal("KEEP-1", Find<TextBox>(form, "txtSerial").Text);

                // A successful read changes the form's fields, so Cancel has real edits to
                // discard.
                Environment.SetEnvironmentVariable("METER_FILE", MeterFile("model 3\nserial OTHER\nversion 2.0\n"));
                Find<Button>(form, "btnRead").PerformClick();
                Assert.Equal("OTHER", Find<TextBox>(form, "txtSerial").Text);
                Find<RadioButton>(form, "rbRs").Checked = true;
                Find<TextBox>(form, "txtName").Text = "changed";
                Find<CheckBox>(form, "chkCh2").Checked = true;
                Find<NumericUpDown>(form, "numInterval").Value = 30;
                Find<Button>(form, "btnCancel").PerformClick();
                form.Close();
            }

            Assert.Equal(new object[] { true, false, null }, new object[] { ConnectionArchive.UsbCon, ConnectionArchive.RsCon, ConnectionArchive.PortNum });
            Assert.Equal(new object[] { Model.F72, "KEEP-1", "kept", "as is", "1.0" }, new object[] {
                MachineArchive.Model, MachineArchive.SerialNum, MachineArchive.Name, MachineArchive.Description, MachineArchive.ProgramNo });
            Assert.Equal(new object[] { true, false, 5 }, new object[] {
                MeasconditionArchive.ch1Select, MeasconditionArchive.ch2Select, MeasconditionArchive.IntervalSet });
            // The file contents are compared as well, because an unchanged archive in memory does
            // not prove Cancel wrote nothing to disk.
            Assert.Equal(before, Array.ConvertAll(files, f => File.Exists(f) ? File.ReadAllText(f) : null));
        }
    }
}
