using System;
using System.Windows.Forms;
using BRITETO.Printer;
using BRITETO.ProvideBase;

namespace BRITETO.PrinterSetting
{
    /// <summary>
    /// Shows the ID/SN the printer reports. A dealer can write a new one, which is read back.
    /// </summary>
    public partial class FormSetingIDSN_Dealer : Form
    {
        public enum Action
        {
            Read,
            Write
        }

        private BasePrinter printer;
        private bool isDealer;

        public FormSetingIDSN_Dealer()
        {
            InitializeComponent();
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        public bool IsDealer
        {
            get { return isDealer; }
            // Only dealers may edit the box and see the write button; setting false locks both
            // again.
            set
            {
                isDealer = value;
                btnWrite.Visible = value;
                txtIDSN.ReadOnly = !value;
            }
        }

        public void DoAction(Action action)
        {
            try
            {
                if (action == Action.Write)
                {
                    // A blank entry shows a message and returns without sending or reading back.
                    if (txtIDSN.Text.Trim().Length == 0)
                    {
                        MessageBox.Show(MyResources.IDSNEmpty);
                        return;
                    }
                    printer.WriteString(Command.SetIDSN + txtIDSN.Text.Trim() + "\r\n");
                }
                // Runs for both actions, so a successful write is followed by a read; the box then
                // shows the printer's answer, not the typed text.
                txtIDSN.Text = printer.GetPrinterAnyInfo(Command.String_IDSN);
            }
            catch (Exception ex)
            {
                CurrentProvider.ExceptionHandler.ProcessException(this, ex);
            }
        }

        private void btnRead_Click(object sender, EventArgs e)
        {
            DoAction(Action.Read);
        }

        private void btnWrite_Click(object sender, EventArgs e)
        {
            DoAction(Action.Write);
        }
    }
}
