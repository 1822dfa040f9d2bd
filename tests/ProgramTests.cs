using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using cszmcaux;
using LockScrew;
using LockScrew.App;
using LockScrew.Object;
using LockScrew.UserControl;
using Xunit;

namespace Tests
{
    /// <summary>The program as a user runs it: MainForm with the controller and sensor stand-ins.</summary>
    public class ProgramTests
    {
        private const string Local = "{ \"AutoServer\": false, \"AutoZmotion\": true, \"ZmotionIp\": \"127.0.0.1\", \"ModbusPort\": \"none\" }";
        /// <summary>
        /// Root is three folders above the executable's folder, and stubs/zmcaux/Stages.vars must
        /// sit under it.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Application.StartupPath + "/../../../");

        private static void Run(string strSetting, Action<MainForm> test, string strVars = null)
        {
            File.WriteAllText(PathManager.ConfigPath, strSetting);
            System.Environment.SetEnvironmentVariable("ZMOTION_VARS", strVars ?? Root + "stubs/zmcaux/Stages.vars");
            MainForm form = new MainForm();
            form.Show();
            // Lets the Load handler, and whatever it posts, finish before the test acts.
            Application.DoEvents();
            try
            {
                test(form);
            }
            finally
            {
                // Closing in finally makes the FormClosed handler run even when an assertion
                // fails.
                form.Close();
            }
        }

        /// <summary>
        /// Find searches all descendants, so controls inside tab pages and user controls are found;
        /// an unknown name throws IndexOutOfRangeException from [0].
        /// </summary>
        private static T Find<T>(Control parent, string strName) where T : Control => (T)parent.Controls.Find(strName, true)[0];

        private static void Click(Control parent, string strName) => Find<Button>(parent, strName).PerformClick();

        /// <summary>
        /// Entries are matched by their ending, so whatever the log puts in front of the message
        /// text is ignored.
        /// </summary>
        private static bool Logged(Control form, string strText) => Find<ListBox>(form, "lstMessage").Items.Cast<string>().Any(item => item.EndsWith(strText));

        private static void Select(Control form, int nRow)
        {
            DataGridView grid = Find<DataGridView>(form, "dgStages");
            grid.CurrentCell = grid.Rows[nRow].Cells[0];
        }

        /// <summary>Reads a controller variable through the program's own connection.</summary>
        private static float Var(string strName)
        {
            IntPtr handle = (IntPtr)typeof(ZMotionManager).GetField("handle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ZMotionManager.Instance);
            float value = float.NaN;
            Assert.Equal(0, zmcaux.ZAux_Direct_GetUserVar(handle, strName, ref value));
            return value;
        }

        private static void Mouse(Control form, string strButton, string strEvent)
        {
            // A Button raises MouseDown and MouseUp only from real input, so the protected
            // OnMouseDown and OnMouseUp are invoked by reflection to fire the jog handlers.
            typeof(Control).GetMethod(strEvent, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<Button>(form, strButton), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        private static Process Socat(string strDir)
        {
            // socat links two raw pseudo-terminals as A and B in the folder, so bytes written to
            // one come out of the other; the wait covers socat creating the links after it starts.
            Process socat = Process.Start("socat", $"pty,raw,echo=0,link={strDir}/A pty,raw,echo=0,link={strDir}/B");
            Assert.True(Pack.Until(() => File.Exists(strDir + "/A") && File.Exists(strDir + "/B")));
            return socat;
        }

        [Fact]
        public void RefreshListsTheControllersStagesAndTheNextStartShowsThem()
        {
            // With no saved stage list, the second part below can only show what this Refresh
            // saved.
            File.Delete(PathManager.StagesPath);
            Run(Local, form =>
            {
                Click(form, "btnRefresh");
                Assert.True(Logged(form, "获取平台列表成功，保存成功"));
                DataGridView grid = Find<DataGridView>(form, "dgStages");
                Assert.Equal(2, grid.Rows.Count);
                Assert.Equal("名称", grid.Columns[0].HeaderText);
            });

            // With the global list emptied, a freshly shown StageControl is expected to refill it
            // by itself with the two saved stage names.
            GlobalManager.Stages = new BindingList<StageObject>();
            using (Form host = new Form())
            {
                host.Controls.Add(new StageControl { PushMessage = strMsg => { } });
                host.Show();
                Assert.Equal(new[] { "上料平台", "锁付平台" }, GlobalManager.Stages.Select(stage => stage.Name));
                Assert.Equal(2, Find<DataGridView>(host, "dgStages").Rows.Count);
            }

            // A stage whose name cannot be read keeps its row, so row 1 is still stage 1.
            string strVars = Path.GetTempFileName();
            // Leaving out every line that starts with StageName(0) makes reading stage 0's name
            // fail.
            File.WriteAllLines(strVars, File.ReadAllLines(Root + "stubs/zmcaux/Stages.vars").Where(line => !line.StartsWith("StageName(0)")));
            Run(Local, form =>
            {
                Click(form, "btnRefresh");
                Assert.True(Logged(form, "获取平台：0  失败"));
                Select(form, 1);
                // Stage 1 shows X = 10 here, the same as in the full setup, which shows that the
                // failed stage 0 still holds row 0.
                Assert.Equal("10", Find<Control>(form, "lbX").Text);
            }, strVars);
        }

        [Fact]
        public void ATwoAxisStageShowsXAndYWithTheirPositions()
        {
            Run(Local, form =>
            {
                Click(form, "btnRefresh");
                Select(form, 1);
                // Stage 1 has two axes, so the X and Y controls show while those for Z and R stay
                // hidden; R drives the U axis, as the jog test shows.
                Assert.True(Find<Control>(form, "lbY").Visible && Find<Control>(form, "btnYIncrease").Visible);
                Assert.False(Find<Control>(form, "lbZ").Visible || Find<Control>(form, "numR").Visible);
                Assert.Equal("10", Find<Control>(form, "lbX").Text);
                Assert.Equal("20", Find<Control>(form, "lbY").Text);
            });
        }

        [Fact]
        public void MoveToSendsTheTargetsAndTheStageEndsThere()
        {
            Run(Local, form =>
            {
                Click(form, "btnRefresh");
                Select(form, 1);
                Find<NumericUpDown>(form, "numX").Value = 12.5m;
                Find<NumericUpDown>(form, "numY").Value = -3;
                Click(form, "btnMoveTo");
                Assert.True(Logged(form, "移动平台1 成功"));
                Assert.Equal("12.5", Find<Control>(form, "lbX").Text);
                Assert.Equal("-3", Find<Control>(form, "lbY").Text);
            });
        }

        [Fact]
        public void AJogButtonJogsWhilePressed()
        {
            Run(Local, form =>
            {
                Click(form, "btnRefresh");
                Select(form, 0);
                // Pressing sets StageJog_X(0) to 1 and releasing sets it back to 0; pressing the R
                // decrease button sets StageJog_U(0) to -1.
                Mouse(form, "btnXIncrease", "OnMouseDown");
                Assert.Equal(1, Var("StageJog_X(0)"));
                Mouse(form, "btnXIncrease", "OnMouseUp");
                Assert.Equal(0, Var("StageJog_X(0)"));
                Mouse(form, "btnRDecrease", "OnMouseDown");
                Assert.Equal(-1, Var("StageJog_U(0)"));
            });
        }

        [Fact]
        public void StationsAreComputedOnAGridAndWrittenToTheController()
        {
            Run(Local, form =>
            {
                // The materials tab is selected first and given DoEvents so its control is laid
                // out before its inputs are set.
                Find<TabControl>(form, "tabMain").SelectedIndex = 1;
                Application.DoEvents();
                Find<ComboBox>(form, "cbType").SelectedIndex = 1;
                Find<NumericUpDown>(form, "numRow").Value = 2;
                Find<NumericUpDown>(form, "numCol").Value = 3;
                Find<NumericUpDown>(form, "numXEnd").Value = 20;
                Find<NumericUpDown>(form, "numYEndVer").Value = 10;
                Find<CheckBox>(form, "cbSave").Checked = true;
                Click(form, "btnResult");

                // Two rows by three columns give six stations, numbered row by row: index 2 ends
                // row 0 at X 20, and index 5 ends row 1 at X 20, Y 10. PartsNum holds the count.
                Assert.Equal(6, Find<ListBox>(form, "listResult").Items.Count);
                Assert.Equal(20, Var("PartsPos_X_Array(2)"), 3);
                Assert.Equal(10, Var("PartsPos_Y_Array(5)"), 3);
                Assert.Equal(20, Var("PartsPos_X_Array(5)"), 3);
                Assert.Equal(6, Var("PartsNum"));

                // Switching back to type 0 forces a single row and locks numRow.
                Find<ComboBox>(form, "cbType").SelectedIndex = 0;
                Assert.Equal(1, Find<NumericUpDown>(form, "numRow").Value);
                Assert.False(Find<NumericUpDown>(form, "numRow").Enabled);
            });
        }

        [Fact]
        public void RefreshWithoutAControllerSaysSo()
        {
            Run(Local.Replace("127.0.0.1", ""), form =>
            {
                Assert.True(Logged(form, "连接失败"));
                Click(form, "btnRefresh");
                Assert.True(Logged(form, "控制卡未连接"));
            });
        }

        [Fact]
        public void AClientReadsThePressuresThroughTheServer()
        {
            string strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Process socat = Socat(strDir);
            // The device serves registers 0,100,0,200,1,44,0,400; read as 32-bit values from
            // pairs, high word first, they give 100, 200, 1×65536+44 = 65580 and 400.
            Process device = Process.Start("mono", $"{Application.StartupPath}/ModbusDevice.exe {strDir}/B 0 100 0 200 1 44 0 400");
            try
            {
                // AutoZmotion false keeps the controller out of this test, and ModbusPort is the A
                // end of the socat pair.
                string strSetting = $"{{ \"ServerIp\": \"127.0.0.1\", \"ServerPort\": \"52110\", \"AutoZmotion\": false, \"ModbusPort\": \"{strDir}/A\" }}";
                Run(strSetting, form =>
                {
                    Assert.True(Logged(form, "打开成功"));
                    TcpClient client = Pack.Connect(52110);
                    Pack.Send(client, "1:SendMessage:PRESSURE");
                    Assert.Equal("1:SendMessage:OK", Pack.Receive(client));
                    // PRESSURE is answered OK right away, while the boxes fill later from the
                    // device, so the test waits on the last box.
                    Assert.True(Pack.Until(() => Find<Control>(form, "txtPressure4").Text == "400"));
                    Assert.Equal(new[] { "100", "200", "65580" }, new[] { 1, 2, 3 }.Select(n => Find<Control>(form, "txtPressure" + n).Text));

                    Pack.Send(client, "2:SendMessage:hello");
                    // An unknown SendMessage text is answered with false and a reason; a command
                    // other than SendMessage gets false and 不支持该命令, and each request is still
                    // logged after RECV.
                    Assert.StartsWith("2:SendMessage:false:", Pack.Receive(client));
                    Pack.Send(client, "3:Move:1000:x=1");
                    Assert.Equal("3:Move:false:不支持该命令", Pack.Receive(client));
                    Assert.True(Pack.Until(() => Logged(form, "  RECV:3:Move:1000:x=1")));
                });
            }
            finally
            {
                device.Kill();
                socat.Kill();
            }
        }

        [Fact]
        public void AReplyWithABadCrcIsRefused()
        {
            string strDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            Process socat = Socat(strDir);
            try
            {
                // The program's ModbusRTU opens the A end while the test plays the device on B by
                // hand.
                ModbusRTU.Instance.Open(strDir + "/A");
                using (SerialPort device = new SerialPort(strDir + "/B", 9600) { ReadTimeout = 5000 })
                {
                    device.Open();
                    Task answer = Task.Run(() =>
                    {
                        // After taking the 8-byte request, the task answers as slave 1, function
                        // 4, with 4 data bytes and fixed CRC bytes that the read is expected to
                        // reject with an IOException mentioning CRC.
                        for (int n = 0; n < 8; n++) device.ReadByte();
                        device.Write(new byte[] { 1, 4, 4, 0, 0, 0, 7, 0x12, 0x34 }, 0, 9);
                    });
                    IOException error = Assert.Throws<IOException>(() => ModbusRTU.Instance.ReadInputRegisters32(1, 0, 2));
                    Assert.Contains("CRC", error.Message);
                    // Wait brings out any error from the device task, such as a ReadByte timeout
                    // if no request arrived.
                    answer.Wait();
                }
            }
            finally
            {
                socat.Kill();
            }
        }
    }
}
