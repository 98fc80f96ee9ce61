/*
 * Hosts an MDI window that receives stored measurement records from an instrument and lets them be
 * listed, graphed, printed, saved and reloaded. The constructor opens a list child and an info
 * child. tsBtnTrans_Click starts memorySend.sendStart on a new thread and subscribes dataUpdate to
 * its event. dataUpdate writes each record into the list grid and MemDataArchive until "END" or
 * "ERROR" arrives, and then memoryEnd restores the toolbar. The file-open path refills the same
 * archive and grid from a .bme file, and the save dialog's FileOk handler picks a writer by
 * extension.
 */
using System;
using Connection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PHForm.Common;
using PHForm.Properties;
using PHForm.Print;

using Data;
using Data.Machine;


namespace PHForm.Mem
{
    public partial class MemForm : Form
    {

		
		/// <summary>
		/// Public and static, so it can be changed from outside before a transfer; dataUpdate
		/// copies it into progressBar1.Maximum on the first record of each transfer.
		/// </summary>
		public static int ProgMax = 100; //progress bar maximum for memory transfer


       /// <summary>
	   /// ListForm instance
	   /// </summary>
		private ListForm lform;

       /// <summary>
	   /// InfoForm instance
	   /// </summary>
		private static InfoForm2 iform;

       /// <summary>
	   /// GraphForm instance
	   /// </summary>
		private GraphForm gform;

       /// <summary>
	   /// receive data counter
	   /// </summary>
        private int dataCounter = 0;

       /// <summary>
	   /// MemorySend instance
	   /// </summary>
        private memorySend memorySender;

       /// <summary>
	   /// memory transfer thread
	   /// </summary>
        private System.Threading.Thread thread;

       /// <summary>
	   /// list path
	   /// </summary>
        private string FilePath;

       /// <summary>
	   /// list file name
	   /// </summary>
        private string FileName;

       /// <summary>
	   /// error message delegate
	   /// </summary>
        private delegate void errOutputDelegate(int er);


       /// <summary>
	   /// constructor
	   /// </summary>
		public MemForm()
		{
			// InitializeComponent must run first because InitializeForm sets MdiParent to this
			// form, which is only allowed once the designer code has set IsMdiContainer.
			InitializeComponent();
			InitializeForm();
		}


       /// <summary>
	   /// initialize form
	   /// </summary>
		private void InitializeForm()
		{
			// The list sits at the origin, 500 wide and 450 high. Lists recreated by the other
			// handlers are 550 high.
			lform = new ListForm(this);
			lform.MdiParent = this;
			lform.StartPosition = FormStartPosition.Manual;
            lform.SetBounds(0, 0, 500, 450);

			// iform is static, so creating another MemForm replaces the instance that formInstance
			// returns.
			iform = new InfoForm2();
			iform.MdiParent = this;
			iform.StartPosition = FormStartPosition.Manual;
            iform.SetBounds(500, 0, 400, 450);

			iform.Show();
			lform.Show();
		}

       /// <summary>
	   /// InfoForm instance
	   /// </summary>
		public static InfoForm2 formInstance
		{
			// Returns the InfoForm2 created last, even if it has since been closed and disposed;
			// tsMeasDisplayMenu_Click replaces a disposed one.
			get { return iform; }
		}


        #region ConectionSetup
       /// <summary>
	   /// connection setup click event
	   /// USB or Serial
	   /// </summary>
		private void btnSetup_Click(object sender, EventArgs e)
		{
			// The settings dialog is modal and is disposed as soon as it closes.
			using (SettingForm mform = new SettingForm(false))
			{
				mform.ShowDialog();
			}
		}
#endregion

        #region ToolCtrip
       /// <summary>
	   /// save data click event
	   /// </summary>
		private void tsBtnSaveData_Click(object sender, EventArgs e)
		{
			DateTime dt = System.DateTime.Now;
			saveFileDialog1.Filter = "bme|*.bme";
			// The default name is the current time as twelve digits: year, month, day, hour,
			// minute.
			saveFileDialog1.FileName = dt.ToString("yyyyMMddHHmm");
			// The file is written in saveFileDialog1_FileOk, which the dialog raises when the user
			// confirms, before ShowDialog returns.
			saveFileDialog1.ShowDialog();

			try
			{
				// Any exception while reading the chosen name is swallowed and leaves FileName and
				// FilePath as they were.
				string[] paths = saveFileDialog1.FileNames;

				if (saveFileDialog1.FileName != "")
				{
					FileName = saveFileDialog1.FileName;
					FilePath = paths[0];
				}
			}
			catch
			{ }
		}

       /// <summary>
	   /// save text click event
	   /// </summary>
		private void tsBtnSaveText_Click(object sender, EventArgs e)
		{
			DateTime dt = System.DateTime.Now;
			saveFileDialog1.Filter = "csv|*.csv";
            saveFileDialog1.FileName = dt.ToString("yyyyMMddHHmm");
			// Nothing is stored here; the .csv extension makes saveFileDialog1_FileOk use the text
			// writer.
			saveFileDialog1.ShowDialog();
		}

        /// <summary>
	    /// graph click event
	    /// </summary>
		private void tsBtnGraph_Click(object sender, EventArgs e)
		{
			// A closed list window is disposed and can't be queried, so the user is told there is
			// no data.
			if (lform.IsDisposed == true)
			{
                MessageBox.Show((Resources.NothigData), this.Text);
				return;
			}

			List<string> checkedRecords = lform.CheckData();

			// At least two checked records are needed; with zero or one a message is shown and
			// nothing is drawn.
			if(checkedRecords.Count == 0 || checkedRecords.Count == 1)
			{
				MessageBox.Show((PHForm.Properties.Resources.CheckData), this.Text);
				return;
			}

            // The graph window is shown or reused first, so gform is set before GraphDrawing.
            // GraphDataProcess is then cleared, filled with each record and finished, in that
            // order.
            ShowGraphForm();
            PHForm.Common.GraphDataProcess.DataClear();

            for (int i = 0; i < checkedRecords.Count; i++)
			{
                PHForm.Common.GraphDataProcess.AddMeasResult1(checkedRecords[i]);
			}

            PHForm.Common.GraphDataProcess.FinishMeasResult();
			gform.GraphDrawing(true);
		}


       /// <summary>
	   /// start memory transfer click event
	   /// </summary>
		private void tsBtnTrans_Click(object sender, EventArgs e)
		{
			// A new sender is made for each transfer. Every button that could touch the list,
			// files or connection is disabled, and only Stop is enabled, until memoryEnd undoes
			// this.
			memorySender = new memorySend(this);
			memorySender.myEvent += new memorySend.EventHandler(dataUpdate);

			tsBtnTrans.Enabled    = false;
			tsBtnStop.Enabled     = true;
			tsBtnSetup.Enabled    = false;
			tsBtnPrint.Enabled    = false;
			tsBtnClear.Enabled    = false;
			tsBtnSaveText.Enabled = false;
			tsBtnSaveData.Enabled = false;
			tsBtnGraph.Enabled    = false;
            tsBtnFileOpen.Enabled = false;
            btnSetup.Enabled = false;
			progressBar1.Visible  = true;
			progressBar1.Value = 0;

			// The list is recreated if it was closed, because dataUpdate writes into it, and a
			// disposed list during a transfer stops that transfer.
			if (lform.IsDisposed == true)
			{
				lform = null;
				lform = new ListForm(this);
				lform.MdiParent       = this;
                lform.StartPosition = FormStartPosition.Manual;
                lform.SetBounds(0, 0, 500, 550);
                lform.Show();
			}

			// Resetting the counter makes dataUpdate treat the next record as the first: it sets
			// the bar maximum and empties the archive.
			dataCounter = 0;

			// sendStart runs on a new thread, not on the UI thread.
			thread = new System.Threading.Thread(memorySender.sendStart);
			thread.Start();
		}

       /// <summary>
	   /// stop memory transfer click event
	   /// </summary>
		private void tsBtnStop_Click(object sender, EventArgs e)
		{
			// Only asks the sender to stop; the toolbar is restored in memoryEnd, not here.
			memorySender.setRunning(false);
		}


       /// <summary>
	   /// end the memory transfer
	   /// </summary>
		private void memoryEnd()
		{
			// Reverses every enable change made in tsBtnTrans_Click.
			tsBtnTrans.Enabled    = true;
			tsBtnStop.Enabled     = false;
			tsBtnSetup.Enabled    = true;
			tsBtnPrint.Enabled    = true;
			tsBtnClear.Enabled    = true;
			tsBtnSaveText.Enabled = true;
			tsBtnSaveData.Enabled = true;
			tsBtnGraph.Enabled    = true;
            tsBtnFileOpen.Enabled = true;
            btnSetup.Enabled = true;
			progressBar1.Visible  = false;

			// setRunning(false) is called even after "END" so the sender is always told to stop before
			// its error code is read. Errors raised here are ignored.
			try
			{
				if (memorySender != null)
				{
					memorySender.setRunning(false);
				}

				thread = null;

				if (memorySender != null)
				{
					int errorcode = memorySender.getError();
					if (errorcode != 0)
					{
						errOutput(errorcode);
					}
				}
			}
			catch { }

			// If any record arrived, the count is shown and the first archived record is displayed
			// in the info form. Example: three records give "3" followed by the GetMemData text.
			if (dataCounter != 0)
			{
				MessageBox.Show(this, dataCounter.ToString() + (Resources.GetMemData),
					this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

				formInstance.displayData_mem(MemDataArchive.memArc[0]);
			}
		}

       /// <summary>
	   /// data update event
	   /// </summary>
        public void dataUpdate(string rcvData)
        {
			
           // Both end markers take the same path; in memoryEnd, the sender's error code is what
           // decides whether an error message appears.
           if (rcvData == "ERROR")
            {
                memoryEnd();
                return;
            }

            if (rcvData == "END")
            {
                memoryEnd();
                return;
            }

            // The maximum is set on the first record. With Step = 1 the bar is full after ProgMax
            // records and stays at the maximum after that. The archive is emptied with the grid.
            if (dataCounter == 0)
            {
                progressBar1.Maximum = ProgMax;
                MemDataArchive.memArc.Clear();
            }

            // If the list was closed during the transfer, the sender is told to stop and the
            // toolbar is restored at once.
            if (lform.IsDisposed == true)
            {
                memorySender.setRunning(false);
                memoryEnd();
                return;
            }
            else
            {
                progressBar1.PerformStep();

                // The same dataCounter index is used for the archive and the grid row, so both
                // stay aligned: a record whose row can't be made (the sender reports -47) never
                // reaches the archive. It is incremented only after both have been written.
                lform.FillGridmemorymode(rcvData, dataCounter);
                MemDataArchive.setMemdata(rcvData, dataCounter);
                dataCounter++;
            }
        }
		#endregion

		/// <summary>
		/// Clears the shared static state (archive, calibration data, chart image), so a later
		/// MemForm starts empty. It then stops any sender and closes the USB link, ignoring any
		/// error from the close.
		/// </summary>
		private void MemForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			MemDataArchive.memArc.Clear();
			MemDataArchive.clearCalibData();
            ChartImage.SaveImage = null;
            if (thread != null)
            {
                if (memorySender != null)
                {
                    memorySender.setRunning(false);
                }
            }
            else
            {
                if (memorySender != null)
                {
                    memorySender.setRunning(false);
                }
            }

			try
			{
				UsbInterface.usbClose();
			}
			catch { }
		}

       /// <summary>
	   /// InfoForm display click event
	   /// </summary>
		private void tsMeasDisplayMenu_Click(object sender, EventArgs e)
		{
			// Recreates the info window only if it was closed, and leaves an open one as it is.
			// The new instance replaces the static one that formInstance returns.
			if (iform.IsDisposed == true)
			{
				iform = null;
				iform = new InfoForm2();
				iform.MdiParent = this;
                iform.StartPosition = FormStartPosition.Manual;
                iform.SetBounds(500, 0, 400, 450);
				iform.Show();
			}
		}

       /// <summary>
	   /// display receive list click event
	   /// </summary>
		private void tsMemoryMenu_Click(object sender, EventArgs e)
		{
			// Recreates the list window only if it was closed, using the same 550-high bounds as
			// the transfer and file-open paths.
			if (lform.IsDisposed == true)
			{
				lform = null;
				lform = new ListForm(this);
				lform.MdiParent = this;
				lform.StartPosition = FormStartPosition.Manual;
                lform.SetBounds(0, 0, 500, 550);
                lform.Show();
			}
		}

       /// <summary> 
	   /// graph click event
	   /// </summary>
		private void tsGraphMenu_Click(object sender, EventArgs e)
		{
            ShowGraphForm();
		}

		/// <summary>
		/// Creates the graph window on first use or after it was closed; an existing open window is
		/// left as it is and isn't activated.
		/// </summary>
		private void ShowGraphForm()
		{
			bool needNewForm = false;

			if (gform == null)
			{
				needNewForm = true;
			}
			else if (gform.IsDisposed == true)
			{
				needNewForm = true;
			} 
						
			if (needNewForm == true)
			{
				gform = new GraphForm(this);
				gform.MdiParent = this;
				gform.StartPosition = FormStartPosition.Manual;
				gform.SetBounds(500, 0, 400, 450);
				gform.Show();
			}		
		}

       /// <summary>
	   /// memory list clear click event
	   /// </summary>
		private void tsBtnClear_Click(object sender, EventArgs e)
		{
			// Only OK calls allDelete; Cancel leaves the list untouched.
			DialogResult result = MessageBox.Show(Resources.DeleteAllData, 
                Resources.ErrorInformation, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
           
           if (result == DialogResult.OK)
			{
				lform.allDelete();
				return;
			}
		}

       /// <summary>
	   /// FileSave event
	   /// </summary>
		private void saveFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Stays false unless the chosen writer returns SUCCEEDED, so an exception, an unknown
			// extension or a failed write all show the same message.
			bool isFileSave = false;

			try
			{
				FileProcess fileProc = new FileProcess();
				String mFileName = saveFileDialog1.FileName;

				// Only the two known extensions write a file; any other fails.
				var fileRes = BinaryFile.FILERES.FILE_SAVE_FAILED;

				if(mFileName == null)
				{
					return;
				}

				if(mFileName != "")
				{
					// The writer is chosen by the text after the last dot, in any case.
					if(mFileName.Split('.').Last().ToLower() == "csv")
					{
						fileRes = fileProc.textDataSave(mFileName, 1);
					}
				}

				if(mFileName != "")
				{
					if (mFileName.Split('.').Last().ToLower() == "bme")
					{
						fileRes = fileProc.FromMemModetoBinaryFile(mFileName);
					}
				}

				if (fileRes == BinaryFile.FILERES.SUCCEEDED)
				{
					isFileSave = true;
				}
			}
			catch
			{ }

			if (isFileSave == false)
			{
				MessageBox.Show((Resources.FileSaveFailed), (Resources.Warning),
				MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

       /// <summary>
	   /// print click event
	   /// </summary>
		private void tsBtnPrint_Click(object sender, EventArgs e)
		{
			// Each list gets three entries. The data list takes the first entry of each of the
			// info form's print properties plus an empty line; if reading one throws, the list
			// keeps what was added before. The limit list holds three empty strings.
			List<string> lstLimitForPrint = new List<string>();
			List<string> lstDataForPrint = new List<string>();
			
			try
			{
				lstDataForPrint.Add(iform.PrintDataInfo[0]);
				lstDataForPrint.Add(iform.PrintDataMeas[0]);
				lstDataForPrint.Add("");
			}
			catch{ }
			
			try
			{
				lstLimitForPrint.Add("");
				lstLimitForPrint.Add("");
				lstLimitForPrint.Add("");

			}
			catch{ }

			// The print form is disposed once Preview returns.
			using (PrintForm pform = new PrintForm(lstDataForPrint, lstLimitForPrint))
			{
				pform.Preview();
			}
		}

        private void tsBtnFileOpen_Click(object sender, EventArgs e)
        {
            // The file is loaded in openFileDialog1_FileOk.
            openFileDialog1.Filter = "bme|*.bme";
            openFileDialog1.FileName = "";
            openFileDialog1.ShowDialog();
        }

        private void openFileDialog1_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The grid is cleared before the extension is checked, so a name that fails the check
            // still empties it.
            String mFileName = openFileDialog1.FileName;

            //リストクリア
            lform.allDelete();

            FileProcess fileProc = new FileProcess();

			if (mFileName == null)
			{
				return;
			}

            // EndsWith has no dot, so any name ending in those three letters, in any case, is
            // accepted.
            if (mFileName.EndsWith("bme", StringComparison.OrdinalIgnoreCase))
            {
                if (lform.IsDisposed == true)
                {
                    lform = null;
                    lform = new ListForm(this);
                    lform.MdiParent = this;
                    lform.StartPosition = FormStartPosition.Manual;
                    lform.SetBounds(0, 0, 500, 550);
                    lform.Show();
                }

                // The calibration data and archive are emptied before loading, so a failed
                // LoadFile returns with both empty and the grid cleared.
                MemDataArchive.clearCalibData();
                MemDataArchive.memArc.Clear();
                BinaryFile bFile = new BinaryFile();
                List<string> liststrBuf = null;
				var fileRes = bFile.LoadFile(mFileName, out liststrBuf);

				if (fileRes != BinaryFile.FILERES.SUCCEEDED)
                {
					return;
                }


                // A "[Spec]" line takes the next line as the high/low check flag, matched without
                // case; any text other than true or false leaves HiLowSpec unchanged. Every other
                // line after the MeasData header is a record, added to the archive and to grid row
                // i. Example: a header and then two records fill rows 0 and 1.
                bool bDataStart = false;

                int i = 0;

                for (int j = 0; j < liststrBuf.Count; j++)
                {
                    try
                    {
                        if (liststrBuf[j] == "[Spec]")
                        {
                            // j moves on here and again in the loop, so the flag line is never
                            // read as a record. If "[Spec]" is the last line, indexing past the
                            // end throws and the catch shows the message.
                            j++;
                            //上下限判定を行うか
                            if (String.Compare(liststrBuf[j], "true", true) == 0)
                            {
                                MachineArchive.HiLowSpec = true;
                            }
                            else if (String.Compare(liststrBuf[j], "false", true) == 0)
                            {
                                MachineArchive.HiLowSpec = false;
                            }
                        }
                        else if (liststrBuf[j] == PHForm.Properties.Resources.MeasData)
                        {
                            bDataStart = true;
                        }
                        else if (bDataStart == true)
                        {
                            MemDataArchive.memArc.Add(liststrBuf[j]);
                            lform.FillGridmemorymode(liststrBuf[j], i);
                            i++;

                        }

                    }
                    catch
                    {
                        // The message appears once for each failing line, and the loop goes on. If
                        // the grid fill throws, the record is already in the archive but i isn't
                        // advanced.
                        MessageBox.Show(PHForm.Properties.Resources.ErDataInclude, PHForm.Properties.Resources.Warning,
                                   MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    }
                }


            }
        }

	
       /// <summary>
	   /// Display the Error Message
	   /// </summary>
        private void errOutput(int er)
        {
            // ErrorOutput.ErrCode turns the sender's code into the text shown with a stop icon;
            // memoryEnd calls this only for a non-zero code.
            String errStr;
            errStr = ErrorOutput.ErrCode(er);
            MessageBox.Show(this, errStr, (PHForm.Properties.Resources.Warning), MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

     
	}
}
