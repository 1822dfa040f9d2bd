namespace LockScrew
{
    partial class MainForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabStage = new System.Windows.Forms.TabPage();
            this.stageControl = new LockScrew.UserControl.StageControl();
            this.tabMaterials = new System.Windows.Forms.TabPage();
            this.materialsControl = new LockScrew.UserControl.MaterialsControl();
            this.grpPressure = new System.Windows.Forms.GroupBox();
            this.lbPressure1 = new System.Windows.Forms.Label();
            this.txtPressure1 = new System.Windows.Forms.TextBox();
            this.lbPressure2 = new System.Windows.Forms.Label();
            this.txtPressure2 = new System.Windows.Forms.TextBox();
            this.lbPressure3 = new System.Windows.Forms.Label();
            this.txtPressure3 = new System.Windows.Forms.TextBox();
            this.lbPressure4 = new System.Windows.Forms.Label();
            this.txtPressure4 = new System.Windows.Forms.TextBox();
            this.lstMessage = new System.Windows.Forms.ListBox();
            this.tabMain.SuspendLayout();
            this.tabStage.SuspendLayout();
            this.tabMaterials.SuspendLayout();
            this.grpPressure.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabStage);
            this.tabMain.Controls.Add(this.tabMaterials);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(700, 560);
            this.tabMain.TabIndex = 0;
            // 
            // tabStage
            // 
            this.tabStage.Controls.Add(this.stageControl);
            this.tabStage.Location = new System.Drawing.Point(4, 22);
            this.tabStage.Name = "tabStage";
            this.tabStage.Size = new System.Drawing.Size(692, 534);
            this.tabStage.TabIndex = 0;
            this.tabStage.Text = "平台";
            this.tabStage.UseVisualStyleBackColor = true;
            // 
            // stageControl
            // 
            this.stageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stageControl.Location = new System.Drawing.Point(0, 0);
            this.stageControl.Name = "stageControl";
            this.stageControl.Size = new System.Drawing.Size(692, 534);
            this.stageControl.TabIndex = 0;
            // 
            // tabMaterials
            // 
            this.tabMaterials.Controls.Add(this.materialsControl);
            this.tabMaterials.Location = new System.Drawing.Point(4, 22);
            this.tabMaterials.Name = "tabMaterials";
            this.tabMaterials.Size = new System.Drawing.Size(692, 534);
            this.tabMaterials.TabIndex = 1;
            this.tabMaterials.Text = "物料";
            this.tabMaterials.UseVisualStyleBackColor = true;
            // 
            // materialsControl
            // 
            this.materialsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialsControl.Location = new System.Drawing.Point(0, 0);
            this.materialsControl.Name = "materialsControl";
            this.materialsControl.Size = new System.Drawing.Size(692, 534);
            this.materialsControl.TabIndex = 0;
            // 
            // grpPressure
            // 
            this.grpPressure.Controls.Add(this.lbPressure1);
            this.grpPressure.Controls.Add(this.txtPressure1);
            this.grpPressure.Controls.Add(this.lbPressure2);
            this.grpPressure.Controls.Add(this.txtPressure2);
            this.grpPressure.Controls.Add(this.lbPressure3);
            this.grpPressure.Controls.Add(this.txtPressure3);
            this.grpPressure.Controls.Add(this.lbPressure4);
            this.grpPressure.Controls.Add(this.txtPressure4);
            this.grpPressure.Dock = System.Windows.Forms.DockStyle.Right;
            this.grpPressure.Location = new System.Drawing.Point(700, 0);
            this.grpPressure.Name = "grpPressure";
            this.grpPressure.Size = new System.Drawing.Size(220, 560);
            this.grpPressure.TabIndex = 1;
            this.grpPressure.TabStop = false;
            this.grpPressure.Text = "压力";
            // 
            // lbPressure1
            // 
            this.lbPressure1.AutoSize = true;
            this.lbPressure1.Location = new System.Drawing.Point(15, 28);
            this.lbPressure1.Name = "lbPressure1";
            this.lbPressure1.Size = new System.Drawing.Size(41, 12);
            this.lbPressure1.TabIndex = 0;
            this.lbPressure1.Text = "压力1";
            // 
            // txtPressure1
            // 
            this.txtPressure1.Location = new System.Drawing.Point(65, 25);
            this.txtPressure1.Name = "txtPressure1";
            this.txtPressure1.ReadOnly = true;
            this.txtPressure1.Size = new System.Drawing.Size(130, 21);
            this.txtPressure1.TabIndex = 1;
            // 
            // lbPressure2
            // 
            this.lbPressure2.AutoSize = true;
            this.lbPressure2.Location = new System.Drawing.Point(15, 58);
            this.lbPressure2.Name = "lbPressure2";
            this.lbPressure2.Size = new System.Drawing.Size(41, 12);
            this.lbPressure2.TabIndex = 2;
            this.lbPressure2.Text = "压力2";
            // 
            // txtPressure2
            // 
            this.txtPressure2.Location = new System.Drawing.Point(65, 55);
            this.txtPressure2.Name = "txtPressure2";
            this.txtPressure2.ReadOnly = true;
            this.txtPressure2.Size = new System.Drawing.Size(130, 21);
            this.txtPressure2.TabIndex = 3;
            // 
            // lbPressure3
            // 
            this.lbPressure3.AutoSize = true;
            this.lbPressure3.Location = new System.Drawing.Point(15, 88);
            this.lbPressure3.Name = "lbPressure3";
            this.lbPressure3.Size = new System.Drawing.Size(41, 12);
            this.lbPressure3.TabIndex = 4;
            this.lbPressure3.Text = "压力3";
            // 
            // txtPressure3
            // 
            this.txtPressure3.Location = new System.Drawing.Point(65, 85);
            this.txtPressure3.Name = "txtPressure3";
            this.txtPressure3.ReadOnly = true;
            this.txtPressure3.Size = new System.Drawing.Size(130, 21);
            this.txtPressure3.TabIndex = 5;
            // 
            // lbPressure4
            // 
            this.lbPressure4.AutoSize = true;
            this.lbPressure4.Location = new System.Drawing.Point(15, 118);
            this.lbPressure4.Name = "lbPressure4";
            this.lbPressure4.Size = new System.Drawing.Size(41, 12);
            this.lbPressure4.TabIndex = 6;
            this.lbPressure4.Text = "压力4";
            // 
            // txtPressure4
            // 
            this.txtPressure4.Location = new System.Drawing.Point(65, 115);
            this.txtPressure4.Name = "txtPressure4";
            this.txtPressure4.ReadOnly = true;
            this.txtPressure4.Size = new System.Drawing.Size(130, 21);
            this.txtPressure4.TabIndex = 7;
            // 
            // lstMessage
            // 
            this.lstMessage.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lstMessage.FormattingEnabled = true;
            this.lstMessage.HorizontalScrollbar = true;
            this.lstMessage.ItemHeight = 12;
            this.lstMessage.Location = new System.Drawing.Point(0, 560);
            this.lstMessage.Name = "lstMessage";
            this.lstMessage.Size = new System.Drawing.Size(920, 160);
            this.lstMessage.TabIndex = 2;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 720);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.grpPressure);
            this.Controls.Add(this.lstMessage);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "锁螺丝机";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabMain.ResumeLayout(false);
            this.tabStage.ResumeLayout(false);
            this.tabMaterials.ResumeLayout(false);
            this.grpPressure.ResumeLayout(false);
            this.grpPressure.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabStage;
        private LockScrew.UserControl.StageControl stageControl;
        private System.Windows.Forms.TabPage tabMaterials;
        private LockScrew.UserControl.MaterialsControl materialsControl;
        private System.Windows.Forms.GroupBox grpPressure;
        private System.Windows.Forms.Label lbPressure1;
        private System.Windows.Forms.TextBox txtPressure1;
        private System.Windows.Forms.Label lbPressure2;
        private System.Windows.Forms.TextBox txtPressure2;
        private System.Windows.Forms.Label lbPressure3;
        private System.Windows.Forms.TextBox txtPressure3;
        private System.Windows.Forms.Label lbPressure4;
        private System.Windows.Forms.TextBox txtPressure4;
        private System.Windows.Forms.ListBox lstMessage;
    }
}
