using System;
using System.Collections.Generic;
using System.Text;
using BRITETO.EntLib.Ports;

namespace BRITETO.Printer
{
    /// <summary>
    /// The text commands this library sends. The printer stand-in (stubs/printer_standin.py)
    /// lists every command it answers, these and the byte commands FormFunctionTest builds.
    /// </summary>
    public static class Command
    {
        public const string String_IDSN = "ZZZGETIDSN\n\r";
        public const string SetIDSN = "ZZZSETIDSN ";
        public const string GetVersion = "ZZZGETVERSION\n\r";
        public const string GetProtocol = "ZZZGETPROTOCOL\n\r";
        public const string ClearLearnFlag = "ZZZCLSLEARN\r\n";
        public const string GdsGet = "ZZZGDS GET ";
        public const string GdsDo = "ZZZGDS DO ";
        public const string Update = "ZZZDFU ";
        public const string YModemStart = "ZZZYMODEM\r\n";
    }

    public static class PrinterUtility
    {
        public static BasePrinter CreatePrinterObject(string type)
        {
            return new BasePrinter(type);
        }
    }

    /// <summary>
    /// One printer: its model and the port it is reached through.
    /// </summary>
    public class BasePrinter
    {
        private IPort port;
        private IPortSettings portSettings;
        private int readTimeout = 2000;

        public string PrinterType { get; private set; }

        public BasePrinter(string type)
        {
            PrinterType = type;
        }

        /// <summary>The model wrapped in commas, as the GlobalConst lists hold it.</summary>
        public string ListName
        {
            get { return "," + PrinterType + ","; }
        }

        public IPort Port
        {
            get { return port; }
        }

        public void SetPortsettings(IPortSettings ps)
        {
            portSettings = ps;
            port = PortUtility.CreatePortObjectFromPortSettins(ps);
            port.ReadTimeout = readTimeout;
        }

        public string PortType
        {
            get { return portSettings.PortType; }
        }

        public int ReadTimeout
        {
            get { return readTimeout; }
            set
            {
                readTimeout = value;
                port.ReadTimeout = value;
            }
        }

        public void OpenPort()
        {
            if (!port.IsOpen)
            {
                port.OpenPort();
            }
        }

        public void ClosePort()
        {
            port.ClosePort();
        }

        public bool IsPortOpen
        {
            get { return port.IsOpen; }
        }

        /// <summary>LPT ports are write-only: nothing can be read back.</summary>
        public bool SupportBidi
        {
            get { return PortType != "LPT"; }
        }

        /// <summary>Whether the port can be opened now; it is left open when it can.</summary>
        public bool CanClaimPort
        {
            get
            {
                try
                {
                    OpenPort();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public void WriteData(byte[] buf, int len)
        {
            OpenPort();
            port.WriteData(buf, len);
        }

        public void WriteString(string text)
        {
            byte[] buf = Encoding.UTF8.GetBytes(text);
            WriteData(buf, buf.Length);
        }

        public int ReadData(ref byte[] buf, int offset, int count)
        {
            return ReadData(ref buf, offset, count, 1);
        }

        /// <summary>Reads until count bytes came or tries read timeouts passed.</summary>
        public int ReadData(ref byte[] buf, int offset, int count, int tries)
        {
            OpenPort();
            int n = 0;
            for (int i = 0; i < tries && n < count; i++)
            {
                n += port.ReadData(buf, offset + n, count - n, true);
            }
            return n;
        }

        /// <summary>Reads one reply line; the line end is dropped. Empty when nothing came.</summary>
        public string ReadLine()
        {
            List<byte> line = new List<byte>();
            byte[] buf = new byte[1];
            while (port.ReadData(buf, 0, 1, false) == 1 && buf[0] != '\n')
            {
                line.Add(buf[0]);
            }
            // In the encoding WriteString writes.
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }

        /// <summary>Sends a query and returns the line the printer answers.</summary>
        public string GetPrinterAnyInfo(string command)
        {
            WriteString(command);
            return ReadLine();
        }

        /// <summary>The model's command language from the GlobalConst protocol lists.</summary>
        public string TSPL_Protocol
        {
            get
            {
                if (GlobalConst.ZPL_PrinterList.Contains(ListName))
                {
                    return "ZPL";
                }
                if (GlobalConst.CPCL_PrinterList.Contains(ListName))
                {
                    return "CPCL";
                }
                if (GlobalConst.TSPL_PrinterList.Contains(ListName))
                {
                    return "TSPL";
                }
                if (GlobalConst.ESC_PrinterList.Contains(ListName))
                {
                    return "ESC";
                }
                return "TSPL";
            }
        }

        /// <summary>Asks a dual-protocol printer: 1 ESC, 0 another language, -1 no answer.</summary>
        public int IsESCProtocol()
        {
            if (!SupportBidi)
            {
                return -1;
            }
            WriteString(Command.GetProtocol);
            byte[] buf = new byte[1];
            if (ReadData(ref buf, 0, 1) != 1)
            {
                return -1;
            }
            return buf[0] == 1 ? 1 : 0;
        }

        /// <summary>
        /// 0 while the firmware version read from the printer is below version (130 for V1.3.0),
        /// 1 from there on, -1 when the printer does not answer.
        /// </summary>
        public int CheckVersionTSPL(int version)
        {
            WriteString(Command.GetVersion);
            int len = GlobalConst.VersionLength4.Contains(ListName) ? 4 : 3;
            byte[] buf = new byte[4];
            if (ReadData(ref buf, 0, len) != len)
            {
                return -1;
            }
            return buf[0] * 100 + buf[1] * 10 + buf[2] < version ? 0 : 1;
        }

        /// <summary>CRC-32 (reflected polynomial 0xEDB88320) continued from seed over len bytes.</summary>
        public static uint crc32_GDL(uint seed, byte[] buf, uint len)
        {
            uint crc = seed;
            for (uint i = 0; i < len; i++)
            {
                crc ^= buf[i];
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
            }
            return crc;
        }
    }

    /// <summary>
    /// GDS printers: values read and actions started by name over a plain text command.
    /// </summary>
    public class PrinterGDS
    {
        public const string PARA_mileage = "mileage";
        public const string PARA_mileage_reset = "mileage_reset";
        public const string PARA_version = "version";
        public const string PARA_serial_no = "serial_no";
        public const string PARA_factory_produce_time = "factory_produce_time";
        public const string DO_configguration_page = "configuration_page";
        public const string DO_calibrate_sensor = "calibrate_sensor";
        public const string DO_factory_default = "factory_default";
        public const string DO_tph_test_page = "tph_test_page";

        private readonly BasePrinter printer;

        public PrinterGDS(BasePrinter printer)
        {
            this.printer = printer;
        }

        public string GetVal(string para)
        {
            return printer.GetPrinterAnyInfo(Command.GdsGet + para + "\r\n");
        }

        public void DoActive(string action)
        {
            printer.WriteString(Command.GdsDo + action + "\r\n");
        }
    }
}
