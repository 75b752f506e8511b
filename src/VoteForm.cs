/*
 * Lets the user pick a wallet address and enter addresses to vote for, against, or both, then
 * sends the vote through the wallet backend once the wallet is unlocked. On success it shows the
 * transaction id and closes with OK.
 */
using SelnoTro.UISupport;
using System;
using System.Linq;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Records a network steward vote from one wallet address.
    /// </summary>
    partial class VoteForm : Form
    {
        private readonly IWalletBackend walletd;

        public VoteForm(IWalletBackend walletd, string[] addresses, string[] selectedAddresses)
        {
            this.walletd = walletd;
            InitializeComponent();
            cmbFrom.Items.AddRange(addresses);
            // Preselects the first of selectedAddresses and falls back to the first address. With
            // both arrays empty nothing is selected, and a vote click is then refused.
            cmbFrom.SelectedItem = selectedAddresses.FirstOrDefault() ?? addresses.FirstOrDefault();
        }

        private async void btnVote_Click(object sender, EventArgs e)
        {
            var fromAddress = (string)cmbFrom.SelectedItem;
            var voteFor = txtVoteFor.Text.Trim();
            var voteAgainst = txtVoteAgainst.Text.Trim();
            // Either vote field may be blank, but not both.
            if (fromAddress == null || (voteFor.Length == 0 && voteAgainst.Length == 0))
            {
                MessageBox.Show(this, "Select the address to vote from and enter an address to vote for, against or both.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string txid = null;
            // RunUnlocked runs the lambda, which is the only place txid is set. When RunUnlocked
            // yields false the handler returns and the dialog stays open.
            if (!await UnlockWalletForm.RunUnlocked(this, walletd, async () => txid = await walletd.SetNetworkStewardVote(fromAddress, voteFor, voteAgainst)))
                return;

            MessageBox.Show(this, $"The vote was recorded in transaction {txid}.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
