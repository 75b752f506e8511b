/*
 * Manages a list of wallet profiles loaded once at construction. The in-memory list and the list
 * box hold the same objects. Every add or remove updates both and saves the whole list, so the
 * stored profiles match what is shown. Loading sets SelectedProfile and closes the dialog with OK.
 */
using SelnoTro.UISupport;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Lists the saved wallet profiles. Removing a profile keeps its wallet files. With
    /// CanLoadWallet the chosen profile is returned in SelectedProfile with DialogResult.OK.
    /// </summary>
    partial class ProfileManagerForm : Form
    {
        private readonly List<WalletProfile> profiles = WalletProfile.Load();
        private bool canLoadWallet = true;

        public ProfileManagerForm()
        {
            InitializeComponent();
            lstProfiles.DisplayMember = nameof(WalletProfile.Name);
            lstProfiles.Items.AddRange(profiles.ToArray());
        }

        public bool CanLoadWallet
        {
            get => canLoadWallet;
            // Hiding the Load button does not stop double-clicks, which is why btnLoad_Click
            // checks this again.
            set => btnLoad.Visible = canLoadWallet = value;
        }

        public WalletProfile SelectedProfile { get; private set; }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var prompt = new TextPromptDialog
            {
                Text = "Add profile",
                InstructionLabelText = "Enter a name for the new wallet profile.",
                InputLabelText = "Name",
                AcceptButtonText = "Add"
            };
            prompt.OnConfirm += (sender2, e2) =>
            {
                var name = prompt.Value.Trim();
                // Keeps the prompt open on an empty name or an exact, case-sensitive duplicate
                // after trimming. With "Main" saved, " Main " is refused but "main" is accepted.
                e2.Cancel = name.Length == 0 || profiles.Any(p => p.Name == name);
            };
            if (prompt.ShowDialog(this) != DialogResult.OK)
                return;

            // This repeats the same trim that the check above used, so the stored name is the one
            // that was validated.
            var name = prompt.Value.Trim();
            var profile = new WalletProfile { Name = name, WalletPath = WalletProfile.GetWalletFolder(name) };
            profiles.Add(profile);
            WalletProfile.Save(profiles);
            lstProfiles.Items.Add(profile);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (!(lstProfiles.SelectedItem is WalletProfile profile))
                return;

            // Removal is by reference, which works because the list box items are the very objects
            // held in profiles.
            profiles.Remove(profile);
            WalletProfile.Save(profiles);
            lstProfiles.Items.Remove(profile);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Double-clicking the list also lands here, so the guard applies even when the button
            // is hidden.
            if (!CanLoadWallet || !(lstProfiles.SelectedItem is WalletProfile profile))
                return;

            SelectedProfile = profile;
            DialogResult = DialogResult.OK;
        }
    }
}
