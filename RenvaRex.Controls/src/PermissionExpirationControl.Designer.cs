namespace RenvaRex.Controls
{
    partial class PermissionExpirationControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.labelPermissionExpiration = new System.Windows.Forms.Label();
            this.pictureBoxEdit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPermissionExpiration
            // 
            this.labelPermissionExpiration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelPermissionExpiration.Location = new System.Drawing.Point(0, 0);
            this.labelPermissionExpiration.Name = "labelPermissionExpiration";
            this.labelPermissionExpiration.Size = new System.Drawing.Size(287, 27);
            this.labelPermissionExpiration.TabIndex = 0;
            // 
            // pictureBoxEdit
            // 
            this.pictureBoxEdit.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxEdit.Image = global::RenvaRex.Controls.Properties.Resources.edit_16;
            this.pictureBoxEdit.Location = new System.Drawing.Point(287, 0);
            this.pictureBoxEdit.Name = "pictureBoxEdit";
            this.pictureBoxEdit.Size = new System.Drawing.Size(27, 27);
            this.pictureBoxEdit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxEdit.TabIndex = 1;
            this.pictureBoxEdit.TabStop = false;
            // 
            // PermissionExpirationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelPermissionExpiration);
            this.Controls.Add(this.pictureBoxEdit);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "PermissionExpirationControl";
            this.Size = new System.Drawing.Size(314, 27);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelPermissionExpiration;
        private System.Windows.Forms.PictureBox pictureBoxEdit;
    }
}
