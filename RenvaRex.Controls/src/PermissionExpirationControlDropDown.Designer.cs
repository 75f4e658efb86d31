namespace RenvaRex.Controls
{
    partial class PermissionExpirationControlDropDown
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
            this.monthCalendarPermissionExpiration = new ExtendedCalendarControl();
            this.buttonDoNotUse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // monthCalendarPermissionExpiration
            // 
            this.monthCalendarPermissionExpiration.Dock = System.Windows.Forms.DockStyle.Top;
            this.monthCalendarPermissionExpiration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.monthCalendarPermissionExpiration.Location = new System.Drawing.Point(2, 2);
            this.monthCalendarPermissionExpiration.Margin = new System.Windows.Forms.Padding(0);
            this.monthCalendarPermissionExpiration.MaxDate = new System.DateTime(2127, 12, 31, 0, 0, 0, 0);
            this.monthCalendarPermissionExpiration.MaxSelectionCount = 1;
            this.monthCalendarPermissionExpiration.MinDate = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.monthCalendarPermissionExpiration.Name = "monthCalendarPermissionExpiration";
            this.monthCalendarPermissionExpiration.ShowToday = false;
            this.monthCalendarPermissionExpiration.ShowTodayCircle = false;
            this.monthCalendarPermissionExpiration.TabIndex = 2;
            this.monthCalendarPermissionExpiration.TitleForeColor = System.Drawing.Color.DodgerBlue;
            this.monthCalendarPermissionExpiration.DoubleClickEx += new System.EventHandler(this.monthCalendarPermissionExpiration_DoubleClickEx);
            this.monthCalendarPermissionExpiration.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarPermissionExpiration_DateChanged);
            // 
            // buttonDoNotUse
            // 
            this.buttonDoNotUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonDoNotUse.Location = new System.Drawing.Point(2, 168);
            this.buttonDoNotUse.Name = "buttonDoNotUse";
            this.buttonDoNotUse.Size = new System.Drawing.Size(150, 29);
            this.buttonDoNotUse.TabIndex = 3;
            this.buttonDoNotUse.Text = "Do not use";
            this.buttonDoNotUse.UseVisualStyleBackColor = true;
            this.buttonDoNotUse.Click += new System.EventHandler(this.buttonDoNotUse_Click);
            // 
            // PermissionExpirationControlDropDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.buttonDoNotUse);
            this.Controls.Add(this.monthCalendarPermissionExpiration);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "PermissionExpirationControlDropDown";
            this.Padding = new System.Windows.Forms.Padding(2, 2, 2, 6);
            this.Size = new System.Drawing.Size(154, 196);
            this.VisibleChanged += new System.EventHandler(this.PermissionExpirationControlDropDown_VisibleChanged);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PermissionExpirationControlDropDown_MouseClick);
            this.ResumeLayout(false);
        }

        #endregion

        private ExtendedCalendarControl monthCalendarPermissionExpiration;
        private System.Windows.Forms.Button buttonDoNotUse;
    }
}
