/*
 * Drives the memory screen end to end. Each test points the meter at a temp text file, opens
 * MemForm, runs a transfer, then uses buttons, context menu items and private dialog handlers, and
 * checks the grid, MemDataArchive.memArc, captured message texts and rendered print pages. A
 * WinForms timer started in the constructor ends each visible modal form on its 20 ms tick. It
 * keeps message box text in boxes, keeps other dialogs in dialogs, and renders a print preview's
 * first page into page. Open must run before any helper that reaches form. Dispose stops the
 * timer, then closes, pumps and disposes the form, in that order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Data.Machine;
using PHForm.Common;
using PHForm.Mem;
using PHForm.Properties;
using Xunit;

namespace PHForm.Tests
{
    /// <summary>
    /// The memory screen's jobs through its own buttons and menus, against the meter stand-in over
    /// USB (METER_FILE; LD_LIBRARY_PATH as for MeterTests). A timer answers the modal dialogs: message
    /// boxes (their text is kept) and the other dialogs with OK, SettingForm with Cancel; a print
    /// preview is rendered through a PreviewPrintController. Mono's file dialogs are not
    /// driven: the tests run the FileOk handlers the dialogs call.
    /// </summary>
    public class MemFormTests : IDisposable
    {
        /// <summary>
        /// Model 3 is the number MeterTests reads as Model.F74. Only the identity lines are here,
        /// so tests append Records.
        /// </summary>
        const string HighSpec = "model 3\nserial HS-1\nversion 1.0\noperator TANAKA\n";
        /// <summary>
        /// Three records on channels 1, 2 and 1, which the theory expects to show as modes pH COND
        /// pH with values 6.98 1.409 4.01.
        /// </summary>
        const string Records =
            "mem 1 1 pH 6.98 0 0 24.8 1.2 1 0 0 0 00 0001 2024-05-02T08:15:00\n" +
            "mem 2 2 COND 1.409 2 1 24.8 0 1 0 0 0 00 0002 2024-05-02T08:16:30\n" +
            "mem 3 1 pH 4.01 0 0 25.2 171.5 1 0 0 0 00 0003 2024-05-02T08:20:10\n";
        /// <summary>
        /// Records come in pairs sharing a memory number, one per channel. The theory expects four
        /// grid rows but a progress count of 2, so the bar counts memory numbers, not rows.
        /// </summary>
        const string LowSpec2Ch = "model 14\nserial LS-2\nversion 2.0\n" +
            "mem 1 1 pH 7.10 0 0 25.0 -5.2 1 0 0 0 00 0001 2024-05-02T08:15:00\n" +
            "mem 1 2 COND 1.380 2 1 25.0 0 1 0 0 0 00 0001 2024-05-02T08:15:00\n" +
            "mem 2 1 mV -12.5 0 0 25.1 -12.5 0 0 0 0 00 0002 2024-05-02T08:25:00\n" +
            "mem 2 2 TDS 706 2 0 25.1 0 0 0 0 0 00 0002 2024-05-02T08:25:00\n";
        /// <summary>
        /// The userid line is blank, and MeterTests shows a blank ID gets through, so this meter
        /// yields the same three rows as HighSpec.
        /// </summary>
        const string UserId = "model 42\nserial G-1\nversion 1.0\noperator SATO\nuserid\n" + Records;

        /// <summary>
        /// Message box texts in the order they appeared. The first transfer always adds one, which
        /// is why several tests check boxes.Skip(1).
        /// </summary>
        readonly List<string> boxes = new List<string>();
        /// <summary>
        /// Modal forms other than message boxes and the print preview, kept so tests can inspect
        /// their type and title after they close.
        /// </summary>
        readonly List<Form> dialogs = new List<Form>();
        /// <summary>
        /// A modal ShowDialog runs its own message loop, so this timer keeps ticking while a dialog
        /// blocks the test thread.
        /// </summary>
        readonly System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 20 };
        Bitmap page;
        /// <summary>
        /// Set only by Open, so Dispose uses null checks for tests that fail before opening.
        /// </summary>
        MemForm form;

        public MemFormTests()
        {
            answer.Tick += (s, e) =>
            {
                // The matching forms are copied to a list first, so the enumeration is not over
                // OpenForms while answered dialogs close.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    if (f is PrintPreviewDialog preview)
                    {
                        // Printing through a PreviewPrintController renders pages to images
                        // without a printer; only the first page is kept.
                        var controller = new PreviewPrintController();
                        preview.Document.PrintController = controller;
                        preview.Document.Print();
                        page = new Bitmap(controller.GetPreviewPageInfo()[0].Image);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                        boxes.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    else
                        dialogs.Add(f);
                    // Setting DialogResult ends the form's ShowDialog. The preview also gets OK,
                    // and only SettingForm is cancelled.
                    f.DialogResult = f is SettingForm ? DialogResult.Cancel : DialogResult.OK;
                }
            };
            // xUnit builds a new instance per test, so each test gets a fresh timer, boxes and
            // dialogs.
            answer.Start();
        }

        public void Dispose()
        {
            // Stopped first so no dialog raised while the form closes is answered into a finished
            // test.
            answer.Stop();
            form?.Close();
            // Without a message loop, what closing leaves queued would end the next test's first dialog.
            Application.DoEvents();
            form?.Dispose();
        }

        static void Meter(string text)
        {
            // A later call replaces the file the variable names, as TransferErrorsShowTheirMessage
            // does between its two transfers.
            Environment.SetEnvironmentVariable("METER_FILE", MeterTests.WriteMeterFile(text));
        }

        /// <summary>The meter answers from text; its identity is read as the settings dialog does; the screen opens.</summary>
        void Open(string meter)
        {
            Meter(meter);
            // USB is chosen with no RS port. The identity read must return 0 before the form is
            // built, or the test stops here.
            ConnectionArchive.ConnectionMethodset(true, false, null);
            Assert.Equal(0, setinfoConnection_usb.getSerialSeries_usb(true));
            form = new MemForm();
            form.Show();
        }

        /// <summary>
        /// Searches depth-first into drop-down items and returns the first match in collection
        /// order, or null when none matches.
        /// </summary>
        static ToolStripItem Find(ToolStripItemCollection items, string name) =>
            items.Cast<ToolStripItem>().Select(i => i.Name == name ? i : i is ToolStripDropDownItem d ? Find(d.DropDownItems, name) : null)
                .FirstOrDefault(i => i != null);

        /// <summary>
        /// Looks only in ToolStrips placed directly on the form. First throws when none holds the
        /// name.
        /// </summary>
        ToolStripItem Item(string name) => form.Controls.OfType<ToolStrip>().Select(s => Find(s.Items, name)).First(i => i != null);
        /// <summary>
        /// Closed children can still be listed, so disposed ones are skipped. Single throws unless
        /// exactly one open ListForm remains.
        /// </summary>
        ListForm List => form.MdiChildren.OfType<ListForm>().Single(f => !f.IsDisposed);
        DataGridView Grid => (DataGridView)List.Controls.Find("datalistDisplay", true)[0];
        void Menu(string name) => Find(Grid.ContextMenuStrip.Items, name).PerformClick();
        /// <summary>
        /// Cells are converted and trimmed, so a null value reads as empty. Tests use column 0 for
        /// the tick, 2 for mode and 3 for value.
        /// </summary>
        string[] Column(int c) => Grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[c].Value).Trim()).ToArray();
        /// <summary>
        /// bool.Parse throws on an empty cell, so a row without a tick value fails the test.
        /// </summary>
        bool[] Ticks => Column(0).Select(bool.Parse).ToArray();
        /// <summary>
        /// Private handlers are invoked with a null sender and arg as their event args.
        /// </summary>
        static void Call(object target, string method, object arg) =>
            target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new[] { null, arg });
        static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

        /// <summary>Transfer button, then the messages pumped until the screen takes its buttons back.</summary>
        void Transfer(Action whileRunning = null)
        {
            Item("tsBtnTrans").PerformClick();
            // Read right after the click, so the click must have created the worker by then.
            Thread worker = Field<Thread>(form, "thread");
            // Runs before any pumping, so whatever the worker posts to the screen waits until it
            // returns.
            whileRunning?.Invoke();
            // At most 1000 rounds of 10 ms, about ten seconds. The loop ends as soon as the
            // transfer button is enabled again.
            for (int i = 0; i < 1000 && !Item("tsBtnTrans").Enabled; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The button coming back is not enough: the worker itself must end within five
            // seconds.
            Assert.True(worker.Join(5000));
        }

        /// <summary>
        /// Counts pixels darker than half brightness in the half-open box [x0,x1)×[y0,y1). GetPixel
        /// throws outside the bitmap.
        /// </summary>
        static int Ink(Bitmap b, int x0, int y0, int x1, int y1)
        {
            int n = 0;
            for (int x = x0; x < x1; x++)
                for (int y = y0; y < y1; y++)
                    if (b.GetPixel(x, y).GetBrightness() < 0.5) n++;
            return n;
        }

        /// <summary>Horizontal rules across a third of the page or more (a thick one counts once).</summary>
        static int Rules(Bitmap b)
        {
            // Only the top half is scanned. A pixel row counts as a rule when more than a third of
            // it is dark, and last merges adjacent rule rows: dark rows 100 to 102 give one rule.
            int rules = 0;
            bool last = false;
            for (int y = 0; y < b.Height / 2; y++)
            {
                bool rule = Ink(b, 0, y, b.Width, y + 1) > b.Width / 3;
                if (rule && !last) rules++;
                last = rule;
            }
            return rules;
        }

        /// <summary>
        /// count is checked as both the progress bar's maximum and its final value.
        /// </summary>
        [Theory]
        [InlineData(HighSpec + Records, 3, "pH COND pH", "6.98 1.409 4.01")]
        [InlineData(LowSpec2Ch, 2, "pH COND mV TDS", "7.10 1.380 -12.5 706")]
        [InlineData(UserId, 3, "pH COND pH", "6.98 1.409 4.01")]
        public void TransferFillsListArchiveAndInfo(string meter, int count, string modes, string values)
        {
            Open(meter);
            Transfer();

            Assert.Equal(modes.Split(' '), Column(2));
            Assert.Equal(values.Split(' '), Column(3));
            // The archive holds one entry per grid row.
            Assert.Equal(Grid.RowCount, MemDataArchive.memArc.Count);
            var bar = (ToolStripProgressBar)Item("progressBar1");
            Assert.Equal(new[] { count, count }, new[] { bar.Maximum, bar.Value });
            // Exactly one message: the row count prefixed to GetMemData, "3" for HighSpec and "4"
            // for LowSpec2Ch.
            Assert.Equal(new[] { Grid.RowCount + Resources.GetMemData }, boxes);
            Assert.Contains(":" + values.Split(' ')[0], MemForm.formInstance.tbCH1MeasResult.Text);
        }

        [Fact]
        public void StopEndsTheTransferBetweenRecords()
        {
            Open(HighSpec + Records);
            Assert.False(Item("tsBtnStop").Enabled);
            // The worker waits on the screen to take the first record; Stop comes before that.
            Transfer(() => { Thread.Sleep(500); Item("tsBtnStop").PerformClick(); });

            // Stop came after the first record, so only 6.98 shows, and the count message reads
            // "1".
            Assert.Equal(new[] { "6.98" }, Column(3));
            Assert.Single(MemDataArchive.memArc);
            Assert.Equal(new[] { "1" + Resources.GetMemData }, boxes);
            Assert.False(Item("tsBtnStop").Enabled);
        }

        [Fact]
        public void ClosingTheListThenTheScreenAfterATransferRaisesNothing()
        {
            var raised = new List<Exception>();
            ThreadExceptionEventHandler record = (s, e) => raised.Add(e.Exception);
            // ThreadException is static, so the handler is removed in finally to keep it out of
            // later tests.
            Application.ThreadException += record;
            try
            {
                Open(HighSpec + Records);
                Transfer();
                List.Close();
                form.Close();
                // Runs what the closes queued, so any handler exception reaches raised before the
                // assertion.
                Application.DoEvents();
            }
            finally { Application.ThreadException -= record; }
            Assert.Empty(raised);
        }

        [Fact]
        public void SelectedRowShowsItsRecord()
        {
            Open(HighSpec + Records);
            Transfer();
            // Row 2 is the third record, value 4.01. Moving the current cell there updates the
            // info window.
            Grid.CurrentCell = Grid[3, 2];

            Assert.Contains(":4.01", MemForm.formInstance.tbCH1MeasResult.Text);
            Assert.Contains(":HS-1", MemForm.formInstance.tbCH1infomation.Text);
        }

        [Fact]
        public void ContextMenuTicksAndDeletesRowsWithTheirRecords()
        {
            Open(HighSpec + Records);
            Transfer();

            Menu("allSelect");
            Assert.Equal(new[] { true, true, true }, Ticks);
            Menu("allCancel");
            Assert.Equal(new[] { false, false, false }, Ticks);
            Menu("phSelect");
            // phSelect ticks rows 0 and 2, the two pH records, and leaves the COND row unticked.
            Assert.Equal(new[] { true, false, true }, Ticks);
            // The COND record is kept before deletion so the archive can be compared after it.
            string cond = MemDataArchive.memArc[1];
            Menu("deleteData");
            // Deleting the ticked pH rows leaves only the COND row and its archive entry.
            Assert.Equal(new[] { "1.409" }, Column(3));
            Assert.Equal(new[] { cond }, MemDataArchive.memArc);
        }

        [Fact]
        public void ContextMenuSavesTheListAsCsvAndPrintsIt()
        {
            Open(HighSpec + Records);
            Transfer();
            string csv = Path.GetTempFileName();
            Field<SaveFileDialog>(List, "saveFileDialog1").FileName = csv;
            // Runs the list's own save handler, which writes to the name set on its dialog.
            Call(List, "saveFileDialog1_FileOk", new CancelEventArgs());

            string[] lines = File.ReadAllLines(csv);
            // Four lines for three records, with the second record at index 2, so one line comes
            // before the rows.
            Assert.Equal(4, lines.Length);
            Assert.Equal("2,2024/05/02 08:16:30,COND,1.409,mS/cm,24.8,0002", lines[2]);

            // The menu opens a print preview, which the timer renders into page.
            Menu("printData");
            // A rule above and below the header, then one under each row.
            Assert.Equal(5, Rules(page));
        }

        [Fact]
        public void SaveDataAndOpenRestoreEveryRecord()
        {
            Open(HighSpec + Records);
            Transfer();
            string[] records = MemDataArchive.memArc.ToArray(), values = Column(3);
            string bme = Path.ChangeExtension(Path.GetTempFileName(), "BME");   // any case
            Field<SaveFileDialog>(form, "saveFileDialog1").FileName = bme;
            Call(form, "saveFileDialog1_FileOk", new CancelEventArgs());

            Menu("allSelect");
            Menu("deleteData");
            // Cleared so the check after loading shows the file restored the flag.
            MachineArchive.HiLowSpec = false;
            Field<OpenFileDialog>(form, "openFileDialog1").FileName = bme;
            Call(form, "openFileDialog1_FileOk", new CancelEventArgs());

            // After every row was deleted, loading the file brings back each record and value in
            // order.
            Assert.Equal(records, MemDataArchive.memArc);
            Assert.Equal(values, Column(3));
            Assert.True(MachineArchive.HiLowSpec);
            // Saving and loading add no message beyond the transfer's.
            Assert.Empty(boxes.Skip(1));
        }

        [Fact]
        public void SaveTextWritesTheShownRecord()
        {
            Open(HighSpec + Records);
            Transfer();
            string csv = Path.ChangeExtension(Path.GetTempFileName(), "csv");
            Field<SaveFileDialog>(form, "saveFileDialog1").FileName = csv;
            Call(form, "saveFileDialog1_FileOk", new CancelEventArgs());

            string text = File.ReadAllText(csv);
            Assert.Contains(Resources.InstrumentSerial + ",HS-1\r\n", text);
            Assert.Contains(",6.98", text);
            Assert.Empty(boxes.Skip(1));

            Field<SaveFileDialog>(form, "saveFileDialog1").FileName = Path.ChangeExtension(csv, "txt");   // no writer for it
            Call(form, "saveFileDialog1_FileOk", new CancelEventArgs());
            // The unsupported extension adds exactly one message, FileSaveFailed.
            Assert.Equal(new[] { Resources.FileSaveFailed }, boxes.Skip(1));
        }

        [Fact]
        public void GraphDrawsTickedRowsOfOneMode()
        {
            Open(HighSpec + Records);
            Transfer();
            Menu("allSelect");
            Item("tsBtnGraph").PerformClick();
            // All rows ticked mixes pH and COND, so the graph is refused with CheckData.
            Assert.Equal(Resources.CheckData, boxes.Last());

            Menu("allCancel");
            Menu("phSelect");
            // Cleared so NotNull below proves this graph set the image.
            ChartImage.SaveImage = null;
            Item("tsBtnGraph").PerformClick();
            Assert.Single(form.MdiChildren.OfType<GraphForm>());
            Assert.NotNull(ChartImage.SaveImage);
            // Only the transfer message and CheckData: drawing the pH rows adds none.
            Assert.Equal(2, boxes.Count);
        }

        [Fact]
        public void PrintPreviewShowsTheInfoRecord()
        {
            Open(HighSpec + Records);
            Transfer();
            // No saved chart image, so the preview prints without a chart.
            ChartImage.SaveImage = null;
            Item("tsBtnPrint").PerformClick();

            // Without a chart: the info block at y 130, the measurement block at y 195 (1/100 in).
            Assert.True(Ink(page, 70, 130, 400, 190) > 0);
            Assert.True(Ink(page, 70, 195, 400, 280) > 0);
        }

        [Fact]
        public void ClearEmptiesListAndArchiveAfterTheConfirmation()
        {
            Open(HighSpec + Records);
            Transfer();
            Item("tsBtnClear").PerformClick();

            // Clear asks first; the timer answers OK, so the deletion goes ahead.
            Assert.Equal(Resources.DeleteAllData, boxes.Last());
            Assert.Equal(0, Grid.RowCount);
            Assert.Empty(MemDataArchive.memArc);
        }

        [Fact]
        public void MenusReopenTheirWindowsAndSetupOpensTheLinkSettings()
        {
            Open(HighSpec + Records);
            Item("tsGraphMenu").PerformClick();
            // All children are closed, so the three menus below must create their windows again.
            foreach (Form child in form.MdiChildren) child.Close();
            foreach (string menu in new[] { "tsMeasDisplayMenu", "tsMemoryMenu", "tsGraphMenu" })
                Item(menu).PerformClick();
            // Names are sorted, so the order the windows opened in does not matter.
            Assert.Equal(new[] { "GraphForm", "InfoForm2", "ListForm" }, form.MdiChildren.Select(f => f.Name).OrderBy(n => n));

            Item("btnSetup").PerformClick();
            Item("tsBtnSetup").PerformClick();
            // Both setup buttons open a SettingForm titled Communication, each cancelled by the
            // timer.
            Assert.Equal(new[] { Resources.Communication, Resources.Communication },
                dialogs.OfType<SettingForm>().Select(f => f.Text));
        }

        [Fact]
        public void FontItemSetsTheChosenFont()
        {
            Open(HighSpec + Records);
            InfoForm2 info = MemForm.formInstance;
            // Mono's own TextBox menu (kept where its getter doesn't show it) would hide the font item.
            FieldInfo own = typeof(Control).GetField("context_menu", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.Equal(new object[] { null, null }, new[] { own.GetValue(info.tbCH1infomation), own.GetValue(info.tbCH1MeasResult) });
            // Set to 20 so the 9 pt result below can only come from the font item.
            info.tbCH1MeasResult.Font = new Font(FontFamily.GenericSansSerif, 20);
            Find(info.contextMenuStrip1.Items, "infofont").PerformClick();

            // The font dialog is the only non-message dialog, answered with OK.
            Assert.Single(dialogs);
            // Both boxes end at the same size, including the one set to 20, so the item applies
            // one font to both.
            Assert.Equal(new[] { 9f, 9f }, new[] { info.tbCH1infomation.Font.Size, info.tbCH1MeasResult.Font.Size });
        }

        const string Good = "mem 1 1 pH 6.98 0 0 24.8 1.2 1 0 0 0 00 0001 2024-05-02T08:15:00\n";

        /// <summary>After a download of three records: a meter without records, one that answers ER,
        /// a record that doesn't parse (second or first: the archive keeps to the rows), no device read.</summary>
        [Theory]
        [InlineData("", -46, 3)]
        [InlineData(Good + "mem 2 1 ER 3\n", 13, 1)]
        [InlineData(Good + "mem 2 1 pH 7.00 0 0 24.8 1.2 1 0 0 0 00 0002 garbled\n", -47, 1)]
        [InlineData("mem 1 1 pH 7.00 0 0 24.8 1.2 1 0 0 0 00 0002 garbled\n" + Good, -47, 0)]
        [InlineData("", -41, 3)]
        public void TransferErrorsShowTheirMessage(string records, int error, int rows)
        {
            // The first transfer fills three rows, so each case shows what a failing second
            // transfer leaves behind.
            Open(HighSpec + Records);
            Transfer();
            // Cleared so boxes[0] is the second transfer's first message.
            boxes.Clear();
            Meter(HighSpec + records);
            // Only the -41 case resets the stored identity before the second transfer.
            if (error == -41) MachineArchive.MachineExplanationset(null, "", null, null, null);
            Transfer();

            // ErrCode gives the text expected for each code.
            Assert.Equal(ErrorOutput.ErrCode(error), boxes[0]);
            // An empty meter keeps the earlier three rows. ER or a garbled second record leaves
            // the one good row, and a garbled first record leaves none.
            Assert.Equal(rows, Grid.RowCount);
            Assert.Equal(rows, MemDataArchive.memArc.Count);
            Menu("allSelect"); // goes by the archive: throws if a row is missing
            Assert.All(Ticks, Assert.True);
        }
    }
}
