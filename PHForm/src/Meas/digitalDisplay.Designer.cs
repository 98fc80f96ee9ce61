namespace PHForm.Meas
{
    partial class digitalDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(digitalDisplay));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.laCH1Interval = new System.Windows.Forms.Label();
            this.laCH1time = new System.Windows.Forms.Label();
            this.laCH1hold = new System.Windows.Forms.Label();
            this.laCH1unit = new System.Windows.Forms.Label();
            this.laCH1measData = new System.Windows.Forms.Label();
            this.laCH1Tempera = new System.Windows.Forms.Label();
            this.laCH1measItem = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.laCH2Interval = new System.Windows.Forms.Label();
            this.laCH2time = new System.Windows.Forms.Label();
            this.laCH2hold = new System.Windows.Forms.Label();
            this.laCH2unit = new System.Windows.Forms.Label();
            this.laCH2measData = new System.Windows.Forms.Label();
            this.laCH2Tempera = new System.Windows.Forms.Label();
            this.laCH2measItem = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::PHForm.Properties.Resources.gbg_2ch1;
            this.panel1.Controls.Add(this.laCH1measItem);
            this.panel1.Controls.Add(this.laCH1Interval);
            this.panel1.Controls.Add(this.laCH1time);
            this.panel1.Controls.Add(this.laCH1hold);
            this.panel1.Controls.Add(this.laCH1unit);
            this.panel1.Controls.Add(this.laCH1Tempera);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.laCH1measData);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // laCH1Interval
            // 
            resources.ApplyResources(this.laCH1Interval, "laCH1Interval");
            this.laCH1Interval.ForeColor = System.Drawing.Color.Red;
            this.laCH1Interval.Name = "laCH1Interval";
            // 
            // laCH1time
            // 
            resources.ApplyResources(this.laCH1time, "laCH1time");
            this.laCH1time.Name = "laCH1time";
            // 
            // laCH1hold
            // 
            resources.ApplyResources(this.laCH1hold, "laCH1hold");
            this.laCH1hold.ForeColor = System.Drawing.Color.Red;
            this.laCH1hold.Name = "laCH1hold";
            // 
            // laCH1unit
            // 
            this.laCH1unit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH1unit, "laCH1unit");
            this.laCH1unit.Name = "laCH1unit";
            // 
            // laCH1measData
            // 
            this.laCH1measData.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH1measData, "laCH1measData");
            this.laCH1measData.Name = "laCH1measData";
            // 
            // laCH1Tempera
            // 
            this.laCH1Tempera.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH1Tempera, "laCH1Tempera");
            this.laCH1Tempera.Name = "laCH1Tempera";
            // 
            // laCH1measItem
            // 
            resources.ApplyResources(this.laCH1measItem, "laCH1measItem");
            this.laCH1measItem.BackColor = System.Drawing.Color.Transparent;
            this.laCH1measItem.Name = "laCH1measItem";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::PHForm.Properties.Resources.gbg_2ch1;
            this.panel2.Controls.Add(this.laCH2measItem);
            this.panel2.Controls.Add(this.laCH2Interval);
            this.panel2.Controls.Add(this.laCH2time);
            this.panel2.Controls.Add(this.laCH2hold);
            this.panel2.Controls.Add(this.laCH2unit);
            this.panel2.Controls.Add(this.laCH2Tempera);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.laCH2measData);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // laCH2Interval
            // 
            resources.ApplyResources(this.laCH2Interval, "laCH2Interval");
            this.laCH2Interval.ForeColor = System.Drawing.Color.Red;
            this.laCH2Interval.Name = "laCH2Interval";
            // 
            // laCH2time
            // 
            resources.ApplyResources(this.laCH2time, "laCH2time");
            this.laCH2time.Name = "laCH2time";
            // 
            // laCH2hold
            // 
            resources.ApplyResources(this.laCH2hold, "laCH2hold");
            this.laCH2hold.ForeColor = System.Drawing.Color.Red;
            this.laCH2hold.Name = "laCH2hold";
            // 
            // laCH2unit
            // 
            this.laCH2unit.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH2unit, "laCH2unit");
            this.laCH2unit.Name = "laCH2unit";
            // 
            // laCH2measData
            // 
            this.laCH2measData.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH2measData, "laCH2measData");
            this.laCH2measData.Name = "laCH2measData";
            // 
            // laCH2Tempera
            // 
            this.laCH2Tempera.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.laCH2Tempera, "laCH2Tempera");
            this.laCH2Tempera.Name = "laCH2Tempera";
            // 
            // laCH2measItem
            // 
            resources.ApplyResources(this.laCH2measItem, "laCH2measItem");
            this.laCH2measItem.BackColor = System.Drawing.Color.Transparent;
            this.laCH2measItem.Name = "laCH2measItem";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Name = "label2";
            // 
            // digitalDisplay
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Controls.Add(this.tableLayoutPanel1);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "digitalDisplay";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label laCH1measData;
        private System.Windows.Forms.Label laCH1Tempera;
        private System.Windows.Forms.Label laCH2measData;
        private System.Windows.Forms.Label laCH2Tempera;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label laCH1hold;
        private System.Windows.Forms.Label laCH2hold;
        private System.Windows.Forms.Label laCH1time;
        private System.Windows.Forms.Label laCH2time;
        internal System.Windows.Forms.Label laCH1measItem;
        internal System.Windows.Forms.Label laCH2measItem;
        internal System.Windows.Forms.Label laCH1unit;
        internal System.Windows.Forms.Label laCH2unit;
        private System.Windows.Forms.Label laCH1Interval;
        private System.Windows.Forms.Label laCH2Interval;
    }
}
