/*
 * Connects a stage-motion CommandProcessor to a TCP command server. Each processor gets one
 * Environment, and its start obtains the CommandServerCaller.Environment for the given address and
 * port and registers CmdParser there as the command parser. Each received text command is split on
 * ':' into an id, an operation name and arguments. msgProcess turns these pieces into typed
 * fields, and CmdParser then calls the CommandProcessor method named by the operation. The string
 * CmdParser returns is sent back to the client as the reply, and an empty string makes the server
 * send nothing. Received commands and errors go to the one message callback set by setOnMessage,
 * and errors carry an "ERR:" prefix.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Forms;
using CommandServerCaller;

namespace SysaLix.StageControlServer
{
    public class Environment
    {
        public delegate void OnError(string strMsg);

        /// <summary>
        /// Instances are keyed by the processor object. Calling getInstance again with the same
        /// processor returns the same Environment, so that caller shares its stored address, port
        /// and message callback.
        /// </summary>
        private static ConcurrentDictionary<CommandProcessor, Environment> s_mapIns = new ConcurrentDictionary<CommandProcessor, Environment>();
        private static Object s_pcLocker = new object();

        private CommandProcessor m_pcProcessor = null;
        private string m_strError = "";
        private OnError m_fnOnMsg = null;
        private string m_strIP = "";
        private ushort m_nPort = 0;

        private Environment(CommandProcessor pcProcessor)
        {
            m_pcProcessor = pcProcessor;
        }

        public static Environment getInstance(CommandProcessor pcProcessor)
        {
            if (!s_mapIns.ContainsKey(pcProcessor))
            {
                lock (s_pcLocker)
                {
                    // This check is repeated inside the lock so that two threads that both missed
                    // the first check still add only one Environment for the processor.
                    if (!s_mapIns.ContainsKey(pcProcessor))
                    {
                        s_mapIns.TryAdd(pcProcessor, new Environment(pcProcessor));
                    }
                }
            }

            // The indexer is read after the lock is released and returns whichever instance was
            // added for this processor.
            return s_mapIns[pcProcessor];
        }

        /// <summary>
        /// The error is stored without a prefix, but the callback gets it with one. For example,
        /// setting "bad address" stores "bad address" and passes "ERR:bad address" to the callback.
        /// </summary>
        public string LastError
        {
            get
            {
                return m_strError;
            }
            set
            {
                m_strError = value;
                if (null != m_fnOnMsg)
                {
                    m_fnOnMsg.Invoke("ERR:" + m_strError);
                }
            }

        }

        /// <summary>
        /// Only one callback is kept, and each call replaces the previous one. It receives both the
        /// logged commands from CmdParser and every LastError. CmdParser runs on a thread-pool task
        /// started by the server's receive handler, so a handler that updates Windows Forms
        /// controls must marshal to the UI thread.
        /// </summary>
        public void setOnMessage(OnError fnOnMsg)
        {
            m_fnOnMsg = fnOnMsg;
        }

        /// <summary>
        /// Shows the login dialog modally and returns true only when it closes with
        /// DialogResult.OK. Cancelling or closing it any other way gives false.
        /// </summary>
        public static bool login()
        {
            frmLogin dlg = new frmLogin("用户登录", "Login");
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return true;
            }

            return false;
        }

        public string[] Clients
        {
            get
            {
                // Reads the connected client addresses from the server instance chosen by the
                // address and port most recently stored by start.
                return CommandServerCaller.Environment.getInstance(m_strIP, m_nPort).Clients;
            }
        }

        /// <summary>
        /// 启动服务.
        /// </summary>
        /// <param name="strListenIP"></param>
        /// <param name="nPort"></param>
        /// <returns></returns>
        public bool start(string strListenIP, ushort nPort)
        {
            // An empty address is rejected before any server instance is touched, and the
            // previously stored address and port stay as they were.
            if (strListenIP.Length == 0)
            {
                LastError = "IP不能未空.";
                return false;
            }
            
            // These values are stored before the server starts, so even a failed start changes
            // which server instance stop and Clients will use afterwards.
            m_strIP = strListenIP;
            m_nPort = nPort;

            // If this server is already running, start only swaps in CmdParser as its parser and
            // returns true without binding again.
            if (CommandServerCaller.Environment.getInstance(m_strIP, m_nPort).start(CmdParser))
            {
                return true;
            }

                // The server's own error text is copied here so that it reaches this object's
                // message callback with the "ERR:" prefix.
                LastError = CommandServerCaller.Environment.getInstance(m_strIP, m_nPort).LastError;

            return false;
        }

        public void stop()
        {
            // Stops the server chosen by the stored address and port, which is the pair from the
            // last start call that had a non-empty address.
            CommandServerCaller.Environment.getInstance(m_strIP, m_nPort).stop();
        }

        /// <summary>
        /// 命令解析.
        /// </summary>
        /// <param name="strCmd"></param>
        /// <returns></returns>
        private string CmdParser(string strCmd)
        {
            // The raw command is logged before parsing, so a command that later fails to parse
            // still appears in the log.
            if (null != m_fnOnMsg)
            {
                m_fnOnMsg.Invoke("  RECV:" + strCmd);
            }
            
            string strRt = "";

            if (null != m_pcProcessor)
            {
                //23:Move:1000:x=0;y=0;z=0
                //23:MoveTo:1000:x=0;y=0;z=0
                //23:CurPos:x;y;z
                //23:GetIO:3
                //23:WriteIO:3:255
                //23:MoveWithAvgTrigger:1000:x=226;z=300:x=2;z=3:2
                //23:MoveWithTrigger:1000:x=226;y=0;z=300:x=22;y=21;z=20
                //23:SendMessage:hello,world
                //23:SetSpeed:1000:x=1;y=2000;z=4000;a=5000
                //23:GetSpeed
                //23:IsMoving:1000:1
                string[] strCommandSets = strCmd.Split(':');

                // msgProcess turns any parse exception into m_strError. When that happens the
                // processor is not called and the reply is "ERR:" plus the exception message. For
                // example, "ab:Move:1000:x=1" fails on the id, because "ab" is not an integer.
                msgProcess msg = new msgProcess(ref strCommandSets);
                if (msg.m_strError.Length > 0)
                {
                    strRt = "ERR:" + msg.m_strError;
                }
                else if (strCommandSets.Length >= 2)
                {
                    // Operation names are matched case-sensitively here, while axis keys are
                    // matched without regard to case. A command with fewer than two segments, such
                    // as "hello", leaves strRt empty, so no reply is sent.
                    string strCommand = strCommandSets[1];
                    switch (strCommand)
                    {
                        case "Move":
                            {
                                // Axes that are not named in the command reach the processor with
                                // valid set to false. For example, "23:Move:1000:x=0;y=0;z=0"
                                // passes X, Y and Z as 0, Angle as invalid and a timeout of 1000,
                                // and replies "23:Move:OK" on success.
                                if (m_pcProcessor.Move(msg.m_nID, msg.x, msg.y, msg.z, msg.Angle, msg.m_nTimeOut))
                                {
                                    strRt = string.Format("{0}:Move:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:Move:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "MoveTo":
                            {
                                // Uses the same arguments and reply shape as Move. On failure the
                                // processor's LastError is appended after "false:".
                                if (m_pcProcessor.MoveTo(msg.m_nID, msg.x, msg.y, msg.z, msg.Angle, msg.m_nTimeOut))
                                {
                                    strRt = string.Format("{0}:MoveTo:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:MoveTo:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "CurPos":
                            {
                                strRt = string.Format("{0}:CurPos:", msg.m_nID);
                                // The valid flags set by msgProcess mark which axes the client
                                // asked for. For example, "23:CurPos:x;z" flags only X and Z.
                                CommandProcessor.Val[] arrVals = { msg.x, msg.y, msg.z, msg.Angle };
                                string[] arrName = { "X=", "Y=", "Z=", "A=" };
                                // On failure, strRt already ends in ':', so the reply looks like
                                // "23:CurPos::" followed by the processor's error text.
                                if (m_pcProcessor.CurPos(msg.m_nID, ref arrVals[0], ref arrVals[1], ref arrVals[2], ref arrVals[3]))
                                {
                                    string strValsRt = "";
                                    for (int n = 0; n < arrVals.Length; ++n)
                                    {
                                        // Only entries that are still flagged valid after the call
                                        // are listed, joined with ';'. For "x;z" the reply looks
                                        // like "23:CurPos:X=1.5;Z=20".
                                        if (arrVals[n].valid)
                                        {
                                            if (strValsRt.Length > 0) strValsRt += ";";
                                            strValsRt += arrName[n] + arrVals[n].val.ToString();
                                        }
                                    }
                                    strRt += strValsRt; 
                                }
                                else
                                {
                                    strRt += ":" + m_pcProcessor.LastError;
                                }

                            }
                            break;
                        case "GetIO":
                            {
                                int nRt = 0;
                                // Unlike the other replies, this one echoes the port number
                                // instead of the operation name. For "23:GetIO:3" it is "23:3:"
                                // plus the read value, or "23:3::" plus the error text.
                                strRt = string.Format("{0}:{1}:", msg.m_nID, msg.m_nIoPort);
                                if (m_pcProcessor.GetIO(msg.m_nID, msg.m_nIoPort, out nRt))
                                {
                                    strRt += nRt.ToString();
                                }
                                else
                                {
                                    strRt = strRt + ":" + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "WriteIO":
                            {
                                // For "23:WriteIO:3:255" the reply is "23:3:OK", or "23:3:false:"
                                // followed by the processor's error text.
                                strRt = string.Format("{0}:{1}:", msg.m_nID, msg.m_nIoPort);
                                if (m_pcProcessor.WriteIO(msg.m_nID, msg.m_nIoPort, msg.m_nIoVal))
                                {
                                    strRt += "OK";
                                }
                                else
                                {
                                    strRt = strRt + "false:" + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "MoveWithAvgTrigger":
                            {
                                // For "23:MoveWithAvgTrigger:1000:x=226;z=300:x=2;z=3:2" the start
                                // point is X=226, Z=300 and the end point is X=2, Z=3. Y and both
                                // angles are invalid, there are 2 triggers and the timeout is
                                // 1000.
                                if (m_pcProcessor.MoveWithAvgTrigger(msg.m_nID,
                                                                     msg.x, msg.y, msg.z, msg.Angle, 
                                                                     msg.x1, msg.y1, msg.z1, msg.EndAngle, 
                                                                     msg.m_nTriggerTimes, msg.m_nTimeOut))
                                {
                                    strRt = string.Format("{0}:MoveWithAvgTrigger:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:MoveWithAvgTrigger:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "MoveWithTrigger":
                            {
                                // The arrays hold one entry per point segment after the timeout. A
                                // segment that leaves out an axis leaves that entry invalid.
                                if (m_pcProcessor.MoveWithTrigger(msg.m_nID, msg.xs, msg.ys, msg.zs, msg.us, msg.m_nTimeOut))
                                {
                                    strRt = string.Format("{0}:MoveWithTrigger:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:MoveWithTrigger:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "SendMessage":
                            {
                                // The message has already been split on ':', so only the text up
                                // to the next colon arrives. "23:SendMessage:a:b" sends just "a".
                                if (m_pcProcessor.SendMessage(msg.m_nID, msg.m_strMsg))
                                {
                                    strRt = string.Format("{0}:SendMessage:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:SendMessage:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "SetSpeed":
                            {
                                // Parsed the same way as Move, so "a=5000" in the argument segment
                                // becomes the Angle value.
                                if (m_pcProcessor.SetSpeed(msg.m_nID,
                                                           msg.x, msg.y, msg.z, msg.Angle, msg.m_nTimeOut))
                                {
                                    strRt = string.Format("{0}:SetSpeed:OK", msg.m_nID);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:SetSpeed:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "GetSpeed":
                            {
                                // Works like CurPos. For "23:GetSpeed", which has only two
                                // segments, msgProcess flags no axis, so a successful reply ends
                                // right after "23:GetSpeed:" unless the processor sets flags
                                // itself.
                                strRt = string.Format("{0}:GetSpeed:", msg.m_nID);
                                CommandProcessor.Val[] arrVals = { msg.x, msg.y, msg.z, msg.Angle };
                                string[] arrName = { "X=", "Y=", "Z=", "A=" };
                                if (m_pcProcessor.GetSpeed(msg.m_nID, ref arrVals[0], ref arrVals[1], ref arrVals[2], ref arrVals[3]))
                                {
                                    string strValsRt = "";
                                    for (int n = 0; n < arrVals.Length; ++n)
                                    {
                                        if (arrVals[n].valid)
                                        {
                                            if (strValsRt.Length > 0) strValsRt += ";";
                                            strValsRt += arrName[n] + arrVals[n].val.ToString();
                                        }
                                    }
                                    strRt += strValsRt;
                                }
                                else
                                {
                                    strRt += ":" + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        case "IsMoving":
                            {
                                bool bIsMoving = false;

                                // The moving state is sent as 1 or 0. For example,
                                // "23:IsMoving:1000:1" asks about axis position 1 and replies
                                // "23:IsMoving:OK:1" while that axis is moving.
                                if (m_pcProcessor.IsMoving(msg.m_nID, msg.m_nAxisPos, out bIsMoving))
                                {
                                    strRt = string.Format("{0}:IsMoving:OK:{1}", msg.m_nID, bIsMoving ? 1 : 0);
                                }
                                else
                                {
                                    strRt = string.Format("{0}:IsMoving:false:", msg.m_nID) + m_pcProcessor.LastError;
                                }
                            }
                            break;
                        default:
                            // An unknown or differently cased operation gets "ERR:" with no text
                            // after it. msgProcess also parses no arguments for it.
                            strRt = "ERR:";
                            break;
                    }
                }
            }
            else
            {
                strRt = "ERR:未设置命令解析模块CommandProcessor.";
            }


            // An empty string here makes the server send no reply.
            return strRt;
        }

    }


    /// <summary>
    /// Turns the colon-split segments of a command into typed fields. The layout is id, operation,
    /// timeout and then arguments that depend on the operation. Parse exceptions are caught and
    /// stored in m_strError instead of being thrown, and a non-empty m_strError means the command
    /// must be rejected.
    /// </summary>
    class msgProcess
    {
        public string m_strOperation;
        /// <summary>
        /// These hold a target, speed or query axis set. Each Val pairs a number, val, with a valid
        /// flag that tells whether that axis takes part.
        /// </summary>
        public CommandProcessor.Val x;
        public CommandProcessor.Val y;
        public CommandProcessor.Val z;
        public CommandProcessor.Val Angle;
        /// <summary>
        /// These hold the end point for MoveWithAvgTrigger only.
        /// </summary>
        public CommandProcessor.Val x1;
        public CommandProcessor.Val y1;
        public CommandProcessor.Val z1;
        public CommandProcessor.Val EndAngle;
        /// <summary>
        /// These hold one point per trigger for MoveWithTrigger. The us array takes the "A" key.
        /// </summary>
        public CommandProcessor.Val[] xs;
        public CommandProcessor.Val[] ys;
        public CommandProcessor.Val[] zs;
        public CommandProcessor.Val[] us;
        public int m_nAxisPos = 0;
        /// <summary>
        /// The timeout stays 0 when the command has fewer than three segments, and otherwise
        /// becomes at least 1.
        /// </summary>
        public uint m_nTimeOut = 0;
        public int m_nID = 0;
        public int m_nIoPort = 0;
        public int m_nIoVal = 0;
        public int m_nTriggerTimes = 0;
        public string m_strMsg = "";
        public string m_strError = "";

        public msgProcess(ref string[] astrCmdSeg)
        {
            #region 默认初始化.


            // All flags start false, so any axis that the command does not name reaches the
            // processor as invalid.
            x.valid = false;
            y.valid = false;
            z.valid = false;
            Angle.valid = false;

            x1.valid = false;
            y1.valid = false;
            z1.valid = false;
            EndAngle.valid = false;

            // Empty arrays ensure MoveWithTrigger gets non-null arrays even when no point segments
            // are parsed.
            xs = new CommandProcessor.Val[0];
            ys = new CommandProcessor.Val[0];
            zs = new CommandProcessor.Val[0];
            us = new CommandProcessor.Val[0];

            #endregion

            try
            {
                #region 命令解析.

                //00:CMD:TIMEOUT:{:}
                // eg. 00:Move:1000:x=10;y=12:5
                if (astrCmdSeg.Length >= 2)
                {
                    // A non-numeric id throws here, and the outer catch turns the exception into
                    // m_strError.
                    m_nID = int.Parse(astrCmdSeg[0]);
                    m_strOperation = astrCmdSeg[1];

                    if (astrCmdSeg.Length >= 3)
                    {
                        // A timeout that is not a number or is 0 becomes 1000. For example, "abc"
                        // gives 1000 and "3" gives 3. For CurPos, GetIO and SendMessage this
                        // segment actually carries the operation's argument, so it is usually
                        // replaced by 1000 there.
                        uint.TryParse(astrCmdSeg[2], out m_nTimeOut);
                        if (0 == m_nTimeOut)
                        {
                            m_nTimeOut = 1000;
                        }
                        // Operation arguments are parsed only when a third segment exists, so
                        // "23:GetSpeed" parses nothing beyond the id and the operation name.
                        switch (m_strOperation)
                        {
                            case "Move":
                            case "MoveTo":
                            case "SetSpeed":
                                {
                                    if (astrCmdSeg.Length >= 4)
                                    {
                                        string[] strArgSegs = astrCmdSeg[3].Split(';');
                                        for (int nArg = 0; nArg < strArgSegs.Length; nArg++)
                                        {
                                            // A pair counts only if it has exactly one '='. Keys
                                            // are trimmed and compared without regard to case, and
                                            // unknown keys are ignored. A repeated key overwrites
                                            // the earlier value, so "x=1;x=2" gives X=2.
                                            string[] strParSeg = strArgSegs[nArg].Split('=');
                                            if (strParSeg.Length == 2)
                                            {
                                                if (0 == string.Compare(strParSeg[0].Trim(), "X", true))
                                                {
                                                    // double.Parse uses the current culture and throws
                                                    // on a malformed number, which rejects the whole
                                                    // command.
                                                    x.val = double.Parse(strParSeg[1]);
                                                    x.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Y", true))
                                                {
                                                    y.val = double.Parse(strParSeg[1]);
                                                    y.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Z", true))
                                                {
                                                    z.val = double.Parse(strParSeg[1]);
                                                    z.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "A", true))
                                                {
                                                    Angle.val = double.Parse(strParSeg[1]);
                                                    Angle.valid = true;
                                                } 
                                            }
                                        }
                                    }
                                }
                                break;
                            case "MoveWithAvgTrigger":
                                {
                                    if (astrCmdSeg.Length >= 4)
                                    {
                                        string[] strArgSegs = astrCmdSeg[3].Split(';');
                                        for (int nArg = 0; nArg < strArgSegs.Length; nArg++)
                                        {
                                            string[] strParSeg = strArgSegs[nArg].Split('=');
                                            if (strParSeg.Length == 2)
                                            {
                                                if (0 == string.Compare(strParSeg[0].Trim(), "X", true))
                                                {
                                                    x.val = double.Parse(strParSeg[1]);
                                                    x.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Y", true))
                                                {
                                                    y.val = double.Parse(strParSeg[1]);
                                                    y.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Z", true))
                                                {
                                                    z.val = double.Parse(strParSeg[1]);
                                                    z.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "A", true))
                                                {
                                                    Angle.val = double.Parse(strParSeg[1]);
                                                    Angle.valid = true;
                                                } 
                                            }
                                        }
                                    }
                                    // The fifth segment is the end point and is parsed with the
                                    // same key rules into the end-point fields.
                                    if (astrCmdSeg.Length >= 5)
                                    {
                                        string[] strArgSegs = astrCmdSeg[4].Split(';');
                                        for (int nArg = 0; nArg < strArgSegs.Length; nArg++)
                                        {
                                            string[] strParSeg = strArgSegs[nArg].Split('=');
                                            if (strParSeg.Length == 2)
                                            {
                                                if (0 == string.Compare(strParSeg[0].Trim(), "X", true))
                                                {
                                                    x1.val = double.Parse(strParSeg[1]);
                                                    x1.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Y", true))
                                                {
                                                    y1.val = double.Parse(strParSeg[1]);
                                                    y1.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Z", true))
                                                {
                                                    z1.val = double.Parse(strParSeg[1]);
                                                    z1.valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "A", true))
                                                {
                                                    EndAngle.val = double.Parse(strParSeg[1]);
                                                    EndAngle.valid = true;
                                                }
                                            }
                                        }
                                    }
                                    if (astrCmdSeg.Length >= 6)
                                    {
                                        // A non-numeric trigger count throws, and the outer catch
                                        // records it. When the count is missing it stays 0.
                                        m_nTriggerTimes = int.Parse(astrCmdSeg[5]);
                                    }
                                }
                                break;
                            case "MoveWithTrigger":
                                {
                                    // There is one point per segment after the timeout. For
                                    // "23:MoveWithTrigger:1000:x=226;y=0;z=300:x=22;y=21;z=20"
                                    // that makes 5 - 3 = 2 points. With exactly three segments the
                                    // arrays have length 0.
                                    int nTriggerTimes = astrCmdSeg.Length - 3;
                                    xs = new CommandProcessor.Val[nTriggerTimes];
                                    ys = new CommandProcessor.Val[nTriggerTimes];
                                    zs = new CommandProcessor.Val[nTriggerTimes];
                                    us = new CommandProcessor.Val[nTriggerTimes];
                                    for (int n = 3; n < astrCmdSeg.Length; n++)
                                    {
                                        string[] strArgSegs = astrCmdSeg[n].Split(';');
                                        for (int nArg = 0; nArg < strArgSegs.Length; nArg++)
                                        {
                                            string[] strParSeg = strArgSegs[nArg].Split('=');
                                            if (strParSeg.Length == 2)
                                            {
                                                if (0 == string.Compare(strParSeg[0].Trim(), "X", true))
                                                {
                                                    // Segment n fills entry n - 3, so the first point
                                                    // segment, at index 3, goes into entry 0.
                                                    xs[n - 3].val = double.Parse(strParSeg[1]);
                                                    xs[n - 3].valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Y", true))
                                                {
                                                    ys[n - 3].val = double.Parse(strParSeg[1]);
                                                    ys[n - 3].valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "Z", true))
                                                {
                                                    zs[n - 3].val = double.Parse(strParSeg[1]);
                                                    zs[n - 3].valid = true;
                                                }
                                                else if (0 == string.Compare(strParSeg[0].Trim(), "A", true))
                                                {
                                                    us[n - 3].val = double.Parse(strParSeg[1]);
                                                    us[n - 3].valid = true;
                                                }
                                            }
                                        }
                                    }
                               
                                }
                                break;
                            case "IsMoving":
                                {
                                    // This local catch records the error the same way the outer
                                    // catch would. A missing fourth segment leaves the axis
                                    // position at 0.
                                    try
                                    {
                                        if (astrCmdSeg.Length >= 4)
                                        {
                                            m_nAxisPos = int.Parse(astrCmdSeg[3]);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        m_strError = e.Message;
                                    }
                                }
                                break;
                            case "CurPos":
                            case "GetSpeed":
                                {
                                    // For these queries the third segment lists the axes, such as
                                    // "x;y;z", and each name only sets a flag. No values are read
                                    // from it.
                                    string[] strArgSegs = astrCmdSeg[2].Split(';');
                                    for (int nArg = 0; nArg < strArgSegs.Length; ++nArg)
                                    {
                                        if (0 == string.Compare(strArgSegs[nArg].Trim(), "X", true))
                                        {
                                            x.valid = true;
                                        }
                                        else if (0 == string.Compare(strArgSegs[nArg].Trim(), "Y", true))
                                        {
                                            y.valid = true;
                                        }
                                        else if (0 == string.Compare(strArgSegs[nArg].Trim(), "Z", true))
                                        {
                                            z.valid = true;
                                        }
                                        else if (0 == string.Compare(strArgSegs[nArg].Trim(), "A", true))
                                        {
                                            Angle.valid = true;
                                        }
                                    }
                                }
                                break;
                            case "GetIO":
                            case "WriteIO":
                                {
                                    try
                                    {
                                        // The port is read from the third segment and the value
                                        // from the fourth. GetIO ignores the value.
                                        // "23:WriteIO:3:255" gives port 3 and value 255.
                                        m_nIoPort = int.Parse(astrCmdSeg[2]);
                                        if (astrCmdSeg.Length >= 4)
                                        {
                                            m_nIoVal = int.Parse(astrCmdSeg[3]);
                                        }
                                    }
                                    catch (Exception e)
                                    { m_strError = e.Message; }
                                }
                                break;
                            case "SendMessage":
                                {
                                    // The text is taken as is from the third segment, so any part
                                    // of the message after a further ':' is lost.
                                    m_strMsg = astrCmdSeg[2];
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }

                #endregion
            }
            catch (Exception e)
            {
                // Fields parsed before the exception keep their values, but the non-empty error
                // makes CmdParser reject the command without calling the processor.
                m_strError = e.Message;
            }
        }
    }
}
