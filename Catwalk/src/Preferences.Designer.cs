namespace Catwalk
{
    partial class Preferences
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.runMode = new System.Windows.Forms.ComboBox();
            this.okButton = new Catwalk.ElevatedButton();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Text = "Run the radio service:";
            // 
            // runMode
            // 
            this.runMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.runMode.Items.AddRange(new object[] {
            "Off",
            "While this application runs",
            "When I log in",
            "When the computer starts",
            "Manually"});
            this.runMode.Location = new System.Drawing.Point(15, 35);
            this.runMode.Size = new System.Drawing.Size(260, 21);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(119, 70);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(200, 70);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            // 
            // Preferences
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(290, 105);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.runMode);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Preferences";
            this.Text = "Startup Options";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox runMode;
        private Catwalk.ElevatedButton okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
