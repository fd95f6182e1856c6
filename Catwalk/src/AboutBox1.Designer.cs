namespace Catwalk
{
    partial class AboutBox1
    {
        private void InitializeComponent()
        {
            this.aboutText = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // aboutText
            // 
            this.aboutText.Location = new System.Drawing.Point(12, 12);
            this.aboutText.Name = "aboutText";
            this.aboutText.Size = new System.Drawing.Size(300, 70);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(237, 90);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.okButton;
            this.ClientSize = new System.Drawing.Size(324, 125);
            this.Controls.Add(this.aboutText);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Text = "About Catwalk Radio";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label aboutText;
        private System.Windows.Forms.Button okButton;
    }
}
