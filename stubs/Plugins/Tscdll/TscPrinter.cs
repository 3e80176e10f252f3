// Stand-in for the TSC label-printer SDK's Java class com/example/tscdll/TSCActivity, which Com.Example.Tscdll
// binds through JNI: registered under that name with Java.Interop.TypeManager, it receives the
// binding's calls (methods matched by JNI name and signature) and speaks TSPL to a Bluetooth
// printer of the phone (see Android.Bluetooth). Results are "1" for done and "-1" for failed.
using System.IO;
using System.Linq;
using System.Text;
using Android.Bluetooth;
using StbImageSharp;

namespace Plugins.Tscdll
{
    public class TscPrinter
    {
        public const string JavaClass = "com/example/tscdll/TSCActivity";
        const string SerialPortService = "00001101-0000-1000-8000-00805F9B34FB";
        BluetoothSocket socket;

        /// <summary>The Java field of the same name.</summary>
        public bool IsConnected { get; set; }

        public string Openport(string address)
        {
            var candidate = BluetoothAdapter.DefaultAdapter.GetRemoteDevice(address)
                .CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(SerialPortService));
            try
            {
                candidate.ConnectAsync().GetAwaiter().GetResult();
            }
            catch (Java.IO.IOException)
            {
                return "-1";
            }
            socket = candidate;
            IsConnected = true;
            return "1";
        }

        /// <summary>Label width and height in mm, print speed, darkness, and the gap (sensor 0) or
        /// black mark (sensor 1) with its height and offset in mm.</summary>
        public string Setup(int width, int height, int speed, int density, int sensor, int sensorDistance, int sensorOffset)
        {
            return Send("SIZE " + width + " mm, " + height + " mm\r\n"
                + "SPEED " + speed + "\r\n"
                + "DENSITY " + density + "\r\n"
                + (sensor == 0 ? "GAP " : "BLINE ") + sensorDistance + " mm, " + sensorOffset + " mm\r\n");
        }

        public string Clearbuffer() => Send("CLS\r\n");

        public string Sendcommand(string message) => Send(message);

        public string Printerfont(int x, int y, string size, int rotation, int xMultiplication, int yMultiplication, string message)
        {
            return Send("TEXT " + x + "," + y + ",\"" + size + "\"," + rotation + "," + xMultiplication + "," + yMultiplication + ",\"" + message + "\"\r\n");
        }

        /// <summary>The image file as a BITMAP: one bit a dot, rows padded to whole bytes, 0 for a
        /// dark dot.</summary>
        public void Sendpicture(int x, int y, string path)
        {
            var image = ImageResult.FromMemory(File.ReadAllBytes(path), ColorComponents.Grey);
            int rowBytes = (image.Width + 7) / 8;
            var bits = Enumerable.Repeat((byte)0xFF, rowBytes * image.Height).ToArray();
            for (int row = 0; row < image.Height; row++)
                for (int column = 0; column < image.Width; column++)
                    if (image.Data[row * image.Width + column] < 128)
                        bits[row * rowBytes + column / 8] &= (byte)~(0x80 >> (column % 8));
            Send("BITMAP " + x + "," + y + "," + rowBytes + "," + image.Height + ",0,");
            Send(bits);
            Send("\r\n");
        }

        public string Printlabel(int quantity, int copy) => Send("PRINT " + quantity + "," + copy + "\r\n");

        public string Closeport()
        {
            if (socket == null)
                return "-1";
            socket.Close();
            socket = null;
            IsConnected = false;
            return "1";
        }

        string Send(string text) => Send(Encoding.UTF8.GetBytes(text));

        string Send(byte[] data)
        {
            if (socket == null)
                return "-1";
            socket.OutputStream.Write(data, 0, data.Length);
            return "1";
        }
    }
}
