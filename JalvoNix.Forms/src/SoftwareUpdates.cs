/*
 * Holds the user-facing texts for checking and downloading program updates, shared through one
 * lazily created instance. The texts live in static fields marked Translatable, and each property
 * returns its field, so every instance reads the same values. The constructor calls LoadStrings,
 * which passes the object to TranslationManager and runs again whenever the active language
 * changes.
 */
using System;
using System.Windows.Forms;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
	public class SoftwareUpdates : ITranslatable
	{
		private static SoftwareUpdates _singleInstance = null;

		public static SoftwareUpdates SingleInstance
		{
			get
			{
				if (_singleInstance == null)
				{
					_singleInstance = new SoftwareUpdates();
				}

				return _singleInstance;
			}
		}

		[Translatable]
		private static string rsUpgradeLink = "http://www.vendor.example/updates/aps_miniplus_software_cz.xml";
		public string UpgradeLink
		{
			get
			{
				return rsUpgradeLink;
			}
		}

		[Translatable]
		private static string rsCheckingNewVersion = "Program JalvoNix.Home zjišťuje dostupnost novější verze.";
		public string CheckingNewVersion
		{
			get
			{
				return rsCheckingNewVersion;
			}
		}

		[Translatable]
		private static string rsNewRelaseNotFound = "New release not found.";
		public string NewRelaseNotFound
		{
			get
			{
				return rsNewRelaseNotFound;
			}
		}

		[Translatable]
		private static string rsDownloadingFile = "Downloading file.";
		public string DownloadingFile
		{
			get
			{
				return rsDownloadingFile;
			}
		}

		[Translatable]
		private static string rsDownloading = "Downloading {0}/{1} (KB)...";
		public string Downloading
		{
			get
			{
				return rsDownloading;
			}
		}

		public System.Collections.Specialized.NameValueCollection GetNames()
		{
			System.Collections.Specialized.NameValueCollection varNames = TranslationManager.GetNames(this);
			return varNames;
		}

		public void LoadStrings()
		{
			TranslationManager.LoadStrings(this);
			// Removing the handler before adding it keeps one subscription per instance, so
			// repeated LoadStrings calls, including those from the handler itself, do not stack
			// handlers.
			TranslationManager.Manager.ActiveLanguageChanged -= new System.EventHandler(Manager_ActiveLanguageChaged);
			TranslationManager.Manager.ActiveLanguageChanged += new System.EventHandler(Manager_ActiveLanguageChaged);
		}

		private void Manager_ActiveLanguageChaged(object sender, System.EventArgs e)
		{
			this.LoadStrings();
		}

		public SoftwareUpdates()
		{
			LoadStrings();
		}
	}

}
