using System;
using System.Collections.Specialized;

using RALLARIO.Winform.Translations;

namespace JalvoNix.Reader
{
	/// <summary>
	/// The translatable sub-description of a code change event, taken from its key code.
	/// </summary>
	public class AperioEventDescriptions : ITranslatable
	{
		[Translatable] private static string rsCode = "code {0}";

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
