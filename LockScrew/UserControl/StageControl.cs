/*
 * Lists the motion controller's stages in a grid and lets the user read, jog and move the axes of
 * the selected stage. On load, the stage list is read from a JSON file into the shared
 * GlobalManager.Stages and bound to the grid. The refresh button rebuilds that list from
 * ZMotionManager and writes it back to the file. Selecting a row reads that stage's current
 * positions and shows only the controls its axis count needs, and both steps record the row in
 * indexSelect, which the move button then uses as the stage number. Jog buttons start motion on
 * mouse down and stop it on mouse up, and all status text goes out through PushMessage.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LockScrew.App;
using LockScrew.Object;
using LockScrew.Other;

namespace LockScrew.UserControl
{
    public partial class StageControl : System.Windows.Forms.UserControl
    {

        #region 变量

        /// <summary>
        /// Row index of the stage last read on selection change, and the stage number passed to the
        /// controller by the move button; it is -1 until a row has been selected.
        /// </summary>
        private int indexSelect = -1;

        #endregion

        #region 初始化

        public StageControl()
        {
            InitializeComponent();
            InitMyComponent();
        }

        private void InitMyComponent()
        {

        }

        /// <summary>
        /// Returns early in the designer so no file is touched at design time. Only non-empty JSON
        /// replaces GlobalManager.Stages; an empty file leaves the list as it already was before
        /// the grid is bound to it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if ((Site != null) && Site.DesignMode) return;
            if (!File.Exists(PathManager.StagesPath))
            {
                // Close releases the handle that File.Create opens, so ReadAllText can open the
                // file on the next line.
                File.Create(PathManager.StagesPath).Close();
            }
            string json = File.ReadAllText(PathManager.StagesPath);
            if (json?.Length > 0)
            {
                GlobalManager.Stages = JsonConvert.DeserializeObject<BindingList<StageObject>>(json);
            }
            dgStages.DataSource = GlobalManager.Stages;
        }
        #endregion
        #region 事件回调

        public delegate void DelegateText(string message);
        /// <summary>
        /// Host-supplied callback for status text; every handler here invokes it directly, so it
        /// has to be assigned before the user can click anything.
        /// </summary>
        public DelegateText PushMessage;
        /// <summary>
        /// The four SetStageAxis calls are joined by &amp;&amp;, so the first failing axis skips
        /// the remaining axes and the move. All four target values are sent whatever the stage's
        /// axis count. After a one second pause, which blocks the UI thread, SendStageMove starts
        /// the motion, and the displayed positions are re-read whatever the outcome.
        /// </summary>
        private void btnMoveTo_Click(object sender, EventArgs e)
        {
            if (ZMotionManager.Instance.SetStageAxis(indexSelect, AxisEnum.X, (float)numX.Value)
               && ZMotionManager.Instance.SetStageAxis(indexSelect, AxisEnum.Y, (float)numY.Value)
               && ZMotionManager.Instance.SetStageAxis(indexSelect, AxisEnum.Z, (float)numZ.Value)
               && ZMotionManager.Instance.SetStageAxis(indexSelect, AxisEnum.U, (float)numR.Value))
            {
                Thread.Sleep(1000);
                if (ZMotionManager.Instance.SendStageMove(indexSelect))
                {
                    PushMessage($"移动平台{indexSelect} 成功");
                }
                else
                {
                    PushMessage($"移动平台{indexSelect} 失败");
                }
            }
            else
            {
                PushMessage($"设置平台{indexSelect}坐标 失败");
            }
            GetStagePoint();
        }
        /// <summary>
        /// Paints each row's zero-based index right-aligned in the row header, so the third row
        /// shows 2, the same number used for controller calls on that row.
        /// </summary>
        private void dgStages_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            DataGridView _view = sender as DataGridView;
            string _index = e.RowIndex.ToString();
            StringFormat _format = new StringFormat()
            {
                Alignment = StringAlignment.Far,
                LineAlignment = StringAlignment.Center
            };
            Rectangle _rectangle = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, _view.RowHeadersWidth, e.RowBounds.Height);
            e.Graphics.DrawString(_index, this.Font, SystemBrushes.ControlText, _rectangle, _format);
        }
        /// <summary>
        /// Any exception, including one raised while saving the file, is shown in a message box
        /// instead of being passed on.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (!ZMotionManager.Instance.IsConnected)
                {
                    PushMessage("控制卡未连接");
                    return;
                }
                // The controller reports the stage count as a float; the loop runs while i is
                // below it, so a count of 3.0 yields stages 0, 1 and 2.
                float stageNumber = 0;
                if (ZMotionManager.Instance.GetStageNumber(ref stageNumber))
                {
                    // The list is cleared before reading. A stage whose name or axis count cannot
                    // be read keeps its row, so row i stays stage i on the controller.
                    GlobalManager.Stages.Clear();
                    for (int i = 0; i < stageNumber; i++)
                    {
                        string stageName = "";
                        float stageAxisNumber = 0;
                        if (ZMotionManager.Instance.GetStageName(i, ref stageName)
                        && ZMotionManager.Instance.GetStageAxisNumber(i, ref stageAxisNumber))
                        {
                            GlobalManager.Stages.Add(new StageObject()
                            {
                                Name = stageName,
                                AxisNum = (int)stageAxisNumber
                            });
                            PushMessage($"获取平台：{i} {stageName} 成功");
                        }
                        else
                        {
                            GlobalManager.Stages.Add(new StageObject() { Name = stageName, AxisNum = (int)stageAxisNumber });
                            PushMessage($"获取平台：{i}  失败");
                        }
                    }
                    // Rebinds the refreshed list and saves it to the stages file; the text
                    // SaveLocal returns is appended to the success message.
                    dgStages.DataSource = GlobalManager.Stages;
                    PushMessage("获取平台列表成功，" + GlobalManager.SaveLocal(PathManager.StagesPath, GlobalManager.Stages));
                }
                else
                {
                    PushMessage("获取平台列表失败");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Positions are read before the axis controls are shown again, and both calls set
        /// indexSelect from the selected row.
        /// </summary>
        private void dgStages_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                GetStagePoint();
                ChangeAxisUi();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        /// <summary>
        /// Hides every axis label, box and jog button, then reveals them cumulatively by AxisNum: 2
        /// shows X and Y, 4 shows all four with R driven as AxisEnum.U, and 0 leaves them all
        /// hidden. With no selected row it returns before changing any visibility.
        /// </summary>
        private void ChangeAxisUi()
        {
            if (dgStages.SelectedRows.Count <= 0) return;

            this.titleX.Visible = false;
            this.lbX.Visible = false;
            this.titleY.Visible = false;
            this.lbY.Visible = false;
            this.titleZ.Visible = false;
            this.lbZ.Visible = false;
            this.titleR.Visible = false;
            this.lbR.Visible = false;

            this.titleTargetX.Visible = false;
            this.numX.Visible = false;
            this.titleTargetY.Visible = false;
            this.numY.Visible = false;
            this.titleTargetZ.Visible = false;
            this.numZ.Visible = false;
            this.titleTargetR.Visible = false;
            this.numR.Visible = false;

            this.btnXIncrease.Visible = false;
            this.btnXDecrease.Visible = false;
            this.btnYIncrease.Visible = false;
            this.btnYDecrease.Visible = false;
            this.btnZIncrease.Visible = false;
            this.btnZDecrease.Visible = false;
            this.btnRIncrease.Visible = false;
            this.btnRDecrease.Visible = false;
            // The grid row index is used directly as the index into GlobalManager.Stages, the list
            // the grid is bound to.
            indexSelect = dgStages.SelectedRows[0].Index;
            if (GlobalManager.Stages[indexSelect].AxisNum >= 1)
            {
                this.titleX.Visible = true;
                this.lbX.Visible = true;

                this.titleTargetX.Visible = true;
                this.numX.Visible = true;

                this.btnXIncrease.Visible = true;
                this.btnXDecrease.Visible = true;
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 2)
            {
                this.titleY.Visible = true;
                this.lbY.Visible = true;

                this.titleTargetY.Visible = true;
                this.numY.Visible = true;

                this.btnYIncrease.Visible = true;
                this.btnYDecrease.Visible = true;
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 3)
            {
                this.titleZ.Visible = true;
                this.lbZ.Visible = true;

                this.titleTargetZ.Visible = true;
                this.numZ.Visible = true;

                this.btnZIncrease.Visible = true;
                this.btnZDecrease.Visible = true;
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 4)
            {
                this.titleR.Visible = true;
                this.lbR.Visible = true;

                this.titleTargetR.Visible = true;
                this.numR.Visible = true;

                this.btnRIncrease.Visible = true;
                this.btnRDecrease.Visible = true;
            }
        }
        /// <summary>
        /// Reads the current position of each axis the stage has, using the same AxisNum thresholds
        /// as ChangeAxisUi. The bool from GetStageAxis is not checked, so each box shows whatever
        /// the variable holds after the call, starting from 0.
        /// </summary>
        private void GetStagePoint()
        {
            if (dgStages.SelectedRows.Count <= 0) return;

            indexSelect = dgStages.SelectedRows[0].Index;
            if (GlobalManager.Stages[indexSelect].AxisNum >= 1)
            {
                float posX = 0;
                ZMotionManager.Instance.GetStageAxis(indexSelect, AxisEnum.X, ref posX);
                lbX.Text = posX.ToString();
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 2)
            {
                float posY = 0;
                ZMotionManager.Instance.GetStageAxis(indexSelect, AxisEnum.Y, ref posY);
                lbY.Text = posY.ToString();
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 3)
            {
                float posZ = 0;
                ZMotionManager.Instance.GetStageAxis(indexSelect, AxisEnum.Z, ref posZ);
                lbZ.Text = posZ.ToString();
            }
            if (GlobalManager.Stages[indexSelect].AxisNum >= 4)
            {
                float posR = 0;
                ZMotionManager.Instance.GetStageAxis(indexSelect, AxisEnum.U, ref posR);
                lbR.Text = posR.ToString();
            }

            // Reported after every successful selection, even for a stage with no axes.
            PushMessage("获取平台坐标");
        }
        /// <summary>
        /// Starts continuous motion on one axis of the selected row's stage in the chosen
        /// direction; the matching Axis_MouseUp sends the stop. Both read the grid selection
        /// directly rather than indexSelect.
        /// </summary>
        private void Axis_MouseDown(AxisEnum axis, bool isPlus)
        {
            if (dgStages.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择平台", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int index = dgStages.SelectedRows[0].Index;
            if (isPlus)
            {
                ZMotionManager.Instance.SendStagePlus(index, axis);
            }
            else
            {
                ZMotionManager.Instance.SendStageMinus(index, axis);
            }
        }
        /// <summary>
        /// Sends the stop for the axis that the matching mouse down started; no stop is sent when
        /// no row is selected.
        /// </summary>
        private void Axis_MouseUp(AxisEnum axis)
        {
            if (dgStages.SelectedRows.Count <= 0)
            {
                MessageBox.Show("请选择平台", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int index = dgStages.SelectedRows[0].Index;
            ZMotionManager.Instance.SendStageStop(index, axis);
        }
        /// <summary>
        /// Each button pair maps to one axis; the increase button passes true to move in the plus
        /// direction, and every mouse up sends a stop.
        /// </summary>
        private void btnXIncrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.X, true);
        }
        private void btnXIncrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.X);
        }
        private void btnXDecrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.X, false);
        }
        private void btnXDecrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.X);
        }
        private void btnYIncrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.Y, true);
        }
        private void btnYIncrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.Y);
        }
        private void btnYDecrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.Y, false);
        }
        private void btnYDecrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.Y);
        }
        private void btnZIncrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.Z, true);
        }
        private void btnZIncrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.Z);
        }
        private void btnZDecrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.Z, false);
        }
        private void btnZDecrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.Z);
        }
        /// <summary>
        /// The R buttons act on AxisEnum.U, the same axis that GetStagePoint shows in lbR and the
        /// move button sets from numR.
        /// </summary>
        private void btnRIncrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.U, true);
        }
        private void btnRIncrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.U);
        }
        private void btnRDecrease_MouseDown(object sender, MouseEventArgs e)
        {
            Axis_MouseDown(AxisEnum.U, false);
        }
        private void btnRDecrease_MouseUp(object sender, MouseEventArgs e)
        {
            Axis_MouseUp(AxisEnum.U);
        }
        #endregion


    }
}
