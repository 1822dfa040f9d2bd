/*
 * Builds a row-by-column grid of four-axis stations with GridStations from the panel's start
 * point, horizontal end point and vertical end point, and lists each one. When the write box is
 * checked, each station's X, Y and Z go to the motion controller's PartsPos arrays and the total
 * goes to PartsNum. Each result also goes to the owner through PushMessage. The type selector
 * limits the row count.
 */
using Newtonsoft.Json;
using System;
using System.Windows.Forms;
using LockScrew.App;
using static LockScrew.App.PlatFormManager;

namespace LockScrew.UserControl {
    public partial class MaterialsControl : System.Windows.Forms.UserControl {
        /// <summary>
        /// The owner must assign this before a click, because btnResult_Click calls it without a
        /// null check.
        /// </summary>
        public DelegateText PushMessage = null;
        public delegate void DelegateText(string message);
        public MaterialsControl() {
            InitializeComponent();
        }

        private void btnResult_Click(object sender, EventArgs e) {

            int row = (int)numRow.Value;
            int col = (int)numCol.Value;
            GridStations grid = new GridStations(row, col);
            Point4F stationStart = new Point4F((double)numXStart.Value, (double)numYStart.Value, (double)numZStart.Value, (double)numRStart.Value);
            Point4F stationEnd = new Point4F((double)numXEnd.Value, (double)numYEnd.Value, (double)numZEnd.Value, (double)numREnd.Value);
            Point4F stationEndVer = new Point4F((double)numXEndVer.Value, (double)numYEndVer.Value, (double)numZEndVer.Value, (double)numREndVer.Value);

            grid.setBase(stationStart);
            grid.setEndPointHor(stationEnd);
            // A single row has no vertical direction, so the column end point is not passed on.
            if (row > 1)
            {
                grid.setEndPointVer(stationEndVer);
            }
            listResult.Items.Clear();
            // Row-major flat slot: with 2 rows and 5 columns, point 1-3 lands at 1*5+3 = 8, and
            // PartsNum ends at 10; R is never written.
            int index = 0;
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < col; j++)
                {
                    listResult.Items.Add($"点{i}-{j}: {grid.getStation(i, j)}");
                    if (cbSave.Checked)
                    {
                        ZMotionManager.Instance.SetParam($"PartsPos_X_Array({index})", Convert.ToSingle(grid.getStation(i, j).X));
                        ZMotionManager.Instance.SetParam($"PartsPos_Y_Array({index})", Convert.ToSingle(grid.getStation(i, j).Y));
                        ZMotionManager.Instance.SetParam($"PartsPos_Z_Array({index})", Convert.ToSingle(grid.getStation(i, j).Z));
                    }
                    index++;
                    PushMessage($"点{i}-{j}: {grid.getStation(i, j)}");
                }
            }

            if (cbSave.Checked)
            {
                ZMotionManager.Instance.SetParam("PartsNum", Convert.ToSingle(index));
            }

            PushMessage(JsonConvert.SerializeObject(listResult.Items));
        }

        private void cbType_SelectedValueChanged(object sender, EventArgs e)
        {
            switch (cbType.Text)
            {
                case "线式":
                    numRow.Value = 1;
                    numRow.Enabled = false;
                    break;
                case "网格式":
                    // After line mode has set the row count to 1 and disabled it, grid mode raises
                    // it to 2 and enables it again.
                    if (numRow.Value < 2)
                    {
                        numRow.Value = 2;
                        numRow.Enabled = true;
                    }
                    break;
            }
        }
    }
}
