/*
 * Lets a user configure one device over Modbus on a serial port and view its per-channel
 * parameters in a grid. Connecting opens the port and calls read_type. It then passes either
 * poolSGM or poolMAP to the device, depending on MAP110, and rebuilds the grid columns from
 * channel 0's parameter list. The single sgm130 object holds every value: reads, the poll timer
 * and cell edits update it, and ShowChannels copies it into the grid. Grid row r stands for
 * zero-based channel St_chn - 1 + r from Settings, a mapping that ShowChannels,
 * dgvChannels_CellEndEdit and btnTok_Click must share.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using Libra;
using Modbus;
using SGM130_Configurator.Properties;

namespace SGM130_Configurator
{
    public partial class MainForm : Form
    {
        //пулы параметров канала; первые четыре опрашиваются (nCount 4)
        public static readonly Param_of_canal[] poolSGM = {
            new Param_of_canal(true, "Тип внешн. модуля", 1000, 1, 0, 20, arval.TypeModule, 0, 0, 0),
            new Param_of_canal("Концентрация", 1001, 20, arval.None, 2),
            new Param_of_canal("Статус", 1002, 20, arval.Status, 0),
            new Param_of_canal("АЦП", 1003, 20, arval.ADC, 0),
            new Param_of_canal(true, "Тип газа", 1004, 1, 4, 20, arval.GazType, 0, 0, 0),
            new Param_of_canal(true, "Ед. изм.", 1005, 1, 5, 20, arval.UnitIzm, 0, 0, 0),
            new Param_of_canal(true, "Порог 1", 1006, 1, 6, 20, arval.None, 0, 0, 1),
            new Param_of_canal(true, "Порог 2", 1007, 1, 7, 20, arval.None, 0, 0, 1),
            new Param_of_canal(true, "Гистерезис; задержка", 1008, 1, 8, 20, arval.Gist_Zad, 0, 0, 0),
            new Param_of_canal(true, "Сброс аварии", 1009, 1, 9, 20, arval.AvrAbort, 0, 1, 0),
            new Param_of_canal(true, "Архивация", 1009, 1, 9, 20, arval.Arhivate, 1, 2, 0),
            new Param_of_canal(false, "Заводской номер", 3000, 3, 0, 20, arval.Zavod, 175, 0, 0) };
        /// <summary>
        /// Entries 1..5 are taken from poolSGM, so both pools list the module type, concentration,
        /// status and ADC in positions 0..3. This keeps the nCount polling window pointing at the
        /// same readings for either device.
        /// </summary>
        public static readonly Param_of_canal[] poolMAP = {
            new Param_of_canal("Тип внешн. модуля", 1000, 20, arval.TypeMAPModule, 0),
            poolSGM[1], poolSGM[2], poolSGM[3], poolSGM[4], poolSGM[5],
            new Param_of_canal(true, "Скорость обмена", 1010, 1, 10, 20, arval.BaudRate, 0, 0, 0),
            new Param_of_canal(true, "Сетевой адрес", 1011, 1, 12, 20, arval.NetOfMAP, 0, 0, 0) };
        const byte nCount = 4;

        modbus MB = new modbus();
        /// <summary>
        /// The device starts with poolSGM so that the constructor can build grid columns before any
        /// connection; btnConnect_Click may switch it to poolMAP.
        /// </summary>
        sgm130 device = new sgm130(poolSGM.Length, poolSGM);
        libra lib = new libra();
        libarrays arrlib = new libarrays();

        public MainForm()
        {
            InitializeComponent();
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbBaud.Items.AddRange(arrlib.arBaudRate);
            cbBaud.SelectedItem = "9600";
            cbNetBaud.Items.AddRange(arrlib.arBaudRate);
            BuildColumns();
            // Both values are read before either box is set because nudRange_ValueChanged saves
            // nudStart and nudEnd together. Should it run on the first assignment, it would store
            // nudEnd's old value as End_chn before that value is read. A value outside a box's
            // Minimum..Maximum throws here.
            int start = Settings.Default.St_chn, end = Settings.Default.End_chn;
            nudStart.Value = start;
            nudEnd.Value = end;
            chkSigned.Checked = Settings.Default.Signed;
        }

        private void ShowStatus(string text)
        {
            statusLabel.Text = text;
        }

        //подключение: открыть порт, определить вид СГМ, считать версию прошивки
        private void btnConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // The port is opened only once, so a different port name or baud rate takes effect
                // only after Disconnect closes it.
                if (!MB.sp.IsOpen)
                {
                    MB.sp.PortName = cbPort.Text;
                    // An empty or non-numeric baud text throws a FormatException, which is
                    // reported below as a connection error.
                    MB.sp.BaudRate = int.Parse(cbBaud.Text);
                    MB.sp.Open();
                }
                // read_type and Read_version get no address argument, so the address from
                // nudAddress is put into NetConfig.mbadr before they run.
                device.NetConfig.mbadr = (byte)nudAddress.Value;
                device.read_type(MB, false);
                // MAP110 is checked right after read_type. The two pools differ in length (12
                // against 8), so BuildColumns must run again after the switch.
                if (device.MAP110) device.refresh_params(poolMAP.Length, poolMAP);
                else device.refresh_params(poolSGM.Length, poolSGM);
                BuildColumns();
                lblTypeValue.Text = device.MAP110 ? "МАП110" : "СИГМА130";
                lblVersionValue.Text = device.Read_version(MB);
                // The flag is set only after every read above succeeds; an exception leaves it as
                // it was.
                device.connection = true;
                ShowStatus(MB.modbusStatus);
            }
            catch (Exception ex) { ShowStatus("Ошибка подключения: " + ex.Message); }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            // Unchecking goes through chkPoll_CheckedChanged to stop timerPoll before the port
            // closes.
            chkPoll.Checked = false;
            MB.sp.Close();
            device.connection = false;
            ShowStatus("Порт закрыт");
        }

        private void btnNetRead_Click(object sender, EventArgs e)
        {
            try
            {
                if (device.readnetinfo(MB, (byte)nudAddress.Value))
                {
                    Net_config net = device.NetConfig;
                    // baudrate is an index into the arBaudRate list. An index past the list leaves
                    // the box empty (-1) instead of throwing.
                    cbNetBaud.SelectedIndex = net.baudrate < cbNetBaud.Items.Count ? net.baudrate : -1;
                    // A device value outside a NumericUpDown's range throws, which is caught
                    // below; the boxes filled before it keep their new values.
                    nudNetAddress.Value = net.mbadr;
                    nudStatusPorts.Value = net.statusPorts;
                    nudConCOM2.Value = net.conCOM2;
                    tbIP.Text = lib.ABytetoIP(net.lan_adr);
                    tbMask.Text = lib.ABytetoIP(net.netmask);
                    tbGateway.Text = lib.ABytetoIP(net.gateway);
                    nudHttp.Value = net.http_port;
                    nudTcp.Value = net.tcpport;
                    nudUdp.Value = net.udpport;
                }
                ShowStatus(device.state);
            }
            catch (Exception ex) { ShowStatus(ex.Message); }
        }

        private void btnNetWrite_Click(object sender, EventArgs e)
        {
            byte[] ip, mask, gateway;
            // All three addresses are parsed before anything else happens, so a bad entry returns
            // with NetConfig unchanged.
            try
            {
                ip = lib.IPtoAByte(tbIP.Text);
                mask = lib.IPtoAByte(tbMask.Text);
                gateway = lib.IPtoAByte(tbGateway.Text);
            }
            catch (Exception)
            {
                ShowStatus("Неверный IP-адрес, маска или шлюз: нужно четыре числа 0..255 через точку. Ничего не записано");
                return;
            }
            // With no selection, the baud index already in NetConfig is kept.
            if (cbNetBaud.SelectedIndex >= 0) device.NetConfig.baudrate = (byte)cbNetBaud.SelectedIndex;
            device.NetConfig.mbadr = (byte)nudNetAddress.Value;
            device.NetConfig.statusPorts = (byte)nudStatusPorts.Value;
            device.NetConfig.conCOM2 = (byte)nudConCOM2.Value;
            device.NetConfig.lan_adr = ip;
            device.NetConfig.netmask = mask;
            device.NetConfig.gateway = gateway;
            device.NetConfig.http_port = (int)nudHttp.Value;
            device.NetConfig.tcpport = (int)nudTcp.Value;
            device.NetConfig.udpport = (int)nudUdp.Value;
            try
            {
                // The request goes to the current address in nudAddress while NetConfig.mbadr
                // already holds the new one. NetConfig keeps the edited values even when the write
                // fails.
                if (device.writenetinfo(MB, (byte)nudAddress.Value))
                {
                    //устройство теперь отвечает по новому адресу
                    nudAddress.Value = device.NetConfig.mbadr;
                    ShowStatus(MB.modbusStatus);
                }
                else ShowStatus(device.state);
            }
            catch (Exception ex) { ShowStatus(ex.Message); }
        }

        //столбец на каждый параметр пула; редактируемы только записываемые
        private void BuildColumns()
        {
            // Column 0, the channel number, is kept. Clearing the rows makes ShowChannels add a
            // fresh set matching the new columns.
            dgvChannels.Rows.Clear();
            while (dgvChannels.Columns.Count > 1)
                dgvChannels.Columns.RemoveAt(1);
            // Channel 0's list decides the columns, and ShowChannels fills cell j + 1 from
            // parameter j of every channel, so all channels need the same parameter order.
            foreach (Param_of_canal param in device.chanals[0].Parametrs)
                dgvChannels.Columns[dgvChannels.Columns.Add(param.NameField, param.NameField)].ReadOnly = !param.Writeble;
            ShowChannels();
        }

        //строка на каждый канал St_chn..End_chn
        private void ShowChannels()
        {
            // St_chn is 1-based. For example, St_chn 3 and End_chn 10 give first 2 and count 8,
            // showing channels 3..10. St_chn 5 and End_chn 3 give -1, clamped to 0, which leaves
            // an empty grid.
            int first = Settings.Default.St_chn - 1;
            int count = Math.Max(Settings.Default.End_chn - first, 0);
            // Rows are rebuilt only when the count changes, so poll ticks refresh values without
            // losing the current cell or selection.
            if (dgvChannels.Rows.Count != count)
            {
                dgvChannels.Rows.Clear();
                if (count > 0) dgvChannels.Rows.Add(count);
            }
            for (int r = 0; r < count; r++)
            {
                DataGridViewRow row = dgvChannels.Rows[r];
                row.Cells[0].Value = first + r + 1;
                for (int j = 0; j < device.chanals[first + r].Parametrs.Length; j++)
                    if (!row.Cells[j + 1].IsInEditMode)
                        row.Cells[j + 1].Value = device.chanals[first + r].Parametrs[j].textvalue;
            }
            dgvChannels.AutoResizeColumns();
            dgvChannels.AutoResizeRows();
        }

        private void nudRange_ValueChanged(object sender, EventArgs e)
        {
            Settings.Default.St_chn = (int)nudStart.Value;
            Settings.Default.End_chn = (int)nudEnd.Value;
            Settings.Default.Save();
            ShowChannels();
        }

        private void chkSigned_CheckedChanged(object sender, EventArgs e)
        {
            Settings.Default.Signed = chkSigned.Checked;
            Settings.Default.Save();
        }

        private void btnReadAll_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is redrawn below even after a failure, so whatever was read still
                // shows.
                if (device.readall(MB, 0)) ShowStatus("Параметры каналов " + Settings.Default.St_chn + ".." + Settings.Default.End_chn + " считаны");
                else ShowStatus("Ошибки чтения записаны в logs.txt. " + device.state);
            }
            catch (Exception ex) { ShowStatus(ex.Message); }
            ShowChannels();
        }

        private void chkPoll_CheckedChanged(object sender, EventArgs e)
        {
            timerPoll.Enabled = chkPoll.Checked;
        }

        private void timerPoll_Tick(object sender, EventArgs e)
        {
            try
            {
                // Only the first nCount parameters of each channel are read per tick, and the grid
                // is redrawn whether or not the read succeeds.
                if (!device.readdynparam(nCount, MB)) ShowStatus(device.state);
            }
            catch (Exception ex) { ShowStatus(ex.Message); }
            ShowChannels();
        }

        //запись параметра после правки ячейки, затем перечитать канал
        private void dgvChannels_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 holds the channel number, so parameter index is column minus 1. For
            // example, St_chn 3, row 1, column 5 gives zero-based channel 3 (shown as 4) and
            // parameter 4, "Тип газа".
            byte chanal = (byte)(Settings.Default.St_chn - 1 + e.RowIndex);
            byte param = (byte)(e.ColumnIndex - 1);
            // A cell left empty holds null, which Convert.ToString turns into an empty string.
            string text = Convert.ToString(dgvChannels.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            try
            {
                // After a successful write the channel is read back, so the grid shows the value
                // the device actually holds.
                if (!device.writeparam(chanal, param, MB, text)) ShowStatus(device.state);
                else if (!device.readcanal(chanal, MB, 0)) ShowStatus(device.state);
                else ShowStatus("Канал " + (chanal + 1) + ": " + device.chanals[chanal].Parametrs[param].NameField + " записан");
            }
            catch (FormatException) { ShowStatus("Неверное число: \"" + text + "\". Ничего не записано"); }
            catch (Exception ex) { ShowStatus(ex.Message); }
            // The refresh is deferred until the edit event has finished; calling Rows.Clear inside
            // CellEndEdit can raise a reentrant-call InvalidOperationException in DataGridView.
            BeginInvoke(new Action(ShowChannels));
        }

        private void btnTok_Click(object sender, EventArgs e)
        {
            if (dgvChannels.CurrentRow == null) return;
            // The channel is derived from the selected row with the same St_chn - 1 + row mapping
            // as the grid.
            byte chanal = (byte)(Settings.Default.St_chn - 1 + dgvChannels.CurrentRow.Index);
            short acp = 0;
            float tok = 0;
            try
            {
                device.readTok(ref acp, ref tok, chanal, MB);
                // The current is shown with three decimals, e.g. 4.2 becomes "4.200".
                lblTok.Text = "Канал " + (chanal + 1) + ": АЦП " + acp + ", ток " + tok.ToString("F3") + " мА";
                ShowStatus(MB.modbusStatus);
            }
            catch (Exception ex) { ShowStatus(ex.Message); }
        }
    }
}
