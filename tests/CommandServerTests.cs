/*
 * Runs the command server on loopback and talks to it through a real TCP socket, using Pack
 * framing. One test checks that each framed request gets the handler's answer, that an empty
 * answer sends nothing back, and that a client which resets its connection leaves Clients. The
 * other test binds the port first, so start fails and the error is reported through both LastError
 * and the error callback.
 */
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Tests
{
    public class CommandServerTests
    {
        [Fact]
        public void RepliesToEachPackAndForgetsAClientThatDrops()
        {
            CommandServerCaller.Environment server = CommandServerCaller.Environment.getInstance("127.0.0.1", 52101);
            // The handler answers "quiet" with an empty string; since the first pack received
            // below is "re:hello", an empty answer produces no pack.
            Assert.True(server.start(strCmd => strCmd == "quiet" ? "" : "re:" + strCmd));
            try
            {
                TcpClient client = Pack.Connect(52101);
                Pack.Send(client, "quiet");
                Pack.Send(client, "hello");
                Assert.Equal("re:hello", Pack.Receive(client));
                Assert.Equal(new[] { "127.0.0.1" }, server.Clients);

                // A reset is a close with an error, not a normal one.
                client.Client.LingerState = new LingerOption(true, 0);
                // With linger enabled and a zero timeout, Close aborts the socket with an RST
                // instead of a graceful shutdown; the check that follows polls because the server
                // notices the drop on its own schedule.
                client.Client.Close();
                Assert.True(Pack.Until(() => server.Clients.Length == 0));
            }
            finally
            {
                // Stopping in finally frees port 52101 even when an assertion above fails.
                server.stop();
            }
        }

        [Fact]
        public void StartOnATakenPortFailsWithLastError()
        {
            // A plain listener holds the port so that the server's own bind is the one that fails.
            TcpListener taken = new TcpListener(IPAddress.Loopback, 52102);
            taken.Start();
            try
            {
                CommandServerCaller.Environment server = CommandServerCaller.Environment.getInstance("127.0.0.1", 52102);
                string strReported = null;
                server.setOnError(strMsg => strReported = strMsg);
                Assert.False(server.start(strCmd => strCmd));
                Assert.StartsWith("启动服务失败", server.LastError);
                // The callback must receive exactly the text kept in LastError.
                Assert.Equal(server.LastError, strReported);
            }
            finally
            {
                taken.Stop();
            }
        }
    }
}
