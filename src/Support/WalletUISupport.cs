using SelnoTro.UISupport;
using System;
using System.Windows.Forms;

namespace SelnoTro.Support
{
    /// <summary>
    /// IWalletUISupport through dialogs over a form.
    /// </summary>
    class WalletUISupport : IWalletUISupport
    {
        private readonly Form owner;

        public WalletUISupport(Form owner)
        {
            this.owner = owner;
        }

        public WalletProfile SelectProfile()
        {
            using (var form = new ProfileManagerForm { CanLoadWallet = true })
                return form.ShowDialog(owner) == DialogResult.OK ? form.SelectedProfile : null;
        }

        public Tuple<string, string> AskNewWallet()
        {
            var passphrase = new TextPromptDialog
            {
                Text = "Create wallet",
                InstructionLabelText = "No wallet exists yet. Choose a passphrase that protects your new wallet.",
                InputLabelText = "Passphrase",
                AcceptButtonText = "Next",
                UseSystemPasswordChar = true
            };
            passphrase.OnConfirm += (sender, e) => e.Cancel = string.IsNullOrEmpty(passphrase.Value);
            if (passphrase.ShowDialog(owner) != DialogResult.OK)
                return null;

            var repeat = new TextPromptDialog
            {
                Text = "Create wallet",
                InstructionLabelText = "Enter the passphrase again.",
                InputLabelText = "Passphrase",
                AcceptButtonText = "Next",
                UseSystemPasswordChar = true
            };
            repeat.OnConfirm += (sender, e) => e.Cancel = repeat.Value != passphrase.Value;
            if (repeat.ShowDialog(owner) != DialogResult.OK)
                return null;

            var seed = new TextPromptDialog
            {
                Text = "Create wallet",
                InstructionLabelText = "To restore a wallet, enter its seed words. Leave empty to create a new seed.",
                InputLabelText = "Seed words",
                AcceptButtonText = "Create wallet"
            };
            if (seed.ShowDialog(owner) != DialogResult.OK)
                return null;

            return Tuple.Create(passphrase.Value, string.IsNullOrWhiteSpace(seed.Value) ? null : seed.Value.Trim());
        }

        public void ShowSeed(string seed)
        {
            var win = new TextPromptDialog
            {
                Text = "Wallet seed words",
                InputLabelText = "Seed words",
                InstructionLabelText = "Keep your seed words safe. Combined with your wallet passphrase these can be used to restore and gain access to your wallet and all your funds.",
                AcceptButtonText = "Close",
                ShowCancelButton = false,
                Value = seed
            };
            win.ShowDialog(owner);
        }

        public bool UnlockWallet(IWalletBackend walletd)
        {
            using (var form = new UnlockWalletForm(walletd))
                return form.ShowDialog(owner) == DialogResult.OK;
        }

        public void ShowMessage(string message, bool error)
        {
            MessageBox.Show(owner, message, owner.Text, MessageBoxButtons.OK,
                error ? MessageBoxIcon.Error : MessageBoxIcon.Information);
        }
    }
}
