namespace BRITETO.PrinterSetting
{
    using BRITETO.Printer;

    partial class FormCLSLearnFlag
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
            this.btnClear = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(42, 20);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(260, 32);
            this.btnClear.Text = MyResources.btnClear;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // FormCLSLearnFlag
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 72);
            this.Controls.Add(this.btnClear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCLSLearnFlag";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = MyResources.FormCLSLearnFlag;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnClear;
    }
}
