using System;
using System.Reflection;
using System.Windows.Forms;

namespace BRITETO.Printer.FunctionSimple
{
    /// <summary>The program's name, version and copyright.</summary>
    public partial class FormPrinterTestAbout : Form
    {
        public FormPrinterTestAbout()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            lblName.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            lblVersion.Text = MyResources.lblVersion + assembly.GetName().Version;
            lblCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
