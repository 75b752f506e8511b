using System.Text.Json;

namespace SelnoTro.Tests
{
    /// <summary>
    /// Wallet folders in the stand-in daemon's wallet.json format (passphrase "pw"; the chain starts
    /// at block 1000) and the main window opened on them.
    /// </summary>
    static class TestWallet
    {
        public const string Seed = "acid amber anchor basil beacon";

        public static string Address(int i) => "pkt1q" + Ui.Sha256("address" + i).Substring(0, 38);

        public static string Key(int i) => Ui.Sha256("key" + i);

        /// <summary>
        /// Addresses 0 to addresses-1; each coin is a transaction "tx<n>" with one output (height
        /// null: unconfirmed).
        /// </summary>
        public static WalletProfile Create(int addresses, params (int address, string category, decimal amount, int? height)[] coins)
        {
            var profile = new WalletProfile { Name = "test", WalletPath = Path.Combine(Ui.Home, Guid.NewGuid().ToString("N")) };
            Write(profile.WalletPath, addresses, coins);
            return profile;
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

        public static Task<MainForm> Open(int addresses, params (int, string, decimal, int?)[] coins) => Open(Create(addresses, coins));

        /// <summary>
        /// Shows the main window and waits for the first balance load.
        /// </summary>
        public static async Task<MainForm> Open(WalletProfile profile)
        {
            var form = new MainForm(profile);
            form.Show();
            await Ui.Until(() => Status(form, "tslUnconfirmed").StartsWith("Pending"));
            return form;
        }

        public static ListView.ListViewItemCollection Items(MainForm form) => Ui.Get<ListView>(form, "lvwAddresses").Items;

        public static ListViewItem Row(MainForm form, int address) => Items(form)[Address(address)];

        public static string Status(MainForm form, string label) => Ui.Get<ToolStripStatusLabel>(form, label).Text;

        /// <summary>
        /// Opens the Transactions tab and waits for its rows.
        /// </summary>
        public static async Task<ListView.ListViewItemCollection> Transactions(MainForm form, int count)
        {
            var list = Ui.Get<ListView>(form, "lvwTransactions");
            Ui.Get<TabControl>(form, "tabControl1").SelectedIndex = 1;
            await Ui.Until(() => list.Items.Count == count);
            return list.Items;
        }
    }
}
