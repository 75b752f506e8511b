/*
 * Runs the Wallet and Maintenance menu commands by calling their private click handlers through
 * reflection, while queued Ui.Answer steps fill in and confirm each dialog. Message box texts are
 * collected in order, so the wording and sequence of errors and confirmations can be checked. The
 * wallet.json file and the status bar are read back to confirm that each command took effect.
 */
namespace SelnoTro.Tests
{
    /// <summary>
    /// The Wallet and Maintenance menus.
    /// </summary>
    public class WalletMenuTests
    {
        [Fact]
        public void SendCoinsRefusesABadAmountThenSendsFromTheCheckedAddress() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(2, (0, "receive", 10m, 990), (1, "receive", 5m, 990));
            // The selected row decides which address the send dialog checks first.
            TestWallet.Row(form, 1).Selected = true;
            var seen = new List<string>();
            Form dialog = null;
            // Answers the error box, then retypes the amount in the send dialog, which is still
            // open, and sends again.
            Action<Form> Retry(string amount) => box =>
            {
                Ui.Reply("OK", seen)(box);
                Ui.Get<TextBox>(dialog, "txtAmount").Text = amount;
                Ui.Press(dialog, "Send");
            };
            Ui.Answer(d =>
                {
                    dialog = d;
                    Assert.Equal(new[] { TestWallet.Address(1) }, Ui.Get<CheckedListBox>(d, "clbFrom").CheckedItems.Cast<string>());
                    Ui.Get<TextBox>(d, "txtTo").Text = TestWallet.Address(0);
                    // "2,5" and then "0.0000000001" both earn the same "above 0" error before
                    // "2.5" is accepted.
                    Ui.Get<TextBox>(d, "txtAmount").Text = "2,5";
                    Ui.Press(d, "Send");
                },
                Retry("0.0000000001"), Retry("2.5"),
                Ui.Reply("Yes", seen), Ui.Enter("pw"), Ui.Reply("OK", seen));
            // The handler returns only after the whole dialog sequence, so seen is complete when
            // the asserts run.
            Ui.Call(form, "sendCoinsToolStripMenuItem_Click");

            Assert.All(seen.Take(2), message => Assert.StartsWith("Enter an amount above 0", message));
            Assert.Equal($"Send 2.5 PKT to {TestWallet.Address(0)}?", seen[2]);
            Assert.StartsWith("The coins were sent in transaction ", seen[3]);
            form.refreshToolStripMenuItem_Click(null, null);
            await Ui.Until(() => TestWallet.Row(form, 1).SubItems[2].Text == "2.5 PKT");
            // 2.5 moves from address 1 (5 → 2.5) to address 0 (10 → 12.5).
            Assert.Equal("12.5 PKT", TestWallet.Row(form, 0).SubItems[2].Text);
        });

        [Fact]
        public void WalletMenuRecordsAVoteAndShowsSeedWordsAndDebugStatus() => Ui.Run(async () =>
        {
            var profile = TestWallet.Create(2, (1, "receive", 1m, 990));
            var form = await TestWallet.Open(profile);
            TestWallet.Row(form, 1).Selected = true;
            var seen = new List<string>();
            Ui.Answer(d =>
                {
                    // The vote dialog preselects the address of the selected row.
                    Assert.Equal(TestWallet.Address(1), Ui.Get<ComboBox>(d, "cmbFrom").SelectedItem);
                    Ui.Get<TextBox>(d, "txtVoteFor").Text = "pkt1qsteward";
                    Ui.Press(d, "Vote");
                },
                Ui.Enter("pw"), Ui.Reply("OK", seen));
            Ui.Call(form, "setNSVoteToolStripMenuItem_Click");
            Assert.StartsWith("The vote was recorded in transaction ", seen[0]);
            // The vote target is written into the wallet file.
            Assert.Contains("pkt1qsteward", File.ReadAllText(Path.Combine(profile.WalletPath, "wallet.json")));

            Ui.Answer(d =>
            {
                // The seed dialog shows exactly the seed stored in the wallet file.
                Assert.Equal(TestWallet.Seed, ((TextPromptDialog)d).Value);
                Ui.Press(d, "Close");
            });
            Ui.Call(form, "getWalletSeedWordsToolStripMenuItem_Click");
            await Ui.Done();

            Ui.Answer(Ui.Reply("OK", seen));
            Ui.Call(form, "copyWalletDebugStatusToolStripMenuItem_Click");
            await Ui.Done();
            Assert.Contains("\"walletheight\"", Clipboard.GetText());
            // The debug status is copied as JSON, and the confirmation text ends with that same
            // clipboard text.
            Assert.EndsWith(Clipboard.GetText(), seen[1]);
        });

        [Fact]
        public void MaintenanceResyncsDropsAndCompactsTheDatabase() => Ui.Run(async () =>
        {
            var profile = TestWallet.Create(1, (0, "receive", 1m, 990));
            var form = await TestWallet.Open(profile);
            var file = Path.Combine(profile.WalletPath, "wallet.json");

            Ui.Call(form, "compactWalletDatabaseToolStripMenuItem_Click");
            // Compacting rewrites the file without any line breaks.
            await Ui.Until(() => !File.ReadAllText(file).Contains("\n"));
            Ui.Call(form, "resyncToolStripMenuItem_Click");
            // Neither command is given answers, so Done confirms they finish without opening
            // dialogs.
            Ui.Call(form, "dropDatabaseAndResyncToolStripMenuItem_Click");
            await Ui.Done();

            Ui.Answer(prompt =>
            {
                // A non-numeric start block is refused, and "10" is accepted.
                Ui.Refused(prompt, "ten");
                Ui.Enter("10")(prompt);
            });
            Ui.Call(form, "resyncFromSpecificBlockToolStripMenuItem_Click");
            await Ui.Until(() => TestWallet.Status(form, "tslSyncStatus").StartsWith("Resyncing: block "), 5);
            // While it resyncs from block 10, the balance still shows the coin at block 990.
            Assert.Equal("Balance: 1 PKT", TestWallet.Status(form, "tslBalance"));

            Ui.Call(form, "dropDatabaseAndResyncFromGenesisToolStripMenuItem_Click");
            // Dropping the database and resyncing from genesis brings the shown balance to 0.
            await Ui.Until(() => TestWallet.Status(form, "tslBalance") == "Balance: 0 PKT", 5);
        });
    }
}
