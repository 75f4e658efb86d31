namespace RenvaRex.Dialogs
{
	using RenvaRex.Dialogs.Properties;
	using RALLARIO.Winform.Translations;

	partial class PasswordDialog
	{
		/// <summary>
		///  Required designer variable.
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

		#region Windows Form Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasswordDialog));
			this.panelContent = new System.Windows.Forms.Panel();
			this.panelConfirmPassword = new System.Windows.Forms.Panel();
			this.panelConfirmPasswordContainer = new System.Windows.Forms.Panel();
			this.textBoxConfirmPassword = new System.Windows.Forms.TextBox();
			this.pictureBoxDisplayConfirmPassword = new System.Windows.Forms.PictureBox();
			this.labelConfirmPassword = new System.Windows.Forms.Label();
			this.panelNewPassword = new System.Windows.Forms.Panel();
			this.panelNewPasswordContainer = new System.Windows.Forms.Panel();
			this.textBoxNewPassword = new System.Windows.Forms.TextBox();
			this.pictureBoxDisplayNewPassword = new System.Windows.Forms.PictureBox();
			this.labelNewPassword = new System.Windows.Forms.Label();
			this.panelOldPassword = new System.Windows.Forms.Panel();
			this.panelOldPasswordContainer = new System.Windows.Forms.Panel();
			this.textBoxOldPassword = new System.Windows.Forms.TextBox();
			this.pictureBoxDispalyOldPassword = new System.Windows.Forms.PictureBox();
			this.labelOldPassword = new System.Windows.Forms.Label();
			this.panelButtonsContainer = new System.Windows.Forms.Panel();
			this.buttonHelp = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonOK = new System.Windows.Forms.Button();
			this.timerFreeze = new System.Windows.Forms.Timer();
			this.panelContent.SuspendLayout();
			this.panelConfirmPassword.SuspendLayout();
			this.panelConfirmPasswordContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayConfirmPassword)).BeginInit();
			this.panelNewPassword.SuspendLayout();
			this.panelNewPasswordContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayNewPassword)).BeginInit();
			this.panelOldPassword.SuspendLayout();
			this.panelOldPasswordContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDispalyOldPassword)).BeginInit();
			this.panelButtonsContainer.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelContent
			// 
			this.panelContent.AutoSize = true;
			this.panelContent.Controls.Add(this.panelConfirmPassword);
			this.panelContent.Controls.Add(this.panelNewPassword);
			this.panelContent.Controls.Add(this.panelOldPassword);
			this.panelContent.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelContent.Location = new System.Drawing.Point(8, 8);
			this.panelContent.Name = "panelContent";
			this.panelContent.Size = new System.Drawing.Size(363, 159);
			this.panelContent.TabIndex = 0;
			// 
			// panelConfirmPassword
			// 
			this.panelConfirmPassword.AutoSize = true;
			this.panelConfirmPassword.Controls.Add(this.panelConfirmPasswordContainer);
			this.panelConfirmPassword.Controls.Add(this.labelConfirmPassword);
			this.panelConfirmPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelConfirmPassword.Location = new System.Drawing.Point(0, 106);
			this.panelConfirmPassword.Name = "panelConfirmPassword";
			this.panelConfirmPassword.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.panelConfirmPassword.Size = new System.Drawing.Size(363, 53);
			this.panelConfirmPassword.TabIndex = 3;
			// 
			// panelConfirmPasswordContainer
			// 
			this.panelConfirmPasswordContainer.AutoSize = true;
			this.panelConfirmPasswordContainer.Controls.Add(this.textBoxConfirmPassword);
			this.panelConfirmPasswordContainer.Controls.Add(this.pictureBoxDisplayConfirmPassword);
			this.panelConfirmPasswordContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelConfirmPasswordContainer.Location = new System.Drawing.Point(0, 24);
			this.panelConfirmPasswordContainer.Name = "panelConfirmPasswordContainer";
			this.panelConfirmPasswordContainer.Padding = new System.Windows.Forms.Padding(1);
			this.panelConfirmPasswordContainer.Size = new System.Drawing.Size(363, 25);
			this.panelConfirmPasswordContainer.TabIndex = 2;
			// 
			// textBoxConfirmPassword
			// 
			this.textBoxConfirmPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxConfirmPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 12.75F);
			this.textBoxConfirmPassword.Location = new System.Drawing.Point(1, 1);
			this.textBoxConfirmPassword.Name = "textBoxConfirmPassword";
			this.textBoxConfirmPassword.Size = new System.Drawing.Size(335, 23);
			this.textBoxConfirmPassword.TabIndex = 0;
			this.textBoxConfirmPassword.Enter += new System.EventHandler(this.textBoxPassword_Enter);
			this.textBoxConfirmPassword.Leave += new System.EventHandler(this.textBoxPassword_Leave);
			// 
			// pictureBoxDisplayConfirmPassword
			// 
			this.pictureBoxDisplayConfirmPassword.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBoxDisplayConfirmPassword.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDisplayConfirmPassword.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBoxDisplayConfirmPassword.Location = new System.Drawing.Point(336, 1);
			this.pictureBoxDisplayConfirmPassword.Name = "pictureBoxDisplayConfirmPassword";
			this.pictureBoxDisplayConfirmPassword.Size = new System.Drawing.Size(26, 23);
			this.pictureBoxDisplayConfirmPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxDisplayConfirmPassword.TabIndex = 1;
			this.pictureBoxDisplayConfirmPassword.TabStop = false;
			this.pictureBoxDisplayConfirmPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseDown);
			this.pictureBoxDisplayConfirmPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseUp);
			// 
			// labelConfirmPassword
			// 
			this.labelConfirmPassword.AutoSize = true;
			this.labelConfirmPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelConfirmPassword.Location = new System.Drawing.Point(0, 4);
			this.labelConfirmPassword.Name = "labelConfirmPassword";
			this.labelConfirmPassword.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelConfirmPassword.Size = new System.Drawing.Size(115, 20);
			this.labelConfirmPassword.TabIndex = 0;
			this.labelConfirmPassword.Text = "Confirm password";
			// 
			// panelNewPassword
			// 
			this.panelNewPassword.AutoSize = true;
			this.panelNewPassword.Controls.Add(this.panelNewPasswordContainer);
			this.panelNewPassword.Controls.Add(this.labelNewPassword);
			this.panelNewPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNewPassword.Location = new System.Drawing.Point(0, 53);
			this.panelNewPassword.Name = "panelNewPassword";
			this.panelNewPassword.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.panelNewPassword.Size = new System.Drawing.Size(363, 53);
			this.panelNewPassword.TabIndex = 2;
			// 
			// panelNewPasswordContainer
			// 
			this.panelNewPasswordContainer.AutoSize = true;
			this.panelNewPasswordContainer.Controls.Add(this.textBoxNewPassword);
			this.panelNewPasswordContainer.Controls.Add(this.pictureBoxDisplayNewPassword);
			this.panelNewPasswordContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelNewPasswordContainer.Location = new System.Drawing.Point(0, 24);
			this.panelNewPasswordContainer.Name = "panelNewPasswordContainer";
			this.panelNewPasswordContainer.Padding = new System.Windows.Forms.Padding(1);
			this.panelNewPasswordContainer.Size = new System.Drawing.Size(363, 25);
			this.panelNewPasswordContainer.TabIndex = 2;
			// 
			// textBoxNewPassword
			// 
			this.textBoxNewPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxNewPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxNewPassword.Font = new System.Drawing.Font("Segoe UI", 12.75F);
			this.textBoxNewPassword.Location = new System.Drawing.Point(1, 1);
			this.textBoxNewPassword.Name = "textBoxNewPassword";
			this.textBoxNewPassword.Size = new System.Drawing.Size(335, 23);
			this.textBoxNewPassword.TabIndex = 0;
			this.textBoxNewPassword.Enter += new System.EventHandler(this.textBoxPassword_Enter);
			this.textBoxNewPassword.Leave += new System.EventHandler(this.textBoxPassword_Leave);
			// 
			// pictureBoxDisplayNewPassword
			// 
			this.pictureBoxDisplayNewPassword.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBoxDisplayNewPassword.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDisplayNewPassword.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBoxDisplayNewPassword.Location = new System.Drawing.Point(336, 1);
			this.pictureBoxDisplayNewPassword.Name = "pictureBoxDisplayNewPassword";
			this.pictureBoxDisplayNewPassword.Size = new System.Drawing.Size(26, 23);
			this.pictureBoxDisplayNewPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxDisplayNewPassword.TabIndex = 1;
			this.pictureBoxDisplayNewPassword.TabStop = false;
			this.pictureBoxDisplayNewPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseDown);
			this.pictureBoxDisplayNewPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseUp);
			// 
			// labelNewPassword
			// 
			this.labelNewPassword.AutoSize = true;
			this.labelNewPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelNewPassword.Location = new System.Drawing.Point(0, 4);
			this.labelNewPassword.Name = "labelNewPassword";
			this.labelNewPassword.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelNewPassword.Size = new System.Drawing.Size(95, 20);
			this.labelNewPassword.TabIndex = 0;
			this.labelNewPassword.Text = "New password";
			// 
			// panelOldPassword
			// 
			this.panelOldPassword.AutoSize = true;
			this.panelOldPassword.Controls.Add(this.panelOldPasswordContainer);
			this.panelOldPassword.Controls.Add(this.labelOldPassword);
			this.panelOldPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOldPassword.Location = new System.Drawing.Point(0, 0);
			this.panelOldPassword.Name = "panelOldPassword";
			this.panelOldPassword.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
			this.panelOldPassword.Size = new System.Drawing.Size(363, 53);
			this.panelOldPassword.TabIndex = 1;
			// 
			// panelOldPasswordContainer
			// 
			this.panelOldPasswordContainer.AutoSize = true;
			this.panelOldPasswordContainer.Controls.Add(this.textBoxOldPassword);
			this.panelOldPasswordContainer.Controls.Add(this.pictureBoxDispalyOldPassword);
			this.panelOldPasswordContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOldPasswordContainer.Location = new System.Drawing.Point(0, 24);
			this.panelOldPasswordContainer.Name = "panelOldPasswordContainer";
			this.panelOldPasswordContainer.Padding = new System.Windows.Forms.Padding(1);
			this.panelOldPasswordContainer.Size = new System.Drawing.Size(363, 25);
			this.panelOldPasswordContainer.TabIndex = 2;
			// 
			// textBoxOldPassword
			// 
			this.textBoxOldPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxOldPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.textBoxOldPassword.Font = new System.Drawing.Font("Segoe UI", 12.75F);
			this.textBoxOldPassword.Location = new System.Drawing.Point(1, 1);
			this.textBoxOldPassword.MinimumSize = new System.Drawing.Size(0, 24);
			this.textBoxOldPassword.Name = "textBoxOldPassword";
			this.textBoxOldPassword.Size = new System.Drawing.Size(335, 23);
			this.textBoxOldPassword.TabIndex = 0;
			this.textBoxOldPassword.Enter += new System.EventHandler(this.textBoxPassword_Enter);
			this.textBoxOldPassword.Leave += new System.EventHandler(this.textBoxPassword_Leave);
			// 
			// pictureBoxDispalyOldPassword
			// 
			this.pictureBoxDispalyOldPassword.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBoxDispalyOldPassword.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBoxDispalyOldPassword.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBoxDispalyOldPassword.Location = new System.Drawing.Point(336, 1);
			this.pictureBoxDispalyOldPassword.Name = "pictureBoxDispalyOldPassword";
			this.pictureBoxDispalyOldPassword.Size = new System.Drawing.Size(26, 23);
			this.pictureBoxDispalyOldPassword.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBoxDispalyOldPassword.TabIndex = 1;
			this.pictureBoxDispalyOldPassword.TabStop = false;
			this.pictureBoxDispalyOldPassword.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseDown);
			this.pictureBoxDispalyOldPassword.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxDispalyPassword_MouseUp);
			// 
			// labelOldPassword
			// 
			this.labelOldPassword.AutoSize = true;
			this.labelOldPassword.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelOldPassword.Location = new System.Drawing.Point(0, 4);
			this.labelOldPassword.Name = "labelOldPassword";
			this.labelOldPassword.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.labelOldPassword.Size = new System.Drawing.Size(90, 20);
			this.labelOldPassword.TabIndex = 0;
			this.labelOldPassword.Text = "Old password";
			// 
			// panelButtonsContainer
			// 
			this.panelButtonsContainer.AutoSize = true;
			this.panelButtonsContainer.Controls.Add(this.buttonHelp);
			this.panelButtonsContainer.Controls.Add(this.buttonCancel);
			this.panelButtonsContainer.Controls.Add(this.buttonOK);
			this.panelButtonsContainer.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsContainer.Location = new System.Drawing.Point(8, 167);
			this.panelButtonsContainer.Name = "panelButtonsContainer";
			this.panelButtonsContainer.Size = new System.Drawing.Size(363, 51);
			this.panelButtonsContainer.TabIndex = 1;
			// 
			// buttonHelp
			// 
			this.buttonHelp.Location = new System.Drawing.Point(236, 14);
			this.buttonHelp.Name = "buttonHelp";
			this.buttonHelp.Size = new System.Drawing.Size(97, 34);
			this.buttonHelp.TabIndex = 2;
			this.buttonHelp.Text = "Help";
			this.buttonHelp.UseVisualStyleBackColor = true;
			this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(133, 14);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(97, 34);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(30, 14);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(97, 34);
			this.buttonOK.TabIndex = 0;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			this.buttonOK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.buttonOK_KeyDown);
			// 
			// timerFreeze
			// 
			this.timerFreeze.Tick += new System.EventHandler(this.timerFreeze_Tick);
			// 
			// PasswordDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(242)))));
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(379, 200);
			this.Controls.Add(this.panelButtonsContainer);
			this.Controls.Add(this.panelContent);
			this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(395, 39);
			this.Name = "PasswordDialog";
			this.Padding = new System.Windows.Forms.Padding(8);
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PasswordDialog";
			this.panelContent.ResumeLayout(false);
			this.panelContent.PerformLayout();
			this.panelConfirmPassword.ResumeLayout(false);
			this.panelConfirmPassword.PerformLayout();
			this.panelConfirmPasswordContainer.ResumeLayout(false);
			this.panelConfirmPasswordContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayConfirmPassword)).EndInit();
			this.panelNewPassword.ResumeLayout(false);
			this.panelNewPassword.PerformLayout();
			this.panelNewPasswordContainer.ResumeLayout(false);
			this.panelNewPasswordContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDisplayNewPassword)).EndInit();
			this.panelOldPassword.ResumeLayout(false);
			this.panelOldPassword.PerformLayout();
			this.panelOldPasswordContainer.ResumeLayout(false);
			this.panelOldPasswordContainer.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxDispalyOldPassword)).EndInit();
			this.panelButtonsContainer.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.Panel panelButtonsContainer;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelOldPassword;
		private System.Windows.Forms.Panel panelOldPassword;
		private System.Windows.Forms.TextBox textBoxOldPassword;
		private System.Windows.Forms.PictureBox pictureBoxDispalyOldPassword;
		private System.Windows.Forms.Panel panelOldPasswordContainer;
		private System.Windows.Forms.Panel panelConfirmPassword;
		private System.Windows.Forms.Panel panelConfirmPasswordContainer;
		private System.Windows.Forms.TextBox textBoxConfirmPassword;
		private System.Windows.Forms.PictureBox pictureBoxDisplayConfirmPassword;
		private System.Windows.Forms.Label labelConfirmPassword;
		private System.Windows.Forms.Panel panelNewPassword;
		private System.Windows.Forms.Panel panelNewPasswordContainer;
		private System.Windows.Forms.TextBox textBoxNewPassword;
		private System.Windows.Forms.PictureBox pictureBoxDisplayNewPassword;
		private System.Windows.Forms.Label labelNewPassword;
		private System.Windows.Forms.Timer timerFreeze;

		#region LocalizableStrings

		[Translatable]
		private static string rsEnterNewPassword = "Enter new password";

		[Translatable]
		private static string rsEnterPassword = "Enter password";

		[Translatable]
		private static string rsOldPassword = "Old password";

		[Translatable]
		private static string rsPassword = "Password";

		[Translatable]
		private static string rsInvalidPassword = "Invalid password";

		[Translatable]
		private static string rsPasswordDoesNotMatchConfirmation = "Password doesn't match confirmation";

		#endregion LocalizableStrings
	}
}
