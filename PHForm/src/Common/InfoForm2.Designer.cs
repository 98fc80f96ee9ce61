using System.ComponentModel;

namespace PHForm.Common
{
    partial class InfoForm2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoForm2));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tbCH1MeasResult = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.infofont = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCH1infomation = new System.Windows.Forms.TextBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tableLayoutPanel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.tbCH1MeasResult, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbCH1infomation, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tbCH1MeasResult
            // 
            this.tbCH1MeasResult.AccessibleDescription = null;
            this.tbCH1MeasResult.AccessibleName = null;
            resources.ApplyResources(this.tbCH1MeasResult, "tbCH1MeasResult");
            this.tbCH1MeasResult.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tbCH1MeasResult.BackgroundImage = null;
            this.tbCH1MeasResult.ContextMenuStrip = this.contextMenuStrip1;
            this.tbCH1MeasResult.Name = "tbCH1MeasResult";
            this.tbCH1MeasResult.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.AccessibleDescription = null;
            this.contextMenuStrip1.AccessibleName = null;
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.BackgroundImage = null;
            this.contextMenuStrip1.Font = null;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infofont});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // infofont
            // 
            this.infofont.AccessibleDescription = null;
            this.infofont.AccessibleName = null;
            resources.ApplyResources(this.infofont, "infofont");
            this.infofont.BackgroundImage = null;
            this.infofont.Name = "infofont";
            this.infofont.ShortcutKeyDisplayString = null;
            this.infofont.Click += new System.EventHandler(this.Font_Click);
            // 
            // tbCH1infomation
            // 
            this.tbCH1infomation.AccessibleDescription = null;
            this.tbCH1infomation.AccessibleName = null;
            resources.ApplyResources(this.tbCH1infomation, "tbCH1infomation");
            this.tbCH1infomation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tbCH1infomation.BackgroundImage = null;
            this.tbCH1infomation.ContextMenuStrip = this.contextMenuStrip1;
            this.tbCH1infomation.Name = "tbCH1infomation";
            this.tbCH1infomation.ReadOnly = true;
            // 
            // fontDialog1
            // 
            this.fontDialog1.FixedPitchOnly = true;
            this.fontDialog1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            // 
            // InfoForm2
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Icon = null;
            this.MaximizeBox = false;
            this.Name = "InfoForm2";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InfoForm_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem infofont;
        private System.Windows.Forms.FontDialog fontDialog1;
        internal System.Windows.Forms.TextBox tbCH1MeasResult;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal System.Windows.Forms.TextBox tbCH1infomation;
    }
}
