namespace RenvaRex.Controls
{
    partial class ReaderCommunicationStatusControl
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
            this.components = new System.ComponentModel.Container();
            this.labelCommunicationStatus = new System.Windows.Forms.Label();
            this.labelReaderName = new System.Windows.Forms.Label();
            this.pictureBoxCommunicationStatus = new System.Windows.Forms.PictureBox();
            this.toolTipReaderCommunicationStatus = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommunicationStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelCommunicationStatus
            // 
            this.labelCommunicationStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelCommunicationStatus.Location = new System.Drawing.Point(27, 0);
            this.labelCommunicationStatus.Name = "labelCommunicationStatus";
            this.labelCommunicationStatus.Size = new System.Drawing.Size(49, 280);
            this.labelCommunicationStatus.TabIndex = 1;
            this.labelCommunicationStatus.Text = "100%";
            this.labelCommunicationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelReaderName
            // 
            this.labelReaderName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelReaderName.Location = new System.Drawing.Point(76, 0);
            this.labelReaderName.Name = "labelReaderName";
            this.labelReaderName.Size = new System.Drawing.Size(144, 280);
            this.labelReaderName.TabIndex = 2;
            this.labelReaderName.Text = "100%";
            this.labelReaderName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxCommunicationStatus
            // 
            this.pictureBoxCommunicationStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBoxCommunicationStatus.Image = global::RenvaRex.Controls.Properties.Resources.question_mark_16;
            this.pictureBoxCommunicationStatus.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxCommunicationStatus.Name = "pictureBoxCommunicationStatus";
            this.pictureBoxCommunicationStatus.Size = new System.Drawing.Size(27, 280);
            this.pictureBoxCommunicationStatus.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxCommunicationStatus.TabIndex = 0;
            this.pictureBoxCommunicationStatus.TabStop = false;
            // 
            // toolTipReaderCommunicationStatus
            // 
            this.toolTipReaderCommunicationStatus.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ReaderCommunicationStatusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.labelReaderName);
            this.Controls.Add(this.labelCommunicationStatus);
            this.Controls.Add(this.pictureBoxCommunicationStatus);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.MinimumSize = new System.Drawing.Size(0, 21);
            this.Name = "ReaderCommunicationStatusControl";
            this.Size = new System.Drawing.Size(220, 280);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCommunicationStatus)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBoxCommunicationStatus;
        private System.Windows.Forms.Label labelCommunicationStatus;
        private System.Windows.Forms.Label labelReaderName;
        private System.Windows.Forms.ToolTip toolTipReaderCommunicationStatus;
    }
}
