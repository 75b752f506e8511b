/*
 * Address must be set before the form is shown, because the Load handler reads it to fill the text
 * box and draw the code.
 */
using QRCoder;
using System;
using System.Windows.Forms;

namespace SelnoTro
{
    /// <summary>
    /// Shows an address and its QR code.
    /// </summary>
    partial class QRCodeOutputForm : Form
    {
        public QRCodeOutputForm()
        {
            InitializeComponent();
        }

        public string Address { get; set; }

        private void QRCodeOutputForm_Load(object sender, EventArgs e)
        {
            txtAddress.Text = Address;
            // The code uses error-correction level Q, and GetGraphic(8) draws each module 8 pixels
            // wide.
            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(Address, QRCodeGenerator.ECCLevel.Q))
            using (var code = new QRCode(data))
                pictureBox1.Image = code.GetGraphic(8);
        }
    }
}
