using System;
using System.Windows.Forms;

namespace Catwalk
{
    /// <summary>
    /// Troubleshooting: the service's log folder and whether it logs to a file. Browser fills
    /// both and applies logToFile on OK.
    /// </summary>
    public partial class Troubleshooting : Form
    {
        public Troubleshooting()
        {
            InitializeComponent();
        }
    }
}
