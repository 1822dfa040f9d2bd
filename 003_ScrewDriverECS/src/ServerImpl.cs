using SysaLix.StageControlServer;
using ScrewDriver.App;
using ScrewDriver.App.Models;
using ScrewDriver.App.UI;

namespace ScrewDriver.ECS
{
    public class ServerImpl : CommandProcessor
    {
        public override bool SendMessage(int nDeviceID, string msg)
        {
            bool result = false;
            if (msg == "PRESSURE")
            {
                var modbus = ModbusRTU.Instance;
                // Each 32-bit value spans two registers of device 1, so the start addresses step
                // 0, 2, 4, 6.
                var one = modbus.ReadInputRegisters32(1, 0, 2);
                var two = modbus.ReadInputRegisters32(1, 2, 2);
                var three = modbus.ReadInputRegisters32(1, 4, 2);
                var four = modbus.ReadInputRegisters32(1, 6, 2);
                MainForm.Instance.GetPressure(one, two, three, four);
            }
            // Always false, even after a PRESSURE read.
            return result;
        }
    }
}
