using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// A modeless wait notice with a marquee bar. Closed by Dispose.
    /// </summary>
    partial class ProgressDialog : Form
    {
        public ProgressDialog()
        {
            InitializeComponent();
        }

        public string Description { get => lblDescription.Text; set => lblDescription.Text = value; }
    }
}
