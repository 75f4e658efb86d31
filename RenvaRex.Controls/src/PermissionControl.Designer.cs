namespace RenvaRex.Controls
{
    partial class PermissionControl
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
            this.components = new System.ComponentModel.Container();
            this.labelScheduleName = new System.Windows.Forms.Label();
            this.buttonDisplaySchedules = new System.Windows.Forms.Button();
            this.contextMenuStripPermissions = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemGranted = new System.Windows.Forms.ToolStripMenuItem();
            this.deniedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemScheduleSplitter = new System.Windows.Forms.ToolStripSeparator();
            this.contextMenuStripPermissions.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelScheduleName
            // 
            this.labelScheduleName.BackColor = System.Drawing.Color.White;
            this.labelScheduleName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelScheduleName.Location = new System.Drawing.Point(0, 0);
            this.labelScheduleName.Name = "labelScheduleName";
            this.labelScheduleName.Size = new System.Drawing.Size(308, 27);
            this.labelScheduleName.TabIndex = 3;
            this.labelScheduleName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelScheduleName.Click += new System.EventHandler(this.buttonDisplaySchedules_Click);
            // 
            // buttonDisplaySchedules
            // 
            this.buttonDisplaySchedules.BackColor = System.Drawing.Color.White;
            this.buttonDisplaySchedules.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDisplaySchedules.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            this.buttonDisplaySchedules.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightGray;
            this.buttonDisplaySchedules.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDisplaySchedules.Image = global::RenvaRex.Controls.Properties.Resources.down_9x5_black;
            this.buttonDisplaySchedules.Location = new System.Drawing.Point(308, 0);
            this.buttonDisplaySchedules.Name = "buttonDisplaySchedules";
            this.buttonDisplaySchedules.Size = new System.Drawing.Size(20, 27);
            this.buttonDisplaySchedules.TabIndex = 2;
            this.buttonDisplaySchedules.UseVisualStyleBackColor = false;
            this.buttonDisplaySchedules.Click += new System.EventHandler(this.buttonDisplaySchedules_Click);
            this.buttonDisplaySchedules.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Control_KeyDown);
            this.buttonDisplaySchedules.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.buttonDisplaySchedules_PreviewKeyDown);
            // 
            // contextMenuStripPermissions
            // 
            this.contextMenuStripPermissions.BackColor = System.Drawing.Color.White;
            this.contextMenuStripPermissions.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.contextMenuStripPermissions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemGranted,
            this.deniedToolStripMenuItem,
            this.toolStripMenuItemScheduleSplitter});
            this.contextMenuStripPermissions.Name = "contextMenuStripPermissions";
            this.contextMenuStripPermissions.ShowImageMargin = false;
            this.contextMenuStripPermissions.Size = new System.Drawing.Size(99, 54);
            this.contextMenuStripPermissions.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPermissions_Opening);
            // 
            // toolStripMenuItemGranted
            // 
            this.toolStripMenuItemGranted.Name = "toolStripMenuItemGranted";
            this.toolStripMenuItemGranted.Size = new System.Drawing.Size(98, 22);
            this.toolStripMenuItemGranted.Text = "Granted";
            this.toolStripMenuItemGranted.Click += new System.EventHandler(this.toolStripMenuItemGranted_Click);
            // 
            // deniedToolStripMenuItem
            // 
            this.deniedToolStripMenuItem.Name = "deniedToolStripMenuItem";
            this.deniedToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.deniedToolStripMenuItem.Text = "Denied";
            this.deniedToolStripMenuItem.Click += new System.EventHandler(this.deniedToolStripMenuItem_Click);
            // 
            // toolStripMenuItemScheduleSplitter
            // 
            this.toolStripMenuItemScheduleSplitter.Name = "toolStripMenuItemScheduleSplitter";
            this.toolStripMenuItemScheduleSplitter.Size = new System.Drawing.Size(95, 6);
            // 
            // PermissionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelScheduleName);
            this.Controls.Add(this.buttonDisplaySchedules);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PermissionControl";
            this.Size = new System.Drawing.Size(328, 27);
            this.contextMenuStripPermissions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonDisplaySchedules;
        private System.Windows.Forms.Label labelScheduleName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPermissions;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemGranted;
        private System.Windows.Forms.ToolStripMenuItem deniedToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItemScheduleSplitter;
    }
}
