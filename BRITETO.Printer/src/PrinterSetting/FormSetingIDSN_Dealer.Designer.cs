namespace BRITETO.PrinterSetting
{
    using BRITETO.Printer;

    partial class FormSetingIDSN_Dealer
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
            this.lblIDSN = new System.Windows.Forms.Label();
            this.txtIDSN = new System.Windows.Forms.TextBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnWrite = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblIDSN
            // 
            this.lblIDSN.AutoSize = true;
            this.lblIDSN.Location = new System.Drawing.Point(12, 18);
            this.lblIDSN.Name = "lblIDSN";
            this.lblIDSN.Text = MyResources.lblIDSN;
            // 
            // txtIDSN
            // 
            this.txtIDSN.Location = new System.Drawing.Point(100, 15);
            this.txtIDSN.Name = "txtIDSN";
            this.txtIDSN.ReadOnly = true;
            this.txtIDSN.Size = new System.Drawing.Size(230, 21);
            // 
            // btnRead
            // 
            this.btnRead.Location = new System.Drawing.Point(144, 50);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(90, 28);
            this.btnRead.Text = MyResources.btnRead;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(240, 50);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(90, 28);
            this.btnWrite.Text = MyResources.btnWrite;
            this.btnWrite.Visible = false;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // FormSetingIDSN_Dealer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 92);
            this.Controls.Add(this.lblIDSN);
            this.Controls.Add(this.txtIDSN);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.btnWrite);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetingIDSN_Dealer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = MyResources.FormSetingIDSN;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblIDSN;
        private System.Windows.Forms.TextBox txtIDSN;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnWrite;
    }
}
