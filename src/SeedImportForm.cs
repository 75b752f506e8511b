/*
 * Form that imports another seed's addresses. It rejects blank seed words, then passes the trimmed
 * words and the unchecked passphrase text to the wallet inside an unlock-run-lock cycle, reports
 * how many addresses came back and closes with OK.
 */
using SelnoTro.UISupport;
using System;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Imports the addresses of another wallet's seed into this wallet.
    /// </summary>
    partial class SeedImportForm : Form
    {
        private readonly IWalletBackend walletd;

        public SeedImportForm(IWalletBackend walletd)
        {
            this.walletd = walletd;
            InitializeComponent();
        }

        private async void btnImport_Click(object sender, EventArgs e)
        {
            var seed = txtSeed.Text.Trim();
            if (seed.Length == 0)
            {
                MessageBox.Show(this, "Enter the seed words.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string[] addresses = null;
            // RunUnlocked returns true only when ImportSeed finished without throwing, so
            // addresses is set by then; on cancel or failure the form stays open.
            if (!await UnlockWalletForm.RunUnlocked(this, walletd, async () => addresses = await walletd.ImportSeed(seed, txtPassphrase.Text)))
                return;

            MessageBox.Show(this, $"{addresses.Length} addresses were imported.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
