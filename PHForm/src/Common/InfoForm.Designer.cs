namespace PHForm.Common {
    partial class InfoForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoForm));
            this.tbCH1infomation = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.infofont = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbCH1Calibration = new System.Windows.Forms.TextBox();
            this.tbCH2MeasResult = new System.Windows.Forms.TextBox();
            this.tbCH2infomation = new System.Windows.Forms.TextBox();
            this.tbCH1MeasResult = new System.Windows.Forms.TextBox();
            this.tbCH2Calibration = new System.Windows.Forms.TextBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbCH1infomation
            // 
            this.tbCH1infomation.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH1infomation.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH1infomation, "tbCH1infomation");
            this.tbCH1infomation.Name = "tbCH1infomation";
            this.tbCH1infomation.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infofont});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            // 
            // infofont
            // 
            this.infofont.Name = "infofont";
            resources.ApplyResources(this.infofont, "infofont");
            this.infofont.Click += new System.EventHandler(this.Font_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.tbCH1Calibration, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbCH2MeasResult, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbCH1infomation, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbCH2infomation, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbCH1MeasResult, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbCH2Calibration, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tbCH1Calibration
            // 
            this.tbCH1Calibration.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH1Calibration.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH1Calibration, "tbCH1Calibration");
            this.tbCH1Calibration.Name = "tbCH1Calibration";
            this.tbCH1Calibration.ReadOnly = true;
            // 
            // tbCH2MeasResult
            // 
            this.tbCH2MeasResult.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH2MeasResult.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH2MeasResult, "tbCH2MeasResult");
            this.tbCH2MeasResult.Name = "tbCH2MeasResult";
            this.tbCH2MeasResult.ReadOnly = true;
            // 
            // tbCH2infomation
            // 
            this.tbCH2infomation.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH2infomation.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH2infomation, "tbCH2infomation");
            this.tbCH2infomation.Name = "tbCH2infomation";
            this.tbCH2infomation.ReadOnly = true;
            // 
            // tbCH1MeasResult
            // 
            this.tbCH1MeasResult.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH1MeasResult.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH1MeasResult, "tbCH1MeasResult");
            this.tbCH1MeasResult.Name = "tbCH1MeasResult";
            this.tbCH1MeasResult.ReadOnly = true;
            // 
            // tbCH2Calibration
            // 
            this.tbCH2Calibration.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.tbCH2Calibration.ContextMenuStrip = this.contextMenuStrip1;
            resources.ApplyResources(this.tbCH2Calibration, "tbCH2Calibration");
            this.tbCH2Calibration.Name = "tbCH2Calibration";
            this.tbCH2Calibration.ReadOnly = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.FixedPitchOnly = true;
            this.fontDialog1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // InfoForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "InfoForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InfoForm_FormClosed);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ToolStripMenuItem infofont;
        private System.Windows.Forms.FontDialog fontDialog1;
        internal System.Windows.Forms.TextBox tbCH2infomation;
        internal System.Windows.Forms.TextBox tbCH1infomation;
        internal System.Windows.Forms.TextBox tbCH2MeasResult;
        internal System.Windows.Forms.TextBox tbCH1MeasResult;
        internal System.Windows.Forms.TextBox tbCH1Calibration;
        internal System.Windows.Forms.TextBox tbCH2Calibration;
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    }
}
