/*
 * A modal dialog that either checks one password or asks for a new password, optionally after
 * checking the old one. The static VerifyPassword and EnterNewPassword methods build the dialog,
 * hide the panels they don't need, store the predicate list and show it. The OK click handler then
 * tests the top text box against the predicates and, when the confirmation panel is visible,
 * compares the new text with its confirmation. A failed check resets DialogResult so the dialog
 * stays open, and repeated failures disable the form until the freeze timer ticks.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using RenvaRex.Dialogs.Properties;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Dialogs
{
	public partial class PasswordDialog : Form, ITranslatable
	{
		/// <summary>
		/// The top text box passes if any predicate in the list returns true; a null list skips
		/// that check.
		/// </summary>
		private List<Predicate<string>> _verifyPasswordFunction = null;
		/// <summary>
		/// The counter returns to zero only when a freeze starts.
		/// </summary>
		private int _invalidPasswordsCounter = 0;

		// Nastavení zmrazení formuláře, jestliže je zadáno vícekrát za sebou nesprávné heslo:
		private int _invalidPasswordsCountBeforeDelay = 3; // Počet pokusů o nesprávní heslo před zmrazením formuláře
		/// <summary>
		/// With these defaults, the third wrong entry disables the form for 5000 ms, and counting
		/// then starts again from zero.
		/// </summary>
		private int _invalidPasswordsDelay = 5000; // Doba v ms, po kterou bude formulář zmrazen

		#region Constructors

		public PasswordDialog()
		{
			InitializeComponent();

			// This runs after InitializeComponent, so translated texts replace the designer texts.
			this.LoadStrings();
			this.textBoxOldPassword.UseSystemPasswordChar = true;
			this.textBoxNewPassword.UseSystemPasswordChar = true;
			this.textBoxConfirmPassword.UseSystemPasswordChar = true;
			// The picture boxes stay hidden until their text box gets focus; see
			// textBoxPassword_Enter.
			this.pictureBoxDispalyOldPassword.Visible = false;
			this.pictureBoxDisplayNewPassword.Visible = false;
			this.pictureBoxDisplayConfirmPassword.Visible = false;
		}

		#endregion Constructors

		#region ITranslatable Members

		/// <summary>
		/// The button names are dropped because LoadStrings sets their texts from DiaText.
		/// </summary>
		public NameValueCollection GetNames()
		{
			var retval = TranslationManager.GetNames(this);

			retval.Remove(this.buttonOK.Name);
			retval.Remove(this.buttonCancel.Name);
			retval.Remove(this.buttonHelp.Name);
			retval.Remove(this.Name);

			return retval;
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
			this.buttonOK.Text = DiaText.OK;
			this.buttonCancel.Text = DiaText.CANCEL;
			this.buttonHelp.Text = DiaText.HELP;
		}

		#endregion ITranslatable Members

		#region Events

		private void buttonOK_KeyDown(object sender, KeyEventArgs e)
		{
			// Alt+T, pressed while OK has focus, starts translation of this form.
			if (e.KeyCode == Keys.T && e.Modifiers == Keys.Alt)
			{
				TranslationManager.Manager.Translate(this);
			}
		}

		private void buttonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				// The user's guide is looked up in the folder of the executing assembly; any
				// failure shows an error box instead.
				Process.Start("file://" + Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + DiaText.UsersGuideFileName);
			}
			catch
			{
				MessageBox.Show(DiaText.CannotOpenHelpFile, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		#region OK button

		private void buttonOK_Click(object sender, EventArgs e)
		{
			if (this._verifyPasswordFunction != null)
			{
				var passwordIsCorrect = false;

				foreach (var validationFunction in this._verifyPasswordFunction)
				{
					if (validationFunction(this.textBoxOldPassword.Text))
					{
						passwordIsCorrect = true;
						break;
					}
				}

				if (!passwordIsCorrect)
				{
					HiTMessageBox.Warning(rsInvalidPassword);
					this.textBoxOldPassword.Text = String.Empty;
					this.textBoxOldPassword.Select();
					// buttonOK carries DialogResult.OK, so resetting it to None here keeps the
					// dialog open.
					this.DialogResult = DialogResult.None;

					this._invalidPasswordsCounter++;
					if (this._invalidPasswordsCounter >= this._invalidPasswordsCountBeforeDelay)
					{
						// Disabling the whole form blocks input until timerFreeze_Tick enables it
						// again.
						this.timerFreeze.Interval = this._invalidPasswordsDelay;
						this._invalidPasswordsCounter = 0;
						this.Enabled = false;
						this.timerFreeze.Start();
					}

					return;
				}
			}

			// VerifyPassword hides the confirmation panel, so this comparison applies only when a
			// new password is being entered.
			if (this.panelConfirmPassword.Visible && this.textBoxNewPassword.Text != this.textBoxConfirmPassword.Text)
			{
				HiTMessageBox.Warning(rsPasswordDoesNotMatchConfirmation);
				this.DialogResult = DialogResult.None;
				return;
			}
		}

		#endregion OK button

		#region Display password

		private void textBoxPassword_Enter(object sender, EventArgs e)
		{
			// The container panel has a padding of 1, so colouring it draws a one-pixel frame
			// around the borderless text box.
			if (sender is TextBox && ((TextBox)sender).Parent is Panel)
			{
				((Panel)((TextBox)sender).Parent).BackColor = SystemColors.HotTrack;

				foreach (var control in ((Panel)((TextBox)sender).Parent).Controls)
				{
					if (control is PictureBox)
					{
						((PictureBox)control).Visible = true;
					}
				}
			}
		}

		private void textBoxPassword_Leave(object sender, EventArgs e)
		{
			if (sender is TextBox && ((TextBox)sender).Parent is Panel)
			{
				((Panel)((TextBox)sender).Parent).BackColor = this.BackColor;

				foreach (var control in ((Panel)((TextBox)sender).Parent).Controls)
				{
					if (control is PictureBox)
					{
						((PictureBox)control).Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Masks or unmasks each text box that shares the picture box's panel.
		/// </summary>
		private void SetSystemPasswordChar(PictureBox sender, bool value)
		{
			if (sender.Parent is Panel)
			{
				foreach (var control in ((Panel)sender.Parent).Controls)
				{
					if (control is TextBox)
					{
						((TextBox)control).UseSystemPasswordChar = value;
					}
				}
			}
		}

		/// <summary>
		/// The text stays readable only while the mouse button is held down on the picture box.
		/// </summary>
		private void pictureBoxDispalyPassword_MouseDown(object sender, MouseEventArgs e)
		{
			if (sender is PictureBox)
			{
				this.SetSystemPasswordChar((PictureBox)sender, false);
			}
		}

		private void pictureBoxDispalyPassword_MouseUp(object sender, MouseEventArgs e)
		{
			if (sender is PictureBox)
			{
				this.SetSystemPasswordChar((PictureBox)sender, true);
			}
		}

		#endregion Display password

		private void timerFreeze_Tick(object sender, EventArgs e)
		{
			this.Enabled = true;
		}

		#endregion Events

		#region Public methods

		/// <summary>
		/// A null list shows an exception box and returns false. Otherwise the result is true only
		/// if the dialog closes with OK, which buttonOK_Click allows only after a predicate accepts
		/// the text.
		/// </summary>
		public static bool VerifyPassword(List<Predicate<string>> verifyFunction, string caption)
		{
			if (verifyFunction == null)
			{
				try
				{
					throw new NotImplementedException("Verification function is null.");
				}
				catch (Exception ex)
				{
					HiTMessageBox.Exception(ex);
				}
				return false;
			}

			var dialog = new PasswordDialog();

			if (String.IsNullOrEmpty(caption))
			{
				dialog.Text = rsEnterPassword;
			}
			else
			{
				dialog.Text = caption;
			}

			dialog.labelOldPassword.Text = rsPassword;
			dialog.panelNewPassword.Visible = false;
			dialog.panelConfirmPassword.Visible = false;
			dialog._verifyPasswordFunction = verifyFunction;

			var retval = dialog.ShowDialog();

			return retval == DialogResult.OK;
		}

		/// <summary>
		/// The method returns the new password text on OK and null on cancel. Empty new and
		/// confirmation texts match each other, so an empty string can be returned.
		/// </summary>
		public static String EnterNewPassword(List<Predicate<string>> verifyOldPassword, string caption)
		{
			var dialog = new PasswordDialog();
			dialog._verifyPasswordFunction = verifyOldPassword;

			if (String.IsNullOrEmpty(caption))
			{
				dialog.Text = rsEnterNewPassword;
			}
			else
			{
				dialog.Text = caption;
			}

			// Without predicates, the old-password row is hidden and buttonOK_Click checks only
			// the confirmation.
			if (verifyOldPassword == null)
			{
				dialog.panelOldPassword.Visible = false;
			}
			else
			{
				dialog.labelOldPassword.Text = rsOldPassword;
			}
			var result = dialog.ShowDialog();

			if (result == DialogResult.OK)
			{
				return dialog.textBoxNewPassword.Text;
			}

			return null;

		}

		#endregion Public methods
	}
}
