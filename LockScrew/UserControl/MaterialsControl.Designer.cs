namespace LockScrew.UserControl
{
    partial class MaterialsControl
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.numXStart = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.numYStart = new System.Windows.Forms.NumericUpDown();
            this.btnResult = new System.Windows.Forms.Button();
            this.numRStart = new System.Windows.Forms.NumericUpDown();
            this.numZEndVer = new System.Windows.Forms.NumericUpDown();
            this.numZEnd = new System.Windows.Forms.NumericUpDown();
            this.numCol = new System.Windows.Forms.NumericUpDown();
            this.numRow = new System.Windows.Forms.NumericUpDown();
            this.label18 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.numREndVer = new System.Windows.Forms.NumericUpDown();
            this.numREnd = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.numYEndVer = new System.Windows.Forms.NumericUpDown();
            this.numYEnd = new System.Windows.Forms.NumericUpDown();
            this.numZStart = new System.Windows.Forms.NumericUpDown();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.numXEndVer = new System.Windows.Forms.NumericUpDown();
            this.numXEnd = new System.Windows.Forms.NumericUpDown();
            this.listResult = new System.Windows.Forms.ListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbSave = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numXStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZEndVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numREndVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numREnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYEndVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXEndVer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXEnd)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbSave);
            this.groupBox3.Controls.Add(this.numXStart);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.cbType);
            this.groupBox3.Controls.Add(this.numYStart);
            this.groupBox3.Controls.Add(this.btnResult);
            this.groupBox3.Controls.Add(this.numRStart);
            this.groupBox3.Controls.Add(this.numZEndVer);
            this.groupBox3.Controls.Add(this.numZEnd);
            this.groupBox3.Controls.Add(this.numCol);
            this.groupBox3.Controls.Add(this.numRow);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.numREndVer);
            this.groupBox3.Controls.Add(this.numREnd);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.numYEndVer);
            this.groupBox3.Controls.Add(this.numYEnd);
            this.groupBox3.Controls.Add(this.numZStart);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.numXEndVer);
            this.groupBox3.Controls.Add(this.numXEnd);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(459, 222);
            this.groupBox3.TabIndex = 43;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "配置";
            // 
            // numXStart
            // 
            this.numXStart.DecimalPlaces = 3;
            this.numXStart.Location = new System.Drawing.Point(85, 124);
            this.numXStart.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numXStart.Name = "numXStart";
            this.numXStart.Size = new System.Drawing.Size(84, 21);
            this.numXStart.TabIndex = 42;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(364, 105);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(11, 12);
            this.label17.TabIndex = 49;
            this.label17.Text = "U";
            // 
            // cbType
            // 
            this.cbType.FormattingEnabled = true;
            this.cbType.Items.AddRange(new object[] {
            "线式",
            "网格式"});
            this.cbType.Location = new System.Drawing.Point(19, 23);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(75, 20);
            this.cbType.TabIndex = 64;
            this.cbType.SelectedValueChanged += new System.EventHandler(this.cbType_SelectedValueChanged);
            // 
            // numYStart
            // 
            this.numYStart.DecimalPlaces = 3;
            this.numYStart.Location = new System.Drawing.Point(180, 124);
            this.numYStart.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numYStart.Name = "numYStart";
            this.numYStart.Size = new System.Drawing.Size(86, 21);
            this.numYStart.TabIndex = 43;
            // 
            // btnResult
            // 
            this.btnResult.Location = new System.Drawing.Point(373, 20);
            this.btnResult.Name = "btnResult";
            this.btnResult.Size = new System.Drawing.Size(75, 23);
            this.btnResult.TabIndex = 63;
            this.btnResult.Text = "计算";
            this.btnResult.UseVisualStyleBackColor = true;
            this.btnResult.Click += new System.EventHandler(this.btnResult_Click);
            // 
            // numRStart
            // 
            this.numRStart.DecimalPlaces = 3;
            this.numRStart.Location = new System.Drawing.Point(364, 123);
            this.numRStart.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numRStart.Name = "numRStart";
            this.numRStart.Size = new System.Drawing.Size(84, 21);
            this.numRStart.TabIndex = 45;
            // 
            // numZEndVer
            // 
            this.numZEndVer.DecimalPlaces = 3;
            this.numZEndVer.Location = new System.Drawing.Point(272, 186);
            this.numZEndVer.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numZEndVer.Name = "numZEndVer";
            this.numZEndVer.Size = new System.Drawing.Size(84, 21);
            this.numZEndVer.TabIndex = 52;
            // 
            // numZEnd
            // 
            this.numZEnd.DecimalPlaces = 3;
            this.numZEnd.Location = new System.Drawing.Point(271, 156);
            this.numZEnd.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numZEnd.Name = "numZEnd";
            this.numZEnd.Size = new System.Drawing.Size(84, 21);
            this.numZEnd.TabIndex = 52;
            // 
            // numCol
            // 
            this.numCol.Location = new System.Drawing.Point(328, 71);
            this.numCol.Name = "numCol";
            this.numCol.Size = new System.Drawing.Size(120, 21);
            this.numCol.TabIndex = 61;
            this.numCol.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // numRow
            // 
            this.numRow.Location = new System.Drawing.Point(85, 69);
            this.numRow.Name = "numRow";
            this.numRow.Size = new System.Drawing.Size(120, 21);
            this.numRow.TabIndex = 61;
            this.numRow.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(269, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(11, 12);
            this.label18.TabIndex = 48;
            this.label18.Text = "Z";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(265, 73);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(17, 12);
            this.label28.TabIndex = 58;
            this.label28.Text = "列";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(18, 72);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(17, 12);
            this.label19.TabIndex = 58;
            this.label19.Text = "行";
            // 
            // numREndVer
            // 
            this.numREndVer.DecimalPlaces = 3;
            this.numREndVer.Location = new System.Drawing.Point(364, 186);
            this.numREndVer.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numREndVer.Name = "numREndVer";
            this.numREndVer.Size = new System.Drawing.Size(84, 21);
            this.numREndVer.TabIndex = 53;
            // 
            // numREnd
            // 
            this.numREnd.DecimalPlaces = 3;
            this.numREnd.Location = new System.Drawing.Point(363, 156);
            this.numREnd.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numREnd.Name = "numREnd";
            this.numREnd.Size = new System.Drawing.Size(84, 21);
            this.numREnd.TabIndex = 53;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 188);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(59, 12);
            this.label3.TabIndex = 60;
            this.label3.Text = "终点 - 列";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 158);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(59, 12);
            this.label20.TabIndex = 60;
            this.label20.Text = "终点 - 行";
            // 
            // numYEndVer
            // 
            this.numYEndVer.DecimalPlaces = 3;
            this.numYEndVer.Location = new System.Drawing.Point(180, 187);
            this.numYEndVer.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numYEndVer.Name = "numYEndVer";
            this.numYEndVer.Size = new System.Drawing.Size(86, 21);
            this.numYEndVer.TabIndex = 51;
            this.numYEndVer.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // numYEnd
            // 
            this.numYEnd.DecimalPlaces = 3;
            this.numYEnd.Location = new System.Drawing.Point(179, 156);
            this.numYEnd.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numYEnd.Name = "numYEnd";
            this.numYEnd.Size = new System.Drawing.Size(86, 21);
            this.numYEnd.TabIndex = 51;
            // 
            // numZStart
            // 
            this.numZStart.DecimalPlaces = 3;
            this.numZStart.Location = new System.Drawing.Point(272, 123);
            this.numZStart.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numZStart.Name = "numZStart";
            this.numZStart.Size = new System.Drawing.Size(84, 21);
            this.numZStart.TabIndex = 44;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(180, 105);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(11, 12);
            this.label21.TabIndex = 47;
            this.label21.Text = "Y";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(19, 123);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(29, 12);
            this.label22.TabIndex = 59;
            this.label22.Text = "起点";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(85, 105);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(11, 12);
            this.label23.TabIndex = 46;
            this.label23.Text = "X";
            // 
            // numXEndVer
            // 
            this.numXEndVer.DecimalPlaces = 3;
            this.numXEndVer.Location = new System.Drawing.Point(86, 187);
            this.numXEndVer.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numXEndVer.Name = "numXEndVer";
            this.numXEndVer.Size = new System.Drawing.Size(84, 21);
            this.numXEndVer.TabIndex = 50;
            // 
            // numXEnd
            // 
            this.numXEnd.DecimalPlaces = 3;
            this.numXEnd.Location = new System.Drawing.Point(86, 156);
            this.numXEnd.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numXEnd.Name = "numXEnd";
            this.numXEnd.Size = new System.Drawing.Size(84, 21);
            this.numXEnd.TabIndex = 50;
            this.numXEnd.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // listResult
            // 
            this.listResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listResult.FormattingEnabled = true;
            this.listResult.ItemHeight = 12;
            this.listResult.Location = new System.Drawing.Point(2, 16);
            this.listResult.Name = "listResult";
            this.listResult.Size = new System.Drawing.Size(455, 285);
            this.listResult.TabIndex = 65;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listResult);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 222);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(459, 303);
            this.groupBox1.TabIndex = 66;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "计算结果";
            // 
            // cbSave
            // 
            this.cbSave.AutoSize = true;
            this.cbSave.Location = new System.Drawing.Point(295, 23);
            this.cbSave.Name = "cbSave";
            this.cbSave.Size = new System.Drawing.Size(72, 16);
            this.cbSave.TabIndex = 65;
            this.cbSave.Text = "同时写入";
            this.cbSave.UseVisualStyleBackColor = true;
            // 
            // MaterialsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Name = "MaterialsControl";
            this.Size = new System.Drawing.Size(459, 525);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numXStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZEndVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numREndVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numREnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYEndVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numYEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXEndVer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numXEnd)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown numXStart;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.NumericUpDown numYStart;
        private System.Windows.Forms.NumericUpDown numRStart;
        private System.Windows.Forms.NumericUpDown numZEnd;
        private System.Windows.Forms.NumericUpDown numCol;
        private System.Windows.Forms.NumericUpDown numRow;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown numREnd;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown numYEnd;
        private System.Windows.Forms.NumericUpDown numZStart;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown numXEnd;
        private System.Windows.Forms.ComboBox cbType;
        private System.Windows.Forms.Button btnResult;
        private System.Windows.Forms.ListBox listResult;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown numZEndVer;
        private System.Windows.Forms.NumericUpDown numREndVer;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numYEndVer;
        private System.Windows.Forms.NumericUpDown numXEndVer;
        private System.Windows.Forms.CheckBox cbSave;
    }
}
