using SelnoTro.Wallet.Protobuf;
using System;
using System.Threading.Tasks;

namespace SelnoTro.UISupport
{
    /// <summary>
    /// An open wallet. Every call goes to the wallet daemon; a refused call throws with the
    /// daemon's message.
    /// </summary>
    public interface IWalletBackend : IDisposable
    {
        string DataDirectory { get; }

        Task<WalletInfo> GetInfo();
        Task<string> GetDebugInfo();
        /// <summary>
        /// Creates the wallet from the given seed words, or from a new seed when null. Returns the
        /// seed words.
        /// </summary>
        Task<string> CreateWallet(string passphrase, string seed);
        Task Unlock(string passphrase);
        Task Lock();
        Task<string> GetNewAddress(bool legacy);
        Task<AddressBalance[]> GetAddressBalances();
        /// <summary>
        /// Newest first.
        /// </summary>
        Task<Transaction[]> GetTransactions(int skip, int count);
        Task<string> GetPrivateKey(string address);
        Task ImportPrivateKey(string key, bool rescan);
        Task<string[]> ImportSeed(string seed, string seedPassphrase);
        Task<string> GetWalletSeed();
        /// <summary>
        /// An amount of 0 sends everything the from addresses hold. No from addresses: any.
        /// </summary>
        Task<string> SendCoins(string toAddress, decimal amount, string[] fromAddresses);
        Task<string> SetNetworkStewardVote(string fromAddress, string voteFor, string voteAgainst);
        /// <summary>
        /// A height of -1 resyncs from the wallet's birthday.
        /// </summary>
        Task BeginResync(bool dropDatabase, int fromHeight = -1);
        Task CompactDatabase();
    }
}
