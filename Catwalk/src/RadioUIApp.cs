using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Catwalk
{
    public static class RadioUIApp
    {
        public static RadioModel radioModel;

        /// <summary>
        /// The radio service's program, beside this one.
        /// </summary>
        public static readonly string servicePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RadioService.exe");

        [STAThread]
        static void Main()
        {
            radioModel = new RadioModel();
            Application.Run(new Browser());
        }

        /// <summary>
        /// Runs "RadioService.exe operation" elevated and waits for it. False when it fails, cannot
        /// be started or the elevation is declined.
        /// </summary>
        public static bool ElevatedOperation(string operation)
        {
            ProcessStartInfo spawn = new ProcessStartInfo(servicePath, operation);
            spawn.Verb = "runas";
            try
            {
                using (Process p = Process.Start(spawn))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
        }
    }
}
