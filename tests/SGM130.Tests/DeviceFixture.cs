/*
 * Sets up one serial link for all device tests. socat joins two pseudo-terminals, and the stub
 * device serves registers on the .dev end and on a UDP port. Test code opens the other end through
 * modbus, and DeviceTests gives each test fresh modbus and sgm130 objects over the shared stub.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DeviceStub;
using Modbus;
using SGM130_Configurator;
using Xunit;

namespace SGM130.Tests
{
    /// <summary>
    /// A socat cable with the device stand-in on its far end; needs LD_PRELOAD of stubs/ptyserial.so.
    /// </summary>
    public class DeviceFixture : IDisposable
    {
        public const string Port = "/tmp/ttySGM130.test";
        public const int UdpPort = 15020;
        readonly Process socat;
        public readonly Device Stub;

        public DeviceFixture()
        {
            socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + Port + " pty,raw,echo=0,link=" + Port + ".dev")
            { UseShellExecute = false });
            // Waits up to 50 × 100 ms for socat to create the .dev link before the stub opens it.
            for (int i = 0; i < 50 && !File.Exists(Port + ".dev"); i++)
                Thread.Sleep(100);
            Stub = new Device("sgm130.regs");
            Stub.Start(Port + ".dev", UdpPort);
        }

        public void Dispose()
        {
            Stub.Stop();
            socat.Kill();
        }
    }

    /// <summary>
    /// Classes in the "device" collection share one fixture and xUnit runs them one after another,
    /// so one test at a time talks to the stub.
    /// </summary>
    [CollectionDefinition("device")]
    public class DeviceCollection : ICollectionFixture<DeviceFixture>
    {
    }

    /// <summary>
    /// modbus and sgm130 on the stand-in, reset to stubs/sgm130.regs before each test.
    /// </summary>
    [Collection("device")]
    public abstract class DeviceTests : IDisposable
    {
        protected readonly DeviceFixture fx;
        protected readonly modbus MB = new modbus();
        protected readonly sgm130 device = new sgm130();

        protected DeviceTests(DeviceFixture fx)
        {
            this.fx = fx;
            // The stub outlives each test and tests write to it, so its registers are reloaded for
            // every test.
            fx.Stub.Load("sgm130.regs");
        }

        //подключение, как его делает MainForm
        protected void Connect(byte address)
        {
            MB.sp.PortName = DeviceFixture.Port;
            MB.sp.BaudRate = 9600;
            MB.sp.Open();
            device.NetConfig.mbadr = address;
            // read_type asks the device for its kind, which sets MAP110 before any pool is read.
            device.read_type(MB, false);
        }

        public void Dispose()
        {
            // Closing frees the serial port for the next test's modbus object.
            MB.sp.Close();
        }
    }
}
