/*
 * Writes Electrum test files under Ui.Home, including a password-free standard wallet whose
 * account key is a fixed master key. Because of this, Wif can give the key ElectrumImporter should
 * derive for each address.
 */
using NBitcoin;
using NBitcoin.DataEncoders;
using System.Text.Json;

namespace SelnoTro.Tests
{
    /// <summary>
    /// Electrum files: a standard segwit wallet without password built from a known master key.
    /// </summary>
    static class Electrum
    {
        /// <summary>
        /// Seed bytes 0 through 31 give the same master key on every run.
        /// </summary>
        static readonly ExtKey master = ExtKey.CreateFromSeed(Enumerable.Range(0, 32).Select(i => (byte)i).ToArray());

        public static string Wif(string path) => master.Derive(new KeyPath(path)).PrivateKey.GetWif(Network.Main).ToString();

        public static string WalletFile(Dictionary<string, string> labels)
        {
            // The header bytes not written below stay zero, including byte 45, which
            // ElectrumImporter requires before the key at 46. The chain code goes at 13.
            var raw = new byte[78];
            new byte[] { 0x04, 0xb2, 0x43, 0x0c }.CopyTo(raw, 0);
            master.ChainCode.CopyTo(raw, 13);
            master.PrivateKey.ToBytes().CopyTo(raw, 46);
            return Save("wallet", JsonSerializer.Serialize(new
            {
                wallet_type = "standard",
                keystore = new { type = "bip32", xprv = Encoders.Base58Check.EncodeData(raw) },
                addresses = new { receiving = new[] { "bc1r0", "bc1r1" }, change = new[] { "bc1c0" } },
                labels
            }));
        }

        public static string Save(string name, string text)
        {
            var path = Path.Combine(Ui.Home, name);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
