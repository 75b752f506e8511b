using SelnoTro.UISupport;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Asks the wallet passphrase and unlocks the wallet with it. DialogResult.OK once unlocked.
    /// </summary>
    class UnlockWalletForm : TextPromptDialog
    {
        public UnlockWalletForm(IWalletBackend walletd)
        {
            Text = "Unlock wallet";
            InstructionLabelText = "Enter your wallet passphrase to continue.";
            InputLabelText = "Passphrase";
            AcceptButtonText = "Unlock";
            UseSystemPasswordChar = true;
            OnConfirm += async (sender, e) =>
            {
                // The dialog closes only once the wallet has taken the passphrase.
                e.Cancel = true;
                Enabled = false;
                try
                {
                    await walletd.Unlock(Value);
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, $"Failed to unlock the wallet: {ex.Message}", Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    Enabled = true;
                }
            };
        }

        /// <summary>
        /// Unlocks the wallet, runs the action and locks the wallet again. Returns false when the
        /// user cancels or the action fails; the failure is shown over owner.
        /// </summary>
        internal static async Task<bool> RunUnlocked(Form owner, IWalletBackend walletd, Func<Task> action)
        {
            using (var unlockForm = new UnlockWalletForm(walletd))
                if (unlockForm.ShowDialog(owner) != DialogResult.OK)
                    return false;

            string error = null;
            try
            {
                await action();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                await walletd.Lock();
            }

            if (error != null)
                MessageBox.Show(owner, error, owner.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            return error == null;
        }
    }
}
