using System;
using System.Windows.Forms;
using BRITETO.ProvideBase;

namespace BRITETO.Printer.Settings
{
    /// <summary>
    /// The general parameter form and the fallback for every model: print speed, in the range
    /// of the model's GlobalConst IPS list, and density, sent in the language of WhichProtocol.
    /// </summary>
    public partial class FormSetting_HD5880 : Form
    {
        private static readonly string[] IPS =
        {
            GlobalConst.IPS3, GlobalConst.IPS4, GlobalConst.IPS5, GlobalConst.IPS6,
            GlobalConst.IPS7, GlobalConst.IPS8, GlobalConst.IPS9, GlobalConst.IPS10
        };

        protected BasePrinter printer;

        public bool IsFactory { get; set; }
        public bool IsKM { get; set; }
        public bool IsCustomer { get; set; }
        /// <summary>"ESC", "TSPL", "ZPL" or "CPCL"; the printer's own language when not set.</summary>
        public string WhichProtocol { get; set; }

        public FormSetting_HD5880()
        {
            InitializeComponent();
        }

        public FormSetting_HD5880(BasePrinter printer)
            : this()
        {
            SetPrinter(printer);
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
            if (WhichProtocol == null)
            {
                WhichProtocol = printer.TSPL_Protocol;
            }
            Text = MyResources.FormSetting + " - " + printer.PrinterType;
            // The fastest IPS list the model is in sets the top speed; 4 ips for models in none.
            int max = 4;
            for (int i = 0; i < IPS.Length; i++)
            {
                if (IPS[i].Contains(printer.ListName))
                {
                    max = i + 3;
                }
            }
            numSpeed.Maximum = max;
            numSpeed.Value = max;
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            int speed = (int)numSpeed.Value;
            int density = (int)numDensity.Value;
            try
            {
                switch (WhichProtocol)
                {
                    case "ESC":
                        // GS ( K: function 49 sets the density, function 50 the speed.
                        byte[] cmd = { 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x31, (byte)density, 0x1D, 0x28, 0x4B, 0x02, 0x00, 0x32, (byte)speed };
                        printer.WriteData(cmd, cmd.Length);
                        break;
                    case "ZPL":
                        printer.WriteString("^XA^PR" + speed + "^MD" + density + "^JUS^XZ\r\n");
                        break;
                    case "CPCL":
                        printer.WriteString("! U1 SPEED " + speed + "\r\n! U1 TONE " + density + "\r\n");
                        break;
                    default:
                        printer.WriteString("SPEED " + speed + "\r\nDENSITY " + density + "\r\n");
                        break;
                }
                MessageBox.Show(MyResources.sendCodeSuccess);
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }
    }
}
