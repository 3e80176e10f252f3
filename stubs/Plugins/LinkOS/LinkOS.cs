// Stand-in for the Zebra LinkOS plugin (LinkOS.Plugin, LinkOS.Plugin.Abstractions): a connection to
// an IPv4 address (ip or ip:port, port 9100 by default) is a raw TCP connection; any other address
// is a Bluetooth printer from the phone's bonded devices (see Android.Bluetooth).
using System;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Android.Bluetooth;
using LinkOS.Plugin.Abstractions;

namespace LinkOS.Plugin.Abstractions
{
    /// <summary>
    /// Callers get connections from ConnectionBuilder and hand them to ZebraPrinterFactory, whose
    /// printer reports a status only after Open has run (CurrentStatus throws before that). The
    /// requested language is ignored here, and readiness only mirrors the open connection, unlike
    /// the Zebra SDK, which asks the printer itself for its status over the connection.
    /// </summary>
    public enum PrinterLanguage
    {
        ZPL,
        CPCL,
    }

    public interface IConnection
    {
        bool IsConnected { get; }
        void Open();
        void Write(byte[] data);
        void Close();
    }

    public interface IConnectionBuilder
    {
        IConnection Build(string descriptor);
    }

    public interface IPrinterStatus
    {
        bool IsReadyToPrint { get; }
    }

    public interface IZebraPrinter
    {
        IPrinterStatus CurrentStatus { get; }
    }

    public interface IZebraPrinterFactory
    {
        IZebraPrinter GetInstance(PrinterLanguage language, IConnection connection);
    }
}

namespace LinkOS.Plugin
{
    public static class ConnectionBuilder
    {
        public static IConnectionBuilder Current { get; } = new Builder();

        class Builder : IConnectionBuilder
        {
            public IConnection Build(string descriptor) => new Connection(descriptor);
        }
    }

    public static class ZebraPrinterFactory
    {
        public static IZebraPrinterFactory Current { get; } = new Factory();

        class Factory : IZebraPrinterFactory
        {
            public IZebraPrinter GetInstance(PrinterLanguage language, IConnection connection) => new Printer(connection);
        }

        class Printer : IZebraPrinter, IPrinterStatus
        {
            readonly IConnection connection;

            public Printer(IConnection connection)
            {
                this.connection = connection;
            }

            public IPrinterStatus CurrentStatus => connection.IsConnected ? this : throw new IOException("The connection is not open");

            public bool IsReadyToPrint => connection.IsConnected;
        }
    }

    class Connection : IConnection
    {
        const string SerialPortService = "00001101-0000-1000-8000-00805F9B34FB";
        readonly string address;
        TcpClient tcp;
        BluetoothSocket socket;
        Stream stream;

        public Connection(string address)
        {
            this.address = address;
        }

        public bool IsConnected => stream != null;

        public void Open()
        {
            var ip = Regex.Match(address, @"^(\d{1,3}(?:\.\d{1,3}){3})(?::(\d+))?$");
            if (ip.Success)
            {
                tcp = new TcpClient();
                tcp.Connect(ip.Groups[1].Value, ip.Groups[2].Success ? int.Parse(ip.Groups[2].Value) : 9100);
                stream = tcp.GetStream();
            }
            else
            {
                socket = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(address)
                    .CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(SerialPortService));
                socket.ConnectAsync().GetAwaiter().GetResult();
                stream = socket.OutputStream;
            }
        }

        public void Write(byte[] data)
        {
            if (stream == null)
                throw new IOException("The connection is not open");
            stream.Write(data, 0, data.Length);
            stream.Flush();
        }

        public void Close()
        {
            stream = null;
            tcp?.Dispose();
            socket?.Close();
            tcp = null;
            socket = null;
        }
    }
}
