using SelnoTro.Wallet.Protobuf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace SelnoTro.UISupport
{
    /// <summary>
    /// Wallet tasks that need the user, kept apart from the forms through IWalletUISupport.
    /// </summary>
    public class UITasks
    {
        /// <summary>
        /// The wallet height, 0 when the wallet doesn't answer, and the status bar text.
        /// </summary>
        public async Task<Tuple<long, string>> GetSyncStatus(IWalletBackend walletd)
        {
            WalletInfo info;
            try
            {
                info = await walletd.GetInfo();
            }
            catch (Exception ex)
            {
                return Tuple.Create(0L, "Wallet not responding: " + ex.Message);
            }

            string status;
            if (info.Resyncing)
                status = $"Resyncing: block {info.WalletHeight} of {info.ChainHeight}";
            else if (info.WalletHeight < info.ChainHeight)
                status = $"Syncing: block {info.WalletHeight} of {info.ChainHeight}";
            else
                status = $"Synced to block {info.WalletHeight}";
            return Tuple.Create(info.WalletHeight, status);
        }

        /// <summary>
        /// Opens the wallet the user picks (or the default wallet when no profile is saved) and
        /// creates it when it doesn't exist yet. Returns the profile name (null for the default
        /// wallet) and the open wallet, or null when cancelled or failed.
        /// </summary>
        public static async Task<Tuple<string, IWalletBackend>> TryOpenWallet(IWalletUISupport ui)
        {
            WalletProfile profile;
            if (WalletProfile.Load().Count > 0)
            {
                profile = ui.SelectProfile();
                if (profile == null)
                    return null;
            }
            else
            {
                profile = new WalletProfile { WalletPath = WalletProfile.GetWalletFolder(null) };
            }

            IWalletBackend walletd = null;
            try
            {
                walletd = await profile.Open();
                if (!(await walletd.GetInfo()).WalletExists)
                {
                    var newWallet = ui.AskNewWallet();
                    if (newWallet == null)
                    {
                        walletd.Dispose();
                        return null;
                    }
                    ui.ShowSeed(await walletd.CreateWallet(newWallet.Item1, newWallet.Item2));
                }
                return Tuple.Create(profile.Name, walletd);
            }
            catch (Exception ex)
            {
                walletd?.Dispose();
                ui.ShowMessage($"Failed to open the wallet: {ex.Message}", true);
                return null;
            }
        }

        /// <summary>
        /// Sends each address's coins to itself in one output.
        /// </summary>
        public static async Task FoldCoins(IWalletUISupport ui, IWalletBackend walletd, IEnumerable<string> addresses)
        {
            var addressList = addresses.ToArray();
            if (addressList.Length == 0 || !ui.UnlockWallet(walletd))
                return;

            var txids = new List<string>();
            string error = null;
            try
            {
                foreach (var address in addressList)
                    txids.Add(await walletd.SendCoins(address, 0, new[] { address }));
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            finally
            {
                await walletd.Lock();
            }

            if (error != null)
                ui.ShowMessage($"Failed to fold coins: {error}", true);
            else
                ui.ShowMessage("Coins folded in transaction(s):" + Environment.NewLine + string.Join(Environment.NewLine, txids), false);
        }

        /// <summary>
        /// Saves the open wallet as profile "Default" unless a profile already points at it.
        /// </summary>
        public static Task CreateDefaultProfile(IWalletBackend walletd)
        {
            var profiles = WalletProfile.Load();
            if (!profiles.Any(p => p.WalletPath == walletd.DataDirectory))
            {
                profiles.Add(new WalletProfile { Name = "Default", WalletPath = walletd.DataDirectory });
                WalletProfile.Save(profiles);
            }
            return Task.CompletedTask;
        }
    }
}
