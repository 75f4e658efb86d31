using System;
using System.Collections.Specialized;

using RALLARIO.Winform.Translations;

namespace JalvoNix.Reader
{
	/// <summary>
	/// The translatable sub-description of an IDS event, taken from its key code.
	/// </summary>
	public class IDSEventDescription : ITranslatable
	{
		[Translatable] private static string rsCode = "IDS state {0}";

		public static string GetDescription(byte keyCode)
		{
			return string.Format(rsCode, keyCode);
		}

		public NameValueCollection GetNames()
		{
			return TranslationManager.GetNames(this);
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
		}
	}
}
