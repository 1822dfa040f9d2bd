/*
 * Drives the stage control server end to end over TCP. A CommandProcessor subclass records or
 * fakes each call, the server is started on a loopback port, and a client sends text commands and
 * checks each reply. The asserted replies show the wire format: device, command and timeout or
 * arguments are separated by colons, and axis values are key=value pairs joined by semicolons. A
 * second test checks that start refuses an empty address and reports the error through the message
 * callback.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using SysaLix.StageControlServer;
using Xunit;

namespace Tests
{
    /// <summary>The library's caller hands in its own processor; this one records what it gets.</summary>
    class RecordingProcessor : CommandProcessor
    {
        /// <summary>
        /// Holds the text of the last Move call so the test can compare what the server parsed;
        /// only Move writes it.
        /// </summary>
        public string Call = "";

        public override bool Move(int nDeviceID, Val x, Val y, Val z, Val angle, uint nTimeOut)
        {
            // Unset axes print as a dash via Show, so device 7 with "x=1.5;z=-2" and timeout 1500
            // yields "Move 7 1.5 - -2 - 1500".
            Call = $"Move {nDeviceID} {Show(x)} {Show(y)} {Show(z)} {Show(angle)} {nTimeOut}";
            return true;
        }

        public override bool MoveTo(int nDeviceID, Val x, Val y, Val z, Val angle, uint nTimeOut)
        {
            // Fails with an error text so the test can see a failure answered as "false:" followed
            // by LastError.
            LastError = "busy";
            return false;
        }

        public override bool CurPos(int nDeviceID, ref Val x, ref Val y, ref Val z, ref Val angle)
        {
            // Only x and angle are filled; the test asks for x and a and expects "X=1.5;A=-4".
            x = new Val { val = 1.5, valid = true };
            angle = new Val { val = -4, valid = true };
            return true;
        }

        public override bool GetIO(int nDeviceID, int nIOPort, out int nRt)
        {
            // Port 5 returns 50, so the reply proves the port number reached the processor.
            nRt = nIOPort * 10;
            return true;
        }

        /// <summary>
        /// The remaining overrides just report failure; the tests never send these commands.
        /// </summary>
        public override bool WriteIO(int nDeviceID, int nIOPort, int nRt) => false;
        public override bool MoveWithAvgTrigger(int nDeviceID, Val sx, Val sy, Val sz, Val start_angl, Val ex, Val ey, Val ez, Val end_angl, int nTriggerTimes, uint nTimeOut) => false;
        public override bool MoveWithTrigger(int nDeviceID, Val[] xs, Val[] ys, Val[] zs, Val[] angles, uint nTimeOut) => false;
        public override bool SendMessage(int nDeviceID, string msg) => false;
        public override bool SetSpeed(int nDeviceID, Val x, Val y, Val z, Val angl, uint nTimeOut) => false;
        public override bool GetSpeed(int nDeviceID, ref Val x, ref Val y, ref Val z, ref Val angl) => false;
        public override bool IsMoving(int nDeviceID, int nAxisPos, out bool moving) { moving = false; return false; }
        public override bool GetParam(int nDeviceID, string key, ref object value) => false;

        private static string Show(Val v) => v.valid ? v.val.ToString() : "-";
    }

    public class ProtocolTests
    {
        [Fact]
        public void CommandsAreParsedDispatchedAndAnswered()
        {
            RecordingProcessor processor = new RecordingProcessor();
            Environment env = Environment.getInstance(processor);
            List<string> messages = new List<string>();
            // The lock is also taken when the test reads the list, so adding and checking messages
            // never overlap.
            env.setOnMessage(strMsg => { lock (messages) messages.Add(strMsg); });
            Assert.True(env.start("127.0.0.1", 52103));
            try
            {
                TcpClient client = Pack.Connect(52103);
                Pack.Send(client, "7:Move:1500:x=1.5;z=-2");
                Assert.Equal("7:Move:OK", Pack.Receive(client));
                Assert.Equal("Move 7 1.5 - -2 - 1500", processor.Call);
                Pack.Send(client, "3:CurPos:x;a");
                Assert.Equal("3:CurPos:X=1.5;A=-4", Pack.Receive(client));
                Pack.Send(client, "3:GetIO:5");
                Assert.Equal("3:5:50", Pack.Receive(client));
                Pack.Send(client, "2:MoveTo:1000:y=1");
                Assert.Equal("2:MoveTo:false:busy", Pack.Receive(client));
                // A non-numeric axis value is expected to be answered with a reply starting with
                // "ERR:".
                Pack.Send(client, "8:Move:1000:x=1;y=a");
                Assert.StartsWith("ERR:", Pack.Receive(client));
                Pack.Send(client, "3:GetIO:a");
                Assert.StartsWith("ERR:", Pack.Receive(client));
                // An unknown command name gets a bare "ERR:" with nothing after it.
                Pack.Send(client, "2:Jump:1000");
                Assert.Equal("ERR:", Pack.Receive(client));
                // Only the single loopback client has connected.
                Assert.Equal(new[] { "127.0.0.1" }, env.Clients);
                lock (messages) Assert.Contains("  RECV:7:Move:1500:x=1.5;z=-2", messages);
            }
            finally
            {
                // Runs in finally so the server is stopped even when an assertion fails.
                env.stop();
            }
        }

        [Fact]
        public void AnEmptyAddressIsRefused()
        {
            Environment env = Environment.getInstance(new RecordingProcessor());
            string strReported = null;
            env.setOnMessage(strMsg => strReported = strMsg);
            // An empty address makes start return false and report "ERR:" plus LastError through
            // the callback.
            Assert.False(env.start("", 52104));
            Assert.Equal("ERR:" + env.LastError, strReported);
        }
    }
}
