using System;
using System.Windows.Forms;

namespace Catwalk
{
    /// <summary>
    /// Register: asks for a purchase receipt. enteredReceipt holds what was typed when OK was
    /// pressed.
    /// </summary>
    public partial class EnterReceipt : Form
    {
        public string enteredReceipt;

        public EnterReceipt(string receipt)
        {
            InitializeComponent();
            receiptText.Text = receipt;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            enteredReceipt = receiptText.Text;
        }
    }
}
