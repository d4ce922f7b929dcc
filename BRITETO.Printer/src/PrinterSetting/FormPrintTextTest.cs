using System;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.ProvideBase;

namespace BRITETO.PrinterSetting
{
    /// <summary>Prints the typed text in the printer's command language.</summary>
    public partial class FormPrintTextTest : Form
    {
        /// <summary>What the printer answered to the protocol question: 1 ESC, 0 not, -1 not asked.</summary>
        public int IsESC = -1;

        private BasePrinter printer;

        public FormPrintTextTest()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            string text = txtText.Text;
            // Empty text is refused before the printer is touched, but whitespace-only text is
            // still sent.
            if (text.Length == 0)
            {
                MessageBox.Show(MyResources.TextEmpty);
                return;
            }
            try
            {
                // An IsESC of 1 overrides what the printer reports; 0 and -1 both fall back to
                // TSPL_Protocol.
                string protocol = IsESC == 1 ? "ESC" : printer.TSPL_Protocol;
                switch (protocol)
                {
                    case "ESC":
                        printer.WriteString("\u001b@" + text + "\n\u001bd\u0003");
                        break;
                    case "ZPL":
                        printer.WriteString("^XA^FO20,20^A0N,30,30^FD" + text + "^FS^XZ\r\n");
                        break;
                    case "CPCL":
                        printer.WriteString("! 0 200 200 100 1\r\nTEXT 4 0 20 20 " + text + "\r\nPRINT\r\n");
                        break;
                    // Any protocol other than ESC, ZPL and CPCL, including an unknown value, gets
                    // the TSPL job.
                    default:
                        // TSPL writes a double quote inside a string as \["].
                        printer.WriteString("CLS\r\nTEXT 20,20,\"3\",0,1,1,\"" + text.Replace("\"", "\\[\"]") + "\"\r\nPRINT 1\r\n");
                        break;
                }
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }
    }
}
