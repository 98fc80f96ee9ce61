/*
 * Shows stored measurement records in a grid and lets the user tick rows, delete them, print them
 * and save to CSV. FillGridmemorymode turns each comma-separated record into one row, so grid row
 * i stands for MemDataArchive.memArc[i]. The tick, delete and graph-preparation code uses that one
 * index for both. isMemoryMode starts from the owner form's name and is set again from the hosting
 * form whenever a cell is clicked or the context menu opens; those actions do nothing unless it is
 * true. Printing goes BeginPrint, then PrintPage once per page, then EndPrint, and rowPos carries
 * the next row from one page to the next. Closing the form clears the shared archive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using PHForm.Properties;
using Data;

using PHForm.Mem;

using Data.Machine;
namespace PHForm.Common
{
    public class ListForm : Form
    {
        /*====検索したデータの表示パラメータ====*/
        //グループ化
        private bool isMemoryMode = true;

        //データリスト印刷
        private int[] cellWidth;
        /// <summary>
        /// Sum of all column widths, rebuilt on each page; it sets where each horizontal rule ends.
        /// </summary>
        private int gridWidh; 
        /// <summary>
        /// Left margin of the current page; every printed row starts its cells from this x.
        /// </summary>
        private int pointX; 
        private int pointY;
        /// <summary>
        /// Next row to print, kept across pages. -1 means the header row; BeginPrint and EndPrint
        /// both set it back to -1.
        /// </summary>
        private int rowPos; 
        /// <summary>
        /// Height of one printed row in pixels, taken from printFont in printData_Click.
        /// </summary>
        private int height;
        /// <summary>
        /// Made again on each print click; the previous font is disposed first.
        /// </summary>
        private System.Drawing.Font printFont;

        private IContainer components;
        private DataGridView datalistDisplay;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem allSelect;
        private ToolStripMenuItem allCancel;
        private ToolStripMenuItem phSelect;
        private ToolStripMenuItem deleteData;
        private ToolStripMenuItem printData;
        private ToolStripMenuItem saveData;
        private ToolStripMenuItem mvSelect;
        private ToolStripMenuItem ionSelect;
        private ToolStripMenuItem orpSelect;
        private ToolStripMenuItem condSelect;
        private ToolStripMenuItem saliSelect;
        private ToolStripMenuItem registSelect;
        private ToolStripMenuItem tdsSelect;
        private ToolStripMenuItem SOSelect;
        private ToolStripMenuItem DOSelect;
        private ToolStripMenuItem O2Select;
        private ToolStripMenuItem graphData;
        private SaveFileDialog saveFileDialog1;
        private PrintDocument printDocument;
        private PrintDialog printDialog;
        private PrintPreviewDialog printPreviewDialog;
        /// <summary>
        /// Columns are read by index elsewhere: 0 tick, 1 date, 2 item, 3 result, 4 unit, 5
        /// temperature, 6 sample ID.
        /// </summary>
        private DataGridViewCheckBoxColumn ColNo;
        private DataGridViewTextBoxColumn ColDate;
        private DataGridViewTextBoxColumn CoｌItem;
        private DataGridViewTextBoxColumn ColResult;
        private DataGridViewTextBoxColumn unit;
        private DataGridViewTextBoxColumn temp;
        private DataGridViewTextBoxColumn SampleID;

        /*--------グループ化--------*/
        public ListForm(Form ownerForm) {
            InitializeComponent();
            // ownerForm must not be null, because its Name is read.
            ParentSwitch(ownerForm);
        }

        /*親画面の判定*/
        private void ParentSwitch(Form ownerForm) {
            // Parent names other than these two keep the default of true.
            if (ownerForm.Name == "FileForm") {
                isMemoryMode = false;
            }
            else if (ownerForm.Name == "MemForm") {
                isMemoryMode = true;
            }
        }

        /*表にデータを入力*/
        public void FillGridmemorymode(string rcvData, int dataNum) {
            // Grid row i must match memArc[i]: the click, select, delete and graph code all use
            // one index for both.
            if (dataNum == 0) datalistDisplay.Rows.Clear();  //最初のデータの場合は、dataGridViewDataをクリアします。
            // With HiLowSpec the code reads up to field 19, otherwise up to 18; a record with
            // fewer fields throws before any row is added.
            string[] data = rcvData.Split(',');
            string dateStr = "";
            // With HiLowSpec every field sits one position later. A date field of four spaces
            // leaves the date cell empty.
            if (MachineArchive.HiLowSpec) {
                if (data[9].CompareTo("    ") != 0) {
                    // Layout is two spaces, the three date fields joined by '/', three spaces,
                    // then the three time fields joined by ':'.
                    dateStr = "  " + data[9] + "/" + data[10] + "/" + data[11] + "   " + data[12] + ":" + data[13] + ":" + data[14];
                }
                // Values are listed in grid column order. data[4] is the measurement code:
                // MeasToString turns it into the column-2 text that SelectionMethod compares, and
                // unitSet also reads it.
                object[] wrirteData = {
					false,/*checkBoxの状態保存。falseならデータから消えてる*/
					dateStr,
					checkSetting.MeasToString(data[4]),
					data[15].Trim(),
					Unit.unitSet(data[4],data[17],data[16]),
					"   "+data[19].Trim(),
					data[3].Trim()
				};
                datalistDisplay.Rows.Add(wrirteData);
            }
            else if (!MachineArchive.HiLowSpec) {
                if (data[8].CompareTo("    ") != 0) {
                    dateStr = "  " + data[8] + "/" + data[9] + "/" + data[10] + "   " + data[11] + ":" + data[12] + ":" + data[13];
                }
                object[] wrirteData = {
					false,/*checkBoxの状態保存。falseならデータから消えてる*/
					dateStr,
					checkSetting.MeasToString(data[3]),
					data[14].Trim(),
					Unit.unitSet(data[3],data[16],data[15]),
					"   "+data[18].Trim(),
					data[2].Trim()
				};
                datalistDisplay.Rows.Add(wrirteData);
            }
        }

        /// <summary>
        /// Also called from datadisplay_RowEnter, so moving the current row with the keyboard shows
        /// the reading too.
        /// </summary>
        public void datalistDisplay_CellClick(Object sender, DataGridViewCellEventArgs e) {
           if (sender == null) return;
            // isMemoryMode is worked out again from the form that hosts the grid. Only MemForm
            // shows the reading, and the row index is used as the memArc index.
            string name = ((DataGridView)sender).Parent.TopLevelControl.Name;
            if (name == "FileForm") {
                isMemoryMode = false;
            }
            else if (name == "MemForm") {
                isMemoryMode = true;
            }
            int pos = e.RowIndex;
            // The memArc bound stops a grid row with no archive entry behind it from reaching
            // displayData_mem.
            if (isMemoryMode && pos >= 0 && PHForm.Mem.MemDataArchive.memArc.Count > pos) {
                PHForm.Mem.MemForm.formInstance.displayData_mem(PHForm.Mem.MemDataArchive.memArc[pos]);  
            }
        }
        private void allSelect_Click(object sender, EventArgs e) {
            if (isMemoryMode) {
                // These loops go by memArc.Count and assume the grid has exactly that many rows.
                for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; i++) {
                    // An edit still open on the current cell would write its old tick back (Mono).
                    datalistDisplay.EndEdit();
                    datalistDisplay[0, i].Value = true;
                }
            }
        }
        private void allCancel_Click(object sender, EventArgs e) {
            if (isMemoryMode) {
                for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; i++) {
                    datalistDisplay[0, i].Value = false;
                }
            }
        }
        private void phSelect_Click(object sender, EventArgs e) {
            SelectionMethod("pH");
        }
        private void mvSelect_Click(object sender, EventArgs e) {
            SelectionMethod("mV");
        }
        private void ionSelect_Click(object sender, EventArgs e) {
            SelectionMethod("ION");
        }
        private void orpSelect_Click(object sender, EventArgs e) {
            SelectionMethod("ORP");
        }
        private void condSelect_Click(object sender, EventArgs e) {
            SelectionMethod("COND");
        }
        private void saliSelect_Click(object sender, EventArgs e) {
            SelectionMethod(Properties.Resources.SALINITY);
        }
        private void tdsSelect_Click(object sender, EventArgs e) {
            SelectionMethod("TDS");
        }
        private void DOSelect_Click(object sender, EventArgs e) {
            SelectionMethod("DO");
        }
        private void SOSelect_Click(object sender, EventArgs e) {
            SelectionMethod("Sat.ratio");
        }
        private void O2Select_Click(object sender, EventArgs e) {
            SelectionMethod("O2");
        }
        private void registSelect_Click(object sender, EventArgs e) {
            SelectionMethod(Properties.Resources.RESISTIVITY);
        }

        /// <summary>
        /// Only adds ticks and never clears any. Choosing pH and then mV leaves rows of both modes
        /// ticked, and CheckData then returns an empty list.
        /// </summary>
        private void SelectionMethod(string mode) {
            if (isMemoryMode) {
                for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; i++) {
                    datalistDisplay.EndEdit();
                    // Column 2 holds the MeasToString text, so mode has to match that text
                    // exactly.
                    if ((string)datalistDisplay[2, i].Value == mode) {
                        datalistDisplay[0, i].Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only ticked rows go; unticked rows keep their grid position and archive index together.
        /// </summary>
        private void deleteData_Click(object sender, EventArgs e) {
            if (isMemoryMode) {
                // Rows are walked from the end so that RemoveAt does not shift rows not yet
                // visited. Grid rows and memArc entries are removed at the same index to keep them
                // lined up.
                for (int i = PHForm.Mem.MemDataArchive.memArc.Count - 1; 0 <= i; i--) {
                    // Column 0 holds either the bool false set by FillGridmemorymode or the string
                    // "true"/"false" from the column's True/FalseValue. bool.Parse accepts both
                    // forms.
                    if (bool.Parse(datalistDisplay[0, i].Value.ToString()) == true) {
                        datalistDisplay.Rows.RemoveAt(i);
                        PHForm.Mem.MemDataArchive.memArc.RemoveAt(i);
                    }
                }
            }
        }
        /// <summary>
        /// The grid is always emptied; memArc is cleared only in memory mode.
        /// </summary>
        public void allDelete() {
            // Unlike deleteData_Click, this ignores the ticks and clears every row.
            datalistDisplay.Rows.Clear();
            if (isMemoryMode) {
                PHForm.Mem.MemDataArchive.memArc.Clear();
            }
        }
        /// <summary>
        /// Mode is taken again from the form hosting the grid the menu was opened on, before any
        /// item runs.
        /// </summary>
        private void contextMenuStrip1_Opened(object sender, EventArgs e) {
            if (sender == null) return;
            string name = ((ContextMenuStrip)sender).SourceControl.Parent.TopLevelControl.Name;
            if (name == "FileForm") {
                isMemoryMode = false;
            }
            else if (name == "MemForm") {
                isMemoryMode = true;
            }
        }

        /*グラフ表示のための前処理*/
        public List<string> CheckData() {
            // This local shares the method's name; it is the list that is returned.
            List<string> CheckData = new List<string>();
            string checkMode = null;
            string checkUnit = null;
            string fillData = null;
            string mode = null;
            string unit = null;
            if (isMemoryMode) {
                for (int i = 0; i < PHForm.Mem.MemDataArchive.memArc.Count; i++) {
                    if (bool.Parse(datalistDisplay[0, i].Value.ToString()) == true) {
                        //データ確保
                        fillData = PHForm.Mem.MemDataArchive.memArc[i];
                        mode = (string)datalistDisplay[2, i].Value;
                        // The unit comes from the archive entry, not from grid column 4, so two
                        // rows must agree on the archive's unit.
                        unit = PHForm.Mem.MemDataArchive.GetMemUnit(i);

                        // The first ticked row sets the mode and unit that every later ticked row
                        // must match.
                        if (checkMode == null) {
                            CheckData.Add(fillData);
                            checkMode = mode;
                            checkUnit = unit;
                        }
                        else {
                            // If any ticked row differs in mode or unit from the first ticked row,
                            // the list is emptied. An empty result also comes back in file mode or
                            // when nothing is ticked.
                            if (mode != checkMode || unit != checkUnit) {
                                //同じモードでないならエラー表示するために
                                CheckData.Clear();
                                break;
                            }
                            CheckData.Add(fillData);
                        }
                    }
                }
            } return CheckData;
        }
        private void datalistDisplay_CellContentClick(object sender, DataGridViewCellEventArgs e) {
        }

        private void saveData_Click(object sender, EventArgs e) {
            DateTime dt = DateTime.Now;
            // Only the .csv filter is offered.
            saveFileDialog1.Filter = "csv|*.csv";//ファイル選択ダイアログ
            // The default name is a 12-digit year-month-day-hour-minute stamp.
            saveFileDialog1.FileName = dt.ToString("yyyyMMddHHmm");
            // Saving happens in saveFileDialog1_FileOk; a cancelled dialog writes nothing.
            saveFileDialog1.ShowDialog();
        }
        private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e) {
            //保存が成功したかどうか
            bool savesuccess = false;
            try {
                string FileName = saveFileDialog1.FileName;
                // Only the chosen file name is passed on; the grid's ticks play no part in what is
                // saved.
                FileProcess file = new FileProcess();
                // Any other result or any exception counts as failure and shows the same warning.
                if (FileName != "" && FileName != null &&
                    file.ToTextFileSaveFromFileandMemMode(FileName) == BinaryFile.FILERES.SUCCEEDED) {
                    savesuccess = true;
                }
            }catch{}

            if (!savesuccess) {
                System.Windows.Forms.MessageBox.Show(Properties.Resources.FileSaveFailed, Properties.Resources.Warning, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
        /*印刷の前処理*/
        private void printData_Click(Object sender, EventArgs e) {
            if (printFont != null) printFont.Dispose();
            // Same font as the grid's default cell style, so printed text keeps its on-screen
            // look.
            printFont = new Font("MS UI Gothic", 9);//フォント設定
            // The font height is the height of every printed row.
            height = printFont.Height;
            // PrintPage fills cellWidth but never creates it, so it must be set up here before the
            // preview.
            cellWidth = new int[datalistDisplay.ColumnCount];
            // Preview needs cellWidth and height set first, because PrintPage reads both.
            Preview();
        }
        private void ListForm_FormClosing(object sender, FormClosingEventArgs e) {
            // Closing the form clears the shared memory archive, so no other form still holds
            // these readings, and its rows show nothing more (Mono enters a row again as the
            // closing form leaves its MDI parent).
            datalistDisplay.RowEnter -= datadisplay_RowEnter;
            // Other forms that read memArc find it empty after this.
            PHForm.Mem.MemDataArchive.memArc.Clear();
            PHForm.Mem.MemDataArchive.clearCalibData();
        }
        private void Preview() {
            // Cancelling the printer dialog skips the preview entirely.
            if (printDialog.ShowDialog() == DialogResult.Cancel) {
                return;
            }
            // The preview uses the page settings of the printer chosen in the dialog.
            printDocument.DefaultPageSettings = printDialog.PrinterSettings.DefaultPageSettings;
            // Mono's print dialog leaves its own PrintController on the document, which the
            // preview would print through instead of drawing the page.
            printDocument.PrintController = new StandardPrintController();
            printPreviewDialog.ShowDialog();
        }
        /// <summary>
        /// Draws a ruled table one row at a time from rowPos until the bottom margin is passed.
        /// Each row gets a horizontal rule above it, vertical cell borders and its cell texts.
        /// </summary>
        private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
            int i;
            // Column widths are read from the on-screen grid each page, so printed widths follow
            // the user's resizing.
            for (i = 0; i < datalistDisplay.ColumnCount; i++) {
                cellWidth[i] = datalistDisplay.Columns[i].Width;
            }
            //サイズを指定
            float normalgisen = 1;
            float thickgisen = 2;
            //スタート地点
            pointX = e.MarginBounds.Left;    //横開始x座標
            pointY = e.MarginBounds.Top;    //縦開始y座標
            //幅
            gridWidh = 0;
            for (i = 0; i < cellWidth.Length; i++) {
                gridWidh = cellWidth[i] + gridWidh;
            }
            // pos1 and pos2 are the ends of the current row's top rule; celp1 and celp2 are the
            // ends of the current vertical border, and celp1 is also where the cell text starts.
            Point pos1 = new Point(pointX, pointY);
            Point pos2 = new Point(gridWidh + pointX, pointY);
            Point celp1 = new Point(pointX, pointY);
            Point celp2 = new Point(pointX, celp1.Y + height);
            //１ページの印刷
            int maxRows = 0;
            try {
                /*rowpos：データの現在位置。-1””からセルのヘッダ位置から開始する。 */
                maxRows = datalistDisplay.Rows.Count + 1; /*ヘッダ位置をプラス*/
                while (rowPos < maxRows) {
                    // 罫　上線の引きます。
                    if (rowPos == -1||rowPos == 0 ||rowPos == maxRows - 1) {/*初期位置(上、下)は太い線を引く*/
                        using (Pen pen = new Pen(Brushes.Black, thickgisen)) e.Graphics.DrawLine(pen, pos1, pos2);
                    } else {
                        using (Pen pen = new Pen(Brushes.Black, normalgisen)) e.Graphics.DrawLine(pen, pos1, pos2);
                    }
                    //１行の印刷　セルの数＋１行分
                    for (int j = 0; j < datalistDisplay.ColumnCount + 1; j++) {
                        // The final pass, rowPos equal to maxRows - 1, draws no vertical borders,
                        // so the frame ends at the bottom rule.
                        if (rowPos < maxRows - 1) {//
                            //罫線を引く
                            if (j == 0 || j == datalistDisplay.ColumnCount) {
                                using (Pen pen = new Pen(Brushes.Black, thickgisen)) e.Graphics.DrawLine(pen, celp1, celp2);/*初期位置(左、右)は太い線を引く*/
                            } else {
                                using (Pen pen = new Pen(Brushes.Black, normalgisen)) e.Graphics.DrawLine(pen, celp1, celp2);
                            }
                        }
                        /*-1(ヘッダー部分)とデータ印字範囲外は無視する*/
                        if (rowPos == -1) {
                            switch (j) {
                                // Column 0 prints the fixed text "No." instead of its header,
                                // because its cells print row numbers.
                                case 0: e.Graphics.DrawString("No.", printFont, Brushes.Black, celp1); break;
                                case 1: e.Graphics.DrawString(datalistDisplay.Columns[1].HeaderText, printFont, Brushes.Black, celp1); break;
                                case 2: e.Graphics.DrawString(datalistDisplay.Columns[2].HeaderText, printFont, Brushes.Black, celp1); break;
                                case 3: e.Graphics.DrawString(datalistDisplay.Columns[3].HeaderText, printFont, Brushes.Black, celp1); break;
                                case 4: e.Graphics.DrawString(datalistDisplay.Columns[4].HeaderText, printFont, Brushes.Black, celp1); break;
                                case 5: e.Graphics.DrawString(datalistDisplay.Columns[5].HeaderText, printFont, Brushes.Black, celp1); break;
                                case 6: e.Graphics.DrawString(datalistDisplay.Columns[6].HeaderText, printFont, Brushes.Black, celp1); break;
                                default: break;
                            }
                        }
                        else if (rowPos < datalistDisplay.Rows.Count && j < datalistDisplay.ColumnCount) {
                            //décalage left and bottom part
                            if (j == 0 &&
                                (rowPos < PHForm.Mem.MemDataArchive.memArc.Count || !isMemoryMode)) {
                                e.Graphics.DrawString(String.Format("{0, 4}", (rowPos + 1)),
                                  printFont, Brushes.Black, celp1);
                            } else if (j == 3) {//décalage left part
                                // The result is right-aligned in 10 characters.
                                e.Graphics.DrawString(String.Format("{0, 10}", datalistDisplay.Rows[rowPos].Cells[j].Value),
                                  printFont, Brushes.Black, celp1);
                            } else {
                                e.Graphics.DrawString(Convert.ToString(datalistDisplay.Rows[rowPos].Cells[j].Value),
                                   printFont, Brushes.Black, celp1);
                            }
                        }
                        // Skipped for the extra border-only pass, which has no cellWidth entry.
                        if (j < datalistDisplay.ColumnCount) {

                            celp1.X = celp1.X + cellWidth[j];
                            celp2.X = celp2.X + cellWidth[j];
                        }
                    }//１行 end
                    pos1.Y = pos1.Y + height;
                    pos2.Y = pos2.Y + height;

                    // Move back to the left margin and down one row for the next row's border and
                    // text.
                    celp1.X = pointX;
                    celp2.X = pointX;
                    celp1.Y = pos1.Y;
                    celp2.Y = pos1.Y + height;
                    // rowPos is advanced before the page-end test, so the next page resumes with
                    // the row after the last one printed.
                    rowPos = rowPos + 1;
                    //最終行の印刷
                    if (pos1.Y > e.MarginBounds.Bottom) {
                        using (Pen pen = new Pen(Brushes.Black)) e.Graphics.DrawLine(pen, pos1, pos2);
                        break;
                    }
                }
            
                //印刷不足分
                if (rowPos < maxRows) {
                    // Makes PrintPage run again for a new page, carrying on from rowPos.
                    e.HasMorePages = true;
                } else {
                    e.HasMorePages = false;
                }
            } catch (Exception exc) {
                // The message box shows the error; HasMorePages stays false unless it was already
                // set, so printing usually stops.
                MessageBox.Show(exc.Message);
            }
        }

        /*初期化*/
        private void printDocument_EndPrint(object sender, PrintEventArgs e) {
            // Resetting here as well as in BeginPrint lets each preview or print run start again
            // at the header.
            rowPos = -1;
            gridWidh = 0;
        }

        private void printDocument_BeginPrint(object sender, PrintEventArgs e) {
            rowPos = -1;
            gridWidh = 0;
        }
        /*グラフモニター.datalistからの情報を取得*/
        private void datadisplay_RowEnter(object sender, DataGridViewCellEventArgs e) {
            // Forwards to the click handler, which reads the sender's hosting form and shows the
            // reading for the entered row.
            datalistDisplay_CellClick(sender, e);
        }
        /// <summary>
        /// The checkbox edit is committed at once, so column 0 already holds the tick when a menu
        /// action reads it.
        /// </summary>
        private void datalistDisplay_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            if (datalistDisplay.IsCurrentCellDirty) {
                // Committing makes the checkbox cell's Value hold "true" or "false" straight away.
                datalistDisplay.CommitEdit(DataGridViewDataErrorContexts.Commit);// Commit the changes to ...  
            }
        }

        protected override void Dispose(bool disposing) {
            // components owns the context menu, so disposing it frees the menu too.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with its seven columns in the index order the rest of the code relies
        /// on. Column 0 stores the strings "true"/"false" as its True/FalseValue, and all other
        /// columns are read-only and not sortable. The handlers for grid, menu, save dialog and
        /// print events are attached here, and the context menu is made the grid's menu.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeadersStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ListForm));
            DataGridViewCellStyle dateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle resultStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle unitStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle tempStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sampleIdStyle = new DataGridViewCellStyle();
            datalistDisplay = new DataGridView();
            ColNo = new DataGridViewCheckBoxColumn();
            ColDate = new DataGridViewTextBoxColumn();
            CoｌItem = new DataGridViewTextBoxColumn();
            ColResult = new DataGridViewTextBoxColumn();
            unit = new DataGridViewTextBoxColumn();
            temp = new DataGridViewTextBoxColumn();
            SampleID = new DataGridViewTextBoxColumn();
            contextMenuStrip1 = new ContextMenuStrip(components);
            graphData = new ToolStripMenuItem();
            allSelect = new ToolStripMenuItem();
            allCancel = new ToolStripMenuItem();
            phSelect = new ToolStripMenuItem();
            mvSelect = new ToolStripMenuItem();
            ionSelect = new ToolStripMenuItem();
            orpSelect = new ToolStripMenuItem();
            condSelect = new ToolStripMenuItem();
            saliSelect = new ToolStripMenuItem();
            registSelect = new ToolStripMenuItem();
            tdsSelect = new ToolStripMenuItem();
            DOSelect = new ToolStripMenuItem();
            SOSelect = new ToolStripMenuItem();
            O2Select = new ToolStripMenuItem();
            deleteData = new ToolStripMenuItem();
            printData = new ToolStripMenuItem();
            saveData = new ToolStripMenuItem();
            saveFileDialog1 = new SaveFileDialog();
            printDocument = new PrintDocument();
            printDialog = new PrintDialog();
            printPreviewDialog = new PrintPreviewDialog();
            ((ISupportInitialize)datalistDisplay).BeginInit();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            //
            // datalistDisplay
            //
            datalistDisplay.AllowUserToAddRows = false;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = SystemColors.Control;
            columnHeadersStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            columnHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            columnHeadersStyle.WrapMode = DataGridViewTriState.True;
            datalistDisplay.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            datalistDisplay.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            datalistDisplay.Columns.AddRange(new DataGridViewColumn[] {
                ColNo,
                ColDate,
                CoｌItem,
                ColResult,
                unit,
                temp,
                SampleID});
            datalistDisplay.ContextMenuStrip = contextMenuStrip1;
            defaultStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultStyle.BackColor = SystemColors.Window;
            defaultStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            defaultStyle.ForeColor = SystemColors.ControlText;
            defaultStyle.SelectionBackColor = SystemColors.Highlight;
            defaultStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultStyle.WrapMode = DataGridViewTriState.False;
            datalistDisplay.DefaultCellStyle = defaultStyle;
            resources.ApplyResources(datalistDisplay, "datalistDisplay");
            datalistDisplay.Name = "datalistDisplay";
            rowHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeadersStyle.BackColor = SystemColors.Control;
            rowHeadersStyle.Font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            rowHeadersStyle.ForeColor = SystemColors.WindowText;
            rowHeadersStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeadersStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeadersStyle.WrapMode = DataGridViewTriState.True;
            datalistDisplay.RowHeadersDefaultCellStyle = rowHeadersStyle;
            datalistDisplay.RowHeadersVisible = false;
            datalistDisplay.RowTemplate.Height = 21;
            datalistDisplay.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            datalistDisplay.CellClick += new DataGridViewCellEventHandler(datalistDisplay_CellClick);
            datalistDisplay.CellContentClick += new DataGridViewCellEventHandler(datalistDisplay_CellContentClick);
            datalistDisplay.CurrentCellDirtyStateChanged += new EventHandler(datalistDisplay_CurrentCellDirtyStateChanged);
            datalistDisplay.RowEnter += new DataGridViewCellEventHandler(datadisplay_RowEnter);
            //
            // ColNo
            //
            ColNo.FalseValue = "false";
            ColNo.FillWeight = 80F;
            resources.ApplyResources(ColNo, "ColNo");
            ColNo.Name = "ColNo";
            ColNo.Resizable = DataGridViewTriState.True;
            ColNo.TrueValue = "true";
            //
            // ColDate
            //
            dateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColDate.DefaultCellStyle = dateStyle;
            resources.ApplyResources(ColDate, "ColDate");
            ColDate.Name = "ColDate";
            ColDate.ReadOnly = true;
            ColDate.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // CoｌItem
            //
            itemStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            CoｌItem.DefaultCellStyle = itemStyle;
            resources.ApplyResources(CoｌItem, "CoｌItem");
            CoｌItem.Name = "CoｌItem";
            CoｌItem.ReadOnly = true;
            CoｌItem.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // ColResult
            //
            resultStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ColResult.DefaultCellStyle = resultStyle;
            resources.ApplyResources(ColResult, "ColResult");
            ColResult.Name = "ColResult";
            ColResult.ReadOnly = true;
            ColResult.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // unit
            //
            unitStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            unit.DefaultCellStyle = unitStyle;
            resources.ApplyResources(unit, "unit");
            unit.Name = "unit";
            unit.ReadOnly = true;
            unit.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // temp
            //
            tempStyle.Alignment = DataGridViewContentAlignment.TopRight;
            temp.DefaultCellStyle = tempStyle;
            resources.ApplyResources(temp, "temp");
            temp.Name = "temp";
            temp.ReadOnly = true;
            temp.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // SampleID
            //
            sampleIdStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            SampleID.DefaultCellStyle = sampleIdStyle;
            resources.ApplyResources(SampleID, "SampleID");
            SampleID.Name = "SampleID";
            SampleID.ReadOnly = true;
            SampleID.SortMode = DataGridViewColumnSortMode.NotSortable;
            //
            // contextMenuStrip1
            //
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                graphData,
                deleteData,
                printData,
                saveData});
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            contextMenuStrip1.Opened += new EventHandler(contextMenuStrip1_Opened);
            //
            // graphData
            //
            graphData.DropDownItems.AddRange(new ToolStripItem[] {
                allSelect,
                allCancel,
                phSelect,
                mvSelect,
                ionSelect,
                orpSelect,
                condSelect,
                saliSelect,
                registSelect,
                tdsSelect,
                DOSelect,
                SOSelect,
                O2Select});
            graphData.Name = "graphData";
            resources.ApplyResources(graphData, "graphData");
            //
            // allSelect
            //
            allSelect.Name = "allSelect";
            resources.ApplyResources(allSelect, "allSelect");
            allSelect.Click += new EventHandler(allSelect_Click);
            //
            // allCancel
            //
            allCancel.Name = "allCancel";
            resources.ApplyResources(allCancel, "allCancel");
            allCancel.Click += new EventHandler(allCancel_Click);
            //
            // phSelect
            //
            phSelect.Name = "phSelect";
            resources.ApplyResources(phSelect, "phSelect");
            phSelect.Click += new EventHandler(phSelect_Click);
            //
            // mvSelect
            //
            mvSelect.Name = "mvSelect";
            resources.ApplyResources(mvSelect, "mvSelect");
            mvSelect.Click += new EventHandler(mvSelect_Click);
            //
            // ionSelect
            //
            ionSelect.Name = "ionSelect";
            resources.ApplyResources(ionSelect, "ionSelect");
            ionSelect.Click += new EventHandler(ionSelect_Click);
            //
            // orpSelect
            //
            orpSelect.Name = "orpSelect";
            resources.ApplyResources(orpSelect, "orpSelect");
            orpSelect.Click += new EventHandler(orpSelect_Click);
            //
            // condSelect
            //
            condSelect.Name = "condSelect";
            resources.ApplyResources(condSelect, "condSelect");
            condSelect.Click += new EventHandler(condSelect_Click);
            //
            // saliSelect
            //
            saliSelect.Name = "saliSelect";
            resources.ApplyResources(saliSelect, "saliSelect");
            saliSelect.Click += new EventHandler(saliSelect_Click);
            //
            // registSelect
            //
            registSelect.Name = "registSelect";
            resources.ApplyResources(registSelect, "registSelect");
            registSelect.Click += new EventHandler(registSelect_Click);
            //
            // tdsSelect
            //
            tdsSelect.Name = "tdsSelect";
            resources.ApplyResources(tdsSelect, "tdsSelect");
            tdsSelect.Click += new EventHandler(tdsSelect_Click);
            //
            // DOSelect
            //
            DOSelect.Name = "DOSelect";
            resources.ApplyResources(DOSelect, "DOSelect");
            DOSelect.Click += new EventHandler(DOSelect_Click);
            //
            // SOSelect
            //
            SOSelect.Name = "SOSelect";
            resources.ApplyResources(SOSelect, "SOSelect");
            SOSelect.Click += new EventHandler(SOSelect_Click);
            //
            // O2Select
            //
            O2Select.Name = "O2Select";
            resources.ApplyResources(O2Select, "O2Select");
            O2Select.Click += new EventHandler(O2Select_Click);
            //
            // deleteData
            //
            deleteData.Name = "deleteData";
            resources.ApplyResources(deleteData, "deleteData");
            deleteData.Click += new EventHandler(deleteData_Click);
            //
            // printData
            //
            printData.Name = "printData";
            resources.ApplyResources(printData, "printData");
            printData.Click += new EventHandler(printData_Click);
            //
            // saveData
            //
            saveData.Name = "saveData";
            resources.ApplyResources(saveData, "saveData");
            saveData.Click += new EventHandler(saveData_Click);
            //
            // saveFileDialog1
            //
            saveFileDialog1.FileOk += new CancelEventHandler(saveFileDialog1_FileOk);
            //
            // printDocument
            //
            printDocument.BeginPrint += new PrintEventHandler(printDocument_BeginPrint);
            printDocument.EndPrint += new PrintEventHandler(printDocument_EndPrint);
            printDocument.PrintPage += new PrintPageEventHandler(printDocument_PrintPage);
            //
            // printDialog
            //
            printDialog.Document = printDocument;
            printDialog.UseEXDialog = true;
            //
            // printPreviewDialog
            //
            resources.ApplyResources(printPreviewDialog, "printPreviewDialog");
            printPreviewDialog.Document = printDocument;
            printPreviewDialog.Name = "printPreviewDialog";
            //
            // ListForm
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(datalistDisplay);
            Name = "ListForm";
            FormClosing += new FormClosingEventHandler(ListForm_FormClosing);
            ((ISupportInitialize)datalistDisplay).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
