/*
 * Adds helpers to the settings class. Address labels are kept as one JSON object string in
 * WalletAddressLabels, and each call parses it fresh. For example, setting label "x" for address
 * "a" when no labels exist stores {"a":"x"}.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace SelnoTro.Properties
{
    internal sealed partial class Settings
    {
        private Dictionary<string, string> GetWalletAddressLabels()
        {
            return string.IsNullOrEmpty(WalletAddressLabels)
                ? new Dictionary<string, string>()
                : JsonSerializer.Deserialize<Dictionary<string, string>>(WalletAddressLabels);
        }

        public string GetWalletAddressLabel(string address)
        {
            // Returns null for an address without a label.
            return GetWalletAddressLabels().TryGetValue(address, out var label) ? label : null;
        }

        /// <summary>
        /// An empty label removes the entry. The caller saves the settings.
        /// </summary>
        public void SetWalletAddressLabel(string address, string label)
        {
            var labels = GetWalletAddressLabels();
            if (string.IsNullOrEmpty(label))
                labels.Remove(address);
            else
                labels[address] = label;
            // Every change rewrites the whole JSON string.
            WalletAddressLabels = JsonSerializer.Serialize(labels);
        }

        public static string GetFolderPath(Environment.SpecialFolder folder)
        {
            // Creates the folder if it is missing (an existing one is left as is) and returns its
            // full path.
            return Directory.CreateDirectory(Environment.GetFolderPath(folder)).FullName;
        }
    }
}
