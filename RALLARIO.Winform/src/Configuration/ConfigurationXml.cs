using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace RALLARIO.Winform.Configuration;

/// <summary>
/// Settings of forms and controls, kept in named sections of one XML file per user and program:
/// &lt;Configuration&gt;&lt;Section Owner="owner type" Name=".."&gt;&lt;Value Key=".."&gt;text&lt;/Value&gt;...
/// Every call reads or writes the file, so a section set is found again by the next run.
/// The layout of a Form (bounds, window state) and of a SplitContainer (splitter distance) is kept
/// under keys beginning with the control's Name.
/// </summary>
public static class ConfigurationXml
{
    private static readonly object _lock = new object();

    private static string FilePath
    {
        get
        {
            return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                Application.CompanyName), Application.ProductName), "Configuration.xml");
        }
    }

    private static XmlDocument Load()
    {
        XmlDocument doc = new XmlDocument();
        if (File.Exists(FilePath))
            doc.Load(FilePath);
        else
            doc.AppendChild(doc.CreateElement("Configuration"));
        return doc;
    }

    private static XmlElement FindSection(XmlDocument doc, object owner, string name)
    {
        foreach (XmlElement section in doc.DocumentElement.SelectNodes("Section"))
        {
            if (section.GetAttribute("Owner") == owner.GetType().FullName && section.GetAttribute("Name") == name)
                return section;
        }
        return null;
    }

    /// <summary>
    /// The section name of owner; empty when it was never set.
    /// </summary>
    public static NameValueCollection GetSection(object owner, string name)
    {
        NameValueCollection values = new NameValueCollection();
        lock (_lock)
        {
            XmlElement section = FindSection(Load(), owner, name);
            if (section != null)
            {
                foreach (XmlElement value in section.SelectNodes("Value"))
                    values.Add(value.GetAttribute("Key"), value.InnerText);
            }
        }
        return values;
    }

    /// <summary>
    /// Replaces the section name of owner with values and saves the file.
    /// </summary>
    public static void SetSection(object owner, string name, NameValueCollection values)
    {
        lock (_lock)
        {
            XmlDocument doc = Load();
            XmlElement section = FindSection(doc, owner, name);
            if (section != null)
                doc.DocumentElement.RemoveChild(section);
            section = doc.CreateElement("Section");
            section.SetAttribute("Owner", owner.GetType().FullName);
            section.SetAttribute("Name", name);
            foreach (string key in values.AllKeys)
            {
                string[] texts = values.GetValues(key);
                if (texts == null)
                    continue;
                foreach (string text in texts)
                {
                    XmlElement value = doc.CreateElement("Value");
                    value.SetAttribute("Key", key);
                    value.InnerText = text;
                    section.AppendChild(value);
                }
            }
            doc.DocumentElement.AppendChild(section);
            Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
            doc.Save(FilePath);
        }
    }

    /// <summary>
    /// Adds the layout of control to values and returns values.
    /// </summary>
    public static NameValueCollection AppendConfiguration(NameValueCollection values, Control control)
    {
        if (control is Form)
        {
            Form form = (Form)control;
            Rectangle bounds = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            SetValue(values, control.Name + "_Left", bounds.Left);
            SetValue(values, control.Name + "_Top", bounds.Top);
            SetValue(values, control.Name + "_Width", bounds.Width);
            SetValue(values, control.Name + "_Height", bounds.Height);
            // A minimized window opens again as a normal one.
            SetValue(values, control.Name + "_WindowState", form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal);
        }
        else if (control is SplitContainer)
        {
            SetValue(values, control.Name + "_SplitterDistance", ((SplitContainer)control).SplitterDistance);
        }
        return values;
    }

    /// <summary>
    /// Gives control the layout kept in values; keys that are missing leave it as it is.
    /// </summary>
    public static void LoadConfiguration(NameValueCollection values, Control control)
    {
        if (control is Form)
        {
            Form form = (Form)control;
            if (values[control.Name + "_Width"] != null)
            {
                form.StartPosition = FormStartPosition.Manual;
                form.Bounds = new Rectangle((int)GetValue(values, control.Name + "_Left", 0), (int)GetValue(values, control.Name + "_Top", 0),
                    (int)GetValue(values, control.Name + "_Width", form.Width), (int)GetValue(values, control.Name + "_Height", form.Height));
            }
            form.WindowState = (FormWindowState)GetValue(values, control.Name + "_WindowState", form.WindowState);
        }
        else if (control is SplitContainer)
        {
            SplitContainer splitContainer = (SplitContainer)control;
            splitContainer.SplitterDistance = (int)GetValue(values, control.Name + "_SplitterDistance", splitContainer.SplitterDistance);
        }
    }

    /// <summary>
    /// Gives form the layout kept in its own section (named after the form).
    /// </summary>
    public static void LoadConfiguration(Form form)
    {
        LoadConfiguration(GetSection(form, form.Name), form);
    }

    /// <summary>
    /// Gives control the layout kept in the section of form.
    /// </summary>
    public static void LoadConfiguration(Form form, Control control)
    {
        LoadConfiguration(GetSection(form, form.Name), control);
    }

    /// <summary>
    /// The value of key converted to the type of defaultValue (text when it is null), or
    /// defaultValue when the key is missing.
    /// </summary>
    public static object GetValue(NameValueCollection values, string key, object defaultValue)
    {
        string text = values[key];
        if (text == null || defaultValue == null)
            return text ?? defaultValue;
        Type type = defaultValue.GetType();
        if (type.IsEnum)
            return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    public static void SetValue(NameValueCollection values, string key, object value)
    {
        values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
