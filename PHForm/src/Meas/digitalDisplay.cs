/*
 * Shows the latest readings of two measurement channels, each parsed from one comma-separated
 * record. CH1_changeDisplay and CH2_changeDisplay each fill only their own channel's labels and
 * return the hold flag. When a record is too short or null, either one calls displayClear, which
 * empties the labels of both channels. DeleteInterval clears only the interval notes, which the
 * channel methods can set but never reset.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Data;
using PHForm.Properties;


namespace PHForm.Meas
{
    public partial class digitalDisplay : Form
    {
        public digitalDisplay()
        {
            // Must run before any display method, since it creates every label they write to.
            InitializeComponent();
        }

        /// <summary>
        /// Field positions are fixed, and specdigit shifts every one of them down by that amount.
        /// With specdigit 1 the hold flag is field 5 and the value is field 13. Returns true when
        /// the hold flag is "1", even if a later field is missing and the display is then cleared.
        /// </summary>
        public bool CH1_changeDisplay(string rcvData1, int specdigit)
        {
            bool held = false;

            try
            {

                string[] split = rcvData1.Split(',');

                // With specdigit 0 the hold flag is field 6. The hold label is written before
                // later fields are read, so a short record sets it and then displayClear empties
                // it again.
                if (split[6 - specdigit] == "1")
                {
                    this.laCH1hold.Text = "Hold";
                    held = true;
                }
                else
                {
                    this.laCH1hold.Text = "";
                }

                split[14-specdigit] = split[14-specdigit].Trim();
                this.laCH1measItem.Text = checkSetting.MeasToStringFromDigital(split[3-specdigit]);
                // With specdigit 0 this shows fields 8 to 13 as field8/field9/field10
                // field11:field12:field13.
                this.laCH1time.Text = split[8-specdigit] + "/" + split[9-specdigit] + "/" + split[10-specdigit] + " " + split[11-specdigit] + ":" + split[12-specdigit] + ":" + split[13-specdigit];
                this.laCH1measData.Text = split[14-specdigit];
                // Field 18 minus specdigit is the highest index read, so a record needs at least
                // 19 - specdigit fields or the IndexOutOfRangeException path runs.
                this.laCH1Tempera.Text = split[18-specdigit];
                // Unit.unitSet takes the item field, then field 16 before field 15, each shifted
                // by specdigit; keep that argument order.
                this.laCH1unit.Text = Unit.unitSet(split[3-specdigit], split[16-specdigit], split[15-specdigit]);
                // Field 5 is read unshifted, so the interval note is only checked when specdigit is
                // 0. This label is never cleared here; DeleteInterval or displayClear empties it.
                if (specdigit == 0 && split[5] == "3")
                {
                    this.laCH1Interval.Text = Resources.IntervalMemory;
                }
            }

            catch (System.IndexOutOfRangeException)
            {
                // This also clears CH2's labels, not only CH1's.
                this.displayClear();
            }
            catch (System.NullReferenceException)
            {
                // Reached when rcvData1 is null.
                this.displayClear();
            }
          

            return held;
        }


        /// <summary>
        /// Uses the same field layout and rules as CH1_changeDisplay but writes the CH2 labels; a
        /// bad record here also clears CH1.
        /// </summary>
        public bool CH2_changeDisplay(string rcvData2, int specdigit)
        {

            bool held = false;
            try
            {
                string[] split = rcvData2.Split(',');

                if (split[6 - specdigit] == "1")
                {
                    this.laCH2hold.Text = "Hold";
                    held = true;
                }
                else
                {
                    this.laCH2hold.Text = "";
                }

                split[14 - specdigit] = split[14 - specdigit].Trim();
                this.laCH2measItem.Text = checkSetting.MeasToStringFromDigital(split[3 - specdigit]);
                this.laCH2time.Text = split[8 - specdigit] + "/" + split[9 - specdigit] + "/" + split[10 - specdigit] + " " + split[11 - specdigit] + ":" + split[12 - specdigit] + ":" + split[13 - specdigit];
                this.laCH2measData.Text = split[14 - specdigit];
                this.laCH2Tempera.Text = split[18 - specdigit];
                this.laCH2unit.Text = Unit.unitSet(split[3 - specdigit], split[16 - specdigit], split[15 - specdigit]);
                 
                if (specdigit == 0 && split[5] == "3")
                {
                    this.laCH2Interval.Text = Resources.IntervalMemory;
                }
            }
            catch (System.IndexOutOfRangeException)
            {
                this.displayClear();
            }
            catch (System.NullReferenceException)
            {
                this.displayClear();
                
            }

            return held;
        }

        public void displayClear()
        {
            // The measurement item labels are not cleared here, so they keep the last item shown.
            this.laCH1hold.Text = "";
            this.laCH1time.Text = "";
            this.laCH1measData.Text = "";
            this.laCH1Tempera.Text = "";
            this.laCH1unit.Text = "";
            this.laCH1Interval.Text = "";

            this.laCH2hold.Text = "";
            this.laCH2time.Text = "";
            this.laCH2measData.Text = "";
            this.laCH2Tempera.Text = "";
            this.laCH2unit.Text = "";
            this.laCH2Interval.Text = "";
        }

        public void DeleteInterval()
        {
            this.laCH1Interval.Text = "";
            this.laCH2Interval.Text = "";
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }
       
    }


}
