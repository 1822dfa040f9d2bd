/*
 * Wraps one Ethernet connection to a motion controller. Platform data is reached through named
 * controller user variables, so platform 2's current position on an axis named X is read from
 * StagePos_X(2). Connect must succeed first, because every other call passes the stored handle.
 * Each call reports success only when the library returns zero.
 */
using System;
using System.Text;
using cszmcaux;
using LockScrew.Other;

namespace LockScrew.App
{
    /// <summary>
    /// 正运动控制卡管理：通过控制卡变量读写平台（StageNumber、StageName(i)、StagePos_X(i) 等）
    /// </summary>
    public class ZMotionManager
    {
        public static ZMotionManager Instance { get; } = new ZMotionManager();

        /// <summary>
        /// 控制卡连接句柄
        /// </summary>
        private IntPtr handle = IntPtr.Zero;

        /// <summary>
        /// 是否已连接
        /// </summary>
        public bool IsConnected => handle != IntPtr.Zero;

        /// <summary>
        /// 连接控制卡（先断开已有连接）
        /// </summary>
        public bool Connect(string ip)
        {
            if (IsConnected)
            {
                zmcaux.ZAux_Close(handle);
                handle = IntPtr.Zero;
            }
            IntPtr newHandle;
            // A failed open leaves the handle at zero, so IsConnected is false and any earlier
            // connection is already closed.
            if (zmcaux.ZAux_OpenEth(ip, out newHandle) != 0) return false;
            handle = newHandle;
            return true;
        }

        /// <summary>
        /// The count arrives as a float because every user variable goes through GetParam.
        /// </summary>
        public bool GetStageNumber(ref float stageNumber) => GetParam("StageNumber", ref stageNumber);

        public bool GetStageName(int index, ref string stageName)
        {
            StringBuilder response = new StringBuilder(256);
            // Names are text rather than numeric variables, so the name is fetched by running a
            // ?StageName(i) query. Its printed output is captured into a buffer of up to 256
            // characters.
            if (zmcaux.ZAux_Execute(handle, $"?StageName({index})", response, (uint)response.Capacity) != 0) return false;
            // Trim strips whitespace around the printed output.
            stageName = response.ToString().Trim();
            return true;
        }

        public bool GetStageAxisNumber(int index, ref float axisNumber) => GetParam($"StageAxisNum({index})", ref axisNumber);

        /// <summary>
        /// 设置平台目标坐标
        /// </summary>
        public bool SetStageAxis(int index, AxisEnum axis, float value) => SetParam($"StageTarget_{axis}({index})", value);

        /// <summary>
        /// 读取平台当前坐标
        /// </summary>
        public bool GetStageAxis(int index, AxisEnum axis, ref float value) => GetParam($"StagePos_{axis}({index})", ref value);

        /// <summary>
        /// 平台移动到目标坐标
        /// </summary>
        public bool SendStageMove(int index) => SetParam($"StageMove({index})", 1);

        /// <summary>
        /// The jog variable holds a direction: 1 moves plus, -1 moves minus and 0 stops. An axis
        /// named X on platform 3 writes StageJog_X(3).
        /// </summary>
        public bool SendStagePlus(int index, AxisEnum axis) => SetParam($"StageJog_{axis}({index})", 1);

        public bool SendStageMinus(int index, AxisEnum axis) => SetParam($"StageJog_{axis}({index})", -1);

        public bool SendStageStop(int index, AxisEnum axis) => SetParam($"StageJog_{axis}({index})", 0);

        /// <summary>
        /// Public so that other code can write arbitrary controller variables by name.
        /// </summary>
        public bool SetParam(string name, float value) => zmcaux.ZAux_Direct_SetUserVar(handle, name, value) == 0;

        private bool GetParam(string name, ref float value) => zmcaux.ZAux_Direct_GetUserVar(handle, name, ref value) == 0;
    }
}
