using SelnoTro.Properties;
using SelnoTro.WalletBackend;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;

namespace SelnoTro.UISupport
{
    /// <summary>
    /// A named wallet folder. The list is kept as JSON in Settings.Default.Profiles.
    /// </summary>
    public class WalletProfile
    {
        public string Name { get; set; }
        public string WalletPath { get; set; }

        public async Task<IWalletBackend> Open()
        {
            return await WalletDaemon.Start(WalletPath, Settings.Default.ShowDebugOutput);
        }

        /// <summary>
        /// The folder of the default wallet (null name) or of a new profile.
        /// </summary>
        internal static string GetWalletFolder(string name)
        {
            var root = Path.Combine(Settings.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SelnoTro");
            return name == null ? Path.Combine(root, "wallet") : Path.Combine(root, "profiles", name);
        }

        public static List<WalletProfile> Load()
        {
            var json = Settings.Default.Profiles;
            return string.IsNullOrEmpty(json) ? new List<WalletProfile>() : JsonSerializer.Deserialize<List<WalletProfile>>(json);
        }

        public static void Save(IEnumerable<WalletProfile> profiles)
        {
            Settings.Default.Profiles = JsonSerializer.Serialize(profiles);
            Settings.Default.Save();
        }
    }
}
