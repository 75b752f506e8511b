/*
 * UI tests for the main form's address and transaction menu commands, each opening a test wallet
 * and calling handlers by name. The handlers given to Ui.Answer act on the dialogs and message
 * boxes a command raises: they enter text, press buttons and record message text in seen. Results
 * are checked through the clipboard, the address list, labels in Settings and the pages passed to
 * Ui.Browsed.
 */
using NBitcoin;
using NBitcoin.Crypto;
using NBitcoin.DataEncoders;
using System.ComponentModel;
using System.Text;

namespace SelnoTro.Tests
{
    /// <summary>
    /// New and imported addresses, the selected address and transaction.
    /// </summary>
    public class AddressJobsTests
    {
        [Fact]
        public void GeneratedAddressesAreCopiedAndListed() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            // Each pair is a menu handler and the pattern its new address must match. Native
            // addresses start with pkt1q; legacy ones start with p but not pkt1q.
            foreach (var (handler, pattern) in new[] { ("getNewAddress", "^pkt1q"), ("generateLegacyAddress", "^p(?!kt1q)") })
            {
                var count = TestWallet.Items(form).Count;
                Ui.Call(form, handler + "ToolStripMenuItem_Click");
                // The list grows by one, and the copied address must be one of its keys.
                await Ui.Until(() => TestWallet.Items(form).Count == count + 1);
                Assert.Matches(pattern, Clipboard.GetText());
                Assert.True(TestWallet.Items(form).ContainsKey(Clipboard.GetText()));
            }
        });

        [Fact]
        public void ImportedPrivateKeyAddsItsAddressOnceUnlocked() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            var seen = new List<string>();
            Form unlock = null;
            // The WIF is random, so its address is new to the wallet.
            Ui.Answer(Ui.Enter(new Key().GetWif(Network.Main).ToString()),
                u => Ui.Enter("wrong")(unlock = u),
                async box =>
                {
                    Ui.Reply("OK", seen)(box);
                    // Lets the error box close before the second attempt.
                    await Task.Delay(500);
                    Ui.Enter("pw")(unlock);
                });
            Ui.Call(form, "importPrivateKeyToolStripMenuItem_Click");
            // Exactly one message is expected: the wrong passphrase failed once and "pw" then
            // succeeded.
            Assert.Equal("Failed to unlock the wallet: Wrong passphrase", seen.Single());
            // Two items: the address the wallet opened with, plus the imported key's address.
            await Ui.Until(() => TestWallet.Items(form).Count == 2);
        });

        [Fact]
        public void ElectrumWalletKeysAreImportedWithTheirLabels() => Ui.Run(async () =>
        {
            // Types the path into the dialog's editable file name box and presses Open.
            Action<Form> pick(string path) => dialog =>
            {
                Ui.All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Ui.Press(dialog, "Open");
            };
            var form = await TestWallet.Open(1);
            // A label set before the import must survive it.
            Settings.Default.SetWalletAddressLabel("bc1r0", "Mine");
            var seen = new List<string>();

            // The file holds two receiving addresses and one change address, so three keys are
            // found and the list reaches four.
            Ui.Answer(pick(Electrum.WalletFile(new Dictionary<string, string> { ["bc1r0"] = "Shop", ["bc1r1"] = "Cafe" })),
                Ui.Reply("Yes", seen), Ui.Enter("pw"));
            Ui.Call(form, "importKeysFromElectrumToolStripMenuItem_Click");
            await Ui.Until(() => TestWallet.Items(form).Count == 4);
            Assert.StartsWith("3 items were found.", seen[0]);
            // bc1r0 keeps its earlier "Mine", while bc1r1 takes "Cafe" from the file.
            Assert.Equal(("Mine", "Cafe"), (Settings.Default.GetWalletAddressLabel("bc1r0"), Settings.Default.GetWalletAddressLabel("bc1r1")));

            // Plain text without the CSV header yields no keys.
            Ui.Answer(pick(Electrum.Save("notes.txt", "not a key export")), Ui.Reply("OK", seen));
            Ui.Call(form, "importKeysFromElectrumToolStripMenuItem_Click");
            await Ui.Done();
            Assert.StartsWith("No items were found.", seen[1]);
        });

        [Fact]
        public void SeedImportRefusesEmptyWordsThenAddsTheSeedsAddresses() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            var seen = new List<string>();
            Form dialog = null;
            // Import is first pressed with no words, which must raise "Enter the seed words.".
            // That box's handler then fills in the words and presses Import again.
            Ui.Answer(d => Ui.Press(dialog = d, "Import"),
                box =>
                {
                    Ui.Reply("OK", seen)(box);
                    Ui.Get<TextBox>(dialog, "txtSeed").Text = "comet copper coral";
                    Ui.Press(dialog, "Import");
                },
                Ui.Enter("pw"), Ui.Reply("OK", seen));
            Ui.Call(form, "importAddressesFromSeedToolStripMenuItem_Click");
            Assert.Equal(new[] { "Enter the seed words.", "10 addresses were imported." }, seen);
            // Eleven items: the starting address plus the ten the seed import reported.
            await Ui.Until(() => TestWallet.Items(form).Count == 11);
        });

        [Fact]
        public void SelectedAddressIsCopiedShownInExplorerLabelledAndShownAsQrCode() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(2);
            var opening = new CancelEventArgs();
            Ui.Call(form, "contextMenuStrip1_Opening", opening);
            // With no address selected, the context menu refuses to open.
            Assert.True(opening.Cancel);

            TestWallet.Row(form, 1).Selected = true;
            Ui.Call(form, "lvwAddresses_DoubleClick");
            Assert.Equal(TestWallet.Address(1), Clipboard.GetText());
            // Overwriting the clipboard proves the menu item copies the address anew, rather than
            // leaving the double-click's copy in place.
            Clipboard.SetText("-");
            Ui.Get<ToolStripMenuItem>(form, "selectedAddressToolStripMenuItem").DropDownItems[0].PerformClick();
            Assert.Equal(TestWallet.Address(1), Clipboard.GetText());

            Ui.Call(form, "tsmAddressOpenInExplorer_Click");
            await Ui.Browsed("https://www.coinwallet.example/explorer/address/" + TestWallet.Address(1));

            Ui.Answer(Ui.Enter("Savings"));
            Ui.Call(form, "setLabelToolStripMenuItem_Click");
            // The new label becomes the row's text.
            await Ui.Until(() => TestWallet.Row(form, 1).Text == "Savings");

            Ui.Answer(qr =>
            {
                Assert.NotNull(Ui.Get<PictureBox>(qr, "pictureBox1").Image);
                qr.Close();
            });
            Ui.Call(form, "showQRCodeToolStripMenuItem_Click");
        });

        [Fact]
        public void PrivateKeyIsCopiedAndSignsTheAirdropClaim() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            TestWallet.Row(form, 0).Selected = true;
            // Confirms the warning, unlocks with "pw", then dismisses the result.
            Ui.Answer(Ui.Reply("Yes"), Ui.Enter("pw"), Ui.Reply("OK"));
            Ui.Call(form, "copyPrivateKeyForAddressToolStripMenuItem_Click");
            await Ui.Done();
            var key = new BitcoinSecret(Clipboard.GetText(), Network.Main).PrivateKey;
            // The copied WIF must hold the same key as the wallet's first address.
            Assert.Equal(TestWallet.Key(0), key.ToHex());

            var erc = "0x" + new string('A', 40);
            Ui.Answer(prompt =>
                {
                    // A 40-character value with non-hex letters must be refused before the valid
                    // address is entered.
                    Ui.Refused(prompt, "0x" + new string('g', 40));
                    Ui.Enter(erc)(prompt);
                },
                Ui.Reply("Yes"), Ui.Enter("pw"), Ui.Reply("No"));
            Ui.Call(form, "claimBasePKTAirdropToolStripMenuItem_Click");
            await Ui.Done();

            var link = Clipboard.GetText();
            // The link carries the public key in hex, the target address and a hex DER signature.
            Assert.StartsWith($"https://www.coinwallet.example/airdrop/claim?pubkey={key.PubKey.ToHex()}&to={erc}&sig=", link);
            // Adding 5 skips "&sig=" to reach the hex signature.
            var signature = ECDSASignature.FromDER(Encoders.Hex.DecodeData(link.Substring(link.IndexOf("&sig=") + 5)));
            // The signature must verify over the double SHA-256 of the UTF-8 claim text that names
            // the target address.
            Assert.True(key.PubKey.Verify(Hashes.DoubleSHA256(Encoding.UTF8.GetBytes("Claim basePKT airdrop to " + erc)), signature));
        });

        [Fact]
        public void FoldCoinsJoinsTheSelectedAddressOutputs() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1, (0, "receive", 1m, 990), (0, "receive", 2m, 990));
            // The first run has no row selected; the command is repeated once the row is selected.
            Ui.Call(form, "foldCoinsToolStripMenuItem_Click");

            TestWallet.Row(form, 0).Selected = true;
            var seen = new List<string>();
            Ui.Answer(Ui.Enter("pw"), Ui.Reply("OK", seen));
            Ui.Call(form, "foldCoinsToolStripMenuItem_Click");
            await Ui.Done();
            Assert.StartsWith("Coins folded", seen[0]);
            // After folding, the row shows one output holding both received amounts, 1 + 2 = 3
            // PKT.
            await Ui.Until(() => TestWallet.Row(form, 0).SubItems[3].Text == "1");
            Assert.Equal("3 PKT", TestWallet.Row(form, 0).SubItems[2].Text);
        });

        [Fact]
        public void SelectedTransactionIsCopiedAndShownInExplorer() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1, (0, "receive", 1m, 990));
            (await TestWallet.Transactions(form, 1))[0].Selected = true;
            Ui.Call(form, "copyTransactionIDToClipboardToolStripMenuItem_Click");
            // The copy and the explorer link both use the selected transaction's id.
            Assert.Equal("tx0", Clipboard.GetText());
            Ui.Call(form, "viewTransactionInExplorerToolStripMenuItem_Click");
            await Ui.Browsed("https://www.coinwallet.example/explorer/tx/tx0");
        });
    }
}
