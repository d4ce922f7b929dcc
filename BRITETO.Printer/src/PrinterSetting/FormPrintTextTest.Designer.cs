namespace BRITETO.PrinterSetting
{
    using BRITETO.Printer;

    partial class FormPrintTextTest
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
            this.lblText = new System.Windows.Forms.Label();
            this.txtText = new System.Windows.Forms.TextBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblText
            // 
            this.lblText.AutoSize = true;
            this.lblText.Location = new System.Drawing.Point(12, 18);
            this.lblText.Name = "lblText";
            this.lblText.Text = MyResources.lblText;
            // 
            // txtText
            // 
            this.txtText.Location = new System.Drawing.Point(80, 15);
            this.txtText.Name = "txtText";
            this.txtText.Size = new System.Drawing.Size(250, 21);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(240, 50);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(90, 28);
            this.btnPrint.Text = MyResources.btnPrint;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // FormPrintTextTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 92);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.txtText);
            this.Controls.Add(this.btnPrint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrintTextTest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = MyResources.FormPrintTextTest;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.TextBox txtText;
        private System.Windows.Forms.Button btnPrint;
    }
}
