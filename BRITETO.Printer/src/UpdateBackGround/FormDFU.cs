using System;
using System.IO;
using System.Windows.Forms;
using BRITETO.ProvideBase;
using BRITETO.EntLib.Ports;

namespace BRITETO.Printer.UpdateBackGround
{
    /// <summary>
    /// Picks a file and sends it to the printer with progress. This form sends the update
    /// command (when bSendCMD) and then the file as it is; the forms derived from it change only
    /// how the bytes go out (Send).
    /// </summary>
    public partial class FormDFU : Form
    {
        protected BasePrinter printer;

        /// <summary>When true the update command, with the file's size, goes before the file.</summary>
        public bool bSendCMD = true;

        protected FormDFU()
        {
            InitializeComponent();
        }

        public FormDFU(BasePrinter printer)
            : this()
        {
            this.printer = printer;
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtFile.Text = dlg.FileName;
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (!File.Exists(txtFile.Text))
            {
                MessageBox.Show(MyResources.choiceFile);
                return;
            }
            try
            {
                progressBar.Value = 0;
                Send(Path.GetFileName(txtFile.Text), File.ReadAllBytes(txtFile.Text));
                MessageBox.Show(MyResources.sendCodeSuccess);
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }

        protected virtual void Send(string name, byte[] data)
        {
            if (bSendCMD)
            {
                printer.WriteString(Command.Update + data.Length + "\r\n");
            }
            SendRaw(data);
        }

        /// <summary>The file as it is, in packets of the model's packet size.</summary>
        protected void SendRaw(byte[] data)
        {
            int size = PacketSize();
            for (int offset = 0; offset < data.Length; offset += size)
            {
                byte[] packet = new byte[Math.Min(size, data.Length - offset)];
                Array.Copy(data, offset, packet, 0, packet.Length);
                printer.WriteData(packet, packet.Length);
                Progress(offset + packet.Length, data.Length);
            }
        }

        /// <summary>A named file the printer stores: DOWNLOAD "name",size, then the bytes.</summary>
        protected void Download(string name, byte[] data)
        {
            printer.WriteString("DOWNLOAD \"" + name + "\"," + data.Length + ",");
            SendRaw(data);
        }

        /// <summary>YModem over an open port, after the command that starts the receiver.</summary>
        protected void SendYModem(IPort port, string name, byte[] data)
        {
            byte[] start = System.Text.Encoding.ASCII.GetBytes(Command.YModemStart);
            port.WriteData(start, start.Length);
            YModem.Send(port, name, data, Progress);
        }

        protected void Progress(int done, int total)
        {
            progressBar.Maximum = total;
            progressBar.Value = done;
            progressBar.Refresh();
        }

        /// <summary>Packet size from the GlobalConst packet lists; 256 for models in none.</summary>
        protected virtual int PacketSize()
        {
            if (GlobalConst.OnePackegIs4096.Contains(printer.ListName))
            {
                return 4096;
            }
            if (GlobalConst.OnePackegIs1024.Contains(printer.ListName))
            {
                return 1024;
            }
            if (GlobalConst.DFUPacketSize512.Contains(printer.ListName))
            {
                return 512;
            }
            return 256;
        }
    }

    public class FormDFUUpdata : FormDFU
    {
        /// <summary>"Update_X1" sends X1 frames; the other values send by YModem.</summary>
        public string FileType = "";

        /// <summary>Command byte of the X1 frames that carry the firmware.</summary>
        public const byte X1_UpdateCommand = 0x30;

        public FormDFUUpdata(BasePrinter printer)
            : base(printer)
        {
        }

        protected override void Send(string name, byte[] data)
        {
            if (FileType != "Update_X1")
            {
                printer.OpenPort();
                SendYModem(printer.Port, name, data);
                return;
            }
            // Frames laid out as FormFunctionTest's X1 commands; an empty frame ends the file.
            int size = PacketSize();
            for (int offset = 0; ; )
            {
                int len = Math.Min(size, data.Length - offset);
                byte[] vprm = new byte[len];
                Array.Copy(data, offset, vprm, 0, len);
                byte[] cmd = new byte[len + 10];
                cmd[0] = 0x2;
                cmd[1] = X1_UpdateCommand;
                Array.Copy(BitConverter.GetBytes((ushort)len), 0, cmd, 3, 2);
                Array.Copy(vprm, 0, cmd, 5, len);
                uint crc = BasePrinter.crc32_GDL(0x35769521u, vprm, (uint)len);
                Array.Copy(BitConverter.GetBytes(crc), 0, cmd, 5 + len, 4);
                cmd[cmd.Length - 1] = 0x3;
                printer.WriteData(cmd, cmd.Length);
                if (len == 0)
                {
                    break;
                }
                offset += len;
                Progress(offset, data.Length);
            }
        }
    }

    public class FormDFUByYModem : FormDFU
    {
        /// <summary>The COM port setting, as "COM3:115200".</summary>
        public string ComSetting = "";

        protected override void Send(string name, byte[] data)
        {
            IPort port = PortUtility.CreatePortObjectFromPortSettins(new PortSettings("COM", ComSetting));
            port.ReadTimeout = 1000;
            try
            {
                port.OpenPort();
                SendYModem(port, name, data);
            }
            finally
            {
                port.ClosePort();
            }
        }
    }

    /// <summary>General download: the file goes raw over the port FormFunctionTest opened.</summary>
    public class FormGDL : FormDFU
    {
        public FormGDL(BasePrinter printer)
            : base(printer)
        {
        }

        protected override void Send(string name, byte[] data)
        {
            SendRaw(data);
        }
    }

    /// <summary>Downloads a file of one kind (such as "HeadFile"), stored under that name.</summary>
    public class FormDownloadFonts : FormDFU
    {
        private readonly string kind;

        public FormDownloadFonts(BasePrinter printer, string kind)
            : base(printer)
        {
            this.kind = kind;
            Text = MyResources.FormDownloadFonts + " - " + kind;
        }

        protected override void Send(string name, byte[] data)
        {
            Download(kind, data);
        }

        protected override int PacketSize()
        {
            return GlobalConst.UserFontOnePackegIs1024.Contains(printer.ListName) ? 1024 : base.PacketSize();
        }
    }
}
