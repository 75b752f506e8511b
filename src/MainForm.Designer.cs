namespace SelnoTro
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabBalance = new System.Windows.Forms.TabPage();
            this.lvwAddresses = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmAddressCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAddressOpenPrilaRaExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.copyPrivateKeyForAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.foldCoinsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setLabelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showQRCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.claimBasePKTAirdropToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabTransactions = new System.Windows.Forms.TabPage();
            this.lvwTransactions = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyTransactionIDToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewTransactionInExplorerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openProfileManagerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.walletToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendCoinsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setNSVoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getWalletSeedWordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyWalletDebugStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.getNewAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.generateLegacyAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importPrivateKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importKeysFromElectrumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importAddressesFromSeedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectedAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectedTransactionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maintenanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resyncFromSpecificBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dropDatabaseAndResyncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.compactWalletDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopMinerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minerSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.automaticallyStartOnLoginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.minimizeToSystemTrayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDebugOutputrequiresRestartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.officialWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tslSyncStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslBalance = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslUnconfirmed = new System.Windows.Forms.ToolStripStatusLabel();
            this.tslMining = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showSelnoTroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startMinerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeSelnoTroToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.tsmOpenUpdateSite = new System.Windows.Forms.LinkLabel();
            this.tabControl1.SuspendLayout();
            this.tabBalance.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tabTransactions.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabBalance);
            this.tabControl1.Controls.Add(this.tabTransactions);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 28);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1179, 466);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabBalance
            // 
            this.tabBalance.Controls.Add(this.lvwAddresses);
            this.tabBalance.Location = new System.Drawing.Point(4, 25);
            this.tabBalance.Margin = new System.Windows.Forms.Padding(4);
            this.tabBalance.Name = "tabBalance";
            this.tabBalance.Padding = new System.Windows.Forms.Padding(4);
            this.tabBalance.Size = new System.Drawing.Size(1171, 437);
            this.tabBalance.TabIndex = 0;
            this.tabBalance.Text = "Balance";
            this.tabBalance.UseVisualStyleBackColor = true;
            // 
            // lvwAddresses
            // 
            this.lvwAddresses.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvwAddresses.ContextMenuStrip = this.contextMenuStrip1;
            this.lvwAddresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwAddresses.FullRowSelect = true;
            this.lvwAddresses.GridLines = true;
            this.lvwAddresses.HideSelection = false;
            this.lvwAddresses.Location = new System.Drawing.Point(4, 4);
            this.lvwAddresses.Margin = new System.Windows.Forms.Padding(4);
            this.lvwAddresses.Name = "lvwAddresses";
            this.lvwAddresses.Size = new System.Drawing.Size(1163, 429);
            this.lvwAddresses.TabIndex = 0;
            this.lvwAddresses.UseCompatibleStateImageBehavior = false;
            this.lvwAddresses.View = System.Windows.Forms.View.Details;
            this.lvwAddresses.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwAddresses_ColumnClick);
            this.lvwAddresses.SelectedIndexChanged += new System.EventHandler(this.lvwAddresses_SelectedIndexChanged);
            this.lvwAddresses.DoubleClick += new System.EventHandler(this.lvwAddresses_DoubleClick);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Label";
            this.columnHeader8.Width = 200;
            // 
            // columnHeader5
            // 
            this.columnHeader5.DisplayIndex = 3;
            this.columnHeader5.Text = "Address";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 400;
            // 
            // columnHeader6
            // 
            this.columnHeader6.DisplayIndex = 1;
            this.columnHeader6.Text = "Balance";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 180;
            // 
            // columnHeader7
            // 
            this.columnHeader7.DisplayIndex = 2;
            this.columnHeader7.Text = "Unspent txns";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 100;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmAddressCopy,
            this.tsmAddressOpenPrilaRaExplorer,
            this.copyPrivateKeyForAddressToolStripMenuItem,
            this.foldCoinsToolStripMenuItem,
            this.setLabelToolStripMenuItem,
            this.showQRCodeToolStripMenuItem,
            this.claimBasePKTAirdropToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(306, 172);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmAddressCopy
            // 
            this.tsmAddressCopy.Name = "tsmAddressCopy";
            this.tsmAddressCopy.Size = new System.Drawing.Size(305, 24);
            this.tsmAddressCopy.Text = "Copy address to clipboard";
            this.tsmAddressCopy.Click += new System.EventHandler(this.tsmAddressCopy_Click);
            // 
            // tsmAddressOpenPrilaRaExplorer
            // 
            this.tsmAddressOpenPrilaRaExplorer.Name = "tsmAddressOpenPrilaRaExplorer";
            this.tsmAddressOpenPrilaRaExplorer.Size = new System.Drawing.Size(305, 24);
            this.tsmAddressOpenPrilaRaExplorer.Text = "View address in Pkt.world explorer";
            this.tsmAddressOpenPrilaRaExplorer.Click += new System.EventHandler(this.tsmAddressOpenInExplorer_Click);
            // 
            // copyPrivateKeyForAddressToolStripMenuItem
            // 
            this.copyPrivateKeyForAddressToolStripMenuItem.Name = "copyPrivateKeyForAddressToolStripMenuItem";
            this.copyPrivateKeyForAddressToolStripMenuItem.Size = new System.Drawing.Size(305, 24);
            this.copyPrivateKeyForAddressToolStripMenuItem.Text = "Copy private key for address";
            this.copyPrivateKeyForAddressToolStripMenuItem.Click += new System.EventHandler(this.copyPrivateKeyForAddressToolStripMenuItem_Click);
            // 
            // foldCoinsToolStripMenuItem
            // 
            this.foldCoinsToolStripMenuItem.Name = "foldCoinsToolStripMenuItem";
            this.foldCoinsToolStripMenuItem.Size = new System.Drawing.Size(305, 24);
            this.foldCoinsToolStripMenuItem.Text = "Fold coins";
            this.foldCoinsToolStripMenuItem.Click += new System.EventHandler(this.foldCoinsToolStripMenuItem_Click);
            // 
            // setLabelToolStripMenuItem
            // 
            this.setLabelToolStripMenuItem.Name = "setLabelToolStripMenuItem";
            this.setLabelToolStripMenuItem.Size = new System.Drawing.Size(305, 24);
            this.setLabelToolStripMenuItem.Text = "Set label";
            this.setLabelToolStripMenuItem.Click += new System.EventHandler(this.setLabelToolStripMenuItem_Click);
            // 
            // showQRCodeToolStripMenuItem
            // 
            this.showQRCodeToolStripMenuItem.Name = "showQRCodeToolStripMenuItem";
            this.showQRCodeToolStripMenuItem.Size = new System.Drawing.Size(305, 24);
            this.showQRCodeToolStripMenuItem.Text = "Show QR code";
            this.showQRCodeToolStripMenuItem.Click += new System.EventHandler(this.showQRCodeToolStripMenuItem_Click);
            // 
            // claimBasePKTAirdropToolStripMenuItem
            // 
            this.claimBasePKTAirdropToolStripMenuItem.Name = "claimBasePKTAirdropToolStripMenuItem";
            this.claimBasePKTAirdropToolStripMenuItem.Size = new System.Drawing.Size(305, 24);
            this.claimBasePKTAirdropToolStripMenuItem.Text = "Claim basePKT airdrop";
            this.claimBasePKTAirdropToolStripMenuItem.Click += new System.EventHandler(this.claimBasePKTAirdropToolStripMenuItem_Click);
            // 
            // tabTransactions
            // 
            this.tabTransactions.Controls.Add(this.lvwTransactions);
            this.tabTransactions.Location = new System.Drawing.Point(4, 25);
            this.tabTransactions.Margin = new System.Windows.Forms.Padding(4);
            this.tabTransactions.Name = "tabTransactions";
            this.tabTransactions.Padding = new System.Windows.Forms.Padding(4);
            this.tabTransactions.Size = new System.Drawing.Size(1171, 437);
            this.tabTransactions.TabIndex = 1;
            this.tabTransactions.Text = "Transactions";
            this.tabTransactions.UseVisualStyleBackColor = true;
            // 
            // lvwTransactions
            // 
            this.lvwTransactions.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader9});
            this.lvwTransactions.ContextMenuStrip = this.contextMenuStrip3;
            this.lvwTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwTransactions.FullRowSelect = true;
            this.lvwTransactions.GridLines = true;
            this.lvwTransactions.HideSelection = false;
            this.lvwTransactions.Location = new System.Drawing.Point(4, 4);
            this.lvwTransactions.Margin = new System.Windows.Forms.Padding(4);
            this.lvwTransactions.MultiSelect = false;
            this.lvwTransactions.Name = "lvwTransactions";
            this.lvwTransactions.Size = new System.Drawing.Size(1163, 429);
            this.lvwTransactions.TabIndex = 1;
            this.lvwTransactions.UseCompatibleStateImageBehavior = false;
            this.lvwTransactions.View = System.Windows.Forms.View.Details;
            this.lvwTransactions.SelectedIndexChanged += new System.EventHandler(this.lvwTransactions_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Date";
            this.columnHeader1.Width = 140;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Address";
            this.columnHeader2.Width = 260;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Type";
            this.columnHeader3.Width = 160;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Amount";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 160;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Transaction ID";
            this.columnHeader9.Width = 180;
            // 
            // contextMenuStrip3
            // 
            this.contextMenuStrip3.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyTransactionIDToClipboardToolStripMenuItem,
            this.viewTransactionInExplorerToolStripMenuItem});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(328, 52);
            // 
            // copyTransactionIDToClipboardToolStripMenuItem
            // 
            this.copyTransactionIDToClipboardToolStripMenuItem.Name = "copyTransactionIDToClipboardToolStripMenuItem";
            this.copyTransactionIDToClipboardToolStripMenuItem.Size = new System.Drawing.Size(327, 24);
            this.copyTransactionIDToClipboardToolStripMenuItem.Text = "Copy transaction ID to clipboard";
            this.copyTransactionIDToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyTransactionIDToClipboardToolStripMenuItem_Click);
            // 
            // viewTransactionInExplorerToolStripMenuItem
            // 
            this.viewTransactionInExplorerToolStripMenuItem.Name = "viewTransactionInExplorerToolStripMenuItem";
            this.viewTransactionInExplorerToolStripMenuItem.Size = new System.Drawing.Size(327, 24);
            this.viewTransactionInExplorerToolStripMenuItem.Text = "View transaction in Pkt.world explorer";
            this.viewTransactionInExplorerToolStripMenuItem.Click += new System.EventHandler(this.viewTransactionInExplorerToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.walletToolStripMenuItem,
            this.addressesToolStripMenuItem,
            this.selectedAddressToolStripMenuItem,
            this.selectedTransactionToolStripMenuItem,
            this.maintenanceToolStripMenuItem,
            this.minerToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1179, 28);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openProfileManagerToolStripMenuItem1,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 24);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openProfileManagerToolStripMenuItem1
            // 
            this.openProfileManagerToolStripMenuItem1.Name = "openProfileManagerToolStripMenuItem1";
            this.openProfileManagerToolStripMenuItem1.Size = new System.Drawing.Size(239, 26);
            this.openProfileManagerToolStripMenuItem1.Text = "Open profile manager";
            this.openProfileManagerToolStripMenuItem1.Click += new System.EventHandler(this.openProfileManagerToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(239, 26);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // walletToolStripMenuItem
            // 
            this.walletToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sendCoinsToolStripMenuItem1,
            this.setNSVoteToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.getWalletSeedWordsToolStripMenuItem,
            this.copyWalletDebugStatusToolStripMenuItem});
            this.walletToolStripMenuItem.Name = "walletToolStripMenuItem";
            this.walletToolStripMenuItem.Size = new System.Drawing.Size(65, 24);
            this.walletToolStripMenuItem.Text = "Wallet";
            // 
            // sendCoinsToolStripMenuItem1
            // 
            this.sendCoinsToolStripMenuItem1.Name = "sendCoinsToolStripMenuItem1";
            this.sendCoinsToolStripMenuItem1.Size = new System.Drawing.Size(259, 26);
            this.sendCoinsToolStripMenuItem1.Text = "Send coins";
            this.sendCoinsToolStripMenuItem1.Click += new System.EventHandler(this.sendCoinsToolStripMenuItem_Click);
            // 
            // setNSVoteToolStripMenuItem
            // 
            this.setNSVoteToolStripMenuItem.Name = "setNSVoteToolStripMenuItem";
            this.setNSVoteToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.setNSVoteToolStripMenuItem.Text = "Set NS vote";
            this.setNSVoteToolStripMenuItem.Click += new System.EventHandler(this.setNSVoteToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // getWalletSeedWordsToolStripMenuItem
            // 
            this.getWalletSeedWordsToolStripMenuItem.Name = "getWalletSeedWordsToolStripMenuItem";
            this.getWalletSeedWordsToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.getWalletSeedWordsToolStripMenuItem.Text = "Get wallet seed words";
            this.getWalletSeedWordsToolStripMenuItem.Click += new System.EventHandler(this.getWalletSeedWordsToolStripMenuItem_Click);
            // 
            // copyWalletDebugStatusToolStripMenuItem
            // 
            this.copyWalletDebugStatusToolStripMenuItem.Name = "copyWalletDebugStatusToolStripMenuItem";
            this.copyWalletDebugStatusToolStripMenuItem.Size = new System.Drawing.Size(259, 26);
            this.copyWalletDebugStatusToolStripMenuItem.Text = "Copy wallet debug status";
            this.copyWalletDebugStatusToolStripMenuItem.Click += new System.EventHandler(this.copyWalletDebugStatusToolStripMenuItem_Click);
            // 
            // addressesToolStripMenuItem
            // 
            this.addressesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.getNewAddressToolStripMenuItem,
            this.generateLegacyAddressToolStripMenuItem,
            this.importPrivateKeyToolStripMenuItem,
            this.importKeysFromElectrumToolStripMenuItem,
            this.importAddressesFromSeedToolStripMenuItem});
            this.addressesToolStripMenuItem.Name = "addressesToolStripMenuItem";
            this.addressesToolStripMenuItem.Size = new System.Drawing.Size(90, 24);
            this.addressesToolStripMenuItem.Text = "Addresses";
            // 
            // getNewAddressToolStripMenuItem
            // 
            this.getNewAddressToolStripMenuItem.Name = "getNewAddressToolStripMenuItem";
            this.getNewAddressToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.getNewAddressToolStripMenuItem.Text = "Generate new address";
            this.getNewAddressToolStripMenuItem.Click += new System.EventHandler(this.getNewAddressToolStripMenuItem_Click);
            // 
            // generateLegacyAddressToolStripMenuItem
            // 
            this.generateLegacyAddressToolStripMenuItem.Name = "generateLegacyAddressToolStripMenuItem";
            this.generateLegacyAddressToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.generateLegacyAddressToolStripMenuItem.Text = "Generate legacy address";
            this.generateLegacyAddressToolStripMenuItem.Click += new System.EventHandler(this.generateLegacyAddressToolStripMenuItem_Click);
            // 
            // importPrivateKeyToolStripMenuItem
            // 
            this.importPrivateKeyToolStripMenuItem.Name = "importPrivateKeyToolStripMenuItem";
            this.importPrivateKeyToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.importPrivateKeyToolStripMenuItem.Text = "Import private key";
            this.importPrivateKeyToolStripMenuItem.Click += new System.EventHandler(this.importPrivateKeyToolStripMenuItem_Click);
            // 
            // importKeysFromElectrumToolStripMenuItem
            // 
            this.importKeysFromElectrumToolStripMenuItem.Name = "importKeysFromElectrumToolStripMenuItem";
            this.importKeysFromElectrumToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.importKeysFromElectrumToolStripMenuItem.Text = "Import keys from Electrum";
            this.importKeysFromElectrumToolStripMenuItem.Click += new System.EventHandler(this.importKeysFromElectrumToolStripMenuItem_Click);
            // 
            // importAddressesFromSeedToolStripMenuItem
            // 
            this.importAddressesFromSeedToolStripMenuItem.Name = "importAddressesFromSeedToolStripMenuItem";
            this.importAddressesFromSeedToolStripMenuItem.Size = new System.Drawing.Size(277, 26);
            this.importAddressesFromSeedToolStripMenuItem.Text = "Import addresses from seed";
            this.importAddressesFromSeedToolStripMenuItem.Click += new System.EventHandler(this.importAddressesFromSeedToolStripMenuItem_Click);
            // 
            // selectedAddressToolStripMenuItem
            // 
            this.selectedAddressToolStripMenuItem.Enabled = false;
            this.selectedAddressToolStripMenuItem.Name = "selectedAddressToolStripMenuItem";
            this.selectedAddressToolStripMenuItem.Size = new System.Drawing.Size(135, 24);
            this.selectedAddressToolStripMenuItem.Text = "Selected address";
            this.selectedAddressToolStripMenuItem.Visible = false;
            // 
            // selectedTransactionToolStripMenuItem
            // 
            this.selectedTransactionToolStripMenuItem.Enabled = false;
            this.selectedTransactionToolStripMenuItem.Name = "selectedTransactionToolStripMenuItem";
            this.selectedTransactionToolStripMenuItem.Size = new System.Drawing.Size(157, 24);
            this.selectedTransactionToolStripMenuItem.Text = "Selected transaction";
            this.selectedTransactionToolStripMenuItem.Visible = false;
            // 
            // maintenanceToolStripMenuItem
            // 
            this.maintenanceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.resyncToolStripMenuItem,
            this.resyncFromSpecificBlockToolStripMenuItem,
            this.dropDatabaseAndResyncToolStripMenuItem,
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem,
            this.compactWalletDatabaseToolStripMenuItem});
            this.maintenanceToolStripMenuItem.Name = "maintenanceToolStripMenuItem";
            this.maintenanceToolStripMenuItem.Size = new System.Drawing.Size(108, 24);
            this.maintenanceToolStripMenuItem.Text = "Maintenance";
            // 
            // resyncToolStripMenuItem
            // 
            this.resyncToolStripMenuItem.Name = "resyncToolStripMenuItem";
            this.resyncToolStripMenuItem.Size = new System.Drawing.Size(354, 26);
            this.resyncToolStripMenuItem.Text = "Resync";
            this.resyncToolStripMenuItem.Click += new System.EventHandler(this.resyncToolStripMenuItem_Click);
            // 
            // resyncFromSpecificBlockToolStripMenuItem
            // 
            this.resyncFromSpecificBlockToolStripMenuItem.Name = "resyncFromSpecificBlockToolStripMenuItem";
            this.resyncFromSpecificBlockToolStripMenuItem.Size = new System.Drawing.Size(354, 26);
            this.resyncFromSpecificBlockToolStripMenuItem.Text = "Resync from specific block";
            this.resyncFromSpecificBlockToolStripMenuItem.Click += new System.EventHandler(this.resyncFromSpecificBlockToolStripMenuItem_Click);
            // 
            // dropDatabaseAndResyncToolStripMenuItem
            // 
            this.dropDatabaseAndResyncToolStripMenuItem.Name = "dropDatabaseAndResyncToolStripMenuItem";
            this.dropDatabaseAndResyncToolStripMenuItem.Size = new System.Drawing.Size(354, 26);
            this.dropDatabaseAndResyncToolStripMenuItem.Text = "Drop database and resync";
            this.dropDatabaseAndResyncToolStripMenuItem.Click += new System.EventHandler(this.dropDatabaseAndResyncToolStripMenuItem_Click);
            // 
            // dropDatabaseAndResyncFromGenesisToolStripMenuItem
            // 
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem.Name = "dropDatabaseAndResyncFromGenesisToolStripMenuItem";
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem.Size = new System.Drawing.Size(354, 26);
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem.Text = "Drop database and resync from genesis";
            this.dropDatabaseAndResyncFromGenesisToolStripMenuItem.Click += new System.EventHandler(this.dropDatabaseAndResyncFromGenesisToolStripMenuItem_Click);
            // 
            // compactWalletDatabaseToolStripMenuItem
            // 
            this.compactWalletDatabaseToolStripMenuItem.Name = "compactWalletDatabaseToolStripMenuItem";
            this.compactWalletDatabaseToolStripMenuItem.Size = new System.Drawing.Size(354, 26);
            this.compactWalletDatabaseToolStripMenuItem.Text = "Compact wallet database";
            this.compactWalletDatabaseToolStripMenuItem.Click += new System.EventHandler(this.compactWalletDatabaseToolStripMenuItem_Click);
            // 
            // minerToolStripMenuItem
            // 
            this.minerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startStopMinerToolStripMenuItem,
            this.minerSettingsToolStripMenuItem});
            this.minerToolStripMenuItem.Name = "minerToolStripMenuItem";
            this.minerToolStripMenuItem.Size = new System.Drawing.Size(61, 24);
            this.minerToolStripMenuItem.Text = "Miner";
            // 
            // startStopMinerToolStripMenuItem
            // 
            this.startStopMinerToolStripMenuItem.Name = "startStopMinerToolStripMenuItem";
            this.startStopMinerToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
            this.startStopMinerToolStripMenuItem.Text = "Start";
            this.startStopMinerToolStripMenuItem.Click += new System.EventHandler(this.startStopMinerToolStripMenuItem_Click);
            // 
            // minerSettingsToolStripMenuItem
            // 
            this.minerSettingsToolStripMenuItem.Name = "minerSettingsToolStripMenuItem";
            this.minerSettingsToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
            this.minerSettingsToolStripMenuItem.Text = "Settings";
            this.minerSettingsToolStripMenuItem.Click += new System.EventHandler(this.minerSettingsToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.automaticallyStartOnLoginToolStripMenuItem,
            this.minimizeToSystemTrayToolStripMenuItem,
            this.showDebugOutputrequiresRestartToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(75, 24);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.DropDownOpening += new System.EventHandler(this.optionsToolStripMenuItem_DropDownOpening);
            // 
            // automaticallyStartOnLoginToolStripMenuItem
            // 
            this.automaticallyStartOnLoginToolStripMenuItem.CheckOnClick = true;
            this.automaticallyStartOnLoginToolStripMenuItem.Name = "automaticallyStartOnLoginToolStripMenuItem";
            this.automaticallyStartOnLoginToolStripMenuItem.Size = new System.Drawing.Size(336, 26);
            this.automaticallyStartOnLoginToolStripMenuItem.Text = "Automatically start on login";
            this.automaticallyStartOnLoginToolStripMenuItem.Click += new System.EventHandler(this.automaticallyStartOnLoginToolStripMenuItem_Click);
            // 
            // minimizeToSystemTrayToolStripMenuItem
            // 
            this.minimizeToSystemTrayToolStripMenuItem.CheckOnClick = true;
            this.minimizeToSystemTrayToolStripMenuItem.Name = "minimizeToSystemTrayToolStripMenuItem";
            this.minimizeToSystemTrayToolStripMenuItem.Size = new System.Drawing.Size(336, 26);
            this.minimizeToSystemTrayToolStripMenuItem.Text = "Minimize to system tray";
            this.minimizeToSystemTrayToolStripMenuItem.Click += new System.EventHandler(this.minimizeToSystemTrayToolStripMenuItem_Click);
            // 
            // showDebugOutputrequiresRestartToolStripMenuItem
            // 
            this.showDebugOutputrequiresRestartToolStripMenuItem.CheckOnClick = true;
            this.showDebugOutputrequiresRestartToolStripMenuItem.Name = "showDebugOutputrequiresRestartToolStripMenuItem";
            this.showDebugOutputrequiresRestartToolStripMenuItem.Size = new System.Drawing.Size(336, 26);
            this.showDebugOutputrequiresRestartToolStripMenuItem.Text = "Show debug output (requires restart)";
            this.showDebugOutputrequiresRestartToolStripMenuItem.Click += new System.EventHandler(this.showDebugOutputrequiresRestartToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.officialWebsiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(55, 24);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // officialWebsiteToolStripMenuItem
            // 
            this.officialWebsiteToolStripMenuItem.Name = "officialWebsiteToolStripMenuItem";
            this.officialWebsiteToolStripMenuItem.Size = new System.Drawing.Size(195, 26);
            this.officialWebsiteToolStripMenuItem.Text = "Official website";
            this.officialWebsiteToolStripMenuItem.Click += new System.EventHandler(this.officialWebsiteToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslSyncStatus,
            this.tslBalance,
            this.tslUnconfirmed,
            this.tslMining});
            this.statusStrip1.Location = new System.Drawing.Point(0, 524);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusStrip1.ShowItemToolTips = true;
            this.statusStrip1.Size = new System.Drawing.Size(1179, 30);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tslSyncStatus
            // 
            this.tslSyncStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslSyncStatus.Name = "tslSyncStatus";
            this.tslSyncStatus.Size = new System.Drawing.Size(82, 24);
            this.tslSyncStatus.Text = "Initializing";
            // 
            // tslBalance
            // 
            this.tslBalance.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslBalance.Name = "tslBalance";
            this.tslBalance.Size = new System.Drawing.Size(109, 24);
            this.tslBalance.Text = "Balance: 0 PKT";
            // 
            // tslUnconfirmed
            // 
            this.tslUnconfirmed.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tslUnconfirmed.Name = "tslUnconfirmed";
            this.tslUnconfirmed.Size = new System.Drawing.Size(121, 24);
            this.tslUnconfirmed.Text = "Immature: 0 PKT";
            this.tslUnconfirmed.ToolTipText = "This shows balance that is currently unspendable. This includes both immature mining rewards and unconfirmed transactions.\r\n";
            // 
            // tslMining
            // 
            this.tslMining.Name = "tslMining";
            this.tslMining.Size = new System.Drawing.Size(847, 24);
            this.tslMining.Spring = true;
            this.tslMining.Text = "Not mining";
            this.tslMining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 2500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip2;
            this.notifyIcon1.Text = "Pkt.world Wallet";
            this.notifyIcon1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showSelnoTroToolStripMenuItem,
            this.startMinerToolStripMenuItem,
            this.closeSelnoTroToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(233, 76);
            // 
            // showSelnoTroToolStripMenuItem
            // 
            this.showSelnoTroToolStripMenuItem.Name = "showSelnoTroToolStripMenuItem";
            this.showSelnoTroToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.showSelnoTroToolStripMenuItem.Text = "Show Pkt.world Wallet";
            this.showSelnoTroToolStripMenuItem.Click += new System.EventHandler(this.showSelnoTroToolStripMenuItem_Click);
            // 
            // startMinerToolStripMenuItem
            // 
            this.startMinerToolStripMenuItem.Name = "startMinerToolStripMenuItem";
            this.startMinerToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.startMinerToolStripMenuItem.Text = "Start PacketCrypt miner";
            this.startMinerToolStripMenuItem.Click += new System.EventHandler(this.startStopMinerToolStripMenuItem_Click);
            // 
            // closeSelnoTroToolStripMenuItem
            // 
            this.closeSelnoTroToolStripMenuItem.Name = "closeSelnoTroToolStripMenuItem";
            this.closeSelnoTroToolStripMenuItem.Size = new System.Drawing.Size(232, 24);
            this.closeSelnoTroToolStripMenuItem.Text = "Close Pkt.world Wallet";
            this.closeSelnoTroToolStripMenuItem.Click += new System.EventHandler(this.closeSelnoTroToolStripMenuItem_Click);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 3600000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // tsmOpenUpdateSite
            // 
            this.tsmOpenUpdateSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsmOpenUpdateSite.Location = new System.Drawing.Point(0, 494);
            this.tsmOpenUpdateSite.Name = "tsmOpenUpdateSite";
            this.tsmOpenUpdateSite.Size = new System.Drawing.Size(1179, 30);
            this.tsmOpenUpdateSite.TabIndex = 4;
            this.tsmOpenUpdateSite.TabStop = true;
            this.tsmOpenUpdateSite.Text = "A new version of the Pkt.world Wallet is available. Click here to open the download site.";
            this.tsmOpenUpdateSite.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tsmOpenUpdateSite.Visible = false;
            this.tsmOpenUpdateSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tsmOpenUpdateSite_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1179, 554);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.tsmOpenUpdateSite);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.Text = "Pkt.world Wallet";
            this.Activated += new System.EventHandler(this.MainForm_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.MainForm_Resize);
            this.tabControl1.ResumeLayout(false);
            this.tabBalance.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tabTransactions.ResumeLayout(false);
            this.contextMenuStrip3.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabBalance;
        private System.Windows.Forms.ListView lvwAddresses;
        private System.Windows.Forms.TabPage tabTransactions;
        private System.Windows.Forms.ListView lvwTransactions;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem walletToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmAddressCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmAddressOpenPrilaRaExplorer;
        private System.Windows.Forms.ToolStripMenuItem foldCoinsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startStopMinerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minerSettingsToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tslBalance;
        private System.Windows.Forms.ToolStripStatusLabel tslUnconfirmed;
        private System.Windows.Forms.ToolStripStatusLabel tslMining;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.ToolStripStatusLabel tslSyncStatus;
        private System.Windows.Forms.ToolStripMenuItem setLabelToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem automaticallyStartOnLoginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem minimizeToSystemTrayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDebugOutputrequiresRestartToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem showSelnoTroToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startMinerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem closeSelnoTroToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem viewTransactionInExplorerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getWalletSeedWordsToolStripMenuItem;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.ToolStripMenuItem copyPrivateKeyForAddressToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ToolStripMenuItem copyTransactionIDToClipboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openProfileManagerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendCoinsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyWalletDebugStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addressesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem getNewAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem generateLegacyAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importPrivateKeyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importKeysFromElectrumToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem importAddressesFromSeedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maintenanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resyncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dropDatabaseAndResyncToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dropDatabaseAndResyncFromGenesisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem compactWalletDatabaseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem officialWebsiteToolStripMenuItem;
        private System.Windows.Forms.LinkLabel tsmOpenUpdateSite;
        private System.Windows.Forms.ToolStripMenuItem resyncFromSpecificBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setNSVoteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showQRCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectedAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectedTransactionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem claimBasePKTAirdropToolStripMenuItem;
    }
}
