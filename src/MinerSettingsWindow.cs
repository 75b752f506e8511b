/*
 * Loads the miner settings into the form's controls and writes them back when Save is clicked.
 */
using SelnoTro.Miner;
using SelnoTro.Properties;
using System;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Edits the miner settings. DialogResult.Yes once they are saved.
    /// </summary>
    partial class MinerSettingsWindow : Form
    {
        public MinerSettingsWindow(string[] addresses)
        {
            InitializeComponent();
            var settings = Settings.Default;
            cmbAddress.Items.AddRange(addresses);
            cmbAddress.Text = settings.MiningWalletAddress;
            // Maximum is set before Value, so the clamped value always fits. With MiningThreads 16
            // on 8 processors the field shows 8, and a stored 0 shows 1.
            nudThreads.Maximum = Environment.ProcessorCount;
            nudThreads.Value = Math.Max(1, Math.Min(settings.MiningThreads, Environment.ProcessorCount));
            cmbMode.Items.AddRange(new object[] { MinerMode.Announcements, MinerMode.Blocks });
            cmbMode.SelectedItem = settings.MinerMode;
            chkAutoStart.Checked = settings.MiningAutoStart;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var address = cmbAddress.Text.Trim();
            if (address.Length == 0)
            {
                // Save has no DialogResult of its own, so returning here keeps the form open for
                // correction.
                MessageBox.Show(this, "Select or enter the address that receives the mined coins.", Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var settings = Settings.Default;
            settings.MiningWalletAddress = address;
            settings.MiningThreads = (int)nudThreads.Value;
            settings.MinerMode = (MinerMode)cmbMode.SelectedItem;
            settings.MiningAutoStart = chkAutoStart.Checked;
            settings.Save();
            // Callers test for Yes, not OK.
            DialogResult = DialogResult.Yes;
        }
    }
}
