/*
 * Opens wallets through the main window and checks its tabs. Each test runs through Ui.Run,
 * answers dialogs with Ui.Answer and builds wallets as wallet.json folders with TestWallet. The
 * tests cover creating a wallet on first start or cancelling it, the profile picker, address and
 * transaction listings with their status-bar totals, and reloading after new blocks, refreshes and
 * a load that fails.
 */
namespace SelnoTro.Tests
{
    /// <summary>
    /// Opening a wallet, the Balance and Transactions tabs, sync status.
    /// </summary>
    public class WalletJobsTests
    {
        /// <summary>
        /// The texts of every cell in the row, in column order.
        /// </summary>
        static string[] Texts(ListViewItem item) => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        [Fact]
        public void FirstStartCreatesTheWalletAndLaterStartsOpenIt() => Ui.Run(async () =>
        {
            // Deletes the default wallet folder so that the first-start path runs.
            var folder = WalletProfile.GetWalletFolder(null);
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);

            // Closing the first prompt cancels, and the main form then disposes itself.
            Ui.Answer(prompt => prompt.Close());
            var cancelled = new MainForm();
            cancelled.Show();
            await Ui.Until(() => cancelled.IsDisposed);

            string seed = null;
            // Steps in order: the password, then the repeat prompt, which refuses a mismatch and
            // then accepts "secret", then an empty answer to the third prompt, and finally the
            // dialog that shows the new seed.
            Ui.Answer(Ui.Enter("secret"),
                repeat =>
                {
                    Ui.Refused(repeat, "other");
                    Ui.Enter("secret")(repeat);
                },
                Ui.Enter(""),
                shown =>
                {
                    seed = ((TextPromptDialog)shown).Value;
                    Ui.Press(shown, "Close");
                });
            var first = await TestWallet.Open(null);
            Assert.Equal("Pkt.world Wallet 1.0.0", first.Text);
            // The new seed has fifteen words.
            Assert.Equal(15, seed.Split(' ').Length);
            first.Close();

            // The second start finds the wallet and opens it without any dialog, and the seed it
            // showed is stored in wallet.json.
            await TestWallet.Open(null);
            Assert.All(Application.OpenForms.Cast<Form>(), f => Assert.IsType<MainForm>(f));
            Assert.Contains(seed, File.ReadAllText(Path.Combine(folder, "wallet.json")));
        });

        [Fact]
        public void SavedProfilesOpenThePickerAndCancellingClosesTheProgram() => Ui.Run(async () =>
        {
            var other = TestWallet.Create(1);
            other.Name = "Other";
            // With saved profiles, opening without a profile shows the picker instead.
            WalletProfile.Save(new[] { TestWallet.Create(1), other });

            Ui.Answer(picker =>
            {
                // Index 1 picks "Other", and the window title gains " - Other".
                Ui.Get<ListBox>(picker, "lstProfiles").SelectedIndex = 1;
                Ui.Press(picker, "Load");
            });
            Assert.Equal("Pkt.world Wallet 1.0.0 - Other", (await TestWallet.Open(null)).Text);

            // Closing the picker disposes the main form.
            Ui.Answer(picker => Ui.Press(picker, "Close"));
            var cancelled = new MainForm();
            cancelled.Show();
            await Ui.Until(() => cancelled.IsDisposed);
        });

        [Fact]
        public void BalanceTabShowsEachAddressWithTotalsAndSortsByColumn() => Ui.Run(async () =>
        {
            Settings.Default.SetWalletAddressLabel(TestWallet.Address(1), "Mining");
            // Address 1 has 2.5 received at block 990 and 5 mined at block 1000: 7.5 over two
            // transactions. The balance, 10 + 2.5 = 12.5, leaves out the coin mined at 1000, which
            // is shown as 5 pending.
            var form = await TestWallet.Open(3, (0, "receive", 10m, 990), (1, "receive", 2.5m, 990), (1, "generate", 5m, 1000));

            Assert.Equal(new[] { "Mining", TestWallet.Address(1), "7.5 PKT", "2" }, Texts(TestWallet.Row(form, 1)));
            Assert.Equal("Balance: 12.5 PKT", TestWallet.Status(form, "tslBalance"));
            Assert.Equal("Pending: 5 PKT", TestWallet.Status(form, "tslUnconfirmed"));

            // The first click on the amount column sorts ascending (0, 7.5, 10, so addresses 2, 1,
            // 0), and the second click reverses that order. Each row's Tag holds its address.
            foreach (var order in new[] { new[] { 2, 1, 0 }, new[] { 0, 1, 2 } })
            {
                Ui.Call(form, "lvwAddresses_ColumnClick", new ColumnClickEventArgs(2));
                Assert.Equal(order.Select(TestWallet.Address), TestWallet.Items(form).Cast<ListViewItem>().Select(i => (string)i.Tag));
            }
        });

        [Fact]
        public void TransactionsTabShowsTheLast50NewestFirst() => Ui.Run(async () =>
        {
            Settings.Default.SetWalletAddressLabel(TestWallet.Address(0), "Savings");
            // 48 receives at heights 900 to 947 (tx0 to tx47), then tx48 mined at 990, tx49 sent
            // at 999 and tx50 unconfirmed. That is 51 transactions, of which the list must show
            // 50.
            var profile = TestWallet.Create(2, Enumerable.Range(0, 48).Select(i => (0, "receive", 1m, (int?)900 + i))
                .Concat(new[] { (1, "generate", 5m, (int?)990), (0, "send", -3m, 999), (1, "send", -1m, null) }).ToArray());
            var file = Path.Combine(profile.WalletPath, "wallet.json");
            // Marks only the unconfirmed transaction as abandoned.
            File.WriteAllText(file, File.ReadAllText(file).Replace("\"height\":null", "\"height\":null,\"abandoned\":true"));
            var form = await TestWallet.Open(profile);

            var rows = (await TestWallet.Transactions(form, 50)).Cast<ListViewItem>().Select(Texts).ToArray();
            // The newest comes first, and an abandoned row shows "Abandoned" where confirmed rows
            // show a date. Address 1 has no label, so the address itself is shown.
            Assert.Equal(new[] { "Abandoned", TestWallet.Address(1), "Sent", "-1 PKT", "tx50" }, rows[0]);
            Assert.Equal(new[] { "Savings", "Sent", "-3 PKT", "tx49" }, rows[1].Skip(1));
            Assert.Equal(new[] { TestWallet.Address(1), "Mined", "5 PKT", "tx48" }, rows[2].Skip(1));
            // Rows 1 to 3 are then in descending height order, and tx0, the oldest, is left out.
            Assert.Equal(new[] { "Savings", "Received", "1 PKT", "tx47" }, rows[3].Skip(1));
            Assert.True(System.DateTime.TryParse(rows[1][0], out _));
        });

        [Fact]
        public void NewBlockReloadsBalancesAndRefreshReloadsTheOpenTab() => Ui.Run(async () =>
        {
            var profile = TestWallet.Create(1);
            var form = await TestWallet.Open(profile);
            // The height text must begin with 10, as on a chain near block 1000.
            await Ui.Until(() => TestWallet.Status(form, "tslSyncStatus").StartsWith("Synced to block 10"));

            // Rewrites the open wallet's file; the next block must reload the balance within five
            // seconds.
            TestWallet.Write(profile.WalletPath, 1, (0, "receive", 4m, 990));
            await Ui.Until(() => TestWallet.Status(form, "tslBalance") == "Balance: 4 PKT", 5);

            var rows = await TestWallet.Transactions(form, 1);
            // An entry without fields makes the load fail; the list must be ready for the next refresh.
            var file = Path.Combine(profile.WalletPath, "wallet.json");
            // Inserts an empty object at the start of every entries array.
            File.WriteAllText(file, System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(file), "\"entries\": ?\\[", "$0{},"));
            form.refreshToolStripMenuItem_Click(null, null);
            // After the failed load the list is enabled again within two seconds.
            await Ui.Until(() => Ui.Get<ListView>(form, "lvwTransactions").Enabled, 2);
            TestWallet.Write(profile.WalletPath, 1, (0, "receive", 4m, 990), (0, "receive", 1m, 995));
            form.refreshToolStripMenuItem_Click(null, null);
            // The collection fetched earlier is the same list object, so it grows to two rows in
            // place.
            await Ui.Until(() => rows.Count == 2, 2);
        });
    }
}
