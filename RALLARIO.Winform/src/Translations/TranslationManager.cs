/*
 * Manages the program's texts per language through reflection. A lazily created singleton reads
 * the language list. Setting ActiveLanguage loads that language's file into a map from section
 * (type full name) to key to text and raises ActiveLanguageChanged. LoadStrings writes those texts
 * into [Translatable] fields and into the components of a form, restoring remembered code defaults
 * for static fields that lack a text. GetNames reads the current texts back. Translate edits one
 * section in a grid, saves the whole map and reapplies it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace RALLARIO.Winform.Translations;

/// <summary>
/// Holds the languages of LanguageDefinitions.xml (beside the executable) and the texts of the
/// active one. A language's texts are in its own file beside the executable:
/// &lt;Texts&gt;&lt;Section Name="type full name"&gt;&lt;Text Key="field or control name"&gt;text&lt;/Text&gt;...
/// The English texts are the defaults written in the code.
/// </summary>
public class TranslationManager
{
    /// <summary>
    /// FlattenHierarchy adds the public and protected static fields of base classes. Private fields
    /// of base classes are not returned.
    /// </summary>
    private static readonly BindingFlags AllFields = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance | BindingFlags.FlattenHierarchy;

    private static TranslationManager _manager;
    public static TranslationManager Manager
    {
        get
        {
            // Created on first use, which also reads LanguageDefinitions.xml.
            if (_manager == null)
                _manager = new TranslationManager();
            return _manager;
        }
    }

    private LanguageDefinition _activeLanguage;
    /// <summary>
    /// Empty when no language is active or its file is missing.
    /// </summary>
    private Dictionary<string, Dictionary<string, string>> _texts = new Dictionary<string, Dictionary<string, string>>();
    // The code's own values of translated static fields, restored when a language lacks a text.
    private static Dictionary<FieldInfo, string> _defaults = new Dictionary<FieldInfo, string>();

    public List<LanguageDefinition> LanguageDefinitionCollection { get; } = new List<LanguageDefinition>();
    public bool TranslationEnabled { get; set; }
    public event EventHandler ActiveLanguageChanged;

    private TranslationManager()
    {
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LanguageDefinitions.xml");
        // Without the file, the language list stays empty.
        if (!File.Exists(file))
            return;
        XmlDocument doc = new XmlDocument();
        doc.Load(file);
        // A missing attribute reads as an empty string. An empty File makes TextsPath fall back to
        // Code plus ".xml".
        foreach (XmlElement node in doc.DocumentElement.SelectNodes("Language"))
            LanguageDefinitionCollection.Add(new LanguageDefinition { Name = node.GetAttribute("Name"), Code = node.GetAttribute("Code"), File = node.GetAttribute("File") });
    }

    public LanguageDefinition ActiveLanguage
    {
        get { return _activeLanguage; }
        set
        {
            // Assigning the current value neither reloads the texts nor raises the event.
            if (value == _activeLanguage)
                return;
            _activeLanguage = value;
            // A null language yields an empty map, so the next LoadStrings resets every static
            // field to its code default.
            _texts = ReadTexts(value);
            // The texts are not applied here. Each object's LoadStrings has to run for them to
            // take effect.
            ActiveLanguageChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    private static string TextsPath(LanguageDefinition language)
    {
        // For example, Code "de" with no File gives "de.xml" beside the executable.
        return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(language.File) ? language.Code + ".xml" : language.File);
    }

    private static Dictionary<string, Dictionary<string, string>> ReadTexts(LanguageDefinition language)
    {
        Dictionary<string, Dictionary<string, string>> texts = new Dictionary<string, Dictionary<string, string>>();
        if (language == null || !File.Exists(TextsPath(language)))
            return texts;
        XmlDocument doc = new XmlDocument();
        doc.Load(TextsPath(language));
        foreach (XmlElement section in doc.DocumentElement.SelectNodes("Section"))
        {
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (XmlElement text in section.SelectNodes("Text"))
                keys[text.GetAttribute("Key")] = text.InnerText;
            texts[section.GetAttribute("Name")] = keys;
        }
        return texts;
    }

    /// <summary>
    /// Every section in the map is written, replacing the whole file, not just the section that was
    /// edited.
    /// </summary>
    private static void WriteTexts(LanguageDefinition language, Dictionary<string, Dictionary<string, string>> texts)
    {
        XmlDocument doc = new XmlDocument();
        doc.AppendChild(doc.CreateElement("Texts"));
        foreach (KeyValuePair<string, Dictionary<string, string>> section in texts)
        {
            XmlElement sectionNode = doc.CreateElement("Section");
            sectionNode.SetAttribute("Name", section.Key);
            foreach (KeyValuePair<string, string> text in section.Value)
            {
                XmlElement textNode = doc.CreateElement("Text");
                textNode.SetAttribute("Key", text.Key);
                textNode.InnerText = text.Value;
                sectionNode.AppendChild(textNode);
            }
            doc.DocumentElement.AppendChild(sectionNode);
        }
        doc.Save(TextsPath(language));
    }

    /// <summary>
    /// The texts of obj by key: its [Translatable] fields, and for a control the Text of each
    /// control, menu item and column header it declares, and its own.
    /// </summary>
    public static NameValueCollection GetNames(object obj)
    {
        NameValueCollection names = new NameValueCollection();
        foreach (FieldInfo field in obj.GetType().GetFields(AllFields))
        {
            // Static fields are read with a null target, instance fields from obj.
            if (field.IsDefined(typeof(TranslatableAttribute), true))
                names[field.Name] = (string)field.GetValue(field.IsStatic ? null : obj);
            else if (!field.IsStatic && obj is Control && TextOf(field.GetValue(obj)) is string text && text.Length > 0)
                names[field.Name] = text;
        }
        // The control's own caption goes under its Name; for PingDlg, "PingDlg" maps to "Ping".
        if (obj is Control control && !string.IsNullOrEmpty(control.Name))
            names[control.Name] = control.Text;
        return names;
    }

    public static void LoadStrings(object obj)
    {
        LoadStrings(obj, obj);
    }

    /// <summary>
    /// Applies the active language's texts of obj's section to obj's fields and to the controls of
    /// owner.
    /// </summary>
    public static void LoadStrings(object obj, object owner)
    {
        Dictionary<string, string> texts;
        // texts stays null when the language has no section for this type.
        Manager._texts.TryGetValue(obj.GetType().FullName, out texts);
        foreach (FieldInfo field in obj.GetType().GetFields(AllFields))
        {
            if (!field.IsDefined(typeof(TranslatableAttribute), true) || (!field.IsStatic && obj == null))
                continue;
            object target = field.IsStatic ? null : obj;
            // _defaults is static and shared, so it is locked. The code value is captured the
            // first time, before any SetValue below can overwrite it.
            lock (_defaults)
            {
                if (field.IsStatic && !_defaults.ContainsKey(field))
                    _defaults[field] = (string)field.GetValue(null);
            }
            string text;
            // Trace: after switching from a language that has a text to one that lacks it, a
            // static field gets its English default back, while an instance field keeps its
            // current value.
            if (texts != null && texts.TryGetValue(field.Name, out text))
                field.SetValue(target, text);
            else if (field.IsStatic)
                field.SetValue(null, _defaults[field]);
        }
        // Component texts are applied only when a section exists and the owner is a form or
        // control.
        if (texts == null || !(owner is Control))
            return;
        foreach (KeyValuePair<string, string> text in texts)
        {
            // A key that names a static or missing field gives no component unless it matches the
            // owner's Name. SetText ignores null, so keys of [Translatable] fields fall through
            // harmlessly.
            FieldInfo field = owner.GetType().GetField(text.Key, AllFields);
            object component = field != null && !field.IsStatic ? field.GetValue(owner) : null;
            if (component == null && ((Control)owner).Name == text.Key)
                component = owner;
            SetText(component, text.Value);
        }
    }

    private static string TextOf(object component)
    {
        // The order matches SetText, so each text is read and written through the same property.
        if (component is Control control) return control.Text;
        if (component is ToolStripItem item) return item.Text;
        if (component is ColumnHeader header) return header.Text;
        if (component is DataGridViewColumn column) return column.HeaderText;
        return null;
    }

    private static void SetText(object component, string text)
    {
        if (component is Control control) control.Text = text;
        else if (component is ToolStripItem item) item.Text = text;
        else if (component is ColumnHeader header) header.Text = text;
        else if (component is DataGridViewColumn column) column.HeaderText = text;
    }

    /// <summary>
    /// Lets the user write the active language's texts of obj, saves them to the language's file and
    /// applies them.
    /// </summary>
    public void Translate(ITranslatable obj)
    {
        // Without an active language there is no file to write, so nothing happens.
        if (obj == null || ActiveLanguage == null)
            return;
        string section = obj.GetType().FullName;
        Dictionary<string, string> texts;
        if (!_texts.TryGetValue(section, out texts))
            texts = new Dictionary<string, string>();
        NameValueCollection names = obj.GetNames();

        using (Form form = new Form())
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            grid.Columns.Add("Key", "Key");
            grid.Columns.Add("Text", "Text");
            grid.Columns.Add("Translation", ActiveLanguage.Name);
            grid.Columns[0].ReadOnly = grid.Columns[1].ReadOnly = true;
            // The Text column shows the current value, which is already the translation if one was
            // applied, not necessarily the code default.
            foreach (string key in names.AllKeys)
            {
                string translation;
                texts.TryGetValue(key, out translation);
                grid.Rows.Add(key, names[key], translation);
            }
            Button ok = new Button { Text = DiaText.OK, DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            form.Text = section;
            form.Size = new System.Drawing.Size(700, 500);
            form.Controls.Add(grid);
            form.Controls.Add(ok);
            form.AcceptButton = ok;
            // Closing without OK discards every edit, and nothing is saved.
            if (form.ShowDialog() != DialogResult.OK)
                return;
            // Commits the cell still being edited; without this, its last typed value would be
            // lost.
            grid.EndEdit();
            foreach (DataGridViewRow row in grid.Rows)
            {
                string translation = row.Cells[2].Value as string;
                // An empty cell deletes the key, so the field falls back to its code default at
                // the next load.
                if (string.IsNullOrEmpty(translation))
                    texts.Remove((string)row.Cells[0].Value);
                else
                    texts[(string)row.Cells[0].Value] = translation;
            }
        }
        // Stores the edited section back into the shared map before the whole map is written.
        _texts[section] = texts;
        WriteTexts(ActiveLanguage, _texts);
        // Reapplies the texts to the edited object so the change shows at once.
        obj.LoadStrings();
    }

    /// <summary>
    /// Lists the texts of language b whose format items ({0}, {1:N}...) differ from those of the same
    /// text in language a, under a first line naming the two languages.
    /// </summary>
    public static StringBuilder CheckFormatStrings(LanguageDefinition a, LanguageDefinition b)
    {
        // The first line reads, for example, "en / de".
        StringBuilder report = new StringBuilder(a.Code + " / " + b.Code + Environment.NewLine);
        // A missing file reads as empty, so the report is then just the heading line.
        Dictionary<string, Dictionary<string, string>> textsA = ReadTexts(a), textsB = ReadTexts(b);
        foreach (KeyValuePair<string, Dictionary<string, string>> section in textsB)
        {
            Dictionary<string, string> sectionA;
            if (!textsA.TryGetValue(section.Key, out sectionA))
                continue;
            foreach (KeyValuePair<string, string> text in section.Value)
            {
                string textA;
                // Keys present in only one language are not reported. "{0} of {1}" against "{1}
                // von {0}" both give "{0},{1}" and match, whereas "{0:N}" against "{0}" differ.
                if (sectionA.TryGetValue(text.Key, out textA) && FormatItems(textA) != FormatItems(text.Value))
                    report.AppendLine(section.Key + "." + text.Key + ": \"" + textA + "\" / \"" + text.Value + "\"");
            }
        }
        return report;
    }

    private static string FormatItems(string text)
    {
        List<string> items = new List<string>();
        // Each match runs from an opening brace with digits up to the next closing brace, so the
        // format part is included.
        foreach (Match match in Regex.Matches(text, @"\{\d+[^}]*\}"))
            items.Add(match.Value);
        // Sorting makes the comparison ignore the order in which items appear.
        items.Sort();
        return string.Join(",", items);
    }
}
