/*
 * Holds one device's configuration in memory and moves it over Modbus: 80 channels, each with its
 * own array filled from one shared parameter table, plus a network block. readnetinfo and
 * writenetinfo move the network block at register 256 in one batch whose size depends on MAP110,
 * which read_type sets from register 0. readall and readcanal loop over readparam, which fetches
 * one parameter, cuts out its bit field and turns the raw value into display text; writeparam goes
 * the other way and merges bit fields into the current register before writing. Per-channel calls
 * address the device at NetConfig.mbadr, so the network block must be read (or set) first.
 * Failures return false with a message left in state, and readall appends collected messages to
 * logs.txt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SGM130_Configurator
{
    /// <summary>
    /// Callers read and write the public fields directly; state carries the last message, set by
    /// failing operations and by readnetinfo on success.
    /// </summary>
    public class sgm130
    {
        public string proshivka; //версия прошивки
        public bool connection; //статус подключения (true - подключен)
        public byte type_con=0; //тип подключения 0- по rs, 1- по сети
        /// <summary>
        /// Entries stay null until the parameterised constructor or refresh_params fills them, so
        /// one of those must run before any read or write.
        /// </summary>
        public Chanal[] chanals = new Chanal[80]; //параметры канала
        public long zavodnumber; //заводской никомер
        /// <summary>
        /// Lookup tables used to turn raw register values into text in readparam and text back into
        /// register values in writeparam.
        /// </summary>
        libarrays arrlib = new libarrays();

        public string osninfo;
        /// <summary>
        /// Messages from failed channels, cleared at the start of each readall.
        /// </summary>
        List<string> logs = new List<string>();
        /// <summary>
        /// Marks channels that readall found present; readdynparam reads only these, and all are
        /// false until readall runs.
        /// </summary>
        bool[] activeOutChanal = new bool[80];

        public string[] arTModule = { "откл.", "СГМ11X", "XCD", "XNX", "Optima", "ДГС 210 мод 2", "ДГС 230 мод 2", "УПЭС-50", "ДГС 210", "ДГС Смарт", "ДГС RF" };
        //вид сгм
        public bool MAP110; //признак подключенного МАП110 (true- СГМ130); false - СИГМА130
        public Net_config NetConfig;
        /// <summary>
        /// Last status or error text; each failing call overwrites it, so read it right after the
        /// call that returned false.
        /// </summary>
        public string state;
        //для внешнего модуля 240 и 241
        public ushort[] arNModule = { 0, 110, 10, 11, 12, 210, 230, 50, 211, 232, 240 };
        //------------------------------
        public sgm130()
        {
        }
        /// <summary>
        /// Copies the first parametr_count entries of parametrs into a new array per channel;
        /// parametrs must hold at least that many entries or the copy throws
        /// IndexOutOfRangeException.
        /// </summary>
        public sgm130(int parametr_count, Param_of_canal[] parametrs)
        {
            // chanals always has 80 entries, so this loop covers all 80 channels.
            for (int i = 0; i < chanals.Count(); i++)
            {
                chanals[i] = new Chanal();
                chanals[i].Parametrs = new Param_of_canal[parametr_count];
                for (int j = 0; j < parametr_count; j++)
                    chanals[i].Parametrs[j] = parametrs[j];
            }
        }
        ~sgm130()
        {
        }
        /// <summary>
        /// Rebuilds all 80 channels from a new parameter table in the same way as the constructor,
        /// dropping any values read earlier.
        /// </summary>
        public void refresh_params(int parametr_count, Param_of_canal[] parametrs)
        {
            for (int i = 0; i < chanals.Count(); i++)
            {
                chanals[i] = new Chanal();
                chanals[i].Parametrs = new Param_of_canal[parametr_count];
                for (int j = 0; j < parametr_count; j++)
                    chanals[i].Parametrs[j] = parametrs[j];
            }
        }
        //функция чтения сетевого конфига
        public bool readnetinfo(Modbus.modbus MB,byte adr)
        {
            // The three address arrays are replaced on every call, before the port or connection
            // type is checked, so earlier address bytes are lost even when the read fails.
            NetConfig.lan_adr = new byte[4];
            NetConfig.netmask = new byte[4];
            NetConfig.gateway = new byte[4];
            // Only serial connection (type_con 0) is handled; any other type returns false and
            // leaves state unchanged.
            if (type_con == 0)
            {
                try
                {
                    if (MB.sp.IsOpen)
                    {
                        short[] rez_arr = new short[13];
                        // A non-MAP110 device returns 13 registers from 256; a MAP110 returns 4,
                        // so rez_arr[4..12] stay zero and the address, mask, gateway and ports
                        // come out as zeros.
                        if (!MAP110)
                            MB.SendFc3(adr, 256, 13, ref rez_arr, 3, "Сетевые параметры");
                        else MB.SendFc3(adr, 256, 4, ref rez_arr, 3, "Сетевые параметры");
                        NetConfig.baudrate = (byte)rez_arr[0];
                        NetConfig.mbadr = (byte)rez_arr[1];
                        NetConfig.statusPorts = (byte)rez_arr[2];
                        NetConfig.conCOM2 = (byte)rez_arr[3];
                        // Each address spans two registers, high byte first: registers 0xC0A8 and
                        // 0x0101 give 192.168.1.1.
                        NetConfig.lan_adr[0] = (byte)(rez_arr[4] >> 8); NetConfig.lan_adr[1] = (byte)rez_arr[4];
                        NetConfig.lan_adr[2] = (byte)(rez_arr[5] >> 8); NetConfig.lan_adr[3] = (byte)rez_arr[5];
                        NetConfig.netmask[0] = (byte)(rez_arr[6] >> 8); NetConfig.netmask[1] = (byte)rez_arr[6];
                        NetConfig.netmask[2] = (byte)(rez_arr[7] >> 8); NetConfig.netmask[3] = (byte)rez_arr[7];
                        NetConfig.gateway[0] = (byte)(rez_arr[8] >> 8); NetConfig.gateway[1] = (byte)rez_arr[8];
                        NetConfig.gateway[2] = (byte)(rez_arr[9] >> 8); NetConfig.gateway[3] = (byte)rez_arr[9];
                        NetConfig.http_port = (ushort)rez_arr[10];
                        NetConfig.tcpport = rez_arr[11];
                        NetConfig.udpport = rez_arr[12];
                    }
                    else { state = "Ошибка чтения сетевых настроек. Порт закрыт";  return false; }
                }
                catch (Exception ex) { state = ("Ошибка чтения сетевых настроек:" + ex.ToString()); return false; }
                // A zero baudrate is reported as empty parameters yet still returns true, so
                // callers must look at state or NetConfig to tell an empty read from a good one.
                if (NetConfig.baudrate > 0)
                    state = "Сетевые настройки успешно считаны с устройства " + NetConfig.mbadr;
                else state = "Пустые параметры. Проверьте параметры подключения ";
                return true;
            }
            else { return false; }
        }
        //Функция чтения параметра из Устройства
        private bool readparam(byte nChanal, byte nNumParam, Modbus.modbus MB)
        {
            //чтение одного параметра для одного канала(СГМ)
            if (MB.sp.IsOpen)
            {
                //сформировать запрос
                byte discret;
                //если конец строки, то значения нет
                short[] rez_arr = new short[2];
                // RegRead is the parameter's base register; zero marks a parameter with no
                // register, which gets the text "0" and succeeds without bus traffic.
                ushort adrVal = chanals[nChanal].Parametrs[nNumParam].RegRead;
                if (adrVal == 0) { chanals[nChanal].Parametrs[nNumParam].textvalue = "0"; return true; }
                // Channels are laid out at a fixed stride: RegRead 1000 with Count_in_canal 9
                // gives register 1027 for channel 3.
                adrVal += (ushort)(chanals[nChanal].Parametrs[nNumParam].Count_in_canal * nChanal);
                // A BMstart of 175 switches to a per-channel group read through SendFc25 keyed by
                // GroupReg, and adrVal is not used for it.
                if (chanals[nChanal].Parametrs[nNumParam].BMstart == 175)
                {
                    if (!MB.SendFc25(NetConfig.mbadr, nChanal, chanals[nChanal].Parametrs[nNumParam].GroupReg, ref rez_arr, chanals[nChanal].Parametrs[nNumParam].NameField))
                    {
                        // The message uses a 1-based channel number.
                        state = "Канал " + (nChanal + 1) + ": " + MB.modbusStatus;
                        return false;
                    }
                }
                else
                if (!MB.SendFc3(NetConfig.mbadr, adrVal, 2, ref rez_arr, 4, chanals[nChanal].Parametrs[nNumParam].NameField))
                {
                    state = "Канал " + (nChanal + 1) + ": " + MB.modbusStatus;
                    return false;
                }
                string rez = "";
                // The left shift drops bits above the field and the right shift drops bits below
                // it, right-aligning the field: BMstart 4, BMlen 3 and register 0x00F0 give 0xE000
                // after the left shift and 7 after the right shift.
                UInt16 val0_mask = (UInt16)rez_arr[0];
                if (chanals[nChanal].Parametrs[nNumParam].BMlen > 0)
                {
                    val0_mask <<= (16 - chanals[nChanal].Parametrs[nNumParam].BMstart - chanals[nChanal].Parametrs[nNumParam].BMlen);
                    val0_mask >>= (16 - chanals[nChanal].Parametrs[nNumParam].BMlen);
                    rez_arr[0] = (short)val0_mask;
                }
                //преобразование из читаемого формата Modbus в удобочитаемый формат
                switch (chanals[nChanal].Parametrs[nNumParam].enumVal)
                {
                    case arval.None:
                        discret = chanals[nChanal].Parametrs[nNumParam].discret;
                        // discret is the number of decimal places: 1 turns raw 253 into "25.3", 0
                        // shows the integer, and other values divide by 10^discret and show two
                        // decimals, so discret 3 turns raw 1500 into "1.50"; formatting follows
                        // the current culture.
                        if (discret == 1) rez = ((double)rez_arr[0] / 10).ToString("F1");
                        else if (discret == 0) rez = rez_arr[0].ToString();
                        else
                        {
                            rez = (rez_arr[0] / Math.Pow(10, discret)).ToString("F2");
                        }
                        break;
                    case arval.ADC:
                        // The Signed setting picks how ADC values are shown: raw -1 appears as
                        // 65535 when unsigned.
                        if (Properties.Settings.Default.Signed)
                            rez = rez_arr[0].ToString();
                        else
                            rez = SignToUnsign(rez_arr[0]).ToString();
                        break;
                    case arval.AvrAbort:
                        // Lookup cases index a table with the raw value as ushort; a value past
                        // the table's end throws IndexOutOfRangeException out of readparam, since
                        // only the two module cases catch it.
                        rez = arrlib.arRAvr[(ushort)rez_arr[0]];
                        break;
                    case arval.GazType:
                        rez = arrlib.arTypeGaz[(ushort)rez_arr[0]];
                        break;
                    case arval.Status:
                        // Each of the 16 set bits adds one line from the status table matching
                        // MAP110: 0x0005 gives entries 0 and 2.
                        for (int i = 0; i < 16; i++)
                        {
                            if ((rez_arr[0] & (1 << i)) > 0) {
                                if(MAP110)
                                    rez += arrlib.arBStatusMAP[i] + "\n";
                                else
                                    rez += arrlib.arBStatus130[i] + "\n";
                            }
                        }
                        break;
                    case arval.UnitIzm:
                        rez = arrlib.arUnit[(ushort)rez_arr[0]];
                        break;
                    case arval.Arhivate:
                        rez = arrlib.arArhivate[(ushort)rez_arr[0]];
                        break;
                    case arval.BaudRate:
                        rez = arrlib.arBaudRate[(ushort)rez_arr[0]];
                        break;
                    case arval.Gist_Zad:
                        // The register holds two bytes, each in tenths: 0x0A14 becomes "1; 2", and
                        // writeparam packs the same form back.
                        rez = rez_arr[0].ToString("X4");
                        rez = (((float)Convert.ToByte(rez.Substring(0, 2), 16)) / 10) + "; " + (((float)Convert.ToByte(rez.Substring(2, 2), 16)) / 10);

                        break;
                    case arval.TypeModule:
                        // An out-of-range code is swallowed, leaving rez empty, so textvalue
                        // becomes "".
                        try
                        {
                            rez = arrlib.arTModule[(ushort)rez_arr[0]];
                        }
                        catch { }
                        break;
                    case arval.TypeMAPModule:
                        try
                        {
                            // arIndexTInModule maps device codes to positions in arTInModule;
                            // codes not listed show as "откл.".
                            int ind = Array.IndexOf(arrlib.arIndexTInModule, (int)rez_arr[0]);
                            if (ind >= 0)
                                rez = arrlib.arTInModule[ind];
                            else rez = "откл.";
                        }
                        catch { }
                        break;
                    case arval.Zavod:
                        // Shows the two registers as hex, second register first: {0x1234, 0x0056}
                        // gives "00561234".
                        rez = rez_arr[1].ToString("X4") + rez_arr[0].ToString("X4");
                        break;
                    case arval.NetOfMAP:
                        rez = rez_arr[1].ToString();
                        break;
                }
                // enumVal values without a case above store an empty string.
                chanals[nChanal].Parametrs[nNumParam].textvalue = rez;
                    return true;
            }
            else
            {
                // This message uses the 0-based channel index.
                state = "Ошибка чтения параметра " + chanals[nChanal].Parametrs[nNumParam].NameField + " . Канала " + nChanal.ToString() + " : Порт закрыт";
                return false;
            }
        }
        //функция чтения параметра канала
        //возвращяет статус : true- если считаны все параметры , false- из за ошибки
        public bool readcanal(byte nChanal, Modbus.modbus MB, int limitter)
        {
            //чтение всех параметров для одного канала
            for (int i = 0; i < chanals[0].Parametrs.Count() - limitter; i++)
            {
                // Reads parameters 0 through Count minus limitter minus 1 in order and stops at
                // the first failure, leaving later textvalues as they were; the count comes from
                // channel 0, since all channels share one table length.
                if (!readparam(nChanal, (byte)i, MB)) return false;
            }
            return true;
        }
        public bool test_chanal(byte nChanal, Modbus.modbus MB,byte index)
        {
            //происходит чтение только 1 параметра из выделенного пула параметров (СГМ или МАП)
            readparam(nChanal, index, MB);
            // The channel counts as present unless the probed parameter reads "откл."; readparam's
            // own result is not used, so the decision rests on whatever textvalue holds
            // afterwards.
            if (chanals[nChanal].Parametrs[index].textvalue != "откл.") return true;
            else return false;
        }
        //функция чтения всех параметров каналов 
        public bool readall(Modbus.modbus MB, int limitter)
        {
            logs.Clear();
            byte tIndex = 0;
            // Finds the external-module type parameter by its name in channel 0; if none matches,
            // tIndex stays 0 and parameter 0 is probed.
            for (int i = 0; i < chanals[0].Parametrs.Count() - limitter; i++)
            {
                if (chanals[0].Parametrs[i].NameField == "Тип внешн. модуля")
                {
                    tIndex = (byte)i;
                    break;
                }
            }
            // St_chn and End_chn are a 1-based inclusive range: St_chn 1 and End_chn 80 visit
            // indexes 0 through 79.
            for (int i = Properties.Settings.Default.St_chn - 1; i < Properties.Settings.Default.End_chn; i++)
            {
                // Channels from index 8 up are probed first and fully read only when present.
                if (i > 7)
                {
                    if (test_chanal((byte)i, MB, tIndex))
                    {
                        activeOutChanal[i] = true;
                        if (!readcanal((byte)i, MB, limitter))
                            logs.Add(state);
                    }
                    else activeOutChanal[i] = false;
                }
                else
                {
                    if (!readcanal((byte)i, MB, limitter))
                        logs.Add(state);
                    // Channels 0 to 7 are marked active even when their read failed.
                    activeOutChanal[i] = true;
                }

            }
            // Reading continues past failed channels; any collected messages are appended with a
            // timestamp to logs.txt in the working directory and the method returns false.
            if (logs.Count > 0)
            {
                logs.Add("---Конец записи от:" + DateTime.Now.ToString() + " ---");
                System.IO.File.AppendAllLines("logs.txt", logs.ToArray());
                return false;
            }
            else return true;
        }
        public bool readdynparam(byte nCount, Modbus.modbus MB)
        {
            // Re-reads parameters 1 to nCount-1, skipping parameter 0, on channels marked active
            // by the last readall, and aborts at the first failed read.
            for (int i = Properties.Settings.Default.St_chn - 1; i < Properties.Settings.Default.End_chn; i++)
            {
                for (int j = 1; j < nCount; j++)
                    if (activeOutChanal[i])
                        if (!readparam((byte)i, (byte)j, MB))
                            return false;
            }
            return true;
        }
        //функция чтения тока со второго датчика
        public void readTok(ref short ACP, ref float Tok, byte Channel, Modbus.modbus MB)
        {
            short[] val = new short[2];
            // Registers sit at a stride of 9 per channel: channel 2 reads 2022 and then 2023.
            MB.SendFc3(NetConfig.mbadr, (ushort)(2004 + 9 * Channel), 1, ref val, 3, "АЦП");
            ACP = val[0];
            MB.SendFc3(NetConfig.mbadr, (ushort)(2005 + 9 * Channel), 1, ref val, 3, "Ток, мА");
            // The raw register is scaled by 0.001: raw 12000 gives 12.0.
            Tok = (float)(val[0] * 0.001);
        }
        //функция фр чтения версии платы МК
        public string Read_version(Modbus.modbus MB)
        {
            string[] dev_info = new string[5];
            // The third string returned by read_id_device is kept as proshivka and also returned.
            MB.read_id_device(NetConfig.mbadr, 14, 1, 2, ref dev_info);
            proshivka = dev_info[2];
            return dev_info[2];
        }
        public void read_type(Modbus.modbus MB, bool with_delay)
        {
            short[] rez_arr = new short[2];
            // The optional 100 ms pause comes before reading register 0; either of two fixed
            // values sets MAP110 and any other value clears it.
            if (with_delay) Thread.Sleep(100);
            MB.SendFc3(NetConfig.mbadr, 0, 1, ref rez_arr, 3, "");
            if (rez_arr[0] == 4112 || rez_arr[0] == 4352) MAP110 = true;
            else MAP110 = false;
        }
        //функция записи сетевого конфига
        public bool writenetinfo(Modbus.modbus MB,byte adr)
        {
            // Serial only, as in readnetinfo; the write goes to adr, while later calls use
            // whatever NetConfig.mbadr now holds.
            if (type_con == 0)
            {
                try
                {
                    if (MB.sp.IsOpen)
                    {
                        short[] rez_arr = new short[13];
                        bool written;
                        if (!MAP110)
                        {
                            rez_arr[0] = NetConfig.baudrate;
                            rez_arr[1] = NetConfig.mbadr;
                            rez_arr[2] = NetConfig.statusPorts;
                            rez_arr[3] = NetConfig.conCOM2;
                            rez_arr[4] = (short)(NetConfig.lan_adr[0] << 8); rez_arr[4] |= NetConfig.lan_adr[1];
                            rez_arr[5] = (short)(NetConfig.lan_adr[2] << 8); rez_arr[5] |= NetConfig.lan_adr[3];
                            rez_arr[6] = (short)(NetConfig.netmask[0] << 8); rez_arr[6] |= NetConfig.netmask[1];
                            rez_arr[7] = (short)(NetConfig.netmask[2] << 8); rez_arr[7] |= NetConfig.netmask[3];
                            rez_arr[8] = (short)(NetConfig.gateway[0] << 8); rez_arr[8] |= NetConfig.gateway[1];
                            rez_arr[9] = (short)(NetConfig.gateway[2] << 8); rez_arr[9] |= NetConfig.gateway[3];
                            // Ports above 32767 turn negative in the short cast but keep their
                            // bits on the wire.
                            rez_arr[10] = (short)NetConfig.http_port;
                            rez_arr[11] = (short)NetConfig.tcpport;
                            rez_arr[12] = (short)NetConfig.udpport;
                            written = MB.SendFc16(adr, 256, 13, rez_arr, "Сетевые настройки");
                        }
                        else
                        {
                            // A MAP110 receives only baudrate and mbadr, two registers from 256.
                            rez_arr[0] = NetConfig.baudrate;
                            rez_arr[1] = NetConfig.mbadr;
                            written = MB.SendFc16(adr, 256, 2, rez_arr, "Сетевые настройки");
                        }
                        if (!written) { state = "Ошибка записи сетевых настроек." + MB.modbusStatus; return false; }
                    }
                    else { state = "Ошибка записи сетевых настроек. Порт закрыт"; return false; }
                }
                catch (Exception ex) { state = ("Ошибка записи сетевых настроек:" + ex.ToString()); return false; }
                return true;
 
            }
            else { return false; }
        }
        
        //функция отправки сообщения на предмет записи одного параметра для одного канала
        public bool writeparam(byte nChanal, byte nParam, Modbus.modbus MB, string textValue)
        {

            // Text is converted before the port is checked, so bad input throws FormatException or
            // OverflowException out of writeparam rather than returning false.
            int discret = 0;
            short[] rez = new short[2];
            switch (chanals[nChanal].Parametrs[nParam].enumVal)
            {
                case arval.None:
                    discret = chanals[nChanal].Parametrs[nParam].discret;//количество знаков после запятой
                    // Scales by 10^discret: "25.3" with discret 1 becomes 253, and extra decimals
                    // are cut off by the cast.
                    rez[0] = (short)(decimal.Parse(textValue) * (decimal)Math.Pow(10, discret));
                    break;
                case arval.ADC:
                    if (Properties.Settings.Default.Signed)
                        rez[0] = Int16.Parse(textValue);
                    else
                        rez[0] = UnsignToSign(UInt16.Parse(textValue));
                    break;
                case arval.AvrAbort:
                    // Lookup cases store the index of an exact text match; text not in the table
                    // gives -1.
                    rez[0] = (short)Array.IndexOf(arrlib.arRAvr, textValue, 0, arrlib.arRAvr.Length);
                    break;
                case arval.GazType:
                    rez[0] = (short)Array.IndexOf(arrlib.arTypeGaz, textValue, 0, arrlib.arTypeGaz.Length);
                    break;
                case arval.UnitIzm:
                    rez[0] = (short)Array.IndexOf(arrlib.arUnit, textValue, 0, arrlib.arUnit.Length);
                    break;
                case arval.Arhivate:
                    rez[0] = (short)Array.IndexOf(arrlib.arArhivate, textValue, 0, arrlib.arArhivate.Length);
                    break;
                case arval.TypeModule:
                    rez[0] = (short)Array.IndexOf(arrlib.arTModule, textValue, 0, arrlib.arTModule.Length);
                    break;
                case arval.BaudRate:
                    rez[0] = (short)Array.IndexOf(arrlib.arBaudRate, textValue, 0, arrlib.arBaudRate.Length);
                    break;
                case arval.Gist_Zad:
                    string[] vals = textValue.Split(';');
                    // "1.0;2.0" becomes (10 << 8) | 20 = 0x0A14, the form readparam decodes.
                    rez[0] = (short)((int)(decimal.Parse(vals[0]) * 10) << 8);
                    rez[0] |= (short)(int)(decimal.Parse(vals[1]) * 10);
                    break;
                case arval.NetOfMAP:
                    discret = chanals[nChanal].Parametrs[nParam].discret;//количество знаков после запятой
                    // enumVal values without a case here leave rez[0] at zero, and that zero is
                    // written.
                    rez[0] = Int16.Parse(textValue); 
                    break;
            }
            if (MB.sp.IsOpen)
            {
                //если параметр выбран в побитовую маску, то сначала чтение битов, затем наложение маски, затем запись
                if (chanals[nChanal].Parametrs[nParam].BMlen > 0)
                {
                    short[] old_arr = new short[2];
                    // Reads the current register at the same address readparam uses, so the field
                    // can be replaced without touching neighbouring bits.
                    if (MB.SendFc3(NetConfig.mbadr, (ushort)(chanals[nChanal].Parametrs[nParam].RegRead + nChanal * chanals[nChanal].Parametrs[nParam].Count_in_canal), 1, ref old_arr, 4, chanals[nChanal].Parametrs[nParam].NameField))
                    {
                        short mask = 0;
                        byte j = 0;
                        while (j < chanals[nChanal].Parametrs[nParam].BMlen)
                        {
                            // Builds BMlen low one-bits: BMlen 3 gives 0x0007.
                            mask += (short)Math.Pow(2, j);
                            j++;
                        }
                        mask <<= chanals[nChanal].Parametrs[nParam].BMstart;
                        old_arr[0] &= (short)(~mask);
                        // Clears the field and inserts the new value: BMstart 4, BMlen 3, old
                        // 0x00F5 and value 2 give 0x00A5; the value is shifted unmasked, so it
                        // must fit in BMlen bits.
                        old_arr[0] |= (short)(rez[0] << chanals[nChanal].Parametrs[nParam].BMstart);
                        rez[0] = old_arr[0];
                    }
                    else
                    { state = "Ошибка записи параметра " + chanals[nChanal].Parametrs[nParam].NameField + ". Ошибка при наложении битовой маски:" + MB.modbusStatus; return false; }

                }
                // The write goes through SendFc33 by channel, GroupReg and Offset as a single
                // register, not to the RegRead address.
                if (MB.SendFc33(NetConfig.mbadr, nChanal, chanals[nChanal].Parametrs[nParam].GroupReg, chanals[nChanal].Parametrs[nParam].Offset, 1,
                    rez, chanals[nChanal].Parametrs[nParam].NameField))
                { return true; }
                else
                {
                    state = "Ошибка записи параметра " + chanals[nChanal].Parametrs[nParam].NameField + "." + MB.modbusStatus;
                    return false;
                }
            }
            else
            {
                state = "Ошибка записи параметра " + chanals[nChanal].Parametrs[nParam].NameField + ". Порт закрыт";
                return false;
            }
        }
        private ushort SignToUnsign(short val)
        {
            // Reinterprets the same 16 bits: -1 becomes 65535.
            return BitConverter.ToUInt16(BitConverter.GetBytes(val), 0);
        }
        private short UnsignToSign(ushort val)
        {
            // Reverse reinterpretation: 40000 becomes -25536.
            return BitConverter.ToInt16(BitConverter.GetBytes(val), 0);
        }
    }
}
