/*
 * One wallet transaction as WalletDaemon builds it from listtransactions. At most one of
 * Generated, Sent and Received is set, and Confirmed means at least one confirmation.
 */
using System;

namespace SelnoTro.Wallet.Protobuf
{
    public class Transaction
    {
        public string TransactionID { get; set; }
        public string Address { get; set; }
        public decimal Amount { get; set; }
        public bool Confirmed { get; set; }
        public bool Abandoned { get; set; }
        public bool Generated { get; set; }
        public bool Sent { get; set; }
        public bool Received { get; set; }
        /// <summary>
        /// UTC.
        /// </summary>
        public DateTime BlockTime { get; set; }
    }
}
