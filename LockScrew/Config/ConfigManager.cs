using System.ComponentModel;

namespace LockScrew.Config
{
    /// <summary>
    /// 系統配置管理
    /// </summary>
    public class ConfigManager
    {
        /// <summary>
        /// Service_IP
        /// </summary>
        [DisplayName("服务IP")]
        public string ServerIp { get; set; } = "127.0.0.1";

        /// <summary>
        /// Service_Port
        /// </summary>
        [DisplayName("服务Port")]
        public string ServerPort { get; set; } = "2016";

        /// <summary>
        /// 自動開啟服務
        /// </summary>
        [DisplayName("自动开启服务")]
        public bool AutoServer { get; set; } = true;

        /// <summary>
        /// zmotion_IP
        /// </summary>
        [DisplayName("控制卡IP")]
        public string ZmotionIp { get; set; } = "127.0.0.1";

        /// <summary>
        /// 自動連接Zmotion控制卡
        /// </summary>
        [DisplayName("自动连接控制卡")]
        public bool AutoZmotion { get; set; } = true;

        /// <summary>
        /// 压力传感器串口
        /// </summary>
        [DisplayName("压力串口")]
        public string ModbusPort { get; set; } = "COM1";



    }


}
