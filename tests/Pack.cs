/*
 * Plays a client of the command server. Each pack is a 4-byte header (the flag 0xFF from bit 22
 * up, the body length in the low 22 bits, in BitConverter byte order) followed by the body in the
 * system default encoding. Receive checks the flag and reads exactly the announced length. Until
 * lets a test wait while UI messages keep flowing. Tests run one at a time for the whole assembly,
 * because they share fixed ports, files and singletons.
 */
using System;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>A client of the command server: pack framing with header flag 0xFF.</summary>
    static class Pack
    {
        public static TcpClient Connect(int port)
        {
            TcpClient client = new TcpClient("127.0.0.1", port);
            // Without this, a server that never answers would make Read block forever; instead,
            // the read throws after five seconds.
            client.ReceiveTimeout = 5000;
            return client;
        }

        public static void Send(TcpClient client, string text)
        {
            byte[] body = Encoding.Default.GetBytes(text);
            // For a 5-byte body the header is 0x3FC00000 | 5 = 0x3FC00005; a body must be shorter
            // than 0x400000 bytes to fit in the 22 length bits.
            client.GetStream().Write(BitConverter.GetBytes((0xFFu << 22) | (uint)body.Length), 0, 4);
            client.GetStream().Write(body, 0, body.Length);
        }

        public static string Receive(TcpClient client)
        {
            byte[] header = Read(client, 4);
            // Shifting by 22 keeps bits 22 to 31, so both a wrong flag and stray high bits fail
            // this check.
            Assert.Equal(0xFFu, BitConverter.ToUInt32(header, 0) >> 22);
            return Encoding.Default.GetString(Read(client, (int)(BitConverter.ToUInt32(header, 0) & 0x3FFFFF)));
        }

        private static byte[] Read(TcpClient client, int length)
        {
            byte[] buffer = new byte[length];
            for (int offset = 0; offset < length;)
            {
                // A read may return fewer bytes than asked, so the loop continues from offset; a
                // result of 0 means the peer closed, which fails the test instead of looping
                // forever.
                int count = client.GetStream().Read(buffer, offset, length - offset);
                Assert.True(count > 0, "connection closed");
                offset += count;
            }
            return buffer;
        }

        /// <summary>Pumps the UI messages until the condition holds or five seconds pass.</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < end)
            {
                // DoEvents runs pending UI messages, so form handlers can update controls while
                // the test thread waits; the condition is evaluated once more after the loop, so
                // the result reflects the last state.
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return condition();
        }
    }
}
