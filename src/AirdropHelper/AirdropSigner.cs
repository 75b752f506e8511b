/*
 * Turns a WIF private key and a destination address into a claim link. The key is
 * Base58Check-decoded and length-checked, and a fixed claim text naming the address is hashed and
 * signed. The public key, the address and the signature are then placed in the link's query
 * string.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using NBitcoin;
using NBitcoin.Crypto;
using NBitcoin.DataEncoders;

namespace SelnoTro.AirdropHelper
{
    static class AirdropSigner
    {
        /// <summary>
        /// Signs the claim for ercAddress with the WIF key. An invalid WIF faults the task with a
        /// FormatException.
        /// </summary>
        public static Task<string> GetAirdropLink(string key, string ercAddress)
        {
            // The work runs on the thread pool, so a bad key faults the returned task rather than
            // throwing at the call.
            return Task.Run(() =>
            {
                byte[] data;
                try
                {
                    data = Encoders.Base58Check.DecodeData(key);
                }
                catch (FormatException ex)
                {
                    throw new FormatException("The private key is not a valid WIF: " + ex.Message, ex);
                }
                // The decoded data is a version byte and a 32-byte key, plus a 0x01 flag for a
                // compressed key. A 34-byte result ending in 0x02 leaves compressed false and
                // fails the check below.
                bool compressed = data.Length == 34 && data[33] == 0x01;
                if (data.Length != 33 && !compressed)
                    throw new FormatException("The private key is not a valid WIF: it has the wrong length.");

                // Skip(1) drops the version byte, and Take(32) drops the flag. The flag only picks
                // whether PubKey is the compressed 33-byte form or the 65-byte form.
                var privateKey = new Key(data.Skip(1).Take(32).ToArray(), -1, compressed);
                var hash = Hashes.DoubleSHA256(Encoding.UTF8.GetBytes("Claim basePKT airdrop to " + ercAddress));
                // ECDSA signature over the double SHA-256 digest, DER-encoded and then hex-encoded
                // into the link.
                var signature = privateKey.Sign(hash).ToDER();
                return "https://www.coinwallet.example/airdrop/claim?pubkey=" + privateKey.PubKey.ToHex()
                    + "&to=" + ercAddress + "&sig=" + Encoders.Hex.EncodeData(signature);
            });
        }
    }
}
