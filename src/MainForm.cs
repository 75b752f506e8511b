/*
 * Runs the wallet's main window: it opens a wallet backend on load, fills an address list and a
 * recent-transactions list from it, and routes each menu command to that backend or to a dialog.
 * Three timers drive it: one every 2 s shows mining speed, one every 2.5 s reads sync status and
 * re-reads balances when the reported block version changes, and one every hour checks for an app
 * update. Because the backend calls are awaited on the UI thread, overlapping runs are kept apart
 * by bool flags and by each list's Enabled property. The miner is started and stopped from here,
 * and an exclusive lock file is held while it runs so only one running instance auto-starts it.
 */
using SelnoTro.Miner;
using SelnoTro.Properties;
using SelnoTro.UISupport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelnoTro
{
    partial class MainForm : Form
    {
        /// <summary>
        /// Shared by the address column and the transaction-ID column, so both use the same font
        /// object instead of allocating one per row.
        /// </summary>
        public static readonly System.Drawing.Font MonospaceAddressFont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);

        private WalletProfile startupProfile = null;
        /// <summary>
        /// Created with the form and stopped in MainForm_FormClosed, so it lives exactly as long as
        /// the window.
        /// </summary>
        private Miner.PoolMiner miner = new Miner.PoolMiner();
        private UITasks uiTasks = new UITasks();
        /// <summary>
        /// Null until Form1_Load has opened a wallet; the menus and tabs stay disabled until then,
        /// which keeps the handlers below from running against a null backend.
        /// </summary>
        private IWalletBackend walletd;
        /// <summary>
        /// Counter baselines from the previous stats sample; timer1_Tick subtracts them from the
        /// miner's current counters to get the change since then.
        /// </summary>
        private uint lastAnnMined, lastAnnAccepted, lastAnnRejected, lastAnnDropped;
        /// <summary>
        /// Set while timer2_Tick is awaiting UpdateBalance, so a later tick cannot start a second
        /// balance read.
        /// </summary>
        private bool updatingBalance;
        /// <summary>
        /// Block version the balances were last read at; a balance re-read happens only when the
        /// sync status reports a different one.
        /// </summary>
        private long lastBalanceVersion;
        /// <summary>
        /// Pending means the update check asked for a notification; Notified means the message box
        /// has been shown, which keeps it to once per run.
        /// </summary>
        private bool appUpdatePending, appUpdateNotified;
        /// <summary>
        /// Held open with no sharing while this instance mines; any other process trying the same
        /// file fails to open it, which is how TryLockMinerAutoStart detects another instance.
        /// </summary>
        private FileStream minerAutoStartLock;
        /// <summary>
        /// Guards timer2_Tick against re-entry while a sync-status request is still awaited.
        /// </summary>
        private bool updatingNetworkInfo;
        /// <summary>
        /// Cached upload-rate suffix, rebuilt every tenth timer1 tick and reused for the ticks in
        /// between.
        /// </summary>
        private string miningUploadStats;
        private int miningStatsCounter;

        /// <summary>
        /// When a profile is passed in it is opened directly at load; with null the user is asked
        /// to pick or open a wallet instead.
        /// </summary>
        public MainForm(WalletProfile startupProfile = null)
        {
            this.startupProfile = startupProfile;
            InitializeComponent();

            // One icon for both the window and the tray icon; the tray icon only shows when
            // minimize-to-tray is enabled.
            notifyIcon1.Icon = this.Icon = Properties.Resources.icon;
            notifyIcon1.Visible = Properties.Settings.Default.MinimizeToSystray;
            
            // Mirrors each address context-menu entry into the top-level Selected address menu;
            // the copy just calls PerformClick on the original, so both paths share one handler
            // and its checks.
            foreach (ToolStripMenuItem item in contextMenuStrip1.Items)
                selectedAddressToolStripMenuItem.DropDownItems.Add(item.Text, item.Image, (sender, e) => { item.PerformClick(); });
            // Same mirroring for the transaction context menu.
            foreach (ToolStripMenuItem item in contextMenuStrip3.Items)
                selectedTransactionToolStripMenuItem.DropDownItems.Add(item.Text, item.Image, (sender, e) => { item.PerformClick(); });
            // Runs once with null arguments so the menu visibility matches the first tab before
            // the form appears; the refresh it may trigger only happens on the transactions tab.
            tabControl1_SelectedIndexChanged(null, null);

            try
            {
                // ListView's DoubleBuffered property is protected, so it is set through reflection
                // to cut flicker when many rows are updated in place; any failure is swallowed and
                // the list works without it.
                lvwAddresses.GetType().GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .SetValue(lvwAddresses, true, null);
            }
            catch { /* best-effort; ignore if not applicable */ }
        }

        /// <summary>
        /// Returns the opened backend, or null when the user cancels; the caller closes the form on
        /// null. A chosen profile or wallet name is appended to the title as a side effect.
        /// </summary>
        private async Task<IWalletBackend> TryOpenWallet()
        {
            if (this.startupProfile != null)
            {
                Text += " - " + startupProfile.Name;
                // The startup profile is opened without any selection UI.
                return await this.startupProfile.Open();
            }
            else
            {
                // Item1 is an optional display name and Item2 the backend; a null tuple means
                // nothing was opened.
                var wallet = await UITasks.TryOpenWallet(new Support.WalletUISupport(this));
                if (wallet == null)
                    return null;

                if (wallet.Item1 != null)
                    Text += " - " + wallet.Item1;
                
                return wallet.Item2;
            }
        }

        private async void Form1_Load(object sender, EventArgs e)
        {
            Text += " " + GetType().Assembly.GetName().Version.ToString(3);

            // Keeps the user out of every command until walletd is assigned, since nearly all
            // handlers dereference it.
            menuStrip1.Enabled = tabControl1.Enabled = false;

            walletd = await TryOpenWallet();
            if (walletd == null)
            {
                Close();
                return;
            }

            menuStrip1.Enabled = tabControl1.Enabled = true;

            // The sorter is installed before the first refresh so UpdateBalance's final Sort call
            // already uses it.
            lvwAddresses.ListViewItemSorter = new ListViewColumnSorter();
            // With the balance tab selected this fills the address list through UpdateBalance.
            refreshToolStripMenuItem_Click(sender, e);

            // The auto-start itself waits 10 s before starting the miner, so the load does not
            // block on it.
            if (Properties.Settings.Default.MiningAutoStart)
            {
                TryMinerAutoStart();
            }

            // timer2 is not enabled at design time because its handler needs walletd; it is
            // enabled only now and ticked once at once so the status bar fills without waiting 2.5
            // s.
            timer2.Enabled = true;
            timer2_Tick(this, null);

            // When launched at system startup and the tray icon is on, the window goes straight to
            // the tray.
            if(notifyIcon1.Visible && Program.IsSystemStartup)
                Hide();

            // Runs the update check once right away instead of waiting for the first hourly tick.
            timer3_Tick(sender, e);
        }

        private async void resyncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // false keeps the existing database; the two drop-database handlers below pass
                // true.
                await walletd.BeginResync(false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Failed to start resync: {ex.Message}.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void getNewAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // false requests a normal address (the legacy handler passes true); the new address is
            // copied to the clipboard and the list is re-read so it shows up as a row.
            var address = await walletd.GetNewAddress(false);
            if(!string.IsNullOrEmpty(address))
            {
                Clipboard.SetText(address);
            }

            await UpdateBalance();
        }

        /// <summary>
        /// Shows the Addresses and Selected address menus only on the balance tab and Selected
        /// transaction only on the transactions tab, and loads transactions each time that tab is
        /// opened.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            addressesToolStripMenuItem.Visible = tabControl1.SelectedTab == tabBalance;
            selectedAddressToolStripMenuItem.Visible = tabControl1.SelectedTab == tabBalance;
            selectedTransactionToolStripMenuItem.Visible = tabControl1.SelectedTab == tabTransactions;
            if (tabControl1.SelectedTab == tabTransactions)
            {
                refreshToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Public and async void so it can be wired as a handler and also called from other
        /// handlers; it refreshes whichever tab is showing.
        /// </summary>
        public async void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Not awaited, so the sync label updates alongside the list reload.
            UpdateNetworkInfo();

            if (tabControl1.SelectedTab == tabTransactions)
            {
                // The list's Enabled flag doubles as an in-flight marker. A second refresh while
                // transactions load returns at once. The finally re-enables it even when the load
                // throws.
                if (!lvwTransactions.Enabled)
                    return;

                lvwTransactions.Enabled = false;
                try
                {
                    // Requests transactions with arguments 0 and 50; the list is cleared only
                    // after they arrive, so a failed request leaves the old rows in place.
                    var txs = await walletd.GetTransactions(0, 50);

                    lvwTransactions.Items.Clear();
                    foreach (var tx in txs)
                    {
                        string confirmed;
                        // Confirmed rows show the block time in local time; otherwise Abandoned
                        // takes priority over Unconfirmed.
                        if (tx.Confirmed)
                            confirmed = tx.BlockTime.ToLocalTime().ToString();
                        else if (tx.Abandoned)
                            confirmed = "Abandoned";
                        else
                            confirmed = "Unconfirmed";

                        string address = tx.Address;
                        var lvi = lvwTransactions.Items.Add(confirmed);
                        // The row's Tag holds the transaction ID, which the copy and explorer
                        // handlers read back.
                        lvi.Tag = tx.TransactionID;
                        // Shows the user's label for the address when one is stored, otherwise the
                        // raw address.
                        lvi.SubItems.Add(Settings.Default.GetWalletAddressLabel(address) ?? address);
                        string type;

                        // Checked in this order, so a transaction flagged both Generated and
                        // Received shows as Mined.
                        if (tx.Generated)
                            type = "Mined";
                        else if (tx.Sent)
                            type = "Sent";
                        else if (tx.Received)
                            type = "Received";
                        else
                            type = "Unknown";

                        lvi.SubItems.Add(type);
                        lvi.SubItems.Add(PktWalletUtil.FormatPktAmount(tx.Amount));
                        // Must be false before adding the ID subitem, otherwise the row's style
                        // would override the monospace font set on it.
                        lvi.UseItemStyleForSubItems = false;

                        lvi.SubItems.Add(tx.TransactionID).Font = MonospaceAddressFont;
                    }
                }
                finally
                {
                    lvwTransactions.Enabled = true;
                }
            }
            else if (tabControl1.SelectedTab == tabBalance)
            {
                // Same in-flight guard as the transactions branch; timer2_Tick also checks this
                // flag before its own balance read.
                if (!lvwAddresses.Enabled)
                    return;

                lvwAddresses.Enabled = false;
                try
                {
                    await UpdateBalance();
                }
                finally
                {
                    lvwAddresses.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Reads per-address balances and merges them into the address list, then updates the
        /// totals in the status bar. Errors from the backend are written to stderr and leave the
        /// list and totals unchanged.
        /// </summary>
        async Task UpdateBalance()
        {
            Wallet.Protobuf.AddressBalance[] addrbals;
            try
            {
                addrbals = await walletd.GetAddressBalances();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex);
                return;
            }

            decimal grandTotal = 0, grandSpendable = 0, grandUnconfirmed = 0;

            foreach (var addrbal in addrbals)
            {
                string address = addrbal.Address;
                string addressLabel = Settings.Default.GetWalletAddressLabel(address) ?? address;

                ListViewItem lvi;
                // Rows are keyed by their Name (set to the address), so existing rows are updated
                // in place and keep their selection; rows for addresses missing from the response
                // are left in the list.
                if (lvwAddresses.Items.ContainsKey(address))
                {
                    lvi = lvwAddresses.Items[address];
                    lvi.Text = addressLabel;
                    lvi.SubItems[1].Text = address;
                    lvi.SubItems[2].Text = PktWalletUtil.FormatPktAmount(addrbal.Total);
                    lvi.SubItems[3].Text = addrbal.OutputCount.ToString();
                }
                else
                {
                    lvi = new ListViewItem();
                    lvi.Text = addressLabel;
                    lvi.Tag = address;
                    lvi.UseItemStyleForSubItems = false;
                    // Subitem order is label, address, balance, unspent count; the update branch
                    // above indexes them as 1 to 3 by that order.
                    lvi.SubItems.Add(address).Font = MonospaceAddressFont;
                    lvi.SubItems.Add(PktWalletUtil.FormatPktAmount(addrbal.Total));
                    lvi.SubItems.Add(addrbal.OutputCount.ToString());
                    lvi.Name = address;
                    lvwAddresses.Items.Add(lvi);
                }

                // For column sorting use
                lvi.SubItems[2].Tag = addrbal.Total;
                // Raw numbers stored in the subitem Tags let the column sorter compare amounts
                // numerically instead of as formatted text.
                lvi.SubItems[3].Tag = addrbal.OutputCount;

                grandSpendable += addrbal.Spendable;
                grandTotal += addrbal.Total;
                grandUnconfirmed += addrbal.Unconfirmed;
            }
            tslBalance.Text = string.Format("Balance: {0}", PktWalletUtil.FormatPktAmount(grandSpendable));
            // Pending is total minus spendable; for example a total of 12.5 with 10 spendable
            // shows Balance 10 and Pending 2.5.
            tslUnconfirmed.Text = string.Format("Pending: {0}", PktWalletUtil.FormatPktAmount(grandTotal-grandSpendable));
            // Re-sorts after changes so the current sort column and order hold for updated values
            // and new rows.
            lvwAddresses.Sort();
        }

        /// <summary>
        /// Copies every selected address, space-separated, to the clipboard; with no selection the
        /// clipboard is left alone.
        /// </summary>
        private void lvwAddresses_DoubleClick(object sender, EventArgs e)
        {
            var selectedAddresses = new List<string>();
            foreach (ListViewItem lvi in lvwAddresses.SelectedItems)
                selectedAddresses.Add((string)lvi.Tag);

            if(selectedAddresses.Count>0)
                Clipboard.SetText(string.Join(" ", selectedAddresses));
        }

        private void tsmAddressCopy_Click(object sender, EventArgs e)
        {
            var selectedAddresses = new List<string>();
            foreach (ListViewItem lvi in lvwAddresses.SelectedItems)
                selectedAddresses.Add((string)lvi.Tag);

            if (selectedAddresses.Count > 0)
                Clipboard.SetText(string.Join(" ", selectedAddresses));
        }

        /// <summary>
        /// Opens a link with the platform's launcher: xdg-open on Unix, open on macOS, and the
        /// shell's default handler otherwise.
        /// </summary>
        private void OpenURL(string url)
        {
            var platform = Environment.OSVersion.Platform;
            if (platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", url);
            else if (platform == PlatformID.MacOSX)
                System.Diagnostics.Process.Start("open", url);
            else if (platform == PlatformID.Win32NT)
                System.Diagnostics.Process.Start(url); // should already be url-escaped
            else
                System.Diagnostics.Process.Start(url);
        }

        /// <summary>
        /// Opens one explorer page per selected address, escaping the address into the path.
        /// </summary>
        private void tsmAddressOpenInExplorer_Click(object sender, EventArgs e)
        {
            foreach(ListViewItem lvi in lvwAddresses.SelectedItems)
            {
                var url = "https://www.coinwallet.example/explorer/address/"+Uri.EscapeDataString((string)lvi.Tag);
                OpenURL(url);
            }
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            miner.Stop();
            if (this.walletd != null)
            {
                // The backend is disposed on a thread-pool task that is not awaited, so closing
                // the window does not wait for the shutdown.
                _ = Task.Run(walletd.Dispose);
            }
        }

        /// <summary>
        /// Returns every address in the list, taken from the row Tags, in list order; the miner
        /// settings, send and vote dialogs get this list.
        /// </summary>
        string[] GetWalletAddresses()
        {
            var addresses = new string[lvwAddresses.Items.Count];
            for (int i = 0; i < addresses.Length; i++)
                addresses[i] = (string)lvwAddresses.Items[i].Tag;
            return addresses;
        }

        private void startStopMinerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stopping also releases the auto-start lock so another instance may start its miner
            // later.
            if (miner.Running)
            {
                tslMining.Text = "Stopping miner";
                if (minerAutoStartLock != null)
                    minerAutoStartLock.Dispose();
                minerAutoStartLock = null;
                miner.Stop();
                startStopMinerToolStripMenuItem.Text = "Start";
                startMinerToolStripMenuItem.Text = "Start PacketCrypt miner";
            }
            else
            {
                // A false result means no mining address is set; the settings dialog is shown and
                // a Yes result retries the start once.
                if (!TryStartMiner())
                {
                    tslMining.Text = "Miner not configured";
                    var settingsForm = new MinerSettingsWindow(GetWalletAddresses());
                    if (settingsForm.ShowDialog(this) == System.Windows.Forms.DialogResult.Yes)
                        TryStartMiner();
                }
            }
        }

        private void sendCoinsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the selected addresses alongside the full list to the send dialog.
            var selectedAddresses = lvwAddresses.SelectedItems.OfType<ListViewItem>().Select(x => (string)x.Tag).ToArray();

            var form = new SendCoinsForm(walletd, GetWalletAddresses(), selectedAddresses);
            form.ShowDialog(this);
        }

        private async void foldCoinsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var selectedAddresses = new List<string>();
            foreach (ListViewItem lvi in lvwAddresses.SelectedItems)
                selectedAddresses.Add((string)lvi.Tag);

            // After folding the list is refreshed so the new output counts show.
            await UITasks.FoldCoins(new Support.WalletUISupport(this), walletd, selectedAddresses);
            refreshToolStripMenuItem_Click(sender, e);
        }

        private void importPrivateKeyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new ImportPrivateKeyForm(walletd);
            if(form.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            // Runs without await, so the handler returns while the balances reload.
            UpdateBalance();
        }

        /// <summary>
        /// Item1 of the sync status is the block version used by timer2_Tick, with 0 meaning none
        /// is known; Item2 is the text shown in the status bar.
        /// </summary>
        private async Task<long> UpdateNetworkInfo()
        {
            var syncinfo = await uiTasks.GetSyncStatus(walletd);
            tslSyncStatus.Text = syncinfo.Item2;
            return syncinfo.Item1;
        }

        /// <summary>
        /// Each tick refreshes the sync label and, when the block version has moved, re-reads
        /// balances.
        /// </summary>
        private async void timer2_Tick(object sender, EventArgs e)
        {
            if (updatingNetworkInfo)
                return;

            updatingNetworkInfo = true;
            long latestBlockVersion;
            try
            {
                latestBlockVersion = await UpdateNetworkInfo();
            }
            finally
            {
                updatingNetworkInfo = false;
            }

            // When a refresh is in flight lastBalanceVersion is left unchanged, so the next tick
            // tries the balance read again.
            if (latestBlockVersion != 0 && lastBalanceVersion != latestBlockVersion)
            {
                if (updatingBalance || !lvwAddresses.Enabled)
                    return;

                lastBalanceVersion = latestBlockVersion;
                updatingBalance = true;
                try
                {
                    // Failures here are swallowed so a failed read does not end in an unhandled
                    // exception on the UI thread; the next version change tries again.
                    await UpdateBalance();
                }
                catch (Exception)
                {

                }
                finally
                {
                    updatingBalance = false;
                }
            }
        }

        /// <summary>
        /// Edits the label of the first selected address only; the label is saved to settings and
        /// the list re-read to show it.
        /// </summary>
        private void setLabelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvwAddresses.SelectedItems.Count == 0)
                return;

            var address = (string)lvwAddresses.SelectedItems[0].Tag;

            var prompt = new TextPromptDialog
            {
                AcceptButtonText = "Set label",
                InstructionLabelText = "Change label for address " + address,
                InputLabelText = "Label",
                Text = "Set label address",
                Value = Properties.Settings.Default.GetWalletAddressLabel(address) ?? string.Empty
            };
            if (prompt.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            Properties.Settings.Default.SetWalletAddressLabel(address, prompt.Value);
            Properties.Settings.Default.Save();
            UpdateBalance();
        }

        /// <summary>
        /// Syncs the check marks with the stored settings each time the menu opens, since the
        /// settings can change elsewhere.
        /// </summary>
        private void optionsToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            automaticallyStartOnLoginToolStripMenuItem.Checked = Properties.Settings.Default.StartWithWindows;
            minimizeToSystemTrayToolStripMenuItem.Checked = Properties.Settings.Default.MinimizeToSystray;
            showDebugOutputrequiresRestartToolStripMenuItem.Checked = Properties.Settings.Default.ShowDebugOutput;
        }

        /// <summary>
        /// CheckOnClick has already flipped the check mark, so Checked is the new desired state.
        /// </summary>
        private void automaticallyStartOnLoginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.StartWithWindows = automaticallyStartOnLoginToolStripMenuItem.Checked;

            // The shortcut lives in the user's Startup folder, which is created if absent.
            var shortcutPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup, Environment.SpecialFolderOption.Create), "Pkt.world Wallet.lnk");

            if(Properties.Settings.Default.StartWithWindows)
            {
                // Builds a shell link through COM that starts this executable with --sysstartup,
                // then saves it through its IPersistFile interface.
                IShellLink link = (IShellLink)new ShellLink();
                link.SetDescription(this.Text);
                link.SetPath(Application.ExecutablePath);
                link.SetArguments("--sysstartup");
                IPersistFile file = (IPersistFile)link;
                file.Save(shortcutPath, false);
            }
            else
            {
                // Turning the option off removes the shortcut if it exists.
                if(File.Exists(shortcutPath))
                {
                    File.Delete(shortcutPath);
                }
            }

            Properties.Settings.Default.Save();
        }

        private void minimizeToSystemTrayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.MinimizeToSystray = minimizeToSystemTrayToolStripMenuItem.Checked;
            // Turning this off also hides the tray icon, which disables hiding on minimize in
            // MainForm_Resize.
            notifyIcon1.Visible = Properties.Settings.Default.MinimizeToSystray;
            Properties.Settings.Default.Save();
        }

        private void showDebugOutputrequiresRestartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Properties.Settings.Default.ShowDebugOutput = showDebugOutputrequiresRestartToolStripMenuItem.Checked;
            Properties.Settings.Default.Save();
        }

        private void MainForm_Resize(object sender, EventArgs e)
        {
            // Minimizing hides the window only while the tray icon is visible, since that icon is
            // the only way back.
            if (this.WindowState == FormWindowState.Minimized && notifyIcon1.Visible)
            {
                Hide();
            }
        }

        /// <summary>
        /// Suppresses the address context menu when nothing is selected, so its entries never run
        /// without a selection from that menu.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if(lvwAddresses.SelectedItems.Count == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Show alone would leave a hidden-while-minimized window minimized, so the state is
        /// restored too.
        /// </summary>
        private void showSelnoTroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
        }

        private void closeSelnoTroToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Only a left click restores the window; a right click opens the tray menu instead.
        /// </summary>
        private void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Left)
            {
                Show();
                if (WindowState == FormWindowState.Minimized)
                {
                    WindowState = FormWindowState.Normal;
                }
            }
        }

        /// <summary>
        /// A Yes result from the dialog restarts a running miner so new settings take effect; a
        /// stopped miner is left stopped.
        /// </summary>
        private void minerSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var settingsForm = new MinerSettingsWindow(GetWalletAddresses());
            var dialogResult = settingsForm.ShowDialog(this);
            if (miner.Running && dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                tslMining.Text = "Restarting miner";
                miner.Stop();
                TryStartMiner();
            }
        }

        /// <summary>
        /// Waits 10 s, then starts only if auto-start is still enabled, the miner is not already
        /// running and this instance gets the lock file.
        /// </summary>
        private async void TryMinerAutoStart()
        {
            tslMining.Text = "Starting miner in 10 seconds...";
            await Task.Delay(10000);
            if (!Properties.Settings.Default.MiningAutoStart)
                return;
            if (miner.Running)
                return;
            if (!TryLockMinerAutoStart())
                return;
            TryStartMiner();
        }

        /// <summary>
        /// Returns true if this instance holds the lock, either already or by opening the file
        /// exclusively now; false when opening fails.
        /// </summary>
        private bool TryLockMinerAutoStart()
        {
            if (minerAutoStartLock != null)
                return true;

            // The lock file sits in a per-user application data folder, created on first use.
            var lockFolder = System.IO.Path.Combine(Settings.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SelnoTro");
            if (!System.IO.Directory.Exists(lockFolder))
            {
                System.IO.Directory.CreateDirectory(lockFolder);
            }
            lockFolder = System.IO.Path.Combine(lockFolder, "minerstartup.lock");

            try
            {
                // FileShare.None makes the open fail in any other process while this stream is
                // open. DeleteOnClose is only asked for on Windows, so elsewhere the file stays
                // behind, which is harmless because the lock is the open handle.
                minerAutoStartLock = new System.IO.FileStream(lockFolder,
                    System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.None,
                    32, Environment.OSVersion.Platform == PlatformID.Win32NT ? System.IO.FileOptions.DeleteOnClose : System.IO.FileOptions.None);

                return true;
            }
            catch (Exception)
            {
                // Might already be locked by another instance of the wallet
                return false;
            }
        }

        /// <summary>
        /// Returns false only when no mining address is set; otherwise it returns true even if
        /// Start throws, in which case the status bar shows the error and the lock is released.
        /// </summary>
        private bool TryStartMiner()
        {
            var settings = Properties.Settings.Default;
            if (string.IsNullOrEmpty(settings.MiningWalletAddress))
                return false;

            tslMining.Text = "Starting miner";
            startStopMinerToolStripMenuItem.Text = "Stop";
            startMinerToolStripMenuItem.Text = "Stop PacketCrypt miner";

            // The result is not checked, so a manual start mines even when another instance holds
            // the lock.
            TryLockMinerAutoStart();

            try
            {
                miner.Start(settings.MiningWalletAddress, settings.MiningThreads, settings.MinerMode);
            }
            catch (Exception ex)
            {
                tslMining.Text = "Failed to start miner: " + ex.Message;
                if (minerAutoStartLock != null)
                    minerAutoStartLock.Dispose();
                minerAutoStartLock = null;
            }

            return true;
        }

        /// <summary>
        /// Opens one explorer page per selected transaction, using the ID kept in the row Tag.
        /// </summary>
        private void viewTransactionInExplorerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem lvi in lvwTransactions.SelectedItems)
            {
                var url = "https://www.coinwallet.example/explorer/tx/" + Uri.EscapeDataString((string)lvi.Tag);
                OpenURL(url);
            }
        }

        /// <summary>
        /// The transactions list is single-select, so this normally copies one ID.
        /// </summary>
        private void copyTransactionIDToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (lvwTransactions.SelectedItems.Count > 0)
            {
                var txids = new List<string>();
                foreach (ListViewItem lvi in lvwTransactions.SelectedItems)
                    txids.Add((string)lvi.Tag);
                Clipboard.SetText(string.Join(" ", txids));
            }
        }

        private async void getWalletSeedWordsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var seed = await walletd.GetWalletSeed();
            new Support.WalletUISupport(this).ShowSeed(seed);
        }

        /// <summary>
        /// Fetches update info with the current version and platform in the query string. A
        /// response with update true and a newer version shows the download link; any other parsed
        /// response hides it, and any error or missing property leaves it as it was.
        /// </summary>
        private async void timer3_Tick(object sender, EventArgs e)
        {
            var currentVersion = GetType().Assembly.GetName().Version;
            try
            {
                var request = WebRequest.CreateHttp("https://www.coinwallet.example/wallet/update.json?v="
                    + Uri.EscapeDataString(currentVersion.ToString()) + "&f=winforms&o=" + Uri.EscapeDataString(Environment.OSVersion.Platform.ToString()));
                using (var response = await request.GetResponseAsync())
                using (var output = response.GetResponseStream())
                {
                    var root = (await JsonDocument.ParseAsync(output)).RootElement;
                    if (root.GetProperty("update").GetBoolean())
                    {
                        if (Version.TryParse(root.GetProperty("version").GetString(), out var newVersion))
                        {
                            // Version comparison is per component, so 1.10.0 counts as newer than
                            // 1.9.0.
                            if (newVersion > currentVersion)
                            {
                                tsmOpenUpdateSite.Visible = true;
                                if (root.GetProperty("notify").GetBoolean())
                                {
                                    appUpdatePending = true;
                                    // The box is shown only when the window is visible and
                                    // focusable; otherwise appUpdatePending makes
                                    // MainForm_Activated show it later.
                                    if (!appUpdateNotified && Visible && WindowState != FormWindowState.Minimized && CanFocus)
                                        ShowUpdateNotification();
                                }
                                return;
                            }
                        }
                    }
                }
                tsmOpenUpdateSite.Visible = false;
            }
            catch
            {
                // Ignored
            }
        }

        /// <summary>
        /// Asks for confirmation, unlocks the wallet, then copies the private keys of all selected
        /// addresses, one per line.
        /// </summary>
        private async void copyPrivateKeyForAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, "The private key gives full control over the funds sent to this address and should therefore never be shared with anyone else. You should only use this function to copy the address to another wallet that you own! Ae you sure you want to continue?",
                Text + " - Export private key", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                return;
            var unlockForm = new UnlockWalletForm(walletd);
            if (unlockForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            var keys = new List<string>();
            try
            {
                foreach (ListViewItem lvi in lvwAddresses.SelectedItems)
                {
                    var key = await walletd.GetPrivateKey((string)lvi.Tag);
                    keys.Add(key);
                }
            }
            finally
            {
                // The wallet is locked again even when a key lookup throws.
                await walletd.Lock();
            }
            if (keys.Count == 0)
                return;

            Clipboard.SetText(string.Join(Environment.NewLine, keys));
            MessageBox.Show(this, "The private key has been copied to the clipboard. Paste it as needed and make sure to clear the clipboard by copying something else afterwards.",
                Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// With a wallet open, a default profile is created for it first; wallet loading is turned
        /// off in the manager so it cannot switch wallets from here.
        /// </summary>
        private async void openProfileManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.walletd != null)
            {
                await UITasks.CreateDefaultProfile(this.walletd);
            }

            var profileManager = new ProfileManagerForm();
            profileManager.CanLoadWallet = false;
            profileManager.ShowDialog(this);
        }

        /// <summary>
        /// Clicking the sorted column again reverses its order; clicking a new column sorts it
        /// ascending.
        /// </summary>
        private void lvwAddresses_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            var sorter = (ListViewColumnSorter)lvwAddresses.ListViewItemSorter;
            if (e.Column == sorter.SortColumn)
                sorter.Order = sorter.Order == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }
            lvwAddresses.Sort();
        }

        /// <summary>
        /// The debug text is both copied and shown in the message box; an empty result leaves the
        /// clipboard unchanged.
        /// </summary>
        private async void copyWalletDebugStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var data = await walletd.GetDebugInfo();
            if (!string.IsNullOrEmpty(data))
            {
                Clipboard.SetText(data);
            }

            MessageBox.Show(this,
                $"The current wallet status has been copied to the clipboard. This data can be provided to the developer to investigate issues with the wallet.{Environment.NewLine}{data}", Text, MessageBoxButtons.OK);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Same flow as getNewAddressToolStripMenuItem_Click, asking the backend for a legacy
        /// address.
        /// </summary>
        private async void generateLegacyAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var address = await walletd.GetNewAddress(true);
            if (!string.IsNullOrEmpty(address))
            {
                Clipboard.SetText(address);
            }

            await UpdateBalance();
        }

        private async void dropDatabaseAndResyncToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // true drops the wallet database before resyncing.
                await walletd.BeginResync(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Failed to start resync: {ex.Message}.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void dropDatabaseAndResyncFromGenesisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Also drops the database and passes 0 as the start height.
                await walletd.BeginResync(true, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Failed to start resync: {ex.Message}.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async void compactWalletDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The progress dialog is modeless so the await can finish; it is disposed in the
            // finally whether compaction succeeds or fails.
            var progress = new ProgressDialog { Description = "Compacting database..." };
            progress.Show(this);
            try
            {
                await walletd.CompactDatabase();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Failed to compact database: {ex.Message}.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                progress.Dispose();
            }
        }

        private async void importKeysFromElectrumToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string path;
            using (var ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Electrum wallet file or key export";
                ofd.CheckFileExists = true;
                ofd.DereferenceLinks = true;
                ofd.SupportMultiDottedExtensions = true;

                if (ofd.ShowDialog(this) != DialogResult.OK)
                    return;
                path = ofd.FileName;
            }

            // Each item is a tuple of address, private key and label; zero items ends here with an
            // explanation.
            var addresses = WalletBackend.ElectrumImporter.GetAddressKeysFromDump2(path).ToArray();
            if (addresses.Length == 0)
            {
                MessageBox.Show(this, "No items were found. Select either a csv or json key export from an Electrum wallet or an Electrum wallet file without a password. Only standard segwit wallets are supported.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Button2 makes No the default, as the import cannot be undone.
            if (MessageBox.Show(this, addresses.Length + " items were found. Do you want to import the keys into the current wallet? Note that the addresses can not be removed afterwards and will not be included in your seed!",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
            {
                var unlockForm = new UnlockWalletForm(walletd);
                if (unlockForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                    return;

                try
                {
                    foreach (var addr in addresses)
                    {
                        await walletd.ImportPrivateKey(addr.Item2, false);
                        // An imported label is applied only when the address has no label yet, so
                        // existing labels are kept.
                        if (!string.IsNullOrEmpty(addr.Item3) && Properties.Settings.Default.GetWalletAddressLabel(addr.Item1) == null)
                            Properties.Settings.Default.SetWalletAddressLabel(addr.Item1, addr.Item3);
                    }
                }
                finally
                {
                    // Re-locks even when an import throws partway, which leaves the earlier keys
                    // imported.
                    await walletd.Lock();
                }

                UpdateBalance();
            }
        }

        private void importAddressesFromSeedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var form = new SeedImportForm(walletd);
            form.ShowDialog(this);
            // Reloads balances after the dialog closes, whatever its result.
            UpdateBalance();
        }

        private void officialWebsiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenURL("https://www.coinwallet.example/wallet");
        }

        private async void resyncFromSpecificBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var prompt = new TextPromptDialog
            {
                AcceptButtonText = "Resync",
                InstructionLabelText = "Enter block height to start resync",
                InputLabelText = "Block height",
                Text = "Resync from specific block"
            };
            // Keeps the dialog open until the text parses as an integer in the invariant culture.
            prompt.OnConfirm += (sender2, e2) =>
            {
                if (!int.TryParse(prompt.Value, NumberStyles.Integer, CultureInfo.InvariantCulture, out int height))
                    e2.Cancel = true;
            };
            if (prompt.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            try
            {
                // Parsed again here because the value checked in OnConfirm is not kept.
                var height = int.Parse(prompt.Value);
                await walletd.BeginResync(false, height);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, $"Failed to start resync: {ex.Message}.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void setNSVoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Like sending, the vote dialog gets both the full address list and the selection.
            var selectedAddresses = lvwAddresses.SelectedItems.OfType<ListViewItem>().Select(x => (string)x.Tag).ToArray();

            var form = new VoteForm(walletd, GetWalletAddresses(), selectedAddresses);
            form.ShowDialog(this);
        }

        private void showQRCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var addrs = lvwAddresses.SelectedItems.OfType<ListViewItem>().Select(x => (string)x.Tag).ToArray();
            if (addrs.Length < 1)
                return;
            // Only the first selected address is shown as a QR code.
            var form = new QRCodeOutputForm() { Address = addrs[0] };
            form.ShowDialog(this);
        }

        private void lvwAddresses_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The mirrored top-level menus are enabled only while their list has a selection.
            selectedAddressToolStripMenuItem.Enabled = lvwAddresses.SelectedIndices.Count > 0;
        }

        private void lvwTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedTransactionToolStripMenuItem.Enabled = lvwTransactions.SelectedIndices.Count > 0;
        }

        private async void claimBasePKTAirdropToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var prompt = new TextPromptDialog
            {
                AcceptButtonText = "Request airdrop",
                InstructionLabelText = "Enter your Base wallet address for the airdrop destination",
                InputLabelText = "Wallet address",
                Text = "Base wallet address"
            };
            // Accepts only 42 characters: a leading 0x followed by 40 hex digits in either case;
            // anything else keeps the dialog open.
            prompt.OnConfirm += (sender2, e2) =>
            {
                string address = prompt.Value;
                if (string.IsNullOrEmpty(address) || address.Length != 42 || address[0] != '0' || address[1] != 'x')
                    e2.Cancel = true;
                else
                    foreach (var c in address.Substring(2))
                        if (!((c >= '0' && c <= '9') || (c >= 'a' && c <= 'f') || (c >= 'A' && c <= 'F')))
                            e2.Cancel = true;
            };
            if (prompt.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            string ercAddress = prompt.Value;

            if (MessageBox.Show(this, "The airdrop will not affect your PKT wallet balance, but can only be claimed once. Make sure you use the correct Base wallet address and do not share the resulting link with anyone else. Ae you sure you want to continue?",
                Text + " - Claim basePKT airdrop", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.Yes)
                return;
            var unlockForm = new UnlockWalletForm(walletd);
            if (unlockForm.ShowDialog(this) != System.Windows.Forms.DialogResult.OK)
                return;

            // Keys are fetched for every selected address and the wallet is re-locked before any
            // link is built.
            var keys = new List<string>();
            try
            {
                foreach (ListViewItem lvi in lvwAddresses.SelectedItems)
                {
                    var key = await walletd.GetPrivateKey((string)lvi.Tag);
                    keys.Add(key);
                }
            }
            finally
            {
                await walletd.Lock();
            }
            if (keys.Count == 0)
                return;

            var links = new List<string>();

            // One link is built per key, so selecting three addresses yields three links, one per
            // line on the clipboard.
            foreach (var key in keys)
            {
                var link = await AirdropHelper.AirdropSigner.GetAirdropLink(key, ercAddress);
                links.Add(link);
            }

            Clipboard.SetText(string.Join(Environment.NewLine, links));

            var result = MessageBox.Show(this, "The airdrop link has been copied. Do you want to open the link in the default browser?",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                foreach (var link in links)
                    OpenURL(link);
            }
        }

        /// <summary>
        /// Each 2 s tick either resets the status to not mining or shows the current block,
        /// difficulty and a rate from the announcements mined since the last tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if(!miner.Running)
            {
                tslMining.Text = "Not mining";
                miningUploadStats = null;
                return;
            }

            // Upload stats are refreshed only every 10th tick, which is 20 s at the 2000 ms
            // interval. The cached string is reused in between. Example: 500 more accepted since
            // the last refresh shows as "25 kB/s accepted".
            if (++miningStatsCounter >= 10)
            {
                var accdiff = miner.AnnsAccepted - lastAnnAccepted;
                var rejdiff = miner.AnnsRejected - lastAnnRejected;
                var droppediff = miner.AnnsDropped - lastAnnDropped;

                miningUploadStats = string.Format(", {0} kB/s accepted", accdiff / 20);
                if (rejdiff > 0 || droppediff > 0)
                    miningUploadStats += string.Format(", {0} kB/s dropped", (rejdiff + droppediff) / 20);

                // Adding each difference moves the baseline up to the counter value just read, so
                // the next window starts from here.
                lastAnnAccepted += accdiff;
                lastAnnRejected += rejdiff;
                lastAnnDropped += droppediff;

                miningStatsCounter = 0;
            }

            uint diff = miner.AnnsMined - lastAnnMined;
            var diffTarget = miner.Difficulty;
            // Mined announcements times difficulty, divided by 1000 and then by the 2 s tick; for
            // example 100 announcements at difficulty 4096 give 409600 / 1000 = 409, then 204
            // Ke/s.
            tslMining.Text = string.Format("Mining block {0} @ {3}: {1} Ke/s{2}", miner.BlockHeight, (((long)diff * diffTarget) / 1000) / 2, miningUploadStats, diffTarget);
            lastAnnMined += diff;
        }

        private void ShowUpdateNotification()
        {
            // Set before the message box so the Activated event raised when it closes does not
            // show it again.
            appUpdateNotified = true;
            var result = MessageBox.Show(this,
                "A new critical update of the Pkt.world wallet is available. Do you want to open the download site?",
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            if(result == System.Windows.Forms.DialogResult.Yes) {
                // Reuses the link handler so both paths open the same page.
                tsmOpenUpdateSite_Click(null, null);
            }
        }

        private void tsmOpenUpdateSite_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenURL("https://www.coinwallet.example/wallet/update");
        }

        /// <summary>
        /// Shows a deferred update message the next time the window gets focus, once per run.
        /// </summary>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (appUpdatePending && !appUpdateNotified)
                ShowUpdateNotification();
        }
    }
}
