using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace Catwalk
{
    /// <summary>
    /// Network Options: the IPv4 address of the interface that the renderer search uses. OK
    /// stores the choice, which the next search start reads.
    /// </summary>
    public partial class NetworkPreferencesForm : Form
    {
        public NetworkPreferencesForm()
        {
            InitializeComponent();
            foreach (NetworkInterface card in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation address in card.GetIPProperties().UnicastAddresses)
                {
                    if (address.Address.AddressFamily == AddressFamily.InterNetwork)
                        addresses.Items.Add(address.Address.ToString());
                }
            }
            addresses.SelectedItem = Network.preference.StoredValue;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Network.preference.StoredValue = (string)addresses.SelectedItem ?? "";
        }
    }
}
