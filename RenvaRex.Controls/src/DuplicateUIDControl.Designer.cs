namespace RenvaRex.Controls
{
    partial class DuplicateUIDControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelUID = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelUID
            // 
            this.labelUID.AutoSize = true;
            this.labelUID.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelUID.Location = new System.Drawing.Point(0, 0);
            this.labelUID.Margin = new System.Windows.Forms.Padding(41, 0, 41, 0);
            this.labelUID.Name = "labelUID";
            this.labelUID.Size = new System.Drawing.Size(57, 17);
            this.labelUID.TabIndex = 0;
            this.labelUID.Text = "labelUID";
            this.labelUID.MouseEnter += new System.EventHandler(this.labelUID_MouseEnter);
            // 
            // DuplicateUIDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.Controls.Add(this.labelUID);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DuplicateUIDControl";
            this.Size = new System.Drawing.Size(260, 73);
            this.Resize += new System.EventHandler(this.DuplicateUIDControl_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUID;
    }
}
