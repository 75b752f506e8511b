/*
 * Implements the wallet UI callbacks with modal dialogs owned by one form, so each prompt blocks
 * until closed. SelectProfile and UnlockWallet report cancel as null or false. AskNewWallet chains
 * three prompts and stops at the first cancel.
 */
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
            // Each step refuses what its check returns true for; null when the user cancels.
            string Ask(string instruction, string label, string accept, bool masked, Func<string, bool> refuse)
            {
                var prompt = new TextPromptDialog
                {
                    Text = "Create wallet",
                    InstructionLabelText = instruction,
                    InputLabelText = label,
                    AcceptButtonText = accept,
                    UseSystemPasswordChar = masked
                };
                // Setting e.Cancel makes TextPromptDialog skip DialogResult.OK, so a refused value
                // leaves the prompt open with no message shown.
                prompt.OnConfirm += (sender, e) => e.Cancel = refuse(prompt.Value);
                return prompt.ShowDialog(owner) == DialogResult.OK ? prompt.Value : null;
            }

            var passphrase = Ask("No wallet exists yet. Choose a passphrase that protects your new wallet.",
                "Passphrase", "Next", true, string.IsNullOrEmpty);
            // The repeat must match exactly; for example "abc" followed by "abc " is refused. The
            // repeat's value is then discarded because it equals passphrase.
            if (passphrase == null || Ask("Enter the passphrase again.", "Passphrase", "Next", true, value => value != passphrase) == null)
                return null;

            var seed = Ask("To restore a wallet, enter its seed words. Leave empty to create a new seed.",
                "Seed words", "Create wallet", false, value => false);
            if (seed == null)
                return null;
            // A whitespace-only seed becomes null, meaning a new seed; otherwise it is trimmed, so
            // " word1 word2 " becomes "word1 word2".
            return Tuple.Create(passphrase, string.IsNullOrWhiteSpace(seed) ? null : seed.Trim());
        }

        public void ShowSeed(string seed)
        {
            // With Cancel hidden, the accept button labelled Close is the only button; the seed is
            // shown in the input box.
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
