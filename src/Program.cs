/*
 * Checks the registry for a service pack value under the .NET Framework 3.5 setup key before
 * starting the main window. When the key or the value is missing, or reads "0", it offers a
 * download page instead and returns without ever opening the form.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SerialsShuffler
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            RegistryKey netfx = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5");
            object spValue = netfx != null ? netfx.GetValue("SP") : null;
            string servicePack = spValue != null ? spValue.ToString() : null;
            // A missing key and a missing value both end as null here, so either case takes this
            // branch.
            if (string.IsNullOrEmpty(servicePack) || servicePack == "0")
            {
                if (MessageBox.Show(".NET FrameWork 3.5 SP1 is not available on your PC, please download it, by link below:", ".NET FW 3.5 SP1 required", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://www.microsoft.com/download/en/details.aspx?id=22");
                }
            }
            else
            { 
                Application.Run(new SerialsForm());
            }
        }
    }
}
