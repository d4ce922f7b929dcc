/*
 * Opens and talks to a printer over a transport chosen from a port type and a setting. PortUtility
 * maps that pair to a TCP, serial or device-file port. PortBase holds the one Stream that each
 * subclass sets in OpenPort and clears in ClosePort. Writes go straight to that stream, and reads
 * loop over the subclass's ReadOnce, which waits at most ReadTimeout for data. OpenPort must come
 * before WriteData or ReadData, and IsOpen reports only whether a stream is held.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using BRITETO.EntLib.Ports.USBPort;

namespace BRITETO.EntLib.Ports
{
    /// <summary>
    /// A port type ("USB", "COM", "LPT" or "TCPIP") and its setting text: "127.0.0.1:9100",
    /// "COM3:9600" or a device path.
    /// </summary>
    public interface IPortSettings
    {
        string PortType { get; }
        string Setting { get; }
    }

    public class PortSettings : IPortSettings
    {
        public string PortType { get; private set; }
        public string Setting { get; private set; }

        public PortSettings(string portType, string setting)
        {
            PortType = portType;
            Setting = setting;
        }
    }

    public class DataReceivedEventArgs : EventArgs
    {
        public byte[] BytesReceived { get; private set; }

        public DataReceivedEventArgs(byte[] bytesReceived)
        {
            BytesReceived = bytesReceived;
        }
    }

    public interface IPort
    {
        void OpenPort();
        void ClosePort();
        bool IsOpen { get; }
        void WriteData(byte[] buf, int len);
        /// <summary>
        /// Reads up to count bytes. With waitAll it goes on until count bytes arrived or no byte
        /// came within ReadTimeout; without, it returns the first bytes that arrive. 0 means none
        /// came in time.
        /// </summary>
        int ReadData(byte[] buf, int offset, int count, bool waitAll);
        int ReadTimeout { get; set; }
        bool ReceiveDataAsync { get; set; }
        event EventHandler Error;
    }

    public static class PortUtility
    {
        /// <summary>
        /// Type names are matched exactly and case-sensitively, so "usb" or an unknown type throws.
        /// USB and LPT differ only in whether the device is opened for reading.
        /// </summary>
        public static IPort CreatePortObjectFromPortSettins(IPortSettings ps)
        {
            switch (ps.PortType)
            {
                case "TCPIP":
                    return new TcpPort(ps.Setting);
                case "COM":
                    return new ComPort(ps.Setting);
                case "USB":
                    return new UsbPrinterPort(ps.Setting, true);
                case "LPT":
                    return new UsbPrinterPort(ps.Setting, false);
            }
            throw new NotSupportedException("Port type " + ps.PortType);
        }
    }

    /// <summary>
    /// What every port shares: the read loop, writes and the Error event.
    /// </summary>
    public abstract class PortBase : IPort
    {
        protected Stream stream;

        /// <summary>
        /// The value is in milliseconds and applies to each ReadOnce call. A waitAll read can
        /// therefore last longer in total while bytes keep arriving.
        /// </summary>
        public int ReadTimeout { get; set; } = 2000;
        public bool ReceiveDataAsync { get; set; }
        public event EventHandler Error;

        public abstract void OpenPort();

        public virtual bool IsOpen
        {
            // A held stream counts as open even if the other end has since gone away.
            get { return stream != null; }
        }

        public virtual void ClosePort()
        {
            if (stream != null)
            {
                stream.Dispose();
                stream = null;
            }
        }

        public void WriteData(byte[] buf, int len)
        {
            try
            {
                stream.Write(buf, 0, len);
                stream.Flush();
            }
            catch (Exception)
            {
                // Listeners hear about the failure first, and the exception still reaches the
                // caller.
                Error?.Invoke(this, EventArgs.Empty);
                throw;
            }
        }

        /// <summary>
        /// With count 10, where reads yield 4 and then 6, waitAll returns 10, while a read without
        /// waitAll returns 4. If the second read yields 0, the result is 4.
        /// </summary>
        public int ReadData(byte[] buf, int offset, int count, bool waitAll)
        {
            int total = 0;
            while (total < count)
            {
                int n = ReadOnce(buf, offset + total, count - total);
                if (n <= 0)
                {
                    break;
                }
                total += n;
                if (!waitAll)
                {
                    break;
                }
            }
            return total;
        }

        /// <summary>Waits up to ReadTimeout for bytes; 0 when none came.</summary>
        protected abstract int ReadOnce(byte[] buf, int offset, int count);
    }

    public class TcpPort : PortBase
    {
        private readonly string host;
        private readonly int port = 9100;
        private TcpClient client;

        public TcpPort(string setting)
        {
            string[] parts = setting.Split(':');
            host = parts[0].Trim();
            if (parts.Length > 1)
            {
                port = int.Parse(parts[1]);
            }
        }

        public override void OpenPort()
        {
            client = new TcpClient();
            client.Connect(host, port);
            stream = client.GetStream();
        }

        public override void ClosePort()
        {
            base.ClosePort();
            if (client != null)
            {
                client.Close();
                client = null;
            }
        }

        protected override int ReadOnce(byte[] buf, int offset, int count)
        {
            // Poll takes microseconds, so 2000 ms becomes 2,000,000. A socket that is readable but
            // then returns 0 bytes has been closed by the peer, and that ends ReadData.
            if (!client.Client.Poll(ReadTimeout * 1000, SelectMode.SelectRead))
            {
                return 0;
            }
            return stream.Read(buf, offset, count);
        }
    }

    /// <summary>A serial port; the setting is "COM3:9600" or "/dev/ttyS0:9600".</summary>
    public class ComPort : PortBase
    {
        private readonly SerialPort serial;

        public ComPort(string setting)
        {
            // Splitting at the last colon turns "COM3:9600" into COM3 at 9600. A setting with no
            // colon, or one that starts with a colon, uses SerialPort's default baud rate.
            int colon = setting.LastIndexOf(':');
            serial = colon > 0
                ? new SerialPort(setting.Substring(0, colon).Trim(), int.Parse(setting.Substring(colon + 1)))
                : new SerialPort(setting.Trim());
        }

        public override void OpenPort()
        {
            try
            {
                serial.Open();
                stream = serial.BaseStream;
            }
            catch (IOException)
            {
                // A pseudo-terminal has no modem lines to set; it is used as a plain terminal.
                stream = new FileStream(serial.PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, false);
            }
        }

        public override void ClosePort()
        {
            if (serial.IsOpen)
            {
                // Clearing the stream first stops base.ClosePort from disposing BaseStream, which
                // serial.Close handles. In the fallback case the serial port is not open, so the
                // base class disposes the FileStream.
                stream = null;
                serial.Close();
            }
            base.ClosePort();
        }

        protected override int ReadOnce(byte[] buf, int offset, int count)
        {
            // A closed serial port here means OpenPort fell back to a FileStream, so it is read
            // with poll like a device.
            if (!serial.IsOpen)
            {
                return UsbPrinterPort.PollRead((FileStream)stream, buf, offset, count, ReadTimeout);
            }
            // The timeout is set again on every read because ReadTimeout can change between calls.
            serial.ReadTimeout = ReadTimeout;
            try
            {
                return serial.Read(buf, offset, count);
            }
            catch (TimeoutException)
            {
                return 0;
            }
        }
    }
}

namespace BRITETO.EntLib.Ports.USBPort
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// A printer device path. USB opens it for reading and writing, LPT for writing only.
    /// </summary>
    public class UsbPrinterPort : PortBase
    {
        private readonly string path;
        private readonly bool canRead;

        public UsbPrinterPort(string path, bool canRead)
        {
            this.path = path;
            this.canRead = canRead;
        }

        public override void OpenPort()
        {
            // A buffer size of 1 turns off FileStream buffering, so each write and read goes
            // straight to the device.
            stream = new FileStream(path, FileMode.Open, canRead ? FileAccess.ReadWrite : FileAccess.Write, FileShare.ReadWrite, 1, false);
        }

        /// <summary>
        /// The field order and sizes follow the C pollfd struct that poll reads and fills.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        /// <summary>
        /// This is the C library's poll. Its timeout is in milliseconds, the same unit as
        /// ReadTimeout.
        /// </summary>
        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, uint nfds, int timeout);

        protected override int ReadOnce(byte[] buf, int offset, int count)
        {
            return PollRead((FileStream)stream, buf, offset, count, ReadTimeout);
        }

        /// <summary>A device read blocks until data comes, so poll first to keep the timeout.</summary>
        internal static int PollRead(FileStream fs, byte[] buf, int offset, int count, int timeout)
        {
            PollFd[] fds = { new PollFd { fd = fs.SafeFileHandle.DangerousGetHandle().ToInt32(), events = 1 } };
            // Poll returns the number of ready descriptors, 0 on timeout and -1 on error. Both 0
            // and -1 are reported as no data.
            if (poll(fds, 1, timeout) <= 0)
            {
                return 0;
            }
            return fs.Read(buf, offset, count);
        }
    }
}
