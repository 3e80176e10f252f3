using System;
using System.IO;
using Com.Example.Tscdll;
using Host;
using Xunit;

namespace GarmeRo.Tests
{
    /// <summary>The TSC binding (003) reaches the Bluetooth printer through JNI and prints TSPL.</summary>
    public class TscBindingTests : IDisposable
    {
        const string Printer = "00:11:22:33:44:55";
        readonly string folder = Directory.CreateTempSubdirectory("tsc").FullName;
        readonly AppHost host;

        public TscBindingTests()
        {
            File.WriteAllText(Path.Combine(folder, "devices.json"),
                "[{\"name\": \"TSC\", \"address\": \"" + Printer + "\", \"kind\": \"printer\"}]");
            Environment.SetEnvironmentVariable("GARMERO_DEVICES", Path.Combine(folder, "devices.json"));
            Environment.SetEnvironmentVariable("GARMERO_DATA", folder);
            host = new AppHost();
        }

        public void Dispose()
        {
            host.Dispose();
            Environment.SetEnvironmentVariable("GARMERO_DEVICES", null);
            Environment.SetEnvironmentVariable("GARMERO_DATA", null);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void PrintsTsplOnTheBondedPrinter()
        {
            var tsc = new TSCActivity();

            Assert.Equal("1", tsc.Openport(Printer));
            tsc.Setup(76, 100, 4, 4, 0, 0, 0);
            tsc.Sendcommand("SET TEAR ON\n");
            tsc.Printerfont(10, 450, "3", 0, 1, 1, "LOT DISPATCH ID: WL-7");
            tsc.Printlabel(1, 1);
            tsc.Closeport();

            Assert.Equal("SIZE 76 mm, 100 mm\r\nSPEED 4\r\nDENSITY 4\r\nGAP 0 mm, 0 mm\r\nSET TEAR ON\n"
                + "TEXT 10,450,\"3\",0,1,1,\"LOT DISPATCH ID: WL-7\"\r\nPRINT 1,1\r\n",
                File.ReadAllText(Path.Combine(folder, "00-11-22-33-44-55.prn")));
        }

        [Fact]
        public void UnknownAddressFailsToOpen()
        {
            Assert.Equal("-1", new TSCActivity().Openport("AA:BB:CC:DD:EE:FF"));
        }
    }
}
