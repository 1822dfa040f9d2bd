/*
 * Declares the abstract contract that stage-control back ends implement: each operation names a
 * target device by integer id and returns a bool for success, while the shared LastError and
 * StageAddress strings carry extra state between caller and implementation.
 */
namespace SysaLix.StageControlServer
{
    public abstract class CommandProcessor
    {
        /// <summary>
        /// Pairs an axis value with a flag, so one argument can say whether that axis's number is
        /// set.
        /// </summary>
        public struct Val
        {
            public double val;
            public bool valid;
        }

        public abstract bool Move(int nDeviceID, 
            Val x, Val y, Val z, Val angle, 
            uint nTimeOut);

        public abstract bool MoveTo(int nDeviceID,
            Val x, Val y, Val z, Val angle,
            uint nTimeOut);

        /// <summary>
        /// The ref parameters let the implementation write readings straight into the caller's Val
        /// variables.
        /// </summary>
        public abstract bool CurPos(int nDeviceID, 
            ref Val x, ref Val y, ref Val z, ref Val angle);

        public abstract bool GetIO(int nDeviceID, int nIOPort, out int nRt);

        public abstract bool WriteIO(int nDeviceID, int nIOPort, int nRt);

        public abstract bool MoveWithAvgTrigger(int nDeviceID,
            Val sx, Val sy, Val sz, Val start_angl,
            Val ex, Val ey, Val ez, Val end_angl,
            int nTriggerTimes,
            uint nTimeOut);

        public abstract bool MoveWithTrigger(int nDeviceID,
            Val[] xs, Val[] ys, Val[] zs, Val[] angles,
            uint nTimeOut);

        public abstract bool SendMessage(int nDeviceID, string msg);

        public abstract bool SetSpeed(int nDeviceID, Val x, Val y, Val z, Val angl, uint nTimeOut);

        public abstract bool GetSpeed(int nDeviceID, ref Val x, ref Val y, ref Val z, ref Val angl);

        public abstract bool IsMoving(int nDeviceID, int nAxisPos, out bool moving);

        public abstract bool GetParam(int nDeviceID, string key, ref object value);

        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        public string LastError { get; set; } = "";

        public string StageAddress { get; set; } = "";

        /// <summary>
        /// Protected, so only derived classes can run it.
        /// </summary>
        protected CommandProcessor()
        { }
    }
}
