using System.Windows.Forms;
namespace LockScrew.UserControl
{
    partial class StageControl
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
            this.numX = new System.Windows.Forms.NumericUpDown();
            this.numY = new System.Windows.Forms.NumericUpDown();
            this.titleTargetY = new System.Windows.Forms.Label();
            this.numZ = new System.Windows.Forms.NumericUpDown();
            this.titleTargetZ = new System.Windows.Forms.Label();
            this.titleTargetX = new System.Windows.Forms.Label();
            this.btnRDecrease = new System.Windows.Forms.Button();
            this.btnRIncrease = new System.Windows.Forms.Button();
            this.btnZDecrease = new System.Windows.Forms.Button();
            this.btnZIncrease = new System.Windows.Forms.Button();
            this.btnXIncrease = new System.Windows.Forms.Button();
            this.btnXDecrease = new System.Windows.Forms.Button();
            this.btnYDecrease = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnYIncrease = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbZ = new System.Windows.Forms.TextBox();
            this.lbR = new System.Windows.Forms.TextBox();
            this.lbY = new System.Windows.Forms.TextBox();
            this.lbX = new System.Windows.Forms.TextBox();
            this.titleR = new System.Windows.Forms.Label();
            this.titleZ = new System.Windows.Forms.Label();
            this.titleY = new System.Windows.Forms.Label();
            this.titleX = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.titleTargetR = new System.Windows.Forms.Label();
            this.btnMoveTo = new System.Windows.Forms.Button();
            this.numR = new System.Windows.Forms.NumericUpDown();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgStages = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbY = new System.Windows.Forms.CheckBox();
            this.cbR = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.numX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).BeginInit();
            this.panel4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgStages)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // numX
            // 
            this.numX.DecimalPlaces = 3;
            this.numX.Location = new System.Drawing.Point(7, 37);
            this.numX.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numX.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numX.Name = "numX";
            this.numX.Size = new System.Drawing.Size(84, 21);
            this.numX.TabIndex = 3;
            // 
            // numY
            // 
            this.numY.DecimalPlaces = 3;
            this.numY.Location = new System.Drawing.Point(120, 37);
            this.numY.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numY.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numY.Name = "numY";
            this.numY.Size = new System.Drawing.Size(88, 21);
            this.numY.TabIndex = 4;
            // 
            // titleTargetY
            // 
            this.titleTargetY.AutoSize = true;
            this.titleTargetY.Location = new System.Drawing.Point(120, 19);
            this.titleTargetY.Name = "titleTargetY";
            this.titleTargetY.Size = new System.Drawing.Size(11, 12);
            this.titleTargetY.TabIndex = 10;
            this.titleTargetY.Text = "Y";
            // 
            // numZ
            // 
            this.numZ.DecimalPlaces = 3;
            this.numZ.Location = new System.Drawing.Point(9, 89);
            this.numZ.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numZ.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numZ.Name = "numZ";
            this.numZ.Size = new System.Drawing.Size(84, 21);
            this.numZ.TabIndex = 5;
            // 
            // titleTargetZ
            // 
            this.titleTargetZ.AutoSize = true;
            this.titleTargetZ.Location = new System.Drawing.Point(7, 71);
            this.titleTargetZ.Name = "titleTargetZ";
            this.titleTargetZ.Size = new System.Drawing.Size(11, 12);
            this.titleTargetZ.TabIndex = 11;
            this.titleTargetZ.Text = "Z";
            // 
            // titleTargetX
            // 
            this.titleTargetX.AutoSize = true;
            this.titleTargetX.Location = new System.Drawing.Point(7, 19);
            this.titleTargetX.Name = "titleTargetX";
            this.titleTargetX.Size = new System.Drawing.Size(11, 12);
            this.titleTargetX.TabIndex = 8;
            this.titleTargetX.Text = "X";
            // 
            // btnRDecrease
            // 
            this.btnRDecrease.Location = new System.Drawing.Point(153, 74);
            this.btnRDecrease.Name = "btnRDecrease";
            this.btnRDecrease.Size = new System.Drawing.Size(55, 23);
            this.btnRDecrease.TabIndex = 20;
            this.btnRDecrease.Text = "R-";
            this.btnRDecrease.UseVisualStyleBackColor = true;
            this.btnRDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRDecrease_MouseDown);
            this.btnRDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRDecrease_MouseUp);
            // 
            // btnRIncrease
            // 
            this.btnRIncrease.Location = new System.Drawing.Point(153, 20);
            this.btnRIncrease.Name = "btnRIncrease";
            this.btnRIncrease.Size = new System.Drawing.Size(55, 23);
            this.btnRIncrease.TabIndex = 18;
            this.btnRIncrease.Text = "R+";
            this.btnRIncrease.UseVisualStyleBackColor = true;
            this.btnRIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnRIncrease_MouseDown);
            this.btnRIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnRIncrease_MouseUp);
            // 
            // btnZDecrease
            // 
            this.btnZDecrease.Location = new System.Drawing.Point(9, 74);
            this.btnZDecrease.Name = "btnZDecrease";
            this.btnZDecrease.Size = new System.Drawing.Size(57, 23);
            this.btnZDecrease.TabIndex = 17;
            this.btnZDecrease.Text = "Z-";
            this.btnZDecrease.UseVisualStyleBackColor = true;
            this.btnZDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZDecrease_MouseDown);
            this.btnZDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZDecrease_MouseUp);
            // 
            // btnZIncrease
            // 
            this.btnZIncrease.Location = new System.Drawing.Point(9, 20);
            this.btnZIncrease.Name = "btnZIncrease";
            this.btnZIncrease.Size = new System.Drawing.Size(57, 23);
            this.btnZIncrease.TabIndex = 16;
            this.btnZIncrease.Text = "Z+";
            this.btnZIncrease.UseVisualStyleBackColor = true;
            this.btnZIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnZIncrease_MouseDown);
            this.btnZIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnZIncrease_MouseUp);
            // 
            // btnXIncrease
            // 
            this.btnXIncrease.BackColor = System.Drawing.SystemColors.Control;
            this.btnXIncrease.Location = new System.Drawing.Point(113, 45);
            this.btnXIncrease.Name = "btnXIncrease";
            this.btnXIncrease.Size = new System.Drawing.Size(75, 23);
            this.btnXIncrease.TabIndex = 15;
            this.btnXIncrease.Text = "X+";
            this.btnXIncrease.UseVisualStyleBackColor = false;
            this.btnXIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnXIncrease_MouseDown);
            this.btnXIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnXIncrease_MouseUp);
            // 
            // btnXDecrease
            // 
            this.btnXDecrease.BackColor = System.Drawing.SystemColors.Control;
            this.btnXDecrease.Location = new System.Drawing.Point(32, 45);
            this.btnXDecrease.Name = "btnXDecrease";
            this.btnXDecrease.Size = new System.Drawing.Size(75, 23);
            this.btnXDecrease.TabIndex = 14;
            this.btnXDecrease.Text = "X-";
            this.btnXDecrease.UseVisualStyleBackColor = false;
            this.btnXDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnXDecrease_MouseDown);
            this.btnXDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnXDecrease_MouseUp);
            // 
            // btnYDecrease
            // 
            this.btnYDecrease.BackColor = System.Drawing.SystemColors.Control;
            this.btnYDecrease.Location = new System.Drawing.Point(72, 74);
            this.btnYDecrease.Name = "btnYDecrease";
            this.btnYDecrease.Size = new System.Drawing.Size(75, 23);
            this.btnYDecrease.TabIndex = 13;
            this.btnYDecrease.Text = "Y-";
            this.btnYDecrease.UseVisualStyleBackColor = false;
            this.btnYDecrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnYDecrease_MouseDown);
            this.btnYDecrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnYDecrease_MouseUp);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(456, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(223, 474);
            this.panel4.TabIndex = 27;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnXDecrease);
            this.groupBox3.Controls.Add(this.btnYIncrease);
            this.groupBox3.Controls.Add(this.btnYDecrease);
            this.groupBox3.Controls.Add(this.btnXIncrease);
            this.groupBox3.Controls.Add(this.btnRDecrease);
            this.groupBox3.Controls.Add(this.btnZIncrease);
            this.groupBox3.Controls.Add(this.btnRIncrease);
            this.groupBox3.Controls.Add(this.btnZDecrease);
            this.groupBox3.Location = new System.Drawing.Point(6, 294);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(214, 106);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "控制器";
            // 
            // btnYIncrease
            // 
            this.btnYIncrease.BackColor = System.Drawing.SystemColors.Control;
            this.btnYIncrease.Location = new System.Drawing.Point(72, 20);
            this.btnYIncrease.Name = "btnYIncrease";
            this.btnYIncrease.Size = new System.Drawing.Size(75, 23);
            this.btnYIncrease.TabIndex = 19;
            this.btnYIncrease.Text = "Y+";
            this.btnYIncrease.UseVisualStyleBackColor = false;
            this.btnYIncrease.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnYIncrease_MouseDown);
            this.btnYIncrease.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnYIncrease_MouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbZ);
            this.groupBox2.Controls.Add(this.lbR);
            this.groupBox2.Controls.Add(this.lbY);
            this.groupBox2.Controls.Add(this.lbX);
            this.groupBox2.Controls.Add(this.titleR);
            this.groupBox2.Controls.Add(this.titleZ);
            this.groupBox2.Controls.Add(this.titleY);
            this.groupBox2.Controls.Add(this.titleX);
            this.groupBox2.Location = new System.Drawing.Point(6, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(214, 121);
            this.groupBox2.TabIndex = 26;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "当前位置";
            // 
            // lbZ
            // 
            this.lbZ.Enabled = false;
            this.lbZ.Location = new System.Drawing.Point(7, 86);
            this.lbZ.Name = "lbZ";
            this.lbZ.Size = new System.Drawing.Size(84, 21);
            this.lbZ.TabIndex = 13;
            // 
            // lbR
            // 
            this.lbR.Enabled = false;
            this.lbR.Location = new System.Drawing.Point(120, 86);
            this.lbR.Name = "lbR";
            this.lbR.Size = new System.Drawing.Size(84, 21);
            this.lbR.TabIndex = 13;
            // 
            // lbY
            // 
            this.lbY.Enabled = false;
            this.lbY.Location = new System.Drawing.Point(124, 35);
            this.lbY.Name = "lbY";
            this.lbY.Size = new System.Drawing.Size(84, 21);
            this.lbY.TabIndex = 13;
            // 
            // lbX
            // 
            this.lbX.Enabled = false;
            this.lbX.Location = new System.Drawing.Point(7, 35);
            this.lbX.Name = "lbX";
            this.lbX.Size = new System.Drawing.Size(84, 21);
            this.lbX.TabIndex = 13;
            // 
            // titleR
            // 
            this.titleR.AutoSize = true;
            this.titleR.Location = new System.Drawing.Point(122, 71);
            this.titleR.Name = "titleR";
            this.titleR.Size = new System.Drawing.Size(11, 12);
            this.titleR.TabIndex = 12;
            this.titleR.Text = "R";
            // 
            // titleZ
            // 
            this.titleZ.AutoSize = true;
            this.titleZ.Location = new System.Drawing.Point(7, 71);
            this.titleZ.Name = "titleZ";
            this.titleZ.Size = new System.Drawing.Size(11, 12);
            this.titleZ.TabIndex = 11;
            this.titleZ.Text = "Z";
            // 
            // titleY
            // 
            this.titleY.AutoSize = true;
            this.titleY.Location = new System.Drawing.Point(122, 19);
            this.titleY.Name = "titleY";
            this.titleY.Size = new System.Drawing.Size(11, 12);
            this.titleY.TabIndex = 10;
            this.titleY.Text = "Y";
            // 
            // titleX
            // 
            this.titleX.AutoSize = true;
            this.titleX.Location = new System.Drawing.Point(7, 19);
            this.titleX.Name = "titleX";
            this.titleX.Size = new System.Drawing.Size(11, 12);
            this.titleX.TabIndex = 8;
            this.titleX.Text = "X";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbR);
            this.groupBox1.Controls.Add(this.cbY);
            this.groupBox1.Controls.Add(this.numX);
            this.groupBox1.Controls.Add(this.titleTargetR);
            this.groupBox1.Controls.Add(this.btnMoveTo);
            this.groupBox1.Controls.Add(this.numR);
            this.groupBox1.Controls.Add(this.titleTargetZ);
            this.groupBox1.Controls.Add(this.numZ);
            this.groupBox1.Controls.Add(this.titleTargetY);
            this.groupBox1.Controls.Add(this.titleTargetX);
            this.groupBox1.Controls.Add(this.numY);
            this.groupBox1.Location = new System.Drawing.Point(6, 130);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(214, 158);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "目标位置";
            // 
            // titleTargetR
            // 
            this.titleTargetR.AutoSize = true;
            this.titleTargetR.Location = new System.Drawing.Point(120, 71);
            this.titleTargetR.Name = "titleTargetR";
            this.titleTargetR.Size = new System.Drawing.Size(11, 12);
            this.titleTargetR.TabIndex = 12;
            this.titleTargetR.Text = "R";
            // 
            // btnMoveTo
            // 
            this.btnMoveTo.Location = new System.Drawing.Point(9, 128);
            this.btnMoveTo.Name = "btnMoveTo";
            this.btnMoveTo.Size = new System.Drawing.Size(88, 23);
            this.btnMoveTo.TabIndex = 24;
            this.btnMoveTo.Text = "移动到";
            this.btnMoveTo.UseVisualStyleBackColor = true;
            this.btnMoveTo.Click += new System.EventHandler(this.btnMoveTo_Click);
            // 
            // numR
            // 
            this.numR.DecimalPlaces = 3;
            this.numR.Location = new System.Drawing.Point(120, 89);
            this.numR.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numR.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            -2147483648});
            this.numR.Name = "numR";
            this.numR.Size = new System.Drawing.Size(86, 21);
            this.numR.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(3, 17);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(98, 23);
            this.btnRefresh.TabIndex = 21;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgStages);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel4);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(679, 474);
            this.panel2.TabIndex = 26;
            // 
            // dgStages
            // 
            this.dgStages.AllowUserToAddRows = false;
            this.dgStages.AllowUserToDeleteRows = false;
            this.dgStages.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgStages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgStages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgStages.Location = new System.Drawing.Point(0, 0);
            this.dgStages.MultiSelect = false;
            this.dgStages.Name = "dgStages";
            this.dgStages.ReadOnly = true;
            this.dgStages.RowHeadersWidth = 62;
            this.dgStages.RowTemplate.Height = 23;
            this.dgStages.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgStages.Size = new System.Drawing.Size(456, 412);
            this.dgStages.TabIndex = 0;
            this.dgStages.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgStages_RowPostPaint);
            this.dgStages.SelectionChanged += new System.EventHandler(this.dgStages_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 412);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 62);
            this.panel1.TabIndex = 28;
            // 
            // cbY
            // 
            this.cbY.AutoSize = true;
            this.cbY.Enabled = false;
            this.cbY.Location = new System.Drawing.Point(160, 15);
            this.cbY.Name = "cbY";
            this.cbY.Size = new System.Drawing.Size(48, 16);
            this.cbY.TabIndex = 25;
            this.cbY.Text = "取反";
            this.cbY.UseVisualStyleBackColor = true;
            // 
            // cbR
            // 
            this.cbR.AutoSize = true;
            this.cbR.Enabled = false;
            this.cbR.Location = new System.Drawing.Point(158, 70);
            this.cbR.Name = "cbR";
            this.cbR.Size = new System.Drawing.Size(48, 16);
            this.cbR.TabIndex = 26;
            this.cbR.Text = "取反";
            this.cbR.UseVisualStyleBackColor = true;
            // 
            // StageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Name = "StageControl";
            this.Size = new System.Drawing.Size(679, 474);
            ((System.ComponentModel.ISupportInitialize)(this.numX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numZ)).EndInit();
            this.panel4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgStages)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private NumericUpDown numX;
        private NumericUpDown numY;
        private Label titleTargetY;
        private NumericUpDown numZ;
        private Label titleTargetZ;
        private Label titleTargetX;
        private Button btnRDecrease;
        private Button btnRIncrease;
        private Button btnZDecrease;
        private Button btnZIncrease;
        private Button btnXIncrease;
        private Button btnXDecrease;
        private Button btnYDecrease;
        private Panel panel4;
        private NumericUpDown numR;
        private Button btnYIncrease;
        private Label titleTargetR;
        private Panel panel2;
        private DataGridView dgStages;
        private TextBox lbR;
        private TextBox lbY;
        private TextBox lbX;
        private Label titleR;
        private Label titleZ;
        private Label titleY;
        private Label titleX;
        private Button btnRefresh;
        private Button btnMoveTo;
        private GroupBox groupBox1;
        private Panel panel1;
        private TextBox lbZ;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private CheckBox cbR;
        private CheckBox cbY;
    }
}
