namespace Catwalk
{
    partial class Troubleshooting
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.logLocation = new System.Windows.Forms.TextBox();
            this.logToFile = new System.Windows.Forms.CheckBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Log folder:";
            // 
            // logLocation
            // 
            this.logLocation.Location = new System.Drawing.Point(15, 32);
            this.logLocation.ReadOnly = true;
            this.logLocation.Size = new System.Drawing.Size(340, 20);
            // 
            // logToFile
            // 
            this.logToFile.AutoSize = true;
            this.logToFile.Location = new System.Drawing.Point(15, 62);
            this.logToFile.Text = "Write the service's log to a file";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(199, 92);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(280, 92);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // Troubleshooting
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(370, 127);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.logLocation);
            this.Controls.Add(this.logToFile);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Troubleshooting";
            this.Text = "Troubleshooting";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox logLocation;
        public System.Windows.Forms.CheckBox logToFile;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
