namespace PHForm.Meas
{
    partial class MeasForm
    {
        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeasForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsSetupMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMeasInfoMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGraphMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMeasValueMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.measTimer = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.tsBtnStart = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSave = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetup = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnTextSave = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSetupMenu,
            this.tsDisplayMenu});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // tsSetupMenu
            // 
            this.tsSetupMenu.Name = "tsSetupMenu";
            resources.ApplyResources(this.tsSetupMenu, "tsSetupMenu");
            this.tsSetupMenu.Click += new System.EventHandler(this.tsBtnSetup_Click);
            // 
            // tsDisplayMenu
            // 
            this.tsDisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMeasInfoMenu,
            this.tsGraphMenu,
            this.tsMeasValueMenu});
            this.tsDisplayMenu.Name = "tsDisplayMenu";
            resources.ApplyResources(this.tsDisplayMenu, "tsDisplayMenu");
            // 
            // tsMeasInfoMenu
            // 
            this.tsMeasInfoMenu.Name = "tsMeasInfoMenu";
            resources.ApplyResources(this.tsMeasInfoMenu, "tsMeasInfoMenu");
            this.tsMeasInfoMenu.Click += new System.EventHandler(this.tsMeasInfoMenu_Click);
            // 
            // tsGraphMenu
            // 
            this.tsGraphMenu.Name = "tsGraphMenu";
            resources.ApplyResources(this.tsGraphMenu, "tsGraphMenu");
            this.tsGraphMenu.Click += new System.EventHandler(this.tsGraphMenu_Click);
            // 
            // tsMeasValueMenu
            // 
            this.tsMeasValueMenu.Name = "tsMeasValueMenu";
            resources.ApplyResources(this.tsMeasValueMenu, "tsMeasValueMenu");
            this.tsMeasValueMenu.Click += new System.EventHandler(this.tsMeasValueMenu_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel2});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFile";
            // 
            // measTimer
            // 
            this.measTimer.Interval = 2000;
            this.measTimer.Tick += new System.EventHandler(this.measTimer_Tick);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // tsBtnStart
            // 
            this.tsBtnStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnStart, "tsBtnStart");
            this.tsBtnStart.Name = "tsBtnStart";
            this.tsBtnStart.Click += new System.EventHandler(this.tsBtnStart_Click);
            // 
            // tsBtnStop
            // 
            this.tsBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnStop, "tsBtnStop");
            this.tsBtnStop.Name = "tsBtnStop";
            this.tsBtnStop.Enabled = false;
            this.tsBtnStop.Click += new System.EventHandler(this.tsBtnStop_Click);
            // 
            // tsBtnOpen
            // 
            this.tsBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnOpen, "tsBtnOpen");
            this.tsBtnOpen.Name = "tsBtnOpen";
            this.tsBtnOpen.Click += new System.EventHandler(this.tsBtnOpen_Click_1);
            // 
            // tsBtnSave
            // 
            this.tsBtnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSave, "tsBtnSave");
            this.tsBtnSave.Name = "tsBtnSave";
            this.tsBtnSave.Click += new System.EventHandler(this.tsBtnSave_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnPrint, "tsBtnPrint");
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // tsBtnSetup
            // 
            this.tsBtnSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSetup, "tsBtnSetup");
            this.tsBtnSetup.Name = "tsBtnSetup";
            this.tsBtnSetup.Click += new System.EventHandler(this.tsBtnSetup_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnStart,
            this.tsBtnStop,
            this.tsBtnOpen,
            this.tsBtnSave,
            this.tsBtnTextSave,
            this.tsBtnPrint,
            this.tsBtnSetup});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsBtnTextSave
            // 
            this.tsBtnTextSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnTextSave.Image = global::PHForm.Properties.Resources.save_text;
            resources.ApplyResources(this.tsBtnTextSave, "tsBtnTextSave");
            this.tsBtnTextSave.Name = "tsBtnTextSave";
            this.tsBtnTextSave.Click += new System.EventHandler(this.tsBtnTextSave_Click);
            // 
            // MeasForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MeasForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MeasForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsSetupMenu;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem tsDisplayMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMeasInfoMenu;
        private System.Windows.Forms.ToolStripMenuItem tsGraphMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMeasValueMenu;
        internal System.Windows.Forms.Timer measTimer;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnStart;
        private System.Windows.Forms.ToolStripButton tsBtnStop;
        private System.Windows.Forms.ToolStripButton tsBtnOpen;
        private System.Windows.Forms.ToolStripButton tsBtnSave;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.ToolStripButton tsBtnSetup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnTextSave;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
    }
}
