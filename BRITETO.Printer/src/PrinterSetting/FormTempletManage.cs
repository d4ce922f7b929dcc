using BRITETO.Printer;
using BRITETO.Printer.UpdateBackGround;

namespace BRITETO.PrinterSetting
{
    /// <summary>Downloads a template file to the printer, stored under the file's name.</summary>
    public class FormTempletManage : FormDFU
    {
        public FormTempletManage()
        {
            Text = MyResources.FormTempletManage;
        }

        public void SetPrinter(BasePrinter printer)
        {
            this.printer = printer;
        }

        protected override void Send(string name, byte[] data)
        {
            Download(name, data);
        }
    }
}
