/*
 * Asks the update server for an XML list of releases and keeps the product entries whose name
 * matches this application. Each kept entry gets the release notes meant for the active language
 * or for every language. The result is the entry with the highest version above the running one,
 * or null. The download goes through FileDownloader.DownloadFile, whose finally block puts back
 * the default cursor set to waiting here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using RALLARIO.Winform.Configuration;
using RALLARIO.Winform.Dialogs;
using RALLARIO.Winform.Translations;

namespace JalvoNix.Forms
{
    public class CheckVersion
    {
        public CheckVersion()
        {

        }

        /// <summary>
        /// Check the new version from the htpp server
        /// </summary>
        /// <param name="showProgress">false when checking in the background: no progress box</param>
        /// <returns>The information of last version finded or null if there no new version avaible</returns>
        public static UpdateInfo FromWeb(bool showProgress)
        {
            Cursor.Current = Cursors.WaitCursor;
            // When showProgress is false an empty caption is passed, and DownloadFile then
            // captions its progress box with the URL instead. A null stream means the download
            // failed and was already reported, so the method returns null.
            MemoryStream XmlFile = FileDownloader.DownloadFile(SoftwareUpdates.SingleInstance.UpgradeLink, showProgress ? SoftwareUpdates.SingleInstance.CheckingNewVersion : String.Empty);
            UpdateInfo rUpdateInfo = null;
            List<UpdateInfo > Updates = new List<UpdateInfo>();

            if (XmlFile != null)
            {
                try
                {
                    XmlDocument updateDocument = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities named in the
                    // downloaded XML.
                    updateDocument.XmlResolver = null;
                    updateDocument.Load(XmlFile);

                    foreach (XmlNode updateNode in updateDocument.DocumentElement.ChildNodes)
                    {
                        // The name test runs first and short-circuits, so attributes are only read
                        // from elements called product; comment or text nodes never reach the
                        // Attributes lookup.
                        if (String.Compare(updateNode.Name, "product", true) == 0 && String.Compare(updateNode.Attributes["name"].Value, Application.ProductName, true) == 0)
                        {
                            // A product missing its version, link or filename attribute, or
                            // holding a version string Version cannot parse, is skipped silently
                            // while the remaining products are still read.
                            try
                            {
                                Version product = new Version(updateNode.Attributes["version"].Value);
                                string link = updateNode.Attributes["link"].Value;
                                string filename = updateNode.Attributes["filename"].Value;

                                UpdateInfo update = new UpdateInfo(product, link, filename);

                                foreach (XmlNode noteNode in updateNode.ChildNodes)
                                {
                                    if (String.Compare(noteNode.Name, "note", true) == 0)
                                    {
                                        string language = String.Empty;
                                        string title = String.Empty;

                                        if (noteNode.Attributes["language"] != null)
                                        {
                                            language = noteNode.Attributes["language"].Value;
                                        }

                                        if (noteNode.Attributes["title"] != null)
                                        {
                                            title = noteNode.Attributes["title"].Value;
                                        }

                                        string description = noteNode.InnerText;

                                        // A note without a language attribute is kept whatever the
                                        // language; otherwise its code must equal the active
                                        // language code, ignoring case.
                                        if (language == String.Empty || String.Compare(language, TranslationManager.Manager.ActiveLanguage.Code, true) == 0)
                                        {
                                            update.Notes.Add(new UpdateNote(title, description));
                                        }
                                    }
                                }

                                Updates.Add(update);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception exc)
                {
                    // Any other XML or parse failure is shown to the user, and the search below
                    // still runs over the products collected before the failure.
                    MessageBox.Show(exc.Message, DiaText.ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                finally
                {
                    if (XmlFile != null)
                    {
                        XmlFile.Close();
                    }
                }

                //Search for the newest version
                Version actualVersion = new Version(Application.ProductVersion);
                foreach (UpdateInfo update in Updates)
                {
                    if (update.ProductVersion.CompareTo(actualVersion) > 0)
                    {
                        actualVersion = update.ProductVersion;
                        rUpdateInfo = update;
                    }
                }
            }
            return rUpdateInfo;
        }
    }
}
