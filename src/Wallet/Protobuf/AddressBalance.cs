/*
 * Balance figures for one address, as WalletDaemon reads them from getaddressbalances.
 */
namespace SelnoTro.Wallet.Protobuf
{
    public class AddressBalance
    {
        public string Address { get; set; }
        public decimal Total { get; set; }
        public decimal Spendable { get; set; }
        public decimal Unconfirmed { get; set; }
        public int OutputCount { get; set; }
    }
}
