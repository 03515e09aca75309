/*
 * Checks connection setup, network settings and error reporting over the serial link to the stub,
 * plus the UDP probe in libra. The theory puts a kind code in register 0 before Connect so
 * read_type classifies the device. The network test writes settings with a new Modbus address and
 * shows the device then answers there and no longer at the old one. Failure cases cover a closed
 * port, an address nobody answers, and UDP ports that refuse or stay silent.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Libra;
using Xunit;

namespace SGM130.Tests
{
    public class ConnectionTests : DeviceTests
    {
        public ConnectionTests(DeviceFixture fx) : base(fx)
        {
        }

        [Theory]
        [InlineData(4608, false)]
        [InlineData(4112, true)]
        [InlineData(4352, true)]
        public void ConnectTellsKindAndReadsFirmware(int kind, bool map110)
        {
            // Register 0 must be set before Connect, since read_type reads it there; two of the
            // three codes mark a MAP110.
            fx.Stub.Registers[0] = (ushort)kind;
            Connect(1);
            Assert.Equal(map110, device.MAP110);
            Assert.Equal("SIGMA130 v2.14", device.Read_version(MB));
        }

        [Fact]
        public void NetworkSettingsAreReadAndWrittenWithNewAddress()
        {
            Connect(1);
            Assert.True(device.readnetinfo(MB, 1));
            Assert.Equal(new byte[] { 192, 168, 1, 100 }, device.NetConfig.lan_adr);
            Assert.Equal(new byte[] { 255, 255, 255, 0 }, device.NetConfig.netmask);
            Assert.Equal(8080, device.NetConfig.http_port);
            Assert.Equal(5020, device.NetConfig.udpport);

            // Only the address, IP and HTTP port change; the other fields keep what readnetinfo
            // read.
            device.NetConfig.mbadr = 7;
            device.NetConfig.lan_adr = new byte[] { 10, 0, 0, 9 };
            device.NetConfig.http_port = 8081;
            Assert.True(device.writenetinfo(MB, 1));
            Assert.Equal(7, fx.Stub.Registers[257]);
            // Each register holds two IP bytes, high byte first: 10,0 gives 0x0A00 and 0,9 gives
            // 0x0009.
            Assert.Equal(0x0A00, fx.Stub.Registers[260]);
            Assert.Equal(0x0009, fx.Stub.Registers[261]);
            Assert.Equal(8081, fx.Stub.Registers[266]);
            Assert.Equal(502, fx.Stub.Registers[267]);

            // Reading at address 7 succeeds because the device now answers there. Address 1 gets
            // no reply, so the write at 1 fails and state joins the write error with the Modbus
            // status.
            Assert.True(device.readnetinfo(MB, 7));
            Assert.Equal(7, device.NetConfig.mbadr);
            Assert.Equal(new byte[] { 10, 0, 0, 9 }, device.NetConfig.lan_adr);
            short[] values = new short[1];
            Assert.False(MB.SendFc3(1, 0, 1, ref values, 3, "Тип"));
            Assert.False(device.writenetinfo(MB, 1));
            Assert.Equal("Ошибка записи сетевых настроек.Сетевые настройки: нет ответа", device.state);
        }

        [Fact]
        public void ClosedPortIsReported()
        {
            // Connect is never called here, so the serial port is still closed.
            Assert.False(device.readnetinfo(MB, 1));
            Assert.Contains("Порт закрыт", device.state);
        }

        [Fact]
        public void SilentDeviceGivesFalseAndStatus()
        {
            Connect(1);
            short[] values = { 5 };
            // No device answers address 9: modbusStatus becomes the tag plus "нет ответа", and the
            // output array keeps its old value 5.
            Assert.False(MB.SendFc3(9, 0, 1, ref values, 3, "Тип"));
            Assert.Equal("Тип: нет ответа", MB.modbusStatus);
            Assert.Equal(5, values[0]);
        }

        [Fact]
        public void UdpProbeCombinesRegistersOneAndTwo()
        {
            libra lib = new libra();
            string result = "";
            // The probe joins the two registers into one 32-bit number, here high part 2 and low
            // part 1234.
            Assert.True(lib.test_udp(1, "127.0.0.1", DeviceFixture.UdpPort, ref result));
            Assert.Equal((2 * 65536 + 1234).ToString(), result);

            // The OS hands out a free port, which is released at once, so nothing listens there
            // when the probe is sent.
            int freePort;
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                freePort = ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            Assert.False(lib.test_udp(1, "127.0.0.1", freePort, ref result));

            // This socket is bound but never replies, so test_udp must give up by itself; running
            // it on a task with a five-second Wait keeps a hang from blocking the test.
            using (UdpClient silent = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                int silentPort = ((IPEndPoint)silent.Client.LocalEndPoint).Port;
                Task<bool> probe = Task.Run(() => lib.test_udp(1, "127.0.0.1", silentPort, ref result));
                Assert.True(probe.Wait(5000));
                Assert.False(probe.Result);
            }
        }
    }
}
