using SelnoTro.Properties;
using SelnoTro.UISupport;
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace SelnoTro
{
    static class Program
    {
        /// <summary>
        /// True when started by the login shortcut, which passes "--sysstartup".
        /// </summary>
        public static bool IsSystemStartup { get; private set; }

        [STAThread]
        static void Main(string[] args)
        {
            IsSystemStartup = args.Contains("--sysstartup");

            // An unknown profile name, or a profile whose wallet folder was never made (its wallet
            // not yet created), leaves the profile null, so the picker opens.
            WalletProfile profile = null;
            int index = Array.IndexOf(args, "--profile");
            if (index >= 0 && index + 1 < args.Length)
                profile = WalletProfile.Load().FirstOrDefault(p => p.Name == args[index + 1] && Directory.Exists(p.WalletPath));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(profile));
            Settings.Default.Save();
        }
    }
}
