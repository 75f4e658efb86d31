using System;
using System.Collections.Generic;
using System.Windows.Forms;

using RALLARIO.Winform.Translations;

namespace RenvaRex.Dialogs
{
	/// <summary>
	/// The program's message boxes, captioned with the DiaText of their kind.
	/// </summary>
	public class HiTMessageBox
	{
		[Translatable] private static string rsDoYouReallyWantToDelete = "Do you really want to delete:";

		public static void Information(string text)
		{
			MessageBox.Show(text, DiaText.INFORMATION, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static void Warning(string text)
		{
			MessageBox.Show(text, DiaText.WARNING, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Shows the message of ex and of each inner exception.
		/// </summary>
		public static void Exception(Exception ex)
		{
			string text = ex.Message;
			for (Exception inner = ex.InnerException; inner != null; inner = inner.InnerException)
				text += Environment.NewLine + inner.Message;
			MessageBox.Show(text, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Yes or No.
		/// </summary>
		public static DialogResult Question(string text, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, DiaText.QUESTION, MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
		}

		/// <summary>
		/// OK or Cancel.
		/// </summary>
		public static DialogResult QuestionOKCancel(string text, MessageBoxDefaultButton defaultButton)
		{
			return MessageBox.Show(text, DiaText.QUESTION, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, defaultButton);
		}

		/// <summary>
		/// Asks whether to delete the listed items, one a line; Yes or No, No by default.
		/// </summary>
		public static DialogResult DeleteQuestion(List<string> items)
		{
			return Question(rsDoYouReallyWantToDelete + Environment.NewLine + string.Join(Environment.NewLine, items), MessageBoxDefaultButton.Button2);
		}
	}
}
