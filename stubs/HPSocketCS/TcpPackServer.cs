// Stand-in for HP-Socket's .NET wrapper (HPSocketCS), which no package registry serves: only the
// members that CommandServerCaller uses, doing real TCP on System.Net.Sockets with the pack
// model's framing. Every message is a 4-byte little-endian header, (PackHeaderFlag << 22) |
// bodyLength, then the body; a wrong flag or a length over MaxPackSize closes that connection.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HPSocketCS
{
    public enum HandleResult { Ok, Error }

    public enum SocketOperation { Receive, Close }

    public class TcpServerEvent
    {
        public delegate HandleResult OnPrepareListenEventHandler(IntPtr soListen);
        public delegate HandleResult OnAcceptEventHandler(IntPtr connId, IntPtr pClient);
        public delegate HandleResult OnSendEventHandler(IntPtr connId, byte[] bytes);
        public delegate HandleResult OnReceiveEventHandler(IntPtr connId, byte[] bytes);
        public delegate HandleResult OnCloseEventHandler(IntPtr connId, SocketOperation enOperation, int errorCode);
        public delegate HandleResult OnShutdownEventHandler();
    }

    public class TcpPackServer
    {
        public event TcpServerEvent.OnPrepareListenEventHandler OnPrepareListen;
        public event TcpServerEvent.OnAcceptEventHandler OnAccept;
        public event TcpServerEvent.OnSendEventHandler OnSend;
        public event TcpServerEvent.OnReceiveEventHandler OnReceive;
        public event TcpServerEvent.OnCloseEventHandler OnClose;
        public event TcpServerEvent.OnShutdownEventHandler OnShutdown;

        public ushort PackHeaderFlag { get; set; }
        public uint MaxPackSize { get; set; } = 0x3FFFFF;
        public string IpAddress { get; set; } = "0.0.0.0";
        public ushort Port { get; set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; } = "";

        private TcpListener listener;
        private long lastConnId;
        private readonly ConcurrentDictionary<IntPtr, Socket> clients = new ConcurrentDictionary<IntPtr, Socket>();

        public bool Start()
        {
            try
            {
                listener = new TcpListener(IPAddress.Parse(IpAddress), Port);
                listener.Start();
            }
            catch (SocketException e)
            {
                ErrorCode = e.ErrorCode;
                ErrorMessage = e.Message;
                return false;
            }
            // This stub ignores the handler's result, whereas HP-Socket aborts the start when
            // OnPrepareListen returns Error.
            OnPrepareListen?.Invoke(listener.Server.Handle);
            TcpListener own = listener;
            new Thread(() => AcceptLoop(own)) { IsBackground = true }.Start();
            return true;
        }

        public bool Stop()
        {
            if (listener == null) return false;
            listener.Stop();
            listener = null;
            foreach (IntPtr connId in clients.Keys)
            {
                Disconnect(connId, SocketOperation.Close, 0);
            }
            OnShutdown?.Invoke();
            return true;
        }

        public bool GetRemoteAddress(IntPtr connId, ref string ip, ref ushort port)
        {
            Socket socket;
            if (!clients.TryGetValue(connId, out socket)) return false;
            IPEndPoint remote = (IPEndPoint)socket.RemoteEndPoint;
            ip = remote.Address.ToString();
            port = (ushort)remote.Port;
            return true;
        }

        public bool Send(IntPtr connId, byte[] bytes, int length)
        {
            Socket socket;
            if (!clients.TryGetValue(connId, out socket) || length > MaxPackSize) return false;
            byte[] pack = new byte[4 + length];
            BitConverter.GetBytes(((uint)PackHeaderFlag << 22) | (uint)length).CopyTo(pack, 0);
            Array.Copy(bytes, 0, pack, 4, length);
            try
            {
                socket.Send(pack);
            }
            catch (Exception)
            {
                return false;
            }
            OnSend?.Invoke(connId, bytes);
            return true;
        }

        private void AcceptLoop(TcpListener own)
        {
            while (true)
            {
                Socket socket;
                try
                {
                    socket = own.AcceptSocket();
                }
                catch (Exception)
                {
                    return;
                }
                IntPtr connId = new IntPtr(Interlocked.Increment(ref lastConnId));
                clients[connId] = socket;
                // In this stub, returning Error from OnAccept does not refuse the connection;
                // HP-Socket refuses it.
                OnAccept?.Invoke(connId, socket.Handle);
                new Thread(() => ReceiveLoop(connId, socket)) { IsBackground = true }.Start();
            }
        }

        private void ReceiveLoop(IntPtr connId, Socket socket)
        {
            byte[] header = new byte[4];
            try
            {
                while (Read(socket, header))
                {
                    uint value = BitConverter.ToUInt32(header, 0);
                    uint length = value & 0x3FFFFF;
                    if ((value >> 22) != (PackHeaderFlag & 0x3FF) || length > MaxPackSize)
                    {
                        Disconnect(connId, SocketOperation.Receive, (int)SocketError.InvalidArgument);
                        return;
                    }
                    byte[] body = new byte[length];
                    if (!Read(socket, body)) break;
                    if (OnReceive?.Invoke(connId, body) == HandleResult.Error)
                    {
                        Disconnect(connId, SocketOperation.Receive, 0);
                        return;
                    }
                }
                Disconnect(connId, SocketOperation.Close, 0);
            }
            catch (SocketException e)
            {
                Disconnect(connId, SocketOperation.Receive, e.ErrorCode);
            }
            catch (ObjectDisposedException)
            {
                Disconnect(connId, SocketOperation.Close, 0);
            }
        }

        /// <summary>Fills the buffer; false when the peer closed the connection first.</summary>
        private static bool Read(Socket socket, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int count = socket.Receive(buffer, offset, buffer.Length - offset, SocketFlags.None);
                if (count == 0) return false;
                offset += count;
            }
            return true;
        }

        private void Disconnect(IntPtr connId, SocketOperation operation, int errorCode)
        {
            Socket socket;
            if (!clients.TryRemove(connId, out socket)) return;
            socket.Close();
            OnClose?.Invoke(connId, operation, errorCode);
        }
    }
}
