using System;
using System.IO.Ports;
using System.Windows.Forms;
using Libra;
using Modbus;

namespace SGM130_Configurator
{
    public partial class MainForm : Form
    {
        modbus MB = new modbus();
        sgm130 device = new sgm130();
        libra lib = new libra();
        libarrays arrlib = new libarrays();

        public MainForm()
        {
            InitializeComponent();
            cbPort.Items.AddRange(SerialPort.GetPortNames());
            cbBaud.Items.AddRange(arrlib.arBaudRate);
            cbBaud.SelectedItem = "9600";
            cbNetBaud.Items.AddRange(arrlib.arBaudRate);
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
                if (!MB.sp.IsOpen)
                {
                    MB.sp.PortName = cbPort.Text;
                    MB.sp.BaudRate = int.Parse(cbBaud.Text);
                    MB.sp.Open();
                }
                device.NetConfig.mbadr = (byte)nudAddress.Value;
                device.read_type(MB, false);
                lblTypeValue.Text = device.MAP110 ? "МАП110" : "СИГМА130";
                lblVersionValue.Text = device.Read_version(MB);
                device.connection = true;
                ShowStatus(MB.modbusStatus);
            }
            catch (Exception ex) { ShowStatus("Ошибка подключения: " + ex.Message); }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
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
                    cbNetBaud.SelectedIndex = net.baudrate < cbNetBaud.Items.Count ? net.baudrate : -1;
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
    }
}
