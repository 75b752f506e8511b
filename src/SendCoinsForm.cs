/*
 * Dialog that checks for a destination and a positive amount, asks for confirmation, then sends
 * with the wallet unlocked only for the send. The from list holds every given address, pre-checked
 * where it is also in selectedAddresses. The checked ones are passed on, and an empty array lets
 * the wallet spend from any address.
 */
using SelnoTro.UISupport;
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Sends coins from the checked addresses, or from any address when none is checked.
    /// </summary>
    partial class SendCoinsForm : Form
    {
        private readonly IWalletBackend walletd;

        public SendCoinsForm(IWalletBackend walletd, string[] addresses, string[] selectedAddresses)
        {
            this.walletd = walletd;
            InitializeComponent();
            foreach (var address in addresses)
                clbFrom.Items.Add(address, selectedAddresses.Contains(address));
        }

        private async void btnSend_Click(object sender, EventArgs e)
        {
            var toAddress = txtTo.Text.Trim();
            if (toAddress.Length == 0)
            {
                MessageBox.Show(this, "Enter the address to send to.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // AllowDecimalPoint with the invariant culture accepts "2.5" but rejects "2,5", signs
            // and thousands separators. Rounding to nine places rejects 0.0000000001, which would
            // reach the wallet as 0, meaning send everything.
            if (!decimal.TryParse(txtAmount.Text.Trim(), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out var amount) || Math.Round(amount, 9) <= 0)
            {
                MessageBox.Show(this, "Enter an amount above 0, such as 2.5.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var fromAddresses = clbFrom.CheckedItems.Cast<string>().ToArray();
            if (MessageBox.Show(this, $"Send {PktWalletUtil.FormatPktAmount(amount)} to {toAddress}?", Text,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            string txid = null;
            if (!await UnlockWalletForm.RunUnlocked(this, walletd, async () => txid = await walletd.SendCoins(toAddress, amount, fromAddresses)))
                return;

            MessageBox.Show(this, $"The coins were sent in transaction {txid}.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
        }
    }
}
