/*
 * Builds a documentation tree of category, language and document nodes from the DocumentationFile
 * lists, with a ComputerControl docked beneath it, and opens a document when its node is
 * double-clicked. LoadStrings loads the translated texts and then rebuilds the whole tree, so the
 * category names follow the current language. A missing file or a failed start is shown through
 * HiTMessageBox instead of leaving the event handler as an exception. The page ignores the reader,
 * communication, refresh and upload notifications of its interface.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RenvaRex.Classes;
using RenvaRex.Dialogs;
using RALLARIO.Winform.Translations;

namespace RenvaRex.Controls
{
    /// <summary>
    /// Help page: the manuals, wiring diagrams, data sheets and drivers beside the program, by
    /// language, and the computer information.
    /// </summary>
    public class HelpControl : UserControl, IHiTControl, ITranslatable
    {
        [Translatable] private static string rsTopButtonText = "Help";
        [Translatable] private static string rsTopButtonHint = "Documentation and computer information";
        [Translatable] private static string rsTopButtonHeaderText = "Help";
        [Translatable] private static string rsHelpFiles = "Manuals";
        [Translatable] private static string rsWiringDiagrams = "Wiring diagrams";
        [Translatable] private static string rsDataSheets = "Data sheets";
        [Translatable] private static string rsDrivers = "Drivers";

        private readonly Button _topButton = new Button();
        private readonly TreeView treeViewDocumentation = new TreeView();
        private readonly ComputerControl computerControl = new ComputerControl();

        public event DisplayControlRequiredEventHandler OnDisplayControlRequired;

        public HelpControl()
        {
            treeViewDocumentation.Dock = DockStyle.Fill;
            // Needed so that the ToolTipText of each document node, its description, appears on
            // hover.
            treeViewDocumentation.ShowNodeToolTips = true;
            treeViewDocumentation.NodeMouseDoubleClick += treeViewDocumentation_NodeMouseDoubleClick;
            computerControl.Dock = DockStyle.Bottom;
            // The fill control is added first because docking starts from the last-added control,
            // so the computer panel takes its bottom strip and the tree gets what remains.
            Controls.Add(treeViewDocumentation);
            Controls.Add(computerControl);
            Dock = DockStyle.Fill;
            LoadStrings();
        }

        public Button TopButton
        {
            get { return _topButton; }
        }

        private void FillTree()
        {
            // Cleared first so that a later call from LoadStrings replaces the tree and does not
            // append a second copy.
            treeViewDocumentation.Nodes.Clear();
            AddCategory(rsHelpFiles, DocumentationFile.HiTAccessHelpFiles);
            AddCategory(rsWiringDiagrams, DocumentationFile.HiTAccessWiringDiagrams);
            AddCategory(rsDataSheets, DocumentationFile.HiTAccessDataSheets);
            AddCategory(rsDrivers, DocumentationFile.HiTAccessDrivers);
        }

        private void AddCategory(string text, Dictionary<string, List<DocumentationFile>> files)
        {
            // Three levels: the category node, one node per language key, and one leaf per
            // document whose Tag holds the DocumentationFile that the double-click handler opens.
            TreeNode category = treeViewDocumentation.Nodes.Add(text);
            foreach (KeyValuePair<string, List<DocumentationFile>> language in files)
            {
                TreeNode languageNode = category.Nodes.Add(language.Key);
                foreach (DocumentationFile file in language.Value)
                    languageNode.Nodes.Add(new TreeNode(file.Title) { Tag = file, ToolTipText = file.Description });
            }
        }

        private void treeViewDocumentation_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only document leaves carry a Tag, so double-clicks on category or language nodes do
            // nothing.
            if (e.Node.Tag is DocumentationFile file)
            {
                try
                {
                    // A missing path is turned into an exception so it reaches the same catch and
                    // message box as a failure of Process.Start.
                    if (!File.Exists(file.Path))
                        throw new FileNotFoundException(DiaText.CannotOpenHelpFile + Environment.NewLine + file.Path);
                    Process.Start(file.Path);
                }
                catch (Exception ex)
                {
                    HiTMessageBox.Exception(ex);
                }
            }
        }

        public void IDRead(object sender, ulong id)
        {
        }

        public void CommunicationStatusChanged(object sender, bool online)
        {
        }

        public void MicroreaderStatusChanged(object sender, bool connected)
        {
        }

        public void RefreshUI()
        {
        }

        public void UploadDataCommandSent()
        {
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this);
            _topButton.Text = rsTopButtonText;
            FillTree();
        }

        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }
    }
}
