using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using BRITETO.EntLib.Ports;
using BRITETO.Printer;

namespace BRITETO.ControlsInfo.Res
{
    /// <summary>
    /// The list of configured printers, each shown as "Model | PortType | Setting". The list is
    /// kept in an XML file beside the program and loaded again at start.
    /// </summary>
    public partial class ucPrinterListWithConfigure : UserControl
    {
        public static readonly string PrinterFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printers.xml");

        public DataTable dtPrinters;

        /// <summary>Raised on every change of the selected printer.</summary>
        public event EventHandler PrinterListChanged;

        public ucPrinterListWithConfigure()
        {
            InitializeComponent();
            dtPrinters = new DataTable("Printer");
            foreach (string column in new[] { "ID", "Model", "PortType", "Setting", "Text" })
            {
                dtPrinters.Columns.Add(column, typeof(string));
            }
            if (File.Exists(PrinterFile))
            {
                dtPrinters.ReadXml(PrinterFile);
            }
            lstPrinter.DisplayMember = "Text";
            lstPrinter.ValueMember = "ID";
            lstPrinter.DataSource = dtPrinters;
        }

        public bool SelectedPrinter()
        {
            return lstPrinter.SelectedIndex >= 0;
        }

        private DataRow CurrentRow
        {
            get
            {
                if (!SelectedPrinter())
                {
                    throw new InvalidOperationException(MyResources.choicePrinter);
                }
                return ((DataRowView)lstPrinter.SelectedItem).Row;
            }
        }

        public IPortSettings GetCurrentPortSettings()
        {
            return new PortSettings((string)CurrentRow["PortType"], (string)CurrentRow["Setting"]);
        }

        public string GetCurrentPrinterType()
        {
            return (string)CurrentRow["Model"];
        }

        private void lstPrinter_SelectedIndexChanged(object sender, EventArgs e)
        {
            PrinterListChanged?.Invoke(this, e);
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // The dialog edits the table this list shows: while it is open, a removed row moves
            // the selection before the list has caught up, so the change is raised once after it.
            lstPrinter.SelectedIndexChanged -= lstPrinter_SelectedIndexChanged;
            using (FormPrinterConfigure f = new FormPrinterConfigure(dtPrinters))
            {
                f.ShowDialog(this);
            }
            lstPrinter.SelectedIndexChanged += lstPrinter_SelectedIndexChanged;
            dtPrinters.WriteXml(PrinterFile, XmlWriteMode.WriteSchema);
            // A change of the selected row's port or model is a change of printer too.
            PrinterListChanged?.Invoke(this, e);
        }
    }
}
