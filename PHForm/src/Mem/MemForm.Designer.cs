namespace PHForm.Mem
{
    partial class MemForm
    {
        /// <summary>
        /// designer components
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// release resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MemForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.btnSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.tsDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMeasDisplayMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMemoryMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsGraphMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsBtnFileOpen = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveData = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSaveText = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsBtnClear = new System.Windows.Forms.ToolStripButton();
            this.tsBtnTrans = new System.Windows.Forms.ToolStripButton();
            this.tsBtnStop = new System.Windows.Forms.ToolStripButton();
            this.tsBtnGraph = new System.Windows.Forms.ToolStripButton();
            this.tsBtnSetup = new System.Windows.Forms.ToolStripButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSetup,
            this.tsDisplayMenu});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // btnSetup
            // 
            this.btnSetup.Name = "btnSetup";
            resources.ApplyResources(this.btnSetup, "btnSetup");
            this.btnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // tsDisplayMenu
            // 
            this.tsDisplayMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMeasDisplayMenu,
            this.tsMemoryMenu,
            this.tsGraphMenu});
            this.tsDisplayMenu.Name = "tsDisplayMenu";
            resources.ApplyResources(this.tsDisplayMenu, "tsDisplayMenu");
            // 
            // tsMeasDisplayMenu
            // 
            this.tsMeasDisplayMenu.Name = "tsMeasDisplayMenu";
            resources.ApplyResources(this.tsMeasDisplayMenu, "tsMeasDisplayMenu");
            this.tsMeasDisplayMenu.Click += new System.EventHandler(this.tsMeasDisplayMenu_Click);
            // 
            // tsMemoryMenu
            // 
            this.tsMemoryMenu.Name = "tsMemoryMenu";
            resources.ApplyResources(this.tsMemoryMenu, "tsMemoryMenu");
            this.tsMemoryMenu.Click += new System.EventHandler(this.tsMemoryMenu_Click);
            // 
            // tsGraphMenu
            // 
            this.tsGraphMenu.Name = "tsGraphMenu";
            resources.ApplyResources(this.tsGraphMenu, "tsGraphMenu");
            this.tsGraphMenu.Click += new System.EventHandler(this.tsGraphMenu_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnFileOpen,
            this.tsBtnSaveData,
            this.tsBtnSaveText,
            this.tsBtnPrint,
            this.tsBtnClear,
            this.tsBtnTrans,
            this.tsBtnStop,
            this.tsBtnGraph,
            this.tsBtnSetup});
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tsBtnFileOpen
            // 
            this.tsBtnFileOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnFileOpen.Image = global::PHForm.Properties.Resources.open;
            resources.ApplyResources(this.tsBtnFileOpen, "tsBtnFileOpen");
            this.tsBtnFileOpen.Name = "tsBtnFileOpen";
            this.tsBtnFileOpen.Click += new System.EventHandler(this.tsBtnFileOpen_Click);
            // 
            // tsBtnSaveData
            // 
            this.tsBtnSaveData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSaveData, "tsBtnSaveData");
            this.tsBtnSaveData.Name = "tsBtnSaveData";
            this.tsBtnSaveData.Click += new System.EventHandler(this.tsBtnSaveData_Click);
            // 
            // tsBtnSaveText
            // 
            this.tsBtnSaveText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSaveText, "tsBtnSaveText");
            this.tsBtnSaveText.Name = "tsBtnSaveText";
            this.tsBtnSaveText.Click += new System.EventHandler(this.tsBtnSaveText_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnPrint, "tsBtnPrint");
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // tsBtnClear
            // 
            this.tsBtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnClear, "tsBtnClear");
            this.tsBtnClear.Name = "tsBtnClear";
            this.tsBtnClear.Click += new System.EventHandler(this.tsBtnClear_Click);
            // 
            // tsBtnTrans
            // 
            this.tsBtnTrans.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnTrans.Image = global::PHForm.Properties.Resources.datatrans;
            resources.ApplyResources(this.tsBtnTrans, "tsBtnTrans");
            this.tsBtnTrans.Name = "tsBtnTrans";
            this.tsBtnTrans.Click += new System.EventHandler(this.tsBtnTrans_Click);
            // 
            // tsBtnStop
            // 
            this.tsBtnStop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnStop, "tsBtnStop");
            this.tsBtnStop.Name = "tsBtnStop";
            this.tsBtnStop.Enabled = false;
            this.tsBtnStop.Click += new System.EventHandler(this.tsBtnStop_Click);
            // 
            // tsBtnGraph
            // 
            this.tsBtnGraph.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnGraph, "tsBtnGraph");
            this.tsBtnGraph.Name = "tsBtnGraph";
            this.tsBtnGraph.Click += new System.EventHandler(this.tsBtnGraph_Click);
            // 
            // tsBtnSetup
            // 
            this.tsBtnSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsBtnSetup, "tsBtnSetup");
            this.tsBtnSetup.Name = "tsBtnSetup";
            this.tsBtnSetup.Click += new System.EventHandler(this.btnSetup_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.openFileDialog1_FileOk);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar1});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // progressBar1
            // 
            this.progressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.progressBar1.Name = "progressBar1";
            resources.ApplyResources(this.progressBar1, "progressBar1");
            this.progressBar1.Step = 1;
            // 
            // MemForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.Name = "MemForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MemForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsBtnSaveData;
        private System.Windows.Forms.ToolStripButton tsBtnSaveText;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.ToolStripButton tsBtnClear;
        private System.Windows.Forms.ToolStripButton tsBtnTrans;
        private System.Windows.Forms.ToolStripButton tsBtnGraph;
        private System.Windows.Forms.ToolStripButton tsBtnSetup;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnStop;
        private System.Windows.Forms.ToolStripMenuItem tsDisplayMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMeasDisplayMenu;
        private System.Windows.Forms.ToolStripMenuItem tsMemoryMenu;
        private System.Windows.Forms.ToolStripMenuItem tsGraphMenu;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripButton tsBtnFileOpen;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.ToolStripMenuItem btnSetup;
    }
}
