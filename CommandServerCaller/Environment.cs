/*
 * Runs a TCP pack server for each listen address and port, kept in a static map so that
 * getInstance returns one shared Environment per "ip:port" key. The server library raises events:
 * OnAccept records each connection's remote IP and gives it its own send lock, and OnClose and
 * OnShutdown remove those entries. OnReceive decodes each packet into a CmdInfo and hands it to a
 * task, which runs the parser callback given to start and sends any non-empty reply back on the
 * same connection under that connection's lock. Failures go to LastError, which also forwards them
 * to the callback set with setOnError.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using HPSocketCS;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace CommandServerCaller
{
    /*
     * 名称：Environment
     * 描述：系统环境对象（用于监听外部调用）
     * 
     * -----------------------------------------------------------------------------------------------
     * 系统环境对象采用单例模式（降低资源消耗）
     * 
     */
    public class Environment
    {
        /// <summary>
        /// Carries one received command and the connection it came from into the task started by
        /// OnReceive, because Task.Factory.StartNew passes a single state object.
        /// </summary>
        private class CmdInfo
        {
            /// <summary>
            /// Client 连接ID
            /// </summary>
            public IntPtr conn_id = IntPtr.Zero;

            /// <summary>
            /// 命令
            /// </summary>
            public String cmd = "";
        };

        /// <summary>
        /// 命令解析
        /// </summary>
        /// <param name="strCmd">用户发来的命令</param>
        /// <returns>返回的消息</returns>
        public delegate String CommandParserCB(String strCmd);

        /// <summary>
        /// 事件错误消息
        /// </summary>
        /// <param name="strMsg"></param>
        public delegate void OnError(String strMsg);

        static ConcurrentDictionary<String, Environment> s_mapIns = new ConcurrentDictionary<String, Environment>();     //环境实例(key 为 ip:port 组合成的值)
        /// <summary>
        /// Taken only while creating an instance, so the private constructor runs at most once per
        /// key.
        /// </summary>
        static Object s_pcLocker = new Object();                                                    //锁

        private OnError m_fnOnErrorMsg = null;                                                      //异常消息回调函数  

        private bool m_bStarted = false;                                                            //是否启动服务
        private TcpPackServer m_pcServer = new TcpPackServer();                                     //服务端通信器

        private String m_strError = "";                                                             //最近的错误信息
        private String m_strIP = "";                                                                //地址
        private UInt16 m_nPort;                                                                     //端口

        /// <summary>
        /// Guards both m_mapClients and m_mapSendLockerForClients, which the event handlers add to,
        /// remove from and clear together so that every recorded client has a send lock.
        /// </summary>
        private Object m_pcLockerForClients = new Object();                                         //保护 Client 容器
        private Dictionary<IntPtr, String> m_mapClients = new Dictionary<IntPtr, String>();        //Client Ip 地址(key 为 conn_id)

        //对于 TCP_PACK_SERVER 类型的通讯
        //必须保证同时只有一个 Send 或 SendPackets 请求能够发出（需要锁 Client）
        private Dictionary<IntPtr, Object> m_mapSendLockerForClients = new Dictionary<IntPtr, Object>();  //Client 发送锁

        /// <summary>
        /// Replaced on every call to start, even when the server is already running, so a later
        /// start changes the parser used for new commands.
        /// </summary>
        private CommandParserCB m_fnParser = null;                      //命令解析回调函数             

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="strListenIP">监听地址</param>
        /// <param name="nPort">监听端口</param>
        private Environment(String strListenIP, UInt16 nPort)
        {
            m_strIP = strListenIP;
            m_nPort = nPort;
            // Handlers must be attached before start; an exception here is shown in a message box
            // rather than thrown, so getInstance still stores and returns the instance.
            try
            {
                m_pcServer.OnPrepareListen += new TcpServerEvent.OnPrepareListenEventHandler(OnPrepareListen);
                m_pcServer.OnAccept += new TcpServerEvent.OnAcceptEventHandler(OnAccept);
                m_pcServer.OnSend += new TcpServerEvent.OnSendEventHandler(OnSend);
                m_pcServer.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
                m_pcServer.OnClose += new TcpServerEvent.OnCloseEventHandler(OnClose);
                m_pcServer.OnShutdown += new TcpServerEvent.OnShutdownEventHandler(OnShutdown);
                m_pcServer.PackHeaderFlag = 0xFF;               //包头标识, 用以区分同一 URL 上的不同服务
                m_pcServer.MaxPackSize = 4096;
            }
            catch (System.Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// 获取 命令环境 实例
        /// </summary>
        /// <param name="strListenIP">监听地址</param>
        /// <param name="nPort">监听端口</param>
        /// <returns>命令环境</returns>
        public static Environment getInstance(String strListenIP, UInt16 nPort)
        {
            String key = strListenIP + ":" + nPort.ToString();

            // The unlocked check avoids the lock once the key exists; the second check inside the
            // lock stops two threads that both missed from each building an Environment.
            if (!s_mapIns.ContainsKey(key))
            {
                lock (s_pcLocker)
                {
                    if (!s_mapIns.ContainsKey(key))
                    {
                        s_mapIns.TryAdd(key, new Environment(strListenIP, nPort));
                    }
                }
            }

            // Nothing removes entries from s_mapIns, so the key added here or earlier is always
            // present.
            return s_mapIns[key];
        }

        /// <summary>
        /// 获取最近的错误信息
        /// </summary>
        public string LastError
        {
            get
            {
                return m_strError;
            }
            set
            {
                // Stores the message, then calls the registered handler synchronously on the
                // assigning thread, which may be a task thread from CommandParser.
                m_strError = value;
                if (m_fnOnErrorMsg != null)
                {
                    m_fnOnErrorMsg(m_strError);
                }
            }
        }

        /// <summary>
        /// 设置消息事件回调
        /// </summary>
        /// <param name="fnOnErr"></param>
        public void setOnError(OnError fnOnErr)
        {
            // Replaces any earlier handler; passing null stops notification.
            m_fnOnErrorMsg = fnOnErr;
        }

        /// <summary>
        /// 获取全部连接
        /// </summary>
        public string[] Clients
        {
            get
            {
                lock (m_pcLockerForClients)
                {
                    // Copies the IPs under the lock so callers get a snapshot; two connections
                    // from one host appear twice.
                    return m_mapClients.Values.ToArray();
                }
            }
        }

        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="fnParser">命令解析事件回调</param>
        /// <returns></returns>
        public bool start(CommandParserCB fnParser)
        {
            m_fnParser = fnParser;

            //防止重复启动
            if (m_bStarted)
            {
                // A repeated call returns true without touching the server.
                return true;
            }

            //尝试启动
            bool bStarted = false;
            try
            {
                m_pcServer.IpAddress = m_strIP;
                m_pcServer.Port = m_nPort;

                bStarted = m_pcServer.Start();

                if (bStarted)
                {
                    m_bStarted = true;
                }
                else
                {
                    //错误信息
                    LastError = string.Format("启动服务失败. 错误信息:{0} 错误码:{1}", m_pcServer.ErrorMessage, m_pcServer.ErrorCode);
                }
            }
            catch (System.Exception e)
            {
                // Exceptions are not rethrown; bStarted stays false and the message goes to
                // LastError.
                LastError = e.Message;
            }

            return bStarted;
        }

        /// <summary>
        /// 停止服务
        /// </summary>
        public void stop()
        {
            m_pcServer.Stop();
            // Clearing the flag lets a following start call start the server again.
            m_bStarted = false;
        }

        #region event
        private HandleResult OnPrepareListen(IntPtr soListen)
        {
            return HandleResult.Ok;
        }

        /// <summary>
        /// Connections whose remote address cannot be read are not recorded, so they get no send
        /// lock and CommandParser drops their replies.
        /// </summary>
        private HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            String strIP = String.Empty;
            UInt16 port = 0;

            //获取对方 IP 地址
            if (m_pcServer.GetRemoteAddress(connId, ref strIP, ref port))
            {
                //添加到 Client 列表
                lock (m_pcLockerForClients)
                {
                    // A reused connId gets both its IP and its send lock replaced.
                    if (m_mapClients.ContainsKey(connId))
                    {
                        m_mapClients[connId] = strIP;
                        m_mapSendLockerForClients[connId] = new Object();
                    }
                    else
                    {
                        m_mapClients.Add(connId, strIP);
                        m_mapSendLockerForClients.Add(connId, new Object());
                    }
                }
            }

            return HandleResult.Ok;
        }

        private HandleResult OnSend(IntPtr connId, byte[] bytes)
        {
            return HandleResult.Ok;
        }

        private HandleResult OnReceive(IntPtr connId, byte[] bytes)
        {
            try
            {
                CmdInfo pcCmd = new CmdInfo();
                pcCmd.conn_id = connId;
                // Decoded with the system default code page; CommandParser encodes replies the
                // same way.
                pcCmd.cmd = Encoding.Default.GetString(bytes);

                // Parsing runs off the event thread so a slow parser does not hold up receiving;
                // commands from one connection may therefore run in parallel and finish in any
                // order.
                Task.Factory.StartNew(CommandParser, pcCmd); //发起一个新的任务

                return HandleResult.Ok;
            }
            catch (System.Exception)
            {
                // Reports the failure to build or start the task back to the server library.
                return HandleResult.Error;
            }
        }

        private void CommandParser(object pcCmd)
        {
            CmdInfo pcCmdInfo = (CmdInfo)pcCmd;

            //执行命令
            String strRes = "";
            if (m_fnParser != null)
            {
                strRes = m_fnParser(pcCmdInfo.cmd);
            }

            // An empty reply means nothing is sent to the client.
            if (strRes.Length == 0)
            {
                return;
            }

            //获取锁
            object pcLock = null;
            // Only the lookup holds the client lock; the send below holds just this connection's
            // lock, so sends to different clients do not wait on each other.
            lock (m_pcLockerForClients)
            {
                m_mapSendLockerForClients.TryGetValue(pcCmdInfo.conn_id, out pcLock);
            }

            //发协议数据
            byte[] bytes = Encoding.Default.GetBytes(strRes);
            // pcLock is null when the connection has closed or was never recorded, and the reply
            // is then dropped without an error.
            if (pcLock != null)
            {
                lock (pcLock)
                {
                    //发送数据
                    if (!m_pcServer.Send(pcCmdInfo.conn_id, bytes, bytes.Length))
                    {
                        // The IP is read again under the client lock because the connection may
                        // have closed meanwhile, in which case the error message shows an empty
                        // address.
                        string strIp = "";
                        lock (m_pcLockerForClients)
                        {
                            if (m_mapClients.ContainsKey(pcCmdInfo.conn_id))
                            {
                                strIp = m_mapClients[pcCmdInfo.conn_id];
                            }
                        }

                        LastError = String.Format("发送数据到 {0} 失败", strIp);
                    }
                }
            }
        }

        /// <summary>
        /// Removing both entries makes any reply task that is still running find no lock and skip
        /// its send.
        /// </summary>
        private HandleResult OnClose(IntPtr connId, SocketOperation enOperation, int errorCode)
        {
            lock (m_pcLockerForClients)
            {
                if (m_mapClients.ContainsKey(connId))
                {
                    m_mapClients.Remove(connId);
                    m_mapSendLockerForClients.Remove(connId);
                }
            }

            return HandleResult.Ok;
        }

        private HandleResult OnShutdown()
        {
            lock (m_pcLockerForClients)
            {
                // All connections end together, so both maps are emptied at once.
                m_mapClients.Clear();
                m_mapSendLockerForClients.Clear();
            }

            return HandleResult.Ok;
        }
        #endregion
    }
}
