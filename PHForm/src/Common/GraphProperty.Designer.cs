namespace PHForm.Common
{
    partial class GraphProperty
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphProperty));
            this.btnCancell = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnColorSelect1 = new System.Windows.Forms.Button();
            this.laAroundColor = new System.Windows.Forms.Label();
            this.btnColorSelect2 = new System.Windows.Forms.Button();
            this.laBackColor = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbIntTime = new System.Windows.Forms.RadioButton();
            this.rbTime = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lbXaxisEnd = new System.Windows.Forms.ComboBox();
            this.lbXaxisSta = new System.Windows.Forms.ComboBox();
            this.nudYaxisEndCH2 = new System.Windows.Forms.NumericUpDown();
            this.nudYaxisStaCH2 = new System.Windows.Forms.NumericUpDown();
            this.nudYaxisEndCH1 = new System.Windows.Forms.NumericUpDown();
            this.nudYaxisStaCH1 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbAutoYCH2 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbAutoYCH1 = new System.Windows.Forms.CheckBox();
            this.cbAutoX = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.rbStyle2 = new System.Windows.Forms.RadioButton();
            this.rbStyle1 = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisEndCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisStaCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisEndCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisStaCH1)).BeginInit();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancell
            // 
            resources.ApplyResources(this.btnCancell, "btnCancell");
            this.btnCancell.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancell.Name = "btnCancell";
            this.btnCancell.UseVisualStyleBackColor = true;
            this.btnCancell.Click += new System.EventHandler(this.btnCancell_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // tabControl1
            // 
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnColorSelect1);
            this.tabPage1.Controls.Add(this.laAroundColor);
            this.tabPage1.Controls.Add(this.btnColorSelect2);
            this.tabPage1.Controls.Add(this.laBackColor);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnColorSelect1
            // 
            this.btnColorSelect1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnColorSelect1, "btnColorSelect1");
            this.btnColorSelect1.Name = "btnColorSelect1";
            this.btnColorSelect1.UseVisualStyleBackColor = false;
            this.btnColorSelect1.Click += new System.EventHandler(this.btnColorSelect1_Click);
            // 
            // laAroundColor
            // 
            this.laAroundColor.BackColor = System.Drawing.Color.White;
            this.laAroundColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.laAroundColor, "laAroundColor");
            this.laAroundColor.Name = "laAroundColor";
            // 
            // btnColorSelect2
            // 
            resources.ApplyResources(this.btnColorSelect2, "btnColorSelect2");
            this.btnColorSelect2.Name = "btnColorSelect2";
            this.btnColorSelect2.UseVisualStyleBackColor = true;
            this.btnColorSelect2.Click += new System.EventHandler(this.btnColorSelect1_Click);
            // 
            // laBackColor
            // 
            this.laBackColor.BackColor = System.Drawing.Color.White;
            this.laBackColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.laBackColor, "laBackColor");
            this.laBackColor.Name = "laBackColor";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbIntTime);
            this.groupBox3.Controls.Add(this.rbTime);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // rbIntTime
            // 
            resources.ApplyResources(this.rbIntTime, "rbIntTime");
            this.rbIntTime.Name = "rbIntTime";
            this.rbIntTime.UseVisualStyleBackColor = true;
            // 
            // rbTime
            // 
            resources.ApplyResources(this.rbTime, "rbTime");
            this.rbTime.Checked = true;
            this.rbTime.Name = "rbTime";
            this.rbTime.TabStop = true;
            this.rbTime.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lbXaxisEnd);
            this.tabPage2.Controls.Add(this.lbXaxisSta);
            this.tabPage2.Controls.Add(this.nudYaxisEndCH2);
            this.tabPage2.Controls.Add(this.nudYaxisStaCH2);
            this.tabPage2.Controls.Add(this.nudYaxisEndCH1);
            this.tabPage2.Controls.Add(this.nudYaxisStaCH1);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.cbAutoYCH2);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.cbAutoYCH1);
            this.tabPage2.Controls.Add(this.cbAutoX);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lbXaxisEnd
            // 
            this.lbXaxisEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lbXaxisEnd.FormattingEnabled = true;
            resources.ApplyResources(this.lbXaxisEnd, "lbXaxisEnd");
            this.lbXaxisEnd.Name = "lbXaxisEnd";
            // 
            // lbXaxisSta
            // 
            this.lbXaxisSta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lbXaxisSta.FormattingEnabled = true;
            resources.ApplyResources(this.lbXaxisSta, "lbXaxisSta");
            this.lbXaxisSta.Name = "lbXaxisSta";
            // 
            // nudYaxisEndCH2
            // 
            this.nudYaxisEndCH2.DecimalPlaces = 6;
            resources.ApplyResources(this.nudYaxisEndCH2, "nudYaxisEndCH2");
            this.nudYaxisEndCH2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudYaxisEndCH2.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudYaxisEndCH2.Name = "nudYaxisEndCH2";
            // 
            // nudYaxisStaCH2
            // 
            this.nudYaxisStaCH2.DecimalPlaces = 6;
            resources.ApplyResources(this.nudYaxisStaCH2, "nudYaxisStaCH2");
            this.nudYaxisStaCH2.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudYaxisStaCH2.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudYaxisStaCH2.Name = "nudYaxisStaCH2";
            // 
            // nudYaxisEndCH1
            // 
            this.nudYaxisEndCH1.DecimalPlaces = 6;
            resources.ApplyResources(this.nudYaxisEndCH1, "nudYaxisEndCH1");
            this.nudYaxisEndCH1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudYaxisEndCH1.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudYaxisEndCH1.Name = "nudYaxisEndCH1";
            // 
            // nudYaxisStaCH1
            // 
            this.nudYaxisStaCH1.DecimalPlaces = 6;
            resources.ApplyResources(this.nudYaxisStaCH1, "nudYaxisStaCH1");
            this.nudYaxisStaCH1.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudYaxisStaCH1.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.nudYaxisStaCH1.Name = "nudYaxisStaCH1";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbAutoYCH2
            // 
            resources.ApplyResources(this.cbAutoYCH2, "cbAutoYCH2");
            this.cbAutoYCH2.Checked = true;
            this.cbAutoYCH2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoYCH2.Name = "cbAutoYCH2";
            this.cbAutoYCH2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbAutoYCH1
            // 
            resources.ApplyResources(this.cbAutoYCH1, "cbAutoYCH1");
            this.cbAutoYCH1.Checked = true;
            this.cbAutoYCH1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoYCH1.Name = "cbAutoYCH1";
            this.cbAutoYCH1.UseVisualStyleBackColor = true;
            // 
            // cbAutoX
            // 
            resources.ApplyResources(this.cbAutoX, "cbAutoX");
            this.cbAutoX.Checked = true;
            this.cbAutoX.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAutoX.Name = "cbAutoX";
            this.cbAutoX.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.rbStyle2);
            this.tabPage3.Controls.Add(this.rbStyle1);
            this.tabPage3.Controls.Add(this.label8);
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // rbStyle2
            // 
            resources.ApplyResources(this.rbStyle2, "rbStyle2");
            this.rbStyle2.MaximumSize = new System.Drawing.Size(100, 100);
            this.rbStyle2.Name = "rbStyle2";
            this.rbStyle2.UseVisualStyleBackColor = true;
            // 
            // rbStyle1
            // 
            this.rbStyle1.Checked = true;
            resources.ApplyResources(this.rbStyle1, "rbStyle1");
            this.rbStyle1.MaximumSize = new System.Drawing.Size(100, 100);
            this.rbStyle1.Name = "rbStyle1";
            this.rbStyle1.TabStop = true;
            this.rbStyle1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // colorDialog1
            // 
            this.colorDialog1.Color = System.Drawing.Color.White;
            // 
            // GraphProperty
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancell);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "GraphProperty";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Load += new System.EventHandler(this.GraphProperty_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisEndCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisStaCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisEndCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYaxisStaCH1)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCancell;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbTime;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbIntTime;
        private System.Windows.Forms.CheckBox cbAutoYCH1;
        private System.Windows.Forms.CheckBox cbAutoX;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.RadioButton rbStyle2;
        private System.Windows.Forms.RadioButton rbStyle1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.Label laAroundColor;
        private System.Windows.Forms.Button btnColorSelect2;
        private System.Windows.Forms.Label laBackColor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox cbAutoYCH2;
        private System.Windows.Forms.NumericUpDown nudYaxisEndCH2;
        private System.Windows.Forms.NumericUpDown nudYaxisStaCH2;
        private System.Windows.Forms.NumericUpDown nudYaxisEndCH1;
        private System.Windows.Forms.NumericUpDown nudYaxisStaCH1;
        private System.Windows.Forms.ComboBox lbXaxisSta;
        private System.Windows.Forms.ComboBox lbXaxisEnd;
        private System.Windows.Forms.Button btnColorSelect1;
    }
}
