/*
 * Edits the shared graph settings in Machine.GraphArchive through a modal dialog.
 * GraphProperty_Load copies the archive into the controls: colours into two swatch labels, string
 * codes into radio buttons, auto flags into check boxes, and X-axis entries from GraphDataProcess
 * into two combo boxes. The colour buttons change only the swatches. btnOK_Click writes every
 * control back into the archive and closes, while cancel closes without touching it. The archive
 * is reached through the type, so saved values are what the next opening of the dialog shows.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Machine = Data.Machine;

namespace PHForm.Common
{
    public partial class GraphProperty : Form
    {
        /// <summary>呼び出し処理)</summary>
        public GraphProperty(bool timeset)
        {
            InitializeComponent();
            // When false, the time-axis radio buttons cannot be changed, but btnOK_Click still
            // saves whichever one Load checked from the archive.
            groupBox3.Enabled = timeset;
        }
       
        /// <summary>
        /// OKボタン押下時動作)
        /// </summary> 
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Colours are stored as a list of bytes in R, G, B, A order. Clearing first keeps the
            // list at four entries, so white becomes 255, 255, 255, 255.
            Machine.GraphArchive.BackColor.Clear();

            Machine.GraphArchive.BackColor.Add(laBackColor.BackColor.R);
            Machine.GraphArchive.BackColor.Add(laBackColor.BackColor.G);
            Machine.GraphArchive.BackColor.Add(laBackColor.BackColor.B);
            Machine.GraphArchive.BackColor.Add(laBackColor.BackColor.A);

            Machine.GraphArchive.AroundColor.Clear();

            Machine.GraphArchive.AroundColor.Add(laAroundColor.BackColor.R);
            Machine.GraphArchive.AroundColor.Add(laAroundColor.BackColor.G);
            Machine.GraphArchive.AroundColor.Add(laAroundColor.BackColor.B);
            Machine.GraphArchive.AroundColor.Add(laAroundColor.BackColor.A);


            // The radio choices are saved as the codes "0" and "1" that GraphProperty_Load
            // compares against when the dialog opens.
            if(rbTime.Checked)
            {
                Machine.GraphArchive.TimeSelect = "0";
            }
            else if(rbIntTime.Checked)
            {
                Machine.GraphArchive.TimeSelect = "1";
            }

            if(rbStyle1.Checked)
            {
                Machine.GraphArchive.GraphType = "0";
            }
            else if (rbStyle2.Checked)
            {
                Machine.GraphArchive.GraphType = "1";
            }

            Machine.GraphArchive.XAuto = cbAutoX.Checked;

            // With automatic scaling on, the manual limits are reset to zero rather than kept.
            if(cbAutoX.Checked)
            {
                Machine.GraphArchive.XMinValue = 0;
                Machine.GraphArchive.XMaxValue = 0;
            }
            else
            {
                // X limits are stored as combo box positions, not as the entries themselves.
                // SelectedIndex is -1 when nothing is selected.
                Machine.GraphArchive.XMinValue = lbXaxisSta.SelectedIndex;
                Machine.GraphArchive.XMaxValue = lbXaxisEnd.SelectedIndex;
            }

            Machine.GraphArchive.CH1YAuto = cbAutoYCH1.Checked;

            if (cbAutoYCH1.Checked)
            {
                Machine.GraphArchive.CH1YMinValue = 0.0;
                Machine.GraphArchive.CH1YMaxValue = 0.0;
            }
            else
            {
                // NumericUpDown values are decimal and are converted to double for storage.
                Machine.GraphArchive.CH1YMinValue = (double)nudYaxisStaCH1.Value;
                Machine.GraphArchive.CH1YMaxValue = (double)nudYaxisEndCH1.Value;
            }

            Machine.GraphArchive.CH2YAuto = cbAutoYCH2.Checked;

            if (cbAutoYCH2.Checked)
            {
                Machine.GraphArchive.CH2YMinValue = 0.0;
                Machine.GraphArchive.CH2YMaxValue = 0.0;
            }
            else
            {
                Machine.GraphArchive.CH2YMinValue = (double)nudYaxisStaCH2.Value;
                Machine.GraphArchive.CH2YMaxValue = (double)nudYaxisEndCH2.Value;
            }

            // btnOK also has DialogResult.OK set in the designer, so a caller using ShowDialog
            // sees OK, while cancel yields Cancel.
            this.Close();

        }
       
        /// <summary>
        /// キャンセルボタン押下時動作)
        /// </summary>  
        private void btnCancell_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 色選択ボタン動作)
        /// </summary>  
        private void btnColorSelect1_Click(object sender, EventArgs e)
        {
            // Both colour buttons share this handler and are told apart by their Name, so renaming
            // either button in the designer stops its swatch from updating. The dialog keeps the
            // last picked colour as its starting colour next time.
            if(colorDialog1.ShowDialog() == DialogResult.OK)
            {
                if (((Button)sender).Name == "btnColorSelect1")
                {
                    laBackColor.BackColor = colorDialog1.Color;
                }
                else if (((Button)sender).Name == "btnColorSelect2")
                {
                    laAroundColor.BackColor = colorDialog1.Color;
                }
            }
        }

        /// <summary>
        /// オンロード時動作)
        /// </summary>  
        private void GraphProperty_Load(object sender, EventArgs e)
        {
            // A copy is made so the resource bitmap can be disposed at once. The single copy is
            // shared by both buttons, so it is freed only when the form is disposed.
            Bitmap buttonCmb = global::PHForm.Properties.Resources.ButtonCmb;
            Bitmap backImg = new Bitmap(buttonCmb);
            buttonCmb.Dispose();
            backImg.MakeTransparent();
            Disposed += delegate { backImg.Dispose(); };

            btnColorSelect1.Image = backImg;
            btnColorSelect2.Image = backImg;

            if (Machine.GraphArchive.BackColor.Count != 0)
            {
                // Only the first three stored bytes are read, so the saved alpha is dropped and
                // the swatch is opaque. A non-empty list needs at least three entries.
                laBackColor.BackColor = Color.FromArgb(Machine.GraphArchive.BackColor[0], Machine.GraphArchive.BackColor[1], Machine.GraphArchive.BackColor[2]);
            }
            else
            {
                laBackColor.BackColor = Color.White;
            }

            if (Machine.GraphArchive.AroundColor.Count != 0)
            {
                laAroundColor.BackColor = Color.FromArgb(Machine.GraphArchive.AroundColor[0], Machine.GraphArchive.AroundColor[1], Machine.GraphArchive.AroundColor[2]);
            }
            else
            {
                laAroundColor.BackColor = Color.White;
            }

            // A code other than "0" or "1" leaves the designer defaults, rbTime and rbStyle1,
            // checked.
            if(Machine.GraphArchive.TimeSelect == "0")
            {
                rbTime.Checked = true;
            }
            else if(Machine.GraphArchive.TimeSelect == "1")
            {
                rbIntTime.Checked = true;
            }

            if(Machine.GraphArchive.GraphType == "0")
            {
                rbStyle1.Checked = true;
            }
            else if (Machine.GraphArchive.GraphType == "1")
            {
                rbStyle2.Checked = true;
            }

            cbAutoX.Checked = Machine.GraphArchive.XAuto;
            cbAutoYCH1.Checked = Machine.GraphArchive.CH1YAuto;
            cbAutoYCH2.Checked = Machine.GraphArchive.CH2YAuto;
      
            // Both combo boxes get the same entries in the same order, so a stored index means the
            // same entry in each.
            if (GraphDataProcess.InDexDate != null)
            {
                for (int i = 0; i < GraphDataProcess.InDexDate.Count;i++)
                {
                    lbXaxisSta.Items.Add(GraphDataProcess.InDexDate[i]);
                    lbXaxisEnd.Items.Add(GraphDataProcess.InDexDate[i]);
                }
            }

            // Selection is restored only when CHDate holds data. Otherwise both boxes stay
            // unselected, and with X not automatic, OK saves -1.
            if (GraphDataProcess.CHDate != null)
            {
                if (GraphDataProcess.CHDate.Count != 0)
                {
                    // A stored index beyond the entries just added (from a longer data set)
                    // selects the last entry.
                    lbXaxisSta.SelectedIndex = Math.Min(Machine.GraphArchive.XMinValue, lbXaxisSta.Items.Count - 1);
                    lbXaxisEnd.SelectedIndex = Math.Min(Machine.GraphArchive.XMaxValue, lbXaxisEnd.Items.Count - 1);
                }
            }

            // Stored limits must lie within the controls' range of -10000 to 10000, or setting
            // Value throws. After an automatic save, these are the zeros btnOK_Click wrote.
            nudYaxisStaCH1.Value = (decimal)Machine.GraphArchive.CH1YMinValue;
            nudYaxisEndCH1.Value = (decimal)Machine.GraphArchive.CH1YMaxValue;

            nudYaxisStaCH2.Value = (decimal)Machine.GraphArchive.CH2YMinValue;
            nudYaxisEndCH2.Value = (decimal)Machine.GraphArchive.CH2YMaxValue;
        }
    }
}
