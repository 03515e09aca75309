// Stand-in for the SGM130 controller, a device that can't be had here: one table of 16-bit
// registers answered over Modbus RTU on its end of the socat cable and over UDP on 127.0.0.1.
// DeviceStub.exe <serial path> <udp port> <register file>; a line "address value" on standard
// input sets that register while it runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace DeviceStub
{
    public class Device
    {
        public const int AddressRegister = 257;
        public readonly ushort[] Registers = new ushort[65536];
        public readonly Dictionary<int, string> Objects = new Dictionary<int, string>();
        SerialPort port;
        UdpClient udp;
        volatile bool running;
        Thread serialThread, udpThread;

        public Device(string registerFile)
        {
            Load(registerFile);
        }

        /// <summary>
        /// Lines "address value" (value decimal or 0x hex), "id N text"; "#" starts a comment.
        /// </summary>
        public void Load(string registerFile)
        {
            lock (Registers)
            {
                Array.Clear(Registers, 0, Registers.Length);
                Objects.Clear();
                foreach (string raw in File.ReadAllLines(registerFile))
                {
                    string line = raw.Split('#')[0].Trim();
                    if (line.StartsWith("id "))
                    {
                        string[] parts = line.Split(new[] { ' ' }, 3);
                        Objects[int.Parse(parts[1])] = parts[2];
                    }
                    else if (line.Length > 0)
                        Set(line);
                }
            }
        }

        public void Set(string line)
        {
            string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            int value = parts[1].StartsWith("0x") ? Convert.ToInt32(parts[1], 16) : int.Parse(parts[1]);
            lock (Registers)
                Registers[int.Parse(parts[0])] = (ushort)value;
        }

        public void Start(string serialPath, int udpPort)
        {
            port = new SerialPort(serialPath, 9600) { ReadTimeout = 100 };
            port.Open();
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, udpPort));
            running = true;
            serialThread = new Thread(SerialLoop) { IsBackground = true };
            udpThread = new Thread(UdpLoop) { IsBackground = true };
            serialThread.Start();
            udpThread.Start();
        }

        public void Stop()
        {
            running = false;
            udp.Close();
            serialThread.Join();
            port.Close();
            udpThread.Join();
        }

        void SerialLoop()
        {
            List<byte> buf = new List<byte>();
            byte[] chunk = new byte[512];
            while (running)
            {
                int n;
                try { n = port.Read(chunk, 0, chunk.Length); }
                catch (TimeoutException) { buf.Clear(); continue; } // a pause ends a broken frame
                for (int i = 0; i < n; i++) buf.Add(chunk[i]);
                int length;
                while ((length = RequestLength(buf)) > 0 && buf.Count >= length)
                {
                    byte[] request = buf.GetRange(0, length).ToArray();
                    buf.RemoveRange(0, length);
                    byte[] reply = Answer(request);
                    if (reply != null) port.Write(reply, 0, reply.Length);
                }
                if (length == 0) buf.Clear();
            }
        }

        // The whole request's length once enough of it has come; -1 when not yet, 0 for an unknown function.
        static int RequestLength(List<byte> buf)
        {
            if (buf.Count < 2) return -1;
            switch (buf[1])
            {
                case 3: case 4: return 8;
                case 25: return 6;
                case 43: return 7;
                case 16: case 33: return buf.Count < 7 ? -1 : 9 + buf[6];
                // An unlisted function code gives 0, so SerialLoop drops the whole buffer and
                // sends nothing. A Modbus server that follows the protocol answers an unsupported
                // function with an exception response carrying code 01.
                default: return 0;
            }
        }

        byte[] Answer(byte[] request)
        {
            int n = request.Length;
            if (Crc(request, n - 2) != (request[n - 2] | request[n - 1] << 8)) return null;
            List<byte> reply = new List<byte>();
            int start = request[2] << 8 | request[3], count = request[4] << 8 | request[5];
            lock (Registers)
            {
                if (request[0] != Registers[AddressRegister]) return null;
                reply.AddRange(new[] { request[0], request[1] });
                int group = 1000 * request[3] + 20 * request[2];
                switch (request[1])
                {
                    case 3: case 4:
                        reply.Add((byte)(2 * count));
                        AddRegisters(reply, start, count);
                        break;
                    case 16:
                        WriteRegisters(request, start, count);
                        reply.AddRange(new[] { request[2], request[3], request[4], request[5] });
                        break;
                    case 25:
                        reply.Add(4);
                        AddRegisters(reply, group, 2);
                        start = group;
                        break;
                    case 33:
                        start = group + request[4];
                        WriteRegisters(request, start, request[5]);
                        reply.AddRange(new[] { request[2], request[3], request[4], request[5] });
                        break;
                    case 43:
                        List<int> ids = new List<int>();
                        for (int id = request[4]; id <= 2; id++)
                            if (Objects.ContainsKey(id)) ids.Add(id);
                        reply.AddRange(new byte[] { request[2], request[3], 1, 0, 0, (byte)ids.Count });
                        foreach (int id in ids)
                        {
                            byte[] text = Encoding.ASCII.GetBytes(Objects[id]);
                            reply.Add((byte)id);
                            reply.Add((byte)text.Length);
                            reply.AddRange(text);
                        }
                        start = request[4];
                        break;
                }
            }
            ushort crc = Crc(reply.ToArray(), reply.Count);
            reply.Add((byte)crc);
            reply.Add((byte)(crc >> 8));
            Console.WriteLine("адрес " + request[0] + ", функция " + request[1] + ", с " + start);
            return reply.ToArray();
        }

        void AddRegisters(List<byte> reply, int start, int count)
        {
            for (int i = start; i < start + count; i++)
            {
                reply.Add((byte)(Registers[i] >> 8));
                reply.Add((byte)Registers[i]);
            }
        }

        void WriteRegisters(byte[] request, int start, int count)
        {
            for (int i = 0; i < count; i++)
                Registers[start + i] = (ushort)(request[7 + 2 * i] << 8 | request[8 + 2 * i]);
        }

        // Modbus TCP framing of function 4 over UDP, as libra.test_udp asks.
        void UdpLoop()
        {
            while (running)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                byte[] request;
                try { request = udp.Receive(ref from); }
                catch (Exception) { continue; }
                List<byte> reply = new List<byte>();
                lock (Registers)
                {
                    // A UDP request for any function other than 4 gets no reply here, whereas a
                    // Modbus TCP server would send an exception response.
                    if (request.Length < 12 || request[7] != 4 || request[6] != Registers[AddressRegister]) continue;
                    int start = request[8] << 8 | request[9], count = request[10] << 8 | request[11];
                    reply.AddRange(new byte[] { request[0], request[1], 0, 0, (byte)((3 + 2 * count) >> 8), (byte)(3 + 2 * count),
                        request[6], 4, (byte)(2 * count) });
                    AddRegisters(reply, start, count);
                }
                udp.Send(reply.ToArray(), reply.Count, from);
                Console.WriteLine("UDP: адрес " + request[6] + ", функция 4, с " + (request[8] << 8 | request[9]));
            }
        }

        static ushort Crc(byte[] data, int length)
        {
            int crc = 0xFFFF;
            foreach (byte b in new ArraySegment<byte>(data, 0, length))
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                    crc = (crc >> 1) ^ ((crc & 1) * 0xA001);
            }
            return (ushort)crc;
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.WriteLine("Использование: DeviceStub.exe <последовательный порт> <порт UDP> <файл регистров>");
                return;
            }
            Device device = new Device(args[2]);
            device.Start(args[0], int.Parse(args[1]));
            Console.WriteLine("Устройство отвечает на " + args[0] + " и UDP 127.0.0.1:" + args[1]);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                try { device.Set(line); }
                catch (Exception ex) { Console.WriteLine(ex.Message); }
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
