namespace BRITETO.ControlsInfo.Res
{
    using BRITETO.Printer;

    partial class ucPrinterListWithConfigure
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPrinter = new System.Windows.Forms.Label();
            this.lstPrinter = new System.Windows.Forms.ComboBox();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPrinter
            // 
            this.lblPrinter.AutoSize = true;
            this.lblPrinter.Location = new System.Drawing.Point(0, 7);
            this.lblPrinter.Name = "lblPrinter";
            this.lblPrinter.Text = MyResources.lblPrinter;
            // 
            // lstPrinter
            // 
            this.lstPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstPrinter.Location = new System.Drawing.Point(70, 3);
            this.lstPrinter.Name = "lstPrinter";
            this.lstPrinter.Size = new System.Drawing.Size(270, 21);
            this.lstPrinter.SelectedIndexChanged += new System.EventHandler(this.lstPrinter_SelectedIndexChanged);
            // 
            // btnConfigure
            // 
            this.btnConfigure.Location = new System.Drawing.Point(346, 1);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(90, 25);
            this.btnConfigure.Text = MyResources.btnConfigure;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // ucPrinterListWithConfigure
            // 
            this.Controls.Add(this.lblPrinter);
            this.Controls.Add(this.lstPrinter);
            this.Controls.Add(this.btnConfigure);
            this.Name = "ucPrinterListWithConfigure";
            this.Size = new System.Drawing.Size(440, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPrinter;
        public System.Windows.Forms.ComboBox lstPrinter;
        private System.Windows.Forms.Button btnConfigure;
    }
}
