/*
 * Main window. On load it reads the JSON configuration, or writes a default one. It then connects
 * the motion controller, opens the pressure serial port and starts the stage control server as the
 * configuration asks, logging each outcome to the message list. Child controls and the server
 * report through PushMessage, and GetPressure shows four readings. Both methods may be called from
 * any thread.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows.Forms;
using LockScrew.App;
using LockScrew.Config;
using ScrewDriver.ECS;

namespace LockScrew
{
    /// <summary>
    /// 主窗口：平台、物料、压力和消息列表
    /// </summary>
    public partial class MainForm : Form
    {
        public static MainForm Instance { get; private set; }

        /// <summary>
        /// 系统配置
        /// </summary>
        private ConfigManager config = new ConfigManager();

        /// <summary>
        /// 平台控制服务
        /// </summary>
        private SysaLix.StageControlServer.Environment server;

        public MainForm()
        {
            InitializeComponent();
            // The last constructed form is exposed statically, which gives a route to PushMessage
            // and GetPressure without passing the form around.
            Instance = this;
            stageControl.PushMessage = PushMessage;
            materialsControl.PushMessage = PushMessage;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            try
            {
                if (File.Exists(PathManager.ConfigPath))
                {
                    // Replaces the default configuration as a whole. Properties missing from the
                    // file keep the defaults set by the ConfigManager constructor, because
                    // Json.NET only assigns the properties it finds.
                    config = JsonConvert.DeserializeObject<ConfigManager>(File.ReadAllText(PathManager.ConfigPath));
                    PushMessage("读取配置成功");
                }
                else
                {
                    // The success or failure text returned by SaveLocal is appended to this
                    // message.
                    PushMessage("配置文件不存在，默认配置" + GlobalManager.SaveLocal(PathManager.ConfigPath, config));
                }
            }
            catch (Exception ex)
            {
                PushMessage("读取配置失败：" + ex.Message);
            }

            // The steps from here run even when loading failed, using whatever config holds at
            // that point.
            if (config.AutoZmotion)
            {
                PushMessage(ZMotionManager.Instance.Connect(config.ZmotionIp) ? $"控制卡 {config.ZmotionIp} 连接成功" : $"控制卡 {config.ZmotionIp} 连接失败");
            }

            try
            {
                // A serial failure is caught separately, so the server below still starts without
                // the pressure port.
                ModbusRTU.Instance.Open(config.ModbusPort);
                PushMessage($"压力串口 {config.ModbusPort} 打开成功");
            }
            catch (Exception ex)
            {
                PushMessage($"压力串口 {config.ModbusPort} 打开失败：{ex.Message}");
            }

            if (config.AutoServer)
            {
                // Messages raised by the server go into the same list as local ones.
                server = SysaLix.StageControlServer.Environment.getInstance(new ServerImpl());
                server.setOnMessage(PushMessage);
                if (server.start(config.ServerIp, ushort.Parse(config.ServerPort)))
                {
                    PushMessage($"服务 {config.ServerIp}:{config.ServerPort} 启动成功");
                }
                else
                {
                    PushMessage($"服务 {config.ServerIp}:{config.ServerPort} 启动失败");
                }
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The server is null when AutoServer was off.
            server?.stop();
        }

        /// <summary>
        /// 显示消息（可在任意线程调用）
        /// </summary>
        public void PushMessage(string message)
        {
            // BeginInvoke queues the call on the UI thread and returns without waiting, so worker
            // threads never block on the form.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(PushMessage), message);
                return;
            }
            lstMessage.Items.Add($"{DateTime.Now:HH:mm:ss} {message}");
            // Scrolls so the newest line stays visible.
            lstMessage.TopIndex = lstMessage.Items.Count - 1;
        }

        /// <summary>
        /// 显示四个压力值（可在任意线程调用）
        /// </summary>
        public void GetPressure(int one, int two, int three, int four)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int, int, int, int>(GetPressure), one, two, three, four);
                return;
            }
            txtPressure1.Text = one.ToString();
            txtPressure2.Text = two.ToString();
            txtPressure3.Text = three.ToString();
            txtPressure4.Text = four.ToString();
        }
    }
}
