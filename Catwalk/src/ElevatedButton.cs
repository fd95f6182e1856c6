/*
 * Button that shows the UAC shield icon via BCM_SETSHIELD, but only when elevationRequired is true
 * and the user is not in the Administrators role.
 */
using System;
using System.Security.Principal;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Catwalk
{
    class ElevatedButton : Button
    {
        bool elevationRequired = false;

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr
            SendMessage(HandleRef hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private uint BCM_SETSHIELD = 0x0000160C;

        public ElevatedButton()
        {
            // Only system-styled buttons draw the shield, so this style is set before the message
            // is sent.
            FlatStyle = FlatStyle.System;
            SetShield(elevationRequired && !IsElevated());
        }

        private static bool IsElevated()
        {
            WindowsIdentity id = WindowsIdentity.GetCurrent();
            WindowsPrincipal p = new WindowsPrincipal(id);
            return p.IsInRole(WindowsBuiltInRole.Administrator);
        }

        private void SetShield(bool display)
        {
            IntPtr value = new IntPtr(display ? 1 : 0);
            // Reading Handle here forces the native button window to be created.
            SendMessage(new HandleRef(this, this.Handle), BCM_SETSHIELD, IntPtr.Zero, value);
        }
    }

}
