/*
 * Single-line prompt whose labels, input text, masking and accept caption are properties over the
 * designer controls. Accept runs the OnConfirm handlers synchronously, then closes with OK unless
 * a handler set Cancel. The Cancel button closes through its own DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Asks for one line of text. OnConfirm runs on accept; setting Cancel keeps the dialog open.
    /// </summary>
    partial class TextPromptDialog : Form
    {
        private bool showCancelButton = true;

        public event CancelEventHandler OnConfirm;

        public TextPromptDialog()
        {
            InitializeComponent();
        }

        public string InstructionLabelText { get => lblInstruction.Text; set => lblInstruction.Text = value; }
        public string InputLabelText { get => lblInput.Text; set => lblInput.Text = value; }
        public string Value { get => txtValue.Text; set => txtValue.Text = value; }
        public string AcceptButtonText { get => btnAccept.Text; set => btnAccept.Text = value; }
        public bool UseSystemPasswordChar { get => txtValue.UseSystemPasswordChar; set => txtValue.UseSystemPasswordChar = value; }

        public bool ShowCancelButton
        {
            get => showCancelButton;
            set => btnCancel.Visible = showCancelButton = value;
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            var args = new CancelEventArgs();
            // The check runs right after the handlers return, so an async handler counts only up
            // to its first await and must set Cancel before awaiting.
            OnConfirm?.Invoke(this, args);
            if (!args.Cancel)
                DialogResult = DialogResult.OK;
        }
    }
}
