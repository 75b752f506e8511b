/*
 * Prompts for a private key and imports it through the wallet backend after the wallet is
 * unlocked. The dialog closes only when the import reports success.
 */
using SelnoTro.UISupport;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Imports one private key into the wallet. DialogResult.OK once imported.
    /// </summary>
    class ImportPrivateKeyForm : TextPromptDialog
    {
        public ImportPrivateKeyForm(IWalletBackend walletd)
        {
            Text = "Import private key";
            InstructionLabelText = "Enter the private key to import. The wallet rescans the chain for its coins.";
            InputLabelText = "Private key";
            AcceptButtonText = "Import";
            OnConfirm += async (sender, e) =>
            {
                // The handler is async, so it returns at its first await. Cancelling up front
                // keeps the dialog open while the import runs, and the dialog closes only through
                // DialogResult below.
                e.Cancel = true;
                var key = Value.Trim();
                if (key.Length == 0)
                {
                    MessageBox.Show(this, "Enter a private key.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // A false result leaves the dialog open so the key can be corrected or retried.
                if (await UnlockWalletForm.RunUnlocked(this, walletd, () => walletd.ImportPrivateKey(key, true)))
                    DialogResult = DialogResult.OK;
            };
        }
    }
}
