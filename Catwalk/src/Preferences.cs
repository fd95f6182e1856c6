using System;
using System.Windows.Forms;

namespace Catwalk
{
    /// <summary>
    /// Startup Options: how the radio service runs. The choices follow RadioModel.ServiceRunMode.
    /// </summary>
    public partial class Preferences : Form
    {
        public Preferences()
        {
            InitializeComponent();
        }

        public RadioModel.ServiceRunMode RunPreference
        {
            get { return (RadioModel.ServiceRunMode)runMode.SelectedIndex; }
            set { runMode.SelectedIndex = (int)value; }
        }
    }
}
