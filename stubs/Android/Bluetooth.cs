// Stand-in for Android.Bluetooth: the bonded devices are the ones listed in the devices file named
// by GARMERO_DEVICES (JSON: [{"name", "address", "kind": "printer"|"scale", "weights": [...]}]).
// A socket to a printer appends what it receives to <devices file folder>/<address, ':' -> '-'>.prn;
// a socket to a scale sends its listed weights, one reading every 3 seconds from the connection
// on (with "chunk": n, at most n bytes per read, as a serial link may hand them over); an address
// that is not listed fails to connect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";

        public static BluetoothAdapter DefaultAdapter { get; } = new BluetoothAdapter();

        /// <summary>
        /// Always true in this stub; on Android IsEnabled reflects whether the adapter is actually
        /// switched on.
        /// </summary>
        public bool IsEnabled => true;

        public ICollection<BluetoothDevice> BondedDevices => Devices().Select(d => new BluetoothDevice(d.Address, d)).ToList();

        public BluetoothDevice GetRemoteDevice(string address)
        {
            // Any string is accepted as an address here, unlike Android, whose GetRemoteDevice
            // throws IllegalArgumentException for a malformed address; an address not in the
            // devices file yields a device whose Name is null.
            return new BluetoothDevice(address, Devices().FirstOrDefault(d => string.Equals(d.Address, address, StringComparison.OrdinalIgnoreCase)));
        }

        static List<Entry> Devices()
        {
            var file = Environment.GetEnvironmentVariable("GARMERO_DEVICES");
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return new List<Entry>();
            var entries = JsonSerializer.Deserialize<List<Entry>>(File.ReadAllText(file), new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            entries.ForEach(e => e.Spool = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), e.Address.Replace(':', '-') + ".prn"));
            return entries;
        }

        internal class Entry
        {
            public string Name { get; set; }
            public string Address { get; set; }
            public string Kind { get; set; }
            public double[] Weights { get; set; }
            public int Chunk { get; set; }
            public string Spool;
        }
    }

    public sealed class BluetoothDevice : Java.Lang.Object
    {
        readonly BluetoothAdapter.Entry entry;

        internal BluetoothDevice(string address, BluetoothAdapter.Entry entry)
        {
            Address = address;
            this.entry = entry;
        }

        public string Address { get; }

        public string Name => entry?.Name;

        /// <summary>
        /// The UUID is ignored, whereas Android uses it to look up the service record on the remote
        /// device.
        /// </summary>
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) => new BluetoothSocket(entry);
    }

    public sealed class BluetoothSocket : Java.Lang.Object
    {
        readonly BluetoothAdapter.Entry device;

        internal BluetoothSocket(BluetoothAdapter.Entry device)
        {
            this.device = device;
        }

        public bool IsConnected { get; private set; }

        public Stream InputStream { get; private set; }

        public Stream OutputStream { get; private set; }

        public Task ConnectAsync()
        {
            if (device == null)
                return Task.FromException(new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1"));
            var readings = device.Kind == "scale" ? device.Weights ?? new double[0] : new double[0];
            InputStream = new DeviceInput(readings.Select(w => w.ToString("0000.00", CultureInfo.InvariantCulture) + "\r\n"), device.Chunk);
            OutputStream = device.Kind == "printer"
                ? Stream.Synchronized(new FileStream(device.Spool, FileMode.Append, FileAccess.Write, FileShare.ReadWrite, 1))
                : Stream.Null;
            IsConnected = true;
            // The task completes at once, while on Android the connect blocks until the link is up
            // or fails.
            return Task.CompletedTask;
        }

        public void Close()
        {
            IsConnected = false;
            InputStream?.Dispose();
            OutputStream?.Dispose();
        }

        /// <summary>What the device sends: each reading in turn, 3 seconds apart; when they are
        /// done, reads wait until the socket closes, and then fail as on Android.</summary>
        class DeviceInput : Stream
        {
            const int ReadingInterval = 3000;
            readonly List<byte[]> readings;
            readonly long start = Environment.TickCount64;
            readonly TaskCompletionSource<bool> closed = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            readonly int chunk;
            int sent, part;

            public DeviceInput(IEnumerable<string> readings, int chunk)
            {
                this.readings = readings.Select(Encoding.ASCII.GetBytes).ToList();
                this.chunk = chunk > 0 ? chunk : int.MaxValue;
            }

            public override async Task<int> ReadAsync(byte[] buffer, int offset, int count, CancellationToken cancellationToken)
            {
                while (true)
                {
                    if (closed.Task.IsCompleted)
                        throw new IOException("bt socket closed, read return: -1");
                    if (sent == readings.Count)
                        await closed.Task;
                    else
                    {
                        long wait = start + (long)sent * ReadingInterval - Environment.TickCount64;
                        if (wait <= 0)
                        {
                            var reading = readings[sent];
                            int n = Math.Min(Math.Min(count, chunk), reading.Length - part);
                            Array.Copy(reading, part, buffer, offset, n);
                            part += n;
                            if (part == reading.Length)
                            {
                                sent++;
                                part = 0;
                            }
                            return n;
                        }
                        await Task.WhenAny(Task.Delay((int)wait), closed.Task);
                    }
                }
            }

            public override int Read(byte[] buffer, int offset, int count) => ReadAsync(buffer, offset, count).GetAwaiter().GetResult();

            /// <summary>
            /// Disposing only completes the closed signal, so a pending or later read throws
            /// instead of blocking.
            /// </summary>
            protected override void Dispose(bool disposing) => closed.TrySetResult(true);

            public override bool CanRead => true;
            public override bool CanSeek => false;
            public override bool CanWrite => false;
            public override long Length => throw new NotSupportedException();
            public override long Position { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();
            public override void SetLength(long value) => throw new NotSupportedException();
            public override void Write(byte[] buffer, int offset, int count) => throw new NotSupportedException();
        }
    }
}
