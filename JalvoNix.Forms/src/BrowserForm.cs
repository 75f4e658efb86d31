/*
 * A fixed-size modal dialog with OK, Cancel and Help buttons, tied into a translation system and a
 * per-form configuration store. The constructor builds the controls and then applies translated
 * strings, with the button captions taken from shared dialog text. Loading reads the configuration
 * section keyed by the form's Name, and closing writes an empty section back under that key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;
using RALLARIO.Winform.Translations;
using RALLARIO.Winform.Utils;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Datatabase;
using RALLARIO.WinForm.Dialogs.Sql;
using RALLARIO.Winform.Configuration;

namespace JalvoNix.Forms
{
	/// <summary>
	/// Summary description for BrowserForm.
	/// </summary>
	public class BrowserForm : Form, ITranslatable
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Button helpBtn;

		/// <summary>
		/// Build Browse Form
		/// </summary>
		public BrowserForm()
		{			
			InitializeComponent();			
			// This must run after InitializeComponent, because it sets Text on buttons that only
			// exist once that call has created them.
			LoadStrings();
		}		
		#region ITranslatable Members

		public NameValueCollection GetNames()
		{
			NameValueCollection names = TranslationManager.GetNames(this);

			// The buttons are left out of the translatable names because LoadStrings overwrites
			// their captions with DiaText values anyway.
			names.Remove(okBtn.Name);
			names.Remove(cancelBtn.Name);
			names.Remove(helpBtn.Name);

			return names;
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);

			okBtn.Text = DiaText.OK;
			cancelBtn.Text = DiaText.CANCEL;
			helpBtn.Text = DiaText.HELP;
		}

		#endregion

		private void Form_Load(object sender, System.EventArgs e)
		{
			ConfigurationXml.GetSection(this, this.Name);
		}

		private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			NameValueCollection section = new NameValueCollection();

			ConfigurationXml.SetSection(this, this.Name, section);
		}

		private void okBtn_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Modifiers must equal Alt exactly, so Ctrl+Alt+T does not trigger translation.
			if(e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
				TranslationManager.Manager.Translate(this);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BrowserForm));
            okBtn = new System.Windows.Forms.Button();
            cancelBtn = new System.Windows.Forms.Button();
            helpBtn = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // okBtn
            // 
            okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            okBtn.Location = new System.Drawing.Point(102, 395);
            okBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            okBtn.Name = "okBtn";
            okBtn.Size = new System.Drawing.Size(93, 34);
            okBtn.TabIndex = 0;
            okBtn.Text = "OK";
            okBtn.UseVisualStyleBackColor = true;
            okBtn.KeyDown += new System.Windows.Forms.KeyEventHandler(okBtn_KeyDown);
            // 
            // cancelBtn
            // 
            cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelBtn.Location = new System.Drawing.Point(196, 395);
            cancelBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            cancelBtn.Name = "cancelBtn";
            cancelBtn.Size = new System.Drawing.Size(93, 34);
            cancelBtn.TabIndex = 1;
            cancelBtn.Text = "Cancel";
            cancelBtn.UseVisualStyleBackColor = true;
            // 
            // helpBtn
            // 
            helpBtn.Location = new System.Drawing.Point(291, 395);
            helpBtn.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            helpBtn.Name = "helpBtn";
            helpBtn.Size = new System.Drawing.Size(93, 34);
            helpBtn.TabIndex = 2;
            helpBtn.Text = "Help";
            helpBtn.UseVisualStyleBackColor = true;
            // 
            // BrowserForm
            // 
            AcceptButton = okBtn;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(215, 228, 242);
            CancelButton = cancelBtn;
            ClientSize = new System.Drawing.Size(486, 441);
            Controls.Add(helpBtn);
            Controls.Add(cancelBtn);
            Controls.Add(okBtn);
            Font = new System.Drawing.Font("Segoe UI", 9.75F);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "BrowserForm";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "BrowserForm";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(Form_FormClosing);
            Load += new System.EventHandler(Form_Load);
            ResumeLayout(false);
        }
        #endregion
	}
}
