namespace SelnoTro
{
    partial class VoteForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblFrom = new System.Windows.Forms.Label();
            this.cmbFrom = new System.Windows.Forms.ComboBox();
            this.lblVoteFor = new System.Windows.Forms.Label();
            this.txtVoteFor = new System.Windows.Forms.TextBox();
            this.lblVoteAgainst = new System.Windows.Forms.Label();
            this.txtVoteAgainst = new System.Windows.Forms.TextBox();
            this.btnVote = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(12, 15);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Text = "From address";
            // 
            // cmbFrom
            // 
            this.cmbFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrom.Location = new System.Drawing.Point(140, 12);
            this.cmbFrom.Name = "cmbFrom";
            this.cmbFrom.Size = new System.Drawing.Size(432, 24);
            this.cmbFrom.TabIndex = 0;
            // 
            // lblVoteFor
            // 
            this.lblVoteFor.AutoSize = true;
            this.lblVoteFor.Location = new System.Drawing.Point(12, 47);
            this.lblVoteFor.Name = "lblVoteFor";
            this.lblVoteFor.Text = "Vote for";
            // 
            // txtVoteFor
            // 
            this.txtVoteFor.Location = new System.Drawing.Point(140, 44);
            this.txtVoteFor.Name = "txtVoteFor";
            this.txtVoteFor.Size = new System.Drawing.Size(432, 22);
            this.txtVoteFor.TabIndex = 1;
            // 
            // lblVoteAgainst
            // 
            this.lblVoteAgainst.AutoSize = true;
            this.lblVoteAgainst.Location = new System.Drawing.Point(12, 77);
            this.lblVoteAgainst.Name = "lblVoteAgainst";
            this.lblVoteAgainst.Text = "Vote against";
            // 
            // txtVoteAgainst
            // 
            this.txtVoteAgainst.Location = new System.Drawing.Point(140, 74);
            this.txtVoteAgainst.Name = "txtVoteAgainst";
            this.txtVoteAgainst.Size = new System.Drawing.Size(432, 22);
            this.txtVoteAgainst.TabIndex = 2;
            // 
            // btnVote
            // 
            this.btnVote.Location = new System.Drawing.Point(342, 108);
            this.btnVote.Name = "btnVote";
            this.btnVote.Size = new System.Drawing.Size(112, 30);
            this.btnVote.TabIndex = 3;
            this.btnVote.Text = "Vote";
            this.btnVote.Click += new System.EventHandler(this.btnVote_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(460, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // VoteForm
            // 
            this.AcceptButton = this.btnVote;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(584, 150);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.cmbFrom);
            this.Controls.Add(this.lblVoteFor);
            this.Controls.Add(this.txtVoteFor);
            this.Controls.Add(this.lblVoteAgainst);
            this.Controls.Add(this.txtVoteAgainst);
            this.Controls.Add(this.btnVote);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VoteForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set network steward vote";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.ComboBox cmbFrom;
        private System.Windows.Forms.Label lblVoteFor;
        private System.Windows.Forms.TextBox txtVoteFor;
        private System.Windows.Forms.Label lblVoteAgainst;
        private System.Windows.Forms.TextBox txtVoteAgainst;
        private System.Windows.Forms.Button btnVote;
        private System.Windows.Forms.Button btnCancel;
    }
}
