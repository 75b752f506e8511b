using SelnoTro.Properties;
using SelnoTro.UISupport;
using System;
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

            // An unknown profile name leaves the profile null, so the picker opens.
            WalletProfile profile = null;
            int index = Array.IndexOf(args, "--profile");
            if (index >= 0 && index + 1 < args.Length)
                profile = WalletProfile.Load().FirstOrDefault(p => p.Name == args[index + 1]);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(profile));
            Settings.Default.Save();
        }
    }
}
