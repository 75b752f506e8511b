using SelnoTro.UISupport;
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelnoTro.Tests
{
    /// <summary>
    /// A wallet folder in the stand-in daemon's wallet.json format (passphrase "pw") and the main
    /// window opened on it.
    /// </summary>
    static class TestWallet
    {
        public const string Seed = "acid amber anchor basil beacon";

        public static string Address(int i) => "pkt1q" + Ui.Sha256("address" + i).Substring(0, 38);
        public static string Key(int i) => Ui.Sha256("key" + i);

        /// <summary>
        /// Addresses 0 to addresses-1; each coin is a transaction with one output (height null:
        /// unconfirmed). The chain starts at block 1000.
        /// </summary>
        public static WalletProfile Create(int addresses, params (int address, string category, decimal amount, int? height)[] coins)
        {
            var dir = Path.Combine(Ui.Home, "wallets", Guid.NewGuid().ToString("N"));
            Write(dir, addresses, coins);
            return new WalletProfile { Name = "test", WalletPath = dir };
        }

        public static void Write(string dir, int addresses, params (int address, string category, decimal amount, int? height)[] coins)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "wallet.json"), JsonSerializer.Serialize(new
            {
                passhash = Ui.Sha256("pw"),
                seed = Seed,
                addresses = Enumerable.Range(0, addresses).Select(i => new { address = Address(i), key = Key(i) }),
                transactions = coins.Select((c, n) => new
                {
                    txid = "tx" + n,
                    c.height,
                    entries = new[] { new { address = Address(c.address), c.category, c.amount } }
                }),
                outputs = coins.Select((c, n) => new { txid = "tx" + n, address = Address(c.address), c.amount })
            }));
        }

        /// <summary>
        /// Shows the main window on the profile and waits for the first balance load.
        /// </summary>
        public static async Task<MainForm> Open(WalletProfile profile)
        {
            var form = new MainForm(profile);
            form.Show();
            await Ui.Until(() => Ui.Get<ToolStripStatusLabel>(form, "tslUnconfirmed").Text.StartsWith("Pending"));
            return form;
        }

        public static ListView Addresses(MainForm form) => Ui.Get<ListView>(form, "lvwAddresses");

        public static ListViewItem Row(MainForm form, int address) => Addresses(form).Items[Address(address)];

        public static string Status(MainForm form, string label) => Ui.Get<ToolStripStatusLabel>(form, label).Text;
    }
}
