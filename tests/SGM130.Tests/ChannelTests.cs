/*
 * Runs the sgm130 channel API against the stub device over the serial link. Each test loads a
 * register file, connects at address 1 and pulls the parameter pool the way MainForm does. It then
 * reads, polls or writes, and checks the text values of channel parameters or the raw stub
 * registers. The constructor fixes channels 1 through 16 with unsigned display.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using SGM130_Configurator;
using SGM130_Configurator.Properties;
using Xunit;

namespace SGM130.Tests
{
    public class ChannelTests : DeviceTests
    {
        public ChannelTests(DeviceFixture fx) : base(fx)
        {
            // Invariant culture makes writeparam parse "2.3" and the texts print "12.34" with a
            // dot, matching the expected strings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // Settings.Default is shared across tests, so each test resets the range and sign flag
            // that other tests change: FailedRead narrows End_chn to 1 and ReadAll turns Signed
            // on.
            Settings.Default.St_chn = 1;
            Settings.Default.End_chn = 16;
            Settings.Default.Signed = false;
        }

        //подключение и пул параметров вида, как в MainForm
        void Connect(string registerFile)
        {
            // Registers are loaded before connecting because Connect(1) calls read_type, which
            // sets MAP110 and so picks the pool below.
            fx.Stub.Load(registerFile);
            Connect(1);
            if (device.MAP110) device.refresh_params(MainForm.poolMAP.Length, MainForm.poolMAP);
            else device.refresh_params(MainForm.poolSGM.Length, MainForm.poolSGM);
        }

        /// <summary>
        /// The channel index is zero-based: index 0 is the channel logged as "Канал 1".
        /// </summary>
        string[] Texts(int chanal)
        {
            return device.chanals[chanal].Parametrs.Select(p => p.textvalue).ToArray();
        }

        [Fact]
        public void ReadAllGivesEveryKindOfValueAsText()
        {
            Connect("sgm130.regs");
            Assert.True(device.readall(MB, 0));
            Assert.Equal(new[] { "СГМ11X", "12.34", "авария\nпорог 1\n", "65534", "CO", "мг/м3", "20.0", "40.0", "3; 0.5",
                "ручной", "дельта", "12345678" }, Texts(0));
            Assert.Equal(new[] { "XCD", "25.00", "блокировка звука\n", "3000", "H2S", "ppm", "10.0", "20.0", "2; 5",
                "ручной", "интервальная", "00200901" }, Texts(8));
            // Channel 10 reads as switched off and its second value stays empty.
            Assert.Equal("откл.", Texts(9)[0]);
            Assert.Equal("", Texts(9)[1]);

            // With Signed on, the same raw 65534 in parameter 3 shows as -2, its 16-bit two's
            // complement; only channel 0 is reread.
            Settings.Default.Signed = true;
            Assert.True(device.readcanal(0, MB, 0));
            Assert.Equal("-2", Texts(0)[3]);
        }

        [Fact]
        public void MapPoolShowsModuleStatusBaudAndNetworkNumber()
        {
            Connect("map110.regs");
            Assert.True(device.MAP110);
            Assert.True(device.readall(MB, 0));
            // The MAP pool yields eight values per channel, ending with baud rate and network
            // number rather than the SGM settings.
            Assert.Equal(new[] { "токовый (крейт)", "5.00", "авария \n", "500", "CO", "ppm", "9600", "12" }, Texts(0));
            Assert.Equal("отключен\n", Texts(1)[2]);
            Assert.Equal("XCD", Texts(8)[0]);
            Assert.Equal("откл.", Texts(9)[0]);
        }

        [Fact]
        public void FailedReadMakesReadAllFalseAndGoesToLogs()
        {
            Connect("sgm130.regs");
            // With End_chn at 1 readall covers one channel, and no device answers address 9, so
            // the log holds one failure line and then the end-of-record marker.
            Settings.Default.End_chn = 1;
            device.NetConfig.mbadr = 9;
            // Deleting the log first makes logs[0] the line written by this call.
            File.Delete("logs.txt");
            Assert.False(device.readall(MB, 0));
            string[] logs = File.ReadAllLines("logs.txt");
            Assert.Equal("Канал 1: Тип внешн. модуля: нет ответа", logs[0]);
            Assert.StartsWith("---Конец записи от:", logs[1]);
        }

        [Fact]
        public void PollFollowsChangedConcentration()
        {
            Connect("sgm130.regs");
            Assert.True(device.readall(MB, 0));
            fx.Stub.Set("1161 1999");
            // One poll picks up the changed value without a full readall; channel 9 shows 1999
            // with two decimals as 19.99.
            Assert.True(device.readdynparam(4, MB));
            Assert.Equal("19.99", Texts(8)[1]);
        }

        [Fact]
        public void WrittenValuesReadBackAsWritten()
        {
            Connect("sgm130.regs");
            // Decimal settings are stored in tenths: 2.3 becomes 23, and 23.56 becomes 235, cut
            // rather than rounded, so it reads back as 23.5.
            Assert.True(device.writeparam(1, 6, MB, "2.3"));
            Assert.Equal(23, fx.Stub.Registers[1026]);
            Assert.True(device.writeparam(1, 7, MB, "23.56"));
            Assert.Equal(235, fx.Stub.Registers[1027]);
            Assert.True(device.writeparam(1, 4, MB, "H2S"));
            Assert.Equal(3, fx.Stub.Registers[1024]);
            Assert.True(device.writeparam(1, 8, MB, "3; 0.5"));
            Assert.Equal(0x1E05, fx.Stub.Registers[1028]);
            // readcanal rereads channel 1, so the texts below come from the registers, not from
            // the written strings.
            Assert.True(device.readcanal(1, MB, 0));
            Assert.Equal(new[] { "2.3", "23.5", "H2S", "3; 0.5" }, new[] { Texts(1)[6], Texts(1)[7], Texts(1)[4], Texts(1)[8] });
        }

        [Fact]
        public void BitFieldWriteChangesOnlyItsOwnBits()
        {
            Connect("sgm130.regs");
            // Parameters 9 and 10 share register 1009: setting 9 to "авто" only moves 0x0103 to
            // 0x0102, keeping the bits written for parameter 10.
            Assert.True(device.writeparam(0, 10, MB, "интервальная"));
            Assert.Equal(0x0103, fx.Stub.Registers[1009]);
            Assert.True(device.writeparam(0, 9, MB, "авто"));
            Assert.Equal(0x0102, fx.Stub.Registers[1009]);
        }

        [Fact]
        public void BadNumberThrowsAndWritesNothing()
        {
            Connect("sgm130.regs");
            // Parsing fails before any request is sent, so register 1026 keeps its loaded value of
            // 100.
            Assert.Throws<FormatException>(() => device.writeparam(1, 6, MB, "2.3a"));
            Assert.Equal(100, fx.Stub.Registers[1026]);
        }

        [Fact]
        public void CurrentGivesAdcCodeAndMilliamps()
        {
            Connect("sgm130.regs");
            short acp = 0;
            float tok = 0;
            // readTok fills both ref arguments for channel 1: the raw ADC code and the current in
            // milliamps, compared to three decimals.
            device.readTok(ref acp, ref tok, 1, MB);
            Assert.Equal(800, acp);
            Assert.Equal(4.0f, tok, 3);
        }
    }
}
