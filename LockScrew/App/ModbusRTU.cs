/*
 * Talks Modbus RTU over one serial port through a single shared instance. Open must run before any
 * read. ReadInputRegisters32 builds a function 04 request and adds its CRC, then writes it and
 * reads the reply. All of this happens under one lock, so requests and replies from different
 * threads never interleave on the port.
 */
using System;
using System.IO;
using System.IO.Ports;

namespace LockScrew.App
{
    /// <summary>
    /// 压力传感器的 Modbus RTU 通信（9600 8N1）
    /// </summary>
    public class ModbusRTU
    {
        public static ModbusRTU Instance { get; } = new ModbusRTU();

        private SerialPort port;
        private readonly object locker = new object();

        /// <summary>
        /// 打开串口
        /// </summary>
        public void Open(string portName)
        {
            lock (locker)
            {
                port?.Close();
                // Reopening first closes any earlier port, so a second Open switches ports instead
                // of leaking one.
                port = new SerialPort(portName, 9600, Parity.None, 8, StopBits.One) { ReadTimeout = 1000, WriteTimeout = 1000 };
                port.Open();
            }
        }

        /// <summary>
        /// 读输入寄存器（功能码 04），两个寄存器合为一个 32 位值，第一个寄存器为高字
        /// </summary>
        public int ReadInputRegisters32(byte slave, ushort start, ushort count)
        {
            // Start and count are sent big-endian, and the last two bytes get the CRC below: slave
            // 1, start 0, count 2 gives 01 04 00 00 00 02 and then the CRC.
            byte[] request = { slave, 0x04, (byte)(start >> 8), (byte)start, (byte)(count >> 8), (byte)count, 0, 0 };
            ushort crc = Crc16(request, 6);
            request[6] = (byte)crc;
            request[7] = (byte)(crc >> 8);
            lock (locker)
            {
                if (port == null || !port.IsOpen) throw new InvalidOperationException("压力串口未打开");
                // Bytes left over from an earlier timed-out exchange are dropped, so the reply
                // read next belongs to this request.
                port.DiscardInBuffer();
                port.Write(request, 0, request.Length);
                byte[] head = Read(3);
                if (head[0] != slave || head[1] != 0x04) throw new IOException("从站或功能码不符");
                // The third reply byte is the data byte count, so the frame holds 3 header bytes,
                // that many data bytes and 2 CRC bytes: a count of 4 gives a 9-byte reply.
                byte[] reply = new byte[5 + head[2]];
                head.CopyTo(reply, 0);
                Read(reply.Length - 3).CopyTo(reply, 3);
                if (Crc16(reply, reply.Length - 2) != (reply[reply.Length - 2] | reply[reply.Length - 1] << 8)) throw new IOException("CRC 校验错误");
                // The first register is the high word: registers 0x0001 and 0x86A0 give
                // 0x000186A0, which is 100000.
                return reply[3] << 24 | reply[4] << 16 | reply[5] << 8 | reply[6];
            }
        }

        /// <summary>
        /// 读满 n 个字节，超时抛出 TimeoutException
        /// </summary>
        private byte[] Read(int n)
        {
            byte[] buffer = new byte[n];
            for (int offset = 0; offset < n;)
            {
                // Read may return fewer bytes than asked, so the loop runs until n bytes arrive.
                // The 1000 ms ReadTimeout stops a silent device.
                offset += port.Read(buffer, offset, n - offset);
            }
            return buffer;
        }

        private static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    // This is the standard Modbus CRC-16: it starts at 0xFFFF, uses the reflected
                    // polynomial 0xA001, and its low byte is sent first.
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
