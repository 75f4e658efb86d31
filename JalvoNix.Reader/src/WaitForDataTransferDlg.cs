using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using RALLARIO.Winform.Translations;

namespace JalvoNix.Reader
{
	/// <summary>
	/// Shown while the main window waits for data from the module; the main window closes it.
	/// </summary>
	public partial class WaitForDataTransferDlg : Form, ITranslatable
	{
		public WaitForDataTransferDlg()
		{
			InitializeComponent();
			LoadStrings();
		}

		public NameValueCollection GetNames()
		{
			return TranslationManager.GetNames(this);
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this, this);
		}
	}
}
