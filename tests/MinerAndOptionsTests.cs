/*
 * UI tests for the miner, wallet profiles, options and the update notice, each driven through the
 * main form's handlers and dialogs. The miner test runs with a packetcrypt script that prints one
 * stats line and then reads its input until it is closed. Results are checked through Settings,
 * the miner's counters and the status text.
 */
using SelnoTro.Miner;
using System.Diagnostics;

namespace SelnoTro.Tests
{
    /// <summary>
    /// The miner, profiles, options and the update notice.
    /// </summary>
    public class MinerAndOptionsTests
    {
        [Fact]
        public void MinerAsksForSettingsFirstThenMinesRestartsAndStops() => Ui.Run(() => Ui.WithProgram("packetcrypt",
            "echo 'block=9 difficulty=1000 mined=400 accepted=500 rejected=30 dropped=10'\ncat > /dev/null", async bin =>
        {
            var form = await TestWallet.Open(2);
            var miner = Ui.Get<PoolMiner>(form, "miner");
            var seen = new List<string>();
            Form settings = null;
            // The first Save has no address chosen and must raise a message. That message's
            // handler then picks the second address and saves again.
            Ui.Answer(d =>
                {
                    settings = d;
                    // Both wallet addresses are offered.
                    Assert.Equal(2, Ui.Get<ComboBox>(d, "cmbAddress").Items.Count);
                    Ui.Press(d, "Save");
                },
                box =>
                {
                    Ui.Reply("OK", seen)(box);
                    Ui.Get<ComboBox>(settings, "cmbAddress").SelectedIndex = 1;
                    Ui.Press(settings, "Save");
                });
            Ui.Call(form, "startStopMinerToolStripMenuItem_Click");
            Assert.StartsWith("Select or enter the address", seen.Single());
            Assert.Equal(TestWallet.Address(1), Settings.Default.MiningWalletAddress);
            Assert.True(miner.Running);
            Assert.Equal("Stop PacketCrypt miner", Ui.Get<ToolStripMenuItem>(form, "startMinerToolStripMenuItem").Text);

            // The dropped=10 count shows the stats line was parsed.
            await Ui.Until(() => miner.AnnsDropped == 10);
            // The status check below depends on these two field values.
            Ui.Set(form, "miningStatsCounter", 9);
            Ui.Set(form, "lastAnnMined", 0u);
            await Ui.Until(() => TestWallet.Status(form, "tslMining") == "Mining block 9 @ 1000: 200 Ke/s, 25 kB/s accepted, 2 kB/s dropped", 5);

            var process = Ui.Get<Process>(miner, "process");
            Ui.Answer(d => Ui.Press(d, "Save"));
            Ui.Call(form, "minerSettingsToolStripMenuItem_Click");
            Assert.True(miner.Running);
            // Saving settings restarts the miner with a new process.
            Assert.NotSame(process, Ui.Get<Process>(miner, "process"));
            // Two reports of accepted=500, one per process, give 1000, so the count survives the
            // restart.
            await Ui.Until(() => miner.AnnsAccepted == 1000);

            // The same menu item now stops the miner.
            Ui.Get<ToolStripMenuItem>(form, "startMinerToolStripMenuItem").PerformClick();
            Assert.False(miner.Running);
            await Ui.Until(() => TestWallet.Status(form, "tslMining") == "Not mining", 5);
        }));

        [Fact]
        public void AutoStartMinesInOneInstanceOnly() => Ui.Run(async () =>
        {
            Settings.Default.MiningAutoStart = true;
            Settings.Default.MiningWalletAddress = TestWallet.Address(0);
            // Two forms on the same wallet, both with auto start enabled.
            var forms = new[] { await TestWallet.Open(1), await TestWallet.Open(1) };
            var miners = forms.Select(f => Ui.Get<PoolMiner>(f, "miner")).ToArray();
            // Neither form starts at once. Within 15 s one does, and a second later still only one
            // is running.
            Assert.DoesNotContain(miners, m => m.Running);
            await Ui.Until(() => miners.Any(m => m.Running), 15);
            await Task.Delay(1000);
            Assert.Single(miners, m => m.Running);
            // Stops the running miner so it doesn't outlast the test.
            Ui.Get<ToolStripMenuItem>(forms.First(f => Ui.Get<PoolMiner>(f, "miner").Running), "startStopMinerToolStripMenuItem").PerformClick();
        });

        [Fact]
        public void ProfileManagerSavesTheOpenDefaultWalletAndAddsAndRemovesProfiles() => Ui.Run(async () =>
        {
            // A null name gives the default wallet folder, and a wallet is written there before
            // the form opens.
            var folder = WalletProfile.GetWalletFolder(null);
            TestWallet.Write(folder, 1);
            var form = await TestWallet.Open(null);
            // Opening the manager twice must still leave only one saved profile.
            for (int i = 0; i < 2; i++)
            {
                Ui.Answer(manager =>
                {
                    Assert.False(Ui.Get<Button>(manager, "btnLoad").Visible);
                    Ui.Press(manager, "Close");
                });
                Ui.Call(form, "openProfileManagerToolStripMenuItem_Click");
                await Ui.Done();
            }
            var saved = WalletProfile.Load().Single();
            // The open default wallet is saved as "Default" with its folder.
            Assert.Equal(("Default", folder), (saved.Name, saved.WalletPath));

            var profiles = new ProfileManagerForm();
            profiles.Show();
            Ui.Answer(Ui.Enter("Second"));
            Ui.Call(profiles, "btnAdd_Click");
            Ui.Answer(prompt =>
            {
                // A duplicate name must be refused.
                Ui.Refused(prompt, "Second");
                prompt.Close();
            });
            Ui.Call(profiles, "btnAdd_Click");
            // Removes Default, the first entry.
            Ui.Get<ListBox>(profiles, "lstProfiles").SelectedIndex = 0;
            Ui.Call(profiles, "btnRemove_Click");

            saved = WalletProfile.Load().Single();
            Assert.Equal(("Second", WalletProfile.GetWalletFolder("Second")), (saved.Name, saved.WalletPath));
            // Removing the profile leaves its wallet.json on disk.
            Assert.True(File.Exists(Path.Combine(folder, "wallet.json")));
        });

        [Fact]
        public void OptionsSetTrayIconDebugOutputAndLoginStart() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            ToolStripMenuItem item(string name) => Ui.Get<ToolStripMenuItem>(form, name);

            item("minimizeToSystemTrayToolStripMenuItem").PerformClick();
            Assert.True(Ui.Get<NotifyIcon>(form, "notifyIcon1").Visible);
            form.Hide();
            Ui.Call(form, "notifyIcon1_MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(form.Visible);

            item("showDebugOutputrequiresRestartToolStripMenuItem").PerformClick();
            // The first login-start click is expected to throw DllNotFoundException. After the
            // second click and a reload, the saved settings show tray and debug output on and
            // login start off.
            Assert.Throws<DllNotFoundException>(() => item("automaticallyStartOnLoginToolStripMenuItem").PerformClick());
            item("automaticallyStartOnLoginToolStripMenuItem").PerformClick();
            Settings.Default.Reload();
            Assert.Equal((true, true, false), (Settings.Default.MinimizeToSystray, Settings.Default.ShowDebugOutput, Settings.Default.StartWithWindows));

            Ui.Call(form, "closeSelnoTroToolStripMenuItem_Click");
            // Closing from the menu disposes the form.
            Assert.True(form.IsDisposed);
        });

        [Fact]
        public void UpdateNoticeShowsOnceAndOpensTheUpdateSite() => Ui.Run(async () =>
        {
            var form = await TestWallet.Open(1);
            Ui.Set(form, "appUpdatePending", true);
            var seen = new List<string>();
            Ui.Answer(Ui.Reply("Yes", seen));
            // Two activations must show the notice only once.
            Ui.Call(form, "MainForm_Activated");
            Ui.Call(form, "MainForm_Activated");
            await Ui.Done();
            Assert.StartsWith("A new critical update", seen.Single());
            // Answering Yes opens the update page.
            await Ui.Browsed("https://www.coinwallet.example/wallet/update");

            Ui.Call(form, "officialWebsiteToolStripMenuItem_Click");
            // The official site is expected to open after the update page.
            await Ui.Browsed("https://www.coinwallet.example/wallet/update", "https://www.coinwallet.example/wallet");
        });
    }
}
