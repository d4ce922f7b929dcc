/*
 * Edits the caller's printer table in place. The list box is bound to that table, and picking a
 * row copies its fields into the editors. Add, Change and Remove then write the editors back into
 * a new row or the selected row. Because the table is shared and not copied, the caller sees every
 * edit as soon as the dialog closes. The model box offers each distinct non-empty name from
 * GlobalConst.AllPrinter, but it still accepts typed text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BRITETO.Printer;

namespace BRITETO.ControlsInfo.Res
{
    /// <summary>
    /// Adds, changes and removes printers: a model (from GlobalConst.AllPrinter, or typed), a
    /// port type and its setting.
    /// </summary>
    public partial class FormPrinterConfigure : Form
    {
        private readonly DataTable dtPrinters;

        public FormPrinterConfigure(DataTable dtPrinters)
        {
            InitializeComponent();
            this.dtPrinters = dtPrinters;
            // RemoveEmptyEntries and Distinct turn a list such as "A,B,,A" into just A and B.
            cmbModel.Items.AddRange(GlobalConst.AllPrinter.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Distinct().ToArray());
            cmbPortType.SelectedIndex = 0;
            lstList.DisplayMember = "Text";
            lstList.DataSource = dtPrinters;
        }

        private DataRow SelectedRow
        {
            // This is null when nothing is selected, and each handler checks for null before it
            // touches a row.
            get { return lstList.SelectedIndex < 0 ? null : ((DataRowView)lstList.SelectedItem).Row; }
        }

        private void lstList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (SelectedRow != null)
            {
                cmbModel.Text = (string)SelectedRow["Model"];
                cmbPortType.Text = (string)SelectedRow["PortType"];
                txtSetting.Text = (string)SelectedRow["Setting"];
            }
        }

        private void Fill(DataRow row)
        {
            row["Model"] = cmbModel.Text.Trim();
            row["PortType"] = cmbPortType.Text;
            row["Setting"] = txtSetting.Text.Trim();
            // Both printer lists display this column, for example "M | COM | COM3:9600".
            row["Text"] = row["Model"] + " | " + row["PortType"] + " | " + row["Setting"];
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (cmbModel.Text.Trim().Length == 0)
            {
                return;
            }
            DataRow row = dtPrinters.NewRow();
            // The new ID is one more than the largest existing ID parsed as an int, and 1 when the
            // table is empty. For example, IDs "1" and "4" give "5".
            row["ID"] = (dtPrinters.Rows.Cast<DataRow>().Select(r => int.Parse((string)r["ID"])).DefaultIfEmpty(0).Max() + 1).ToString();
            Fill(row);
            dtPrinters.Rows.Add(row);
        }

        private void btnChange_Click(object sender, EventArgs e)
        {
            if (SelectedRow != null)
            {
                Fill(SelectedRow);
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (SelectedRow != null)
            {
                SelectedRow.Delete();
                // Committing the delete takes the row out of Rows. A row that was only marked
                // deleted would make the ID scan in btnAdd_Click throw when it reads that row.
                dtPrinters.AcceptChanges();
            }
        }
    }
}
