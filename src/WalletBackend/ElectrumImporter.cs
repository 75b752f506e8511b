/*
 * Turns an Electrum key export or wallet file into (address, WIF key, label) tuples. Text that
 * doesn't start with "{" is read as CSV. JSON with a wallet_type property goes to ReadWallet, and
 * any other JSON object is taken as an address-to-key map. CSV and map entries pass through
 * AddKey, which keeps only keys that decode as mainnet WIF and gives them a null label. The listed
 * read, parse and decode errors discard everything read so far, so a file either imports as a
 * whole or yields nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using NBitcoin;
using NBitcoin.DataEncoders;
using Entry = System.Tuple<string, string, string>;

namespace SelnoTro.WalletBackend
{
    /// <summary>
    /// Reads keys from Electrum's CSV or JSON key export, or from a standard segwit wallet file
    /// without a password. Keys that aren't a valid mainnet WIF are skipped; any other file gives nothing.
    /// </summary>
    static class ElectrumImporter
    {
        /// <summary>
        /// Electrum writes keys as "p2wpkh:" followed by the WIF. AddKey removes the prefix, so the
        /// returned key is a bare WIF.
        /// </summary>
        private const string KeyPrefix = "p2wpkh:";

        public static IEnumerable<Tuple<string, string, string>> GetAddressKeysFromDump2(string path)
        {
            var result = new List<Entry>();
            try
            {
                string text = File.ReadAllText(path);
                if (!text.TrimStart().StartsWith("{"))
                {
                    // Blank lines, including those between CR and LF, are dropped, so the header
                    // is always lines[0].
                    var lines = text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    // Without this exact header the CSV branch returns empty. A row with a comma
                    // inside a field splits into more than two parts and is skipped.
                    if (lines.Length > 0 && lines[0].Trim() == "address,private_key")
                        foreach (var fields in lines.Skip(1).Select(line => line.Split(',')).Where(f => f.Length == 2))
                            AddKey(result, fields[0].Trim(), fields[1].Trim());
                    return result;
                }
                using (var doc = JsonDocument.Parse(text))
                {
                    if (doc.RootElement.TryGetProperty("wallet_type", out _))
                        ReadWallet(doc.RootElement, result);
                    else
                        foreach (var property in doc.RootElement.EnumerateObject())
                            AddKey(result, property.Name, GetString(doc.RootElement, property.Name));
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is JsonException
                || ex is FormatException || ex is ArgumentException)
            {
                // Keys gathered before the failure are dropped.
                result.Clear();
            }
            return result;
        }

        /// <summary>
        /// Derives keys only for a password-free standard wallet: its bip32 keystore must hold an
        /// xprv starting "zprv", and addresses must be an object. Anything else leaves result
        /// unchanged.
        /// </summary>
        private static void ReadWallet(JsonElement root, List<Entry> result)
        {
            // With a password, the keystore's xprv is encrypted and doesn't start with "zprv".
            string xprv = root.TryGetProperty("keystore", out var keystore) && GetString(keystore, "type") == "bip32"
                ? GetString(keystore, "xprv") : null;
            if (GetString(root, "wallet_type") != "standard" || xprv?.StartsWith("zprv") != true
                || !root.TryGetProperty("addresses", out var addresses) || addresses.ValueKind != JsonValueKind.Object)
                return;

            // Base58Check verifies the checksum and throws FormatException on a bad string, which
            // the caller's filter catches.
            var data = Encoders.Base58Check.DecodeData(xprv);
            // A serialized BIP32 key is 78 bytes. For a private key, byte 45 is 0 and the 32 key
            // bytes follow at 46; the chain code sits at 13 through 44.
            if (data.Length != 78 || data[45] != 0)
                return;
            // Only the key and chain code are used, so the depth and parent fields of the
            // serialization are ignored.
            var account = new ExtKey(new Key(data.Skip(46).Take(32).ToArray()), data.Skip(13).Take(32).ToArray());
            // When labels is missing it stays an undefined element, and GetString then returns
            // null for every address.
            root.TryGetProperty("labels", out var labels);

            // The receiving list uses chain 0 and the change list uses chain 1. The address at
            // position i gets the key account/chain/i.
            foreach (var (name, chain) in new[] { ("receiving", 0u), ("change", 1u) })
            {
                if (!addresses.TryGetProperty(name, out var list) || list.ValueKind != JsonValueKind.Array)
                    continue;
                var chainKey = account.Derive(chain);
                uint index = 0;
                foreach (var item in list.EnumerateArray())
                {
                    if (item.ValueKind == JsonValueKind.String)
                    {
                        string address = item.GetString();
                        string label = GetString(labels, address);
                        // An empty label is stored as null, the same as no label.
                        result.Add(Tuple.Create(address, chainKey.Derive(index).PrivateKey.GetWif(Network.Main).ToString(),
                            label == "" ? null : label));
                    }
                    // Non-string items are counted too, so later addresses keep their list
                    // positions: in [null, "a"] the address "a" gets index 1.
                    index++;
                }
            }
        }

        private static void AddKey(List<Entry> result, string address, string key)
        {
            // A null key comes from a non-string JSON value, and an empty address is skipped.
            if (key == null || address == "")
                return;
            if (key.StartsWith(KeyPrefix))
                key = key.Substring(KeyPrefix.Length);
            try
            {
                var data = Encoders.Base58Check.DecodeData(key);
                // A mainnet WIF decodes to 0x80 plus 32 key bytes, with a trailing 1 making 34
                // bytes for a compressed key.
                if ((data.Length == 33 || (data.Length == 34 && data[33] == 1)) && data[0] == 0x80)
                    result.Add(Tuple.Create(address, key, (string)null));
            }
            catch (FormatException)
            {
            }
        }

        private static string GetString(JsonElement element, string name)
        {
            // Returns null when element isn't an object, lacks the property, or holds a non-string
            // there.
            return element.ValueKind == JsonValueKind.Object && element.TryGetProperty(name, out var value)
                && value.ValueKind == JsonValueKind.String ? value.GetString() : null;
        }
    }
}
