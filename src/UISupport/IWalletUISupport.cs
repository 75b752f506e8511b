using System;

namespace SelnoTro.UISupport
{
    /// <summary>
    /// The user interaction that opening and changing a wallet needs.
    /// </summary>
    public interface IWalletUISupport
    {
        /// <summary>
        /// Null when cancelled.
        /// </summary>
        WalletProfile SelectProfile();
        /// <summary>
        /// The passphrase and the seed words to restore (null: a new seed); null when cancelled.
        /// </summary>
        Tuple<string, string> AskNewWallet();
        void ShowSeed(string seed);
        bool UnlockWallet(IWalletBackend walletd);
        void ShowMessage(string message, bool error);
    }
}
