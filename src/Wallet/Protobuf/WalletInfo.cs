/*
 * Wallet flags and the wallet and chain heights, as WalletDaemon reads them from getinfo.
 */
namespace SelnoTro.Wallet.Protobuf
{
    public class WalletInfo
    {
        public bool WalletExists { get; set; }
        public bool Resyncing { get; set; }
        public long WalletHeight { get; set; }
        public long ChainHeight { get; set; }
    }
}
