using System;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.ProvideBase;

namespace BRITETO.PrinterSetting
{
    /// <summary>Clears the sensor's learned flag on the printer.</summary>
    public partial class FormCLSLearnFlag : Form
    {
        /// <summary>
        /// Must be set before the button is clicked.
        /// </summary>
        private BasePrinter printer;

        public FormCLSLearnFlag()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        /// <summary>
        /// The confirmation shows only if the write did not throw; any failure goes to the shared
        /// exception handler.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                printer.WriteString(Command.ClearLearnFlag);
                MessageBox.Show(MyResources.LearnFlagCleared);
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }
    }
}
