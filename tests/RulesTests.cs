/*
 * Checks rules the program keeps outside the main window flow: column sorting, amount text,
 * address labels, sync status text, key import files, the pool miner's figures and how daemon
 * errors reach callers. Tests that touch forms, settings or the daemon go through Ui.Run, so they
 * share its single UI thread and start from reset settings. The sorter and importer tests run
 * directly on the test thread. The miner and start-failure tests put a shell script first on PATH
 * with Ui.WithProgram, so the program under test finds that script by name.
 */
using NBitcoin;
using SelnoTro.Miner;
using SelnoTro.WalletBackend;

namespace SelnoTro.Tests
{
    /// <summary>
    /// Sorting, amounts, labels, sync text, Electrum files, the miner's
    /// figures and the daemon's errors.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void SorterKeepsNoOrderUntilSetAndComparesTextIgnoringCase()
        {
            // Builds a two-column row whose second cell carries the given tag, so each case can
            // vary the text and the tag independently.
            ListViewItem row(string text, object tag) => new ListViewItem(new[] { "label", text }) { SubItems = { [1] = { Tag = tag } } };
            var sorter = new ListViewColumnSorter { SortColumn = 1 };
            // While Order keeps its initial value, the comparer returns 0 even though both the
            // text and the tag differ, so an unset sorter leaves rows where they are.
            Assert.Equal(0, sorter.Compare(row("b", 2m), row("a", 1m)));
            sorter.Order = SortOrder.Ascending;
            // Ascending text comparison ignores case: "abc" and "ABC" compare equal.
            Assert.Equal(0, sorter.Compare(row("abc", null), row("ABC", null)));
            // "b" against "A" is positive, so the comparison is by letter and not by ordinal case,
            // where uppercase would sort first.
            Assert.True(sorter.Compare(row("b", null), row("A", 1m)) > 0);
        }

        [Fact]
        public void SortingKeepsTheRowsItDoesNotSeparateInPlace()
        {
            var sorter = new ListViewColumnSorter { SortColumn = 1 };
            var list = new ListView { ListViewItemSorter = sorter };
            // CreateControl gives the list a handle, so that Sort really reorders its Items.
            list.CreateControl();
            for (int i = 0; i < 30; i++)
                list.Items.Add(new ListViewItem(new[] { $"row {i}", i % 3 == 0 ? "1 PKT" : "0 PKT" }));
            var rows = list.Items.Cast<ListViewItem>().ToArray();
            list.Sort();
            // Two sorts with Order unset must keep the exact original sequence.
            list.Sort();
            Assert.Equal(rows, list.Items.Cast<ListViewItem>());
            sorter.Order = SortOrder.Descending;
            list.Sort();
            // OrderBy is stable, so the expected list is rows 0, 3, …, 27 followed by 1, 2, 4, 5,
            // …. The sorter must therefore keep rows with equal text in their original order.
            Assert.Equal(rows.OrderBy(r => r.SubItems[1].Text != "1 PKT"), list.Items.Cast<ListViewItem>());
        }

        [Fact]
        public void AmountsShowUpToNineDecimals()
        {
            // The tenth decimal is dropped: -1.1234567891 is shown as -1.123456789, and the sign
            // is kept.
            Assert.Equal("-1.123456789 PKT", PktWalletUtil.FormatPktAmount(-1.1234567891m));
            // Whole amounts show no decimal point, no trailing zeros and no thousands separator.
            Assert.Equal("1000000 PKT", PktWalletUtil.FormatPktAmount(1000000m));
        }

        [Fact]
        public void AnEmptyLabelRemovesOnlyThatAddressLabel() => Ui.Run(async () =>
        {
            Settings.Default.SetWalletAddressLabel("pkt1qa", "Savings");
            Settings.Default.SetWalletAddressLabel("pkt1qb", "Mining");
            Settings.Default.SetWalletAddressLabel("pkt1qa", "");
            // Storing an empty label removes the entry, so reading it gives null rather than "".
            // The other address keeps its label.
            Assert.Equal((null, "Mining"), (Settings.Default.GetWalletAddressLabel("pkt1qa"), Settings.Default.GetWalletAddressLabel("pkt1qb")));
            // Keeps the lambda asynchronous, as Ui.Run expects a Task.
            await Task.CompletedTask;
        });

        [Fact]
        public void SyncStatusTellsSyncingResyncingSyncedAndNotResponding() => Ui.Run(async () =>
        {
            var tasks = new UITasks();
            using (var restored = await WalletDaemon.Start(Path.Combine(Ui.Home, "restored"), false))
            {
                await restored.CreateWallet("pw", "comet copper coral");
                // A freshly created wallet reports "Syncing" with a four-digit target height
                // starting with 1.
                Assert.Matches(@"^Syncing: block \d+ of 1\d\d\d$", (await tasks.GetSyncStatus(restored)).Item2);
            }

            var walletd = await TestWallet.Create(1).Open();
            var synced = await tasks.GetSyncStatus(walletd);
            // Item1 is the height, and the text repeats that same number.
            Assert.Equal($"Synced to block {synced.Item1}", synced.Item2);
            await walletd.BeginResync(false, 0);
            // After BeginResync the same wallet reports "Resyncing" instead of "Syncing".
            Assert.Matches(@"^Resyncing: block \d+ of 1\d\d\d$", (await tasks.GetSyncStatus(walletd)).Item2);

            walletd.Dispose();
            // Asking a disposed daemon does not throw: it returns height 0 and a "not responding"
            // text.
            var gone = await tasks.GetSyncStatus(walletd);
            Assert.Equal(0, gone.Item1);
            Assert.StartsWith("Wallet not responding: ", gone.Item2);
        });

        [Fact]
        public void ElectrumImporterReadsKeyExportsAndWalletFilesOnly()
        {
            var wif = new Key().GetWif(Network.Main).ToString();
            // The third tuple item is the label; it is null when the file gives none.
            var expected = new[] { Tuple.Create("bc1a", wif, (string)null) };
            // The CSV export has a header row and a "p2wpkh:" prefix on each key. The test-network
            // row is skipped, and only the main-network key is returned with its prefix removed.
            Assert.Equal(expected, ElectrumImporter.GetAddressKeysFromDump2(Electrum.Save("keys.csv", $"address,private_key\nbc1t,p2wpkh:{new Key().GetWif(Network.TestNet)}\nbc1a,p2wpkh:{wif}\n")));
            // A JSON object that maps each address to its key gives the same result as the CSV
            // export.
            Assert.Equal(expected, ElectrumImporter.GetAddressKeysFromDump2(Electrum.Save("keys.json", $"{{\"bc1a\": \"p2wpkh:{wif}\"}}")));

            // For a wallet file the expected list gives the two 0/… paths before the 1/… path.
            // Only bc1r1 carries the label taken from the file's label map.
            Assert.Equal(new[]
            {
                Tuple.Create("bc1r0", Electrum.Wif("0/0"), (string)null),
                Tuple.Create("bc1r1", Electrum.Wif("0/1"), "Cafe"),
                Tuple.Create("bc1c0", Electrum.Wif("1/0"), (string)null)
            }, ElectrumImporter.GetAddressKeysFromDump2(Electrum.WalletFile(new Dictionary<string, string> { ["bc1r1"] = "Cafe" })));

            // A standard wallet whose keystore yields no usable keys returns an empty list rather
            // than throwing.
            Assert.Empty(ElectrumImporter.GetAddressKeysFromDump2(Electrum.Save("locked.json",
                "{\"wallet_type\": \"standard\", \"keystore\": {\"type\": \"bip32\", \"xprv\": \"c2VjcmV0\"}, \"addresses\": {}}")));
            // A file in neither format also gives an empty list.
            Assert.Empty(ElectrumImporter.GetAddressKeysFromDump2(Electrum.Save("notes.txt", "address book")));
        }

        [Fact]
        public void PoolMinerRunsPacketcryptAndKeepsItsLatestFigures() => Ui.Run(() => Ui.WithProgram("packetcrypt",
            "echo \"$@\" > \"$0.args\"\n" +
            "echo 'block=7 difficulty=4096 mined=10 accepted=8 rejected=1 dropped=1'\n" +
            "echo 'block=8 difficulty=512 mined=20 accepted=15 rejected=3 dropped=2'\n" +
            "cat > /dev/null\n", async bin =>
        {
            var miner = new PoolMiner();
            // Stop before any Start must not throw.
            miner.Stop();
            miner.Start("pkt1qminer", 3, MinerMode.Blocks);
            // A second Start while the process runs is refused.
            Assert.Throws<InvalidOperationException>(() => miner.Start("pkt1qminer", 3, MinerMode.Blocks));
            // Waiting for dropped to reach 2 means the second output line has been read.
            await Ui.Until(() => miner.AnnsDropped == 2);
            // The figures come from the latest line only and are not sums: mined is 20, not 30.
            Assert.Equal(new uint[] { 8, 512, 20, 15, 3, 2 },
                new[] { miner.BlockHeight, miner.Difficulty, miner.AnnsMined, miner.AnnsAccepted, miner.AnnsRejected, miner.AnnsDropped });
            // The script saved its own arguments: the blk mode, -p with the address, -t with the
            // thread count, then the pool address.
            Assert.Equal("blk -p pkt1qminer -t 3 https://pool.coinwallet.example/", File.ReadAllText(Path.Combine(bin, "packetcrypt.args")).Trim());
            // The script's final cat keeps it alive until its input closes, so Running is still
            // true up to this Stop.
            miner.Stop();
            Assert.False(miner.Running);
        }));

        [Fact]
        public void WalletDaemonErrorCarriesTheDaemonsMessage() => Ui.Run(async () =>
        {
            using (var walletd = await TestWallet.Create(1).Open())
            {
                // The daemon's locked-wallet error reaches the caller as an
                // InvalidOperationException, and its message is kept word for word.
                var locked = await Assert.ThrowsAsync<InvalidOperationException>(() => walletd.GetPrivateKey(TestWallet.Address(0)));
                Assert.Equal("The wallet is locked", locked.Message);
            }
        });

        [Fact]
        public void DaemonThatExitsAtStartFailsOpeningWithAMessage() => Ui.Run(() => Ui.WithProgram("pktwallet", "exit 3\n", async bin =>
        {
            var seen = new List<string>();
            // The script exits with code 3 at once. The only dialog expected is the error box, and
            // answering OK lets the form dispose itself.
            Ui.Answer(Ui.Reply("OK", seen));
            var form = new MainForm();
            form.Show();
            await Ui.Until(() => form.IsDisposed);
            Assert.Equal("Failed to open the wallet: The wallet daemon exited with code 3.", seen.Single());
        }));
    }
}
