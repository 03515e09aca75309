/*
 * Acts as a Modbus RTU master over the public SerialPort sp, which the caller must configure and
 * open. Each public request builds a frame and then goes through Send, Receive and Check: Send
 * appends the CRC and writes, Receive reads an exact byte count, and Check compares address,
 * function and CRC. Most requests use Query with a reply length known in advance. read_id_device
 * instead reads its variable-length reply in pieces. Every outcome, success or failure, overwrites
 * modbusStatus with the operation name and a result text.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text;

namespace Modbus
{
    /// <summary>
    /// Modbus RTU master on a serial port. Each call writes one frame with its CRC, reads the
    /// reply of the length it expects, checks address, function and CRC, and tells in
    /// modbusStatus what happened.
    /// </summary>
    public class modbus
    {
        /// <summary>
        /// Only the timeouts are set here, so port name, baud rate and Open are up to the caller.
        /// </summary>
        public SerialPort sp = new SerialPort();
        public string modbusStatus;

        public modbus()
        {
            // Each sp.Read in Receive waits at most 500 ms, so a silent or truncated reply fails
            // after that much quiet.
            sp.ReadTimeout = 500;
            sp.WriteTimeout = 500;
        }

        //чтение регистров: функция 3 (holding) или 4 (input)
        public bool SendFc3(byte address, ushort start, ushort registers, ref short[] values, byte function, string name)
        {
            // Start and count are sent big-endian. The expected reply is address, function, byte
            // count, 2 bytes per register and 2 CRC bytes, so 10 registers give 25 bytes. values
            // must hold at least that many registers and is filled in place.
            byte[] reply = Query(new byte[] { address, function, (byte)(start >> 8), (byte)start, (byte)(registers >> 8), (byte)registers },
                5 + 2 * registers, name);
            if (reply == null) return false;
            GetRegisters(reply, 3, values, registers);
            return true;
        }

        //запись регистров: функция 16
        public bool SendFc16(byte address, ushort start, ushort registers, short[] values, string name)
        {
            // The layout is 6 header bytes, a byte count, then the data. The 8-byte reply is only
            // checked for address, function and CRC.
            byte[] frame = new byte[7 + 2 * registers];
            frame[0] = address; frame[1] = 16;
            frame[2] = (byte)(start >> 8); frame[3] = (byte)start;
            frame[4] = (byte)(registers >> 8); frame[5] = (byte)registers;
            frame[6] = (byte)(2 * registers);
            PutRegisters(frame, 7, values, registers);
            return Query(frame, 8, name) != null;
        }

        //чтение двух регистров группы канала: функция 25
        public bool SendFc25(byte address, byte channel, byte group, ref short[] values, string name)
        {
            // The 9-byte reply is address, function, byte count, two registers and the CRC. The
            // data starts at offset 3.
            byte[] reply = Query(new byte[] { address, 25, channel, group }, 9, name);
            if (reply == null) return false;
            GetRegisters(reply, 3, values, 2);
            return true;
        }

        //запись регистров группы канала со смещения: функция 33
        public bool SendFc33(byte address, byte channel, byte group, byte offset, byte count, short[] values, string name)
        {
            // Same layout as function 16, but channel, group, offset and count are single bytes.
            byte[] frame = new byte[7 + 2 * count];
            frame[0] = address; frame[1] = 33;
            frame[2] = channel; frame[3] = group; frame[4] = offset; frame[5] = count;
            frame[6] = (byte)(2 * count);
            PutRegisters(frame, 7, values, count);
            return Query(frame, 8, name) != null;
        }

        //чтение идентификации устройства: функция 43, values[id] - текст объекта id
        public bool read_id_device(byte address, byte mei, byte code, byte objectId, ref string[] values)
        {
            string name = "Идентификация устройства";
            byte[] frame = { address, 43, mei, code, objectId };
            if (!Send(frame, name)) return false;
            List<byte> reply = new List<byte>();
            // The first 8 bytes are the fixed header, and byte 7 holds the number of objects that
            // follow.
            if (!Receive(reply, 8, name)) return false;
            for (int k = 0; k < reply[7]; k++)
                if (!Receive(reply, 2, name) || !Receive(reply, reply[reply.Count - 1], name)) return false;
            // The CRC is read last, and only then is the whole reply checked.
            if (!Receive(reply, 2, name) || !Check(reply.ToArray(), frame, name)) return false;
            // Walks the objects from offset 8, moving 2 plus the length each step. An object with
            // id 0 and length 3 moves pos from 8 to 13. Ids outside values are skipped.
            for (int k = 0, pos = 8; k < reply[7]; k++, pos += 2 + reply[pos + 1])
                if (reply[pos] < values.Length)
                    values[reply[pos]] = Encoding.ASCII.GetString(reply.ToArray(), pos + 2, reply[pos + 1]);
            return true;
        }

        //запрос и ответ известной длины; null - если ответа нет или он неверен
        private byte[] Query(byte[] frame, int length, string name)
        {
            List<byte> reply = new List<byte>();
            // Evaluation short-circuits, so the first step that fails leaves its own text in
            // modbusStatus.
            if (!Send(frame, name) || !Receive(reply, length, name) || !Check(reply.ToArray(), frame, name)) return null;
            return reply.ToArray();
        }

        private bool Send(byte[] frame, string name)
        {
            if (!sp.IsOpen)
            {
                modbusStatus = name + ": порт закрыт";
                return false;
            }
            // The CRC goes out low byte first.
            ushort crc = CRC(frame, frame.Length);
            byte[] data = new byte[frame.Length + 2];
            frame.CopyTo(data, 0);
            data[frame.Length] = (byte)crc;
            data[frame.Length + 1] = (byte)(crc >> 8);
            // Stale input is dropped so bytes left from an earlier exchange are not read as this
            // reply.
            sp.DiscardInBuffer();
            sp.Write(data, 0, data.Length);
            return true;
        }

        /// <summary>
        /// Loops because Read can return fewer bytes than asked for. On timeout, the bytes read so
        /// far are not added to reply.
        /// </summary>
        private bool Receive(List<byte> reply, int count, string name)
        {
            byte[] buf = new byte[count];
            int got = 0;
            try
            {
                while (got < count)
                    got += sp.Read(buf, got, count - got);
            }
            catch (TimeoutException)
            {
                // Reports "no reply" only when nothing at all has arrived for this request,
                // counting earlier pieces.
                modbusStatus = name + (reply.Count + got == 0 ? ": нет ответа" : ": неполный ответ");
                return false;
            }
            reply.AddRange(buf);
            return true;
        }

        private bool Check(byte[] reply, byte[] frame, string name)
        {
            if (reply[0] != frame[0] || reply[1] != frame[1])
                modbusStatus = name + ": ответ не на этот запрос";
            else if (CRC(reply, reply.Length - 2) != (reply[reply.Length - 2] | reply[reply.Length - 1] << 8))
                modbusStatus = name + ": ошибка CRC";
            else
            {
                modbusStatus = name + ": успешно";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Each register is a big-endian byte pair. For example, 0x12,0x34 gives 0x1234 and
        /// 0xFF,0xFE gives -2.
        /// </summary>
        private static void GetRegisters(byte[] data, int pos, short[] values, int registers)
        {
            for (int i = 0; i < registers; i++)
                values[i] = (short)(data[pos + 2 * i] << 8 | data[pos + 2 * i + 1]);
        }

        private static void PutRegisters(byte[] data, int pos, short[] values, int registers)
        {
            for (int i = 0; i < registers; i++)
            {
                data[pos + 2 * i] = (byte)(values[i] >> 8);
                data[pos + 2 * i + 1] = (byte)values[i];
            }
        }

        //CRC-16/MODBUS
        private static ushort CRC(byte[] data, int length)
        {
            // Starts at 0xFFFF and shifts right, applying 0xA001 whenever a 1 bit drops out. Both
            // the sending and checking paths use this same routine.
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
            }
            return crc;
        }
    }
}
