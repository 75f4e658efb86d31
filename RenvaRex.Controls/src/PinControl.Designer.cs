namespace RenvaRex.Controls
{
    partial class PinControl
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
            this.textBoxPIN = new System.Windows.Forms.TextBox();
            this.pictureBoxShow = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxPIN
            // 
            this.textBoxPIN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxPIN.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxPIN.Location = new System.Drawing.Point(2, 85);
            this.textBoxPIN.MaxLength = 5;
            this.textBoxPIN.Name = "textBoxPIN";
            this.textBoxPIN.Size = new System.Drawing.Size(163, 18);
            this.textBoxPIN.TabIndex = 3;
            this.textBoxPIN.TextChanged += new System.EventHandler(this.textBoxPIN_TextChanged);
            this.textBoxPIN.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxPIN_KeyDown);
            this.textBoxPIN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxPIN_KeyPress);
            this.textBoxPIN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxPIN_KeyUp);
            this.textBoxPIN.Leave += new System.EventHandler(this.textBoxPIN_Leave);
            // 
            // pictureBoxShow
            // 
            this.pictureBoxShow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxShow.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxShow.Image = global::RenvaRex.Controls.Properties.Resources.DisplayPassword_16;
            this.pictureBoxShow.Location = new System.Drawing.Point(165, 0);
            this.pictureBoxShow.Name = "pictureBoxShow";
            this.pictureBoxShow.Size = new System.Drawing.Size(27, 103);
            this.pictureBoxShow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxShow.TabIndex = 2;
            this.pictureBoxShow.TabStop = false;
            this.pictureBoxShow.Visible = false;
            this.pictureBoxShow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxShow_MouseDown);
            this.pictureBoxShow.MouseEnter += new System.EventHandler(this.pictureBoxShow_MouseEnter);
            this.pictureBoxShow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxShow_MouseUp);
            // 
            // PinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.textBoxPIN);
            this.Controls.Add(this.pictureBoxShow);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Name = "PinControl";
            this.Padding = new System.Windows.Forms.Padding(2, 0, 0, 1);
            this.Size = new System.Drawing.Size(192, 104);
            this.BackColorChanged += new System.EventHandler(this.PinControl_BackColorChanged);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxShow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBoxShow;
        private System.Windows.Forms.TextBox textBoxPIN;
    }
}
