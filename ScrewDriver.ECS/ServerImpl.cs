/*
 * Implements a command processor that answers only the "PRESSURE" message: it reads four 32-bit
 * values from Modbus RTU device 1 and passes them to the main form. Every motion, speed, IO and
 * parameter command returns false through NotSupported, which also records LastError. None of the
 * shown methods use nDeviceID.
 */
using SysaLix.StageControlServer;
using LockScrew.App;
using LockScrew;

namespace ScrewDriver.ECS
{
    public class ServerImpl : CommandProcessor
    {
        public override bool SendMessage(int nDeviceID, string msg)
        {
            bool result = false;
            // The match is exact and case-sensitive. Any other message, including null, returns
            // false without setting LastError, unlike the unsupported commands.
            if (msg == "PRESSURE")
            {
                var modbus = ModbusRTU.Instance;
                // Each 32-bit value spans two registers of device 1, so the start addresses step
                // 0, 2, 4, 6.
                var one = modbus.ReadInputRegisters32(1, 0, 2);
                var two = modbus.ReadInputRegisters32(1, 2, 2);
                var three = modbus.ReadInputRegisters32(1, 4, 2);
                var four = modbus.ReadInputRegisters32(1, 6, 2);
                // The readings reach the form in register order. Result becomes true only if every
                // read returns without throwing.
                MainForm.Instance.GetPressure(one, two, three, four);
                result = true;
            }
            return result;
        }

        public override bool Move(int nDeviceID, Val x, Val y, Val z, Val angle, uint nTimeOut) => NotSupported();

        public override bool MoveTo(int nDeviceID, Val x, Val y, Val z, Val angle, uint nTimeOut) => NotSupported();

        public override bool CurPos(int nDeviceID, ref Val x, ref Val y, ref Val z, ref Val angle) => NotSupported();

        public override bool GetIO(int nDeviceID, int nIOPort, out int nRt)
        {
            // An out parameter must be assigned before returning, so callers should ignore this
            // zero when false comes back.
            nRt = 0;
            return NotSupported();
        }

        public override bool WriteIO(int nDeviceID, int nIOPort, int nRt) => NotSupported();

        public override bool MoveWithAvgTrigger(int nDeviceID, Val sx, Val sy, Val sz, Val start_angl, Val ex, Val ey, Val ez, Val end_angl, int nTriggerTimes, uint nTimeOut) => NotSupported();

        public override bool MoveWithTrigger(int nDeviceID, Val[] xs, Val[] ys, Val[] zs, Val[] angles, uint nTimeOut) => NotSupported();

        public override bool SetSpeed(int nDeviceID, Val x, Val y, Val z, Val angl, uint nTimeOut) => NotSupported();

        public override bool GetSpeed(int nDeviceID, ref Val x, ref Val y, ref Val z, ref Val angl) => NotSupported();

        public override bool IsMoving(int nDeviceID, int nAxisPos, out bool moving)
        {
            moving = false;
            return NotSupported();
        }

        public override bool GetParam(int nDeviceID, string key, ref object value) => NotSupported();

        /// <summary>
        /// Each unsupported override shares this helper so the caller can read from LastError why
        /// false was returned.
        /// </summary>
        private bool NotSupported()
        {
            LastError = "不支持该命令";
            return false;
        }
    }
}
