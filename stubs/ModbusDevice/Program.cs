// Stand-in for the pressure sensors: a Modbus RTU slave (slave 1) on a serial line.
// Usage: ModbusDevice PORT R0 R1 ... answers function 04 (read input registers) from the given
// registers; other functions get exception 01, addresses past the table exception 02, and a
// request with a bad CRC or for another slave gets no answer.
using System;
using System.IO.Ports;
using System.Linq;

namespace ModbusDevice
{
    static class Program
    {
        static void Main(string[] args)
        {
            ushort[] registers = args.Skip(1).Select(ushort.Parse).ToArray();
            SerialPort port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
            port.Open();
            Console.WriteLine($"ModbusDevice on {args[0]}: {registers.Length} input registers");
            byte[] request = new byte[8];
            while (true)
            {
                try
                {
                    port.ReadTimeout = SerialPort.InfiniteTimeout;
                    request[0] = (byte)port.ReadByte();
                    port.ReadTimeout = 200;
                    // Modbus RTU frames end at a silent gap of 3.5 character times; this stub
                    // instead takes exactly 8 bytes, allowing up to 200 ms for each read, so a
                    // request of any other length leaves the stream out of step.
                    for (int offset = 1; offset < request.Length;)
                    {
                        offset += port.Read(request, offset, request.Length - offset);
                    }
                }
                catch (TimeoutException)
                {
                    continue;
                }
                if (Crc16(request, 6) != (request[6] | request[7] << 8) || request[0] != 1) continue;
                int start = request[2] << 8 | request[3], count = request[4] << 8 | request[5];
                byte[] reply;
                if (request[1] != 0x04)
                {
                    reply = new byte[] { 1, (byte)(request[1] | 0x80), 1, 0, 0 };
                }
                else if (count == 0 || start + count > registers.Length)
                {
                    // The Modbus specification answers a quantity outside 1 to 125 with exception
                    // 03; this stub gives 02 for a count of 0 and does not refuse counts above
                    // 125.
                    reply = new byte[] { 1, 0x84, 2, 0, 0 };
                }
                else
                {
                    reply = new byte[5 + 2 * count];
                    reply[0] = 1;
                    reply[1] = 0x04;
                    reply[2] = (byte)(2 * count);
                    for (int i = 0; i < count; i++)
                    {
                        reply[3 + 2 * i] = (byte)(registers[start + i] >> 8);
                        reply[4 + 2 * i] = (byte)registers[start + i];
                    }
                }
                ushort crc = Crc16(reply, reply.Length - 2);
                reply[reply.Length - 2] = (byte)crc;
                reply[reply.Length - 1] = (byte)(crc >> 8);
                port.Write(reply, 0, reply.Length);
            }
        }

        static ushort Crc16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
