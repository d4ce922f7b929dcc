namespace BRITETO.Printer.Settings
{
    partial class FormSetting_HD5880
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
            this.lblSpeed = new System.Windows.Forms.Label();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.lblDensity = new System.Windows.Forms.Label();
            this.numDensity = new System.Windows.Forms.NumericUpDown();
            this.btnSet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDensity)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(12, 18);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Text = MyResources.lblSpeed;
            // 
            // numSpeed
            // 
            this.numSpeed.Location = new System.Drawing.Point(150, 15);
            this.numSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(80, 21);
            // 
            // lblDensity
            // 
            this.lblDensity.AutoSize = true;
            this.lblDensity.Location = new System.Drawing.Point(12, 50);
            this.lblDensity.Name = "lblDensity";
            this.lblDensity.Text = MyResources.lblDensity;
            // 
            // numDensity
            // 
            this.numDensity.Location = new System.Drawing.Point(150, 47);
            this.numDensity.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numDensity.Name = "numDensity";
            this.numDensity.Size = new System.Drawing.Size(80, 21);
            this.numDensity.Value = new decimal(new int[] { 8, 0, 0, 0 });
            // 
            // btnSet
            // 
            this.btnSet.Location = new System.Drawing.Point(140, 84);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(90, 28);
            this.btnSet.Text = MyResources.btnSet;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // FormSetting_HD5880
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(244, 124);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.lblDensity);
            this.Controls.Add(this.numDensity);
            this.Controls.Add(this.btnSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSetting_HD5880";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = MyResources.FormSetting;
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDensity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label lblDensity;
        private System.Windows.Forms.NumericUpDown numDensity;
        private System.Windows.Forms.Button btnSet;
    }
}
