/*
 * Reads delimited text files into rows of strings and maps them onto new instances of registered
 * types through Binder column assignments. It also writes such objects back out as delimited lines
 * and saves its settings to XML. Callers fill Types, set the parse options and call Open, then
 * assign Column on entries of Properties and call GetData, which raises CellImportError per bad
 * cell. Properties is built once from the types present at first read, so types added later are
 * ignored. SaveToXml, BoundTypes and both export methods iterate the binder list directly, so
 * Properties must have been read first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

using Microsoft.VisualBasic.FileIO;
using System.Reflection;
using System.Xml;

namespace RALLARIO.Winform.Utils;

public class ImportManager
{
    #region CellImportInfo
    /// <summary>
    /// Only Failed is ever raised by this class; Unknown is the default of a CellImportInfo built
    /// with no arguments.
    /// </summary>
    public enum CellImportStatus
    {
        Unknown,
        OK,
        Failed
    }

    /// <summary>
    /// Row indexes Lines, which excludes the header record when Header is set; Col is the binder's
    /// column index within that row.
    /// </summary>
    public class CellImportInfo
    {
        private int _row = -1;
        private int _col = -1;
        private CellImportStatus _status;
        private Exception _importException;

        public CellImportStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public int Row
        {
            get
            {
                return _row;
            }
            set
            {
                _row = value;
            }
        }

        public int Col
        {
            get
            {
                return _col;
            }
            set
            {
                _col = value;
            }
        }

        public Exception ImportException
        {
            get
            {
                return _importException;
            }
            set
            {
                _importException = value;
            }
        }

        public CellImportInfo() : base()
        {

        }

        public CellImportInfo(int row, int col, CellImportStatus status) : this()
        {
            _row = row;
            _col = col;
            _status = status;
        }

        public CellImportInfo(int row, int col, CellImportStatus status, Exception exception) : this(row, col, status)
        {
            _importException = exception;
        }
    }
    #endregion


    /// <summary>
    /// Raised once per failing cell; GetData carries on with the next binder, so one row can raise
    /// several events.
    /// </summary>
    public event CellImportInfoEventHandler CellImportError;
    public delegate void CellImportInfoEventHandler(ImportManager sender, CellImportInfo e);

    /// <summary>
    /// Each inner list is one data row; rows keep whatever field count the file had, so lengths can
    /// differ.
    /// </summary>
    private List<List<string>> _data = new List<List<string>>();
    public List<List<string>> Lines
    {
        get
        {
            return _data;
        }
    }

    private List<string> _columnHeaders = new List<string>();
    public List<string> ColumnHeaders
    {
        get
        {
            return _columnHeaders;
        }
    }

    /// <summary>
    /// The widest record seen by Open, counting the header record too.
    /// </summary>
    private int _maxCols;

    public int MaxCols
    {
        get
        {
            return _maxCols;
        }
    }
    private string _path = string.Empty;

    public string Path
    {
        get
        {
            return _path;
        }
    }
    private bool _header;
    /// <summary>
    /// When reading, every character here is a separate delimiter; exports use only the first one,
    /// or ';' when the string is empty. The default accepts semicolon, comma and tab.
    /// </summary>
    private string _splitChars = ";,\t";
    /// <summary>
    /// Encoding.Unicode is UTF-16 little-endian, so files in other encodings need this set before
    /// Open.
    /// </summary>
    private System.Text.Encoding _encoding = System.Text.Encoding.Unicode;
    private bool _fieldsEnclosedInQuotes;

    public string SplitChars
    {
        get
        {
            return _splitChars;
        }
        set
        {
            _splitChars = value;
        }
    }

    public bool Header
    {
        get
        {
            return _header;
        }
        set
        {
            _header = value;
        }
    }

    public System.Text.Encoding Encoding
    {
        get
        {
            return _encoding;
        }
        set
        {
            _encoding = value;
        }
    }

    public bool FieldsEnclosedInQuotes
    {
        get
        {
            return _fieldsEnclosedInQuotes;
        }
        set
        {
            _fieldsEnclosedInQuotes = value;
        }
    }

    public List<Type> Types
    {
        get
        {
            return _types;
        }
    }

    private List<Type> _types = new List<Type>();

    /// <summary>
    /// Collects the declaring types of binders that have a column assigned, without duplicates and
    /// in the order first seen. Each call builds a new list.
    /// </summary>
    public List<Type> BoundTypes
    {
        get
        {
            List<Type> boundTypes = new List<Type>();
            foreach (Binder prop in _properties)
            {
                if (prop.Column > -1)
                {
                    bool found = false;
                    foreach (Type type in boundTypes)
                    {
                        if (type == prop.Property.DeclaringType)
                        {
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        boundTypes.Add(prop.Property.DeclaringType);
                    }
                }
            }
            return boundTypes;
        }
    }

    /// <summary>
    /// Joins the descriptions of bound binders in binder order, not column order. A description
    /// containing the delimiter is quoted, with inner quotes doubled, only when
    /// FieldsEnclosedInQuotes is set.
    /// </summary>
    public string CreateExportHeader()
    {
        string result = string.Empty;
        char splitChar = ';';
        if (SplitChars.Length > 0)
        {
            splitChar = SplitChars[0];
        }
        foreach (Binder info in _properties)
        {
            if (info.Column >= 0)
            {
                if (info.Description.IndexOf(splitChar) >= 0)
                {
                    if (_fieldsEnclosedInQuotes)
                    {
                        result += '\"' + info.Description.Replace("\"", "\"\"") + '\"' + splitChar;
                    }
                    else
                    {
                        result += info.Description + splitChar;
                    }
                }
                else
                {
                    result += info.Description + splitChar;
                }
            }
        }
        // Drops the delimiter appended after the last field; with no bound binders the result
        // stays empty.
        if (result.Length > 0)
        {
            result = result.Substring(0, result.Length - 1);
        }
        return result;
    }

    /// <summary>
    /// Builds one line whose fields match CreateExportHeader. For each bound binder it writes the
    /// property value, via Convert.ToString, of every object in data whose exact runtime type is
    /// the declaring type. If none matches, it writes an empty field to keep columns aligned. E.g.
    /// binders Card.Code and Person.Name with data holding only a Card whose Code is 123 give
    /// "123;".
    /// </summary>
    public string CreateExportLine(object[] data)
    {
        string result = string.Empty;

        char splitChar = ';';
        if (SplitChars.Length > 0)
        {
            splitChar = SplitChars[0];
        }
        foreach (Binder info in _properties)
        {
            if (info.Column >= 0)
            {
                bool peopleAdded = false;
                foreach (object item in data)
                {
                    if (info.Property.DeclaringType == item.GetType())
                    {
                        string value = Convert.ToString(info.Property.GetValue(item, null));
                        if (value.IndexOf(splitChar) >= 0)
                        {
                            if (_fieldsEnclosedInQuotes)
                            {
                                result += '\"' + value.Replace("\"", "\"\"") + '\"' + splitChar;
                            }
                            else
                            {
                                result += value.ToString() + splitChar;
                            }
                        }
                        else
                        {
                            result += value.ToString() + splitChar;
                        }
                        peopleAdded = true;
                    }
                }
                if (!peopleAdded)
                {
                    result += splitChar;
                }
            }
        }

        if (result.Length > 0)
        {
            result = result.Substring(0, result.Length - 1);
        }
        return result;
    }

    /// <summary>
    /// Clears headers, rows and MaxCols before parsing, so if parsing throws, the lists hold only
    /// what was read up to that point.
    /// </summary>
    public void Open(string path)
    {
        _path = path;

        _maxCols = 0;
        _columnHeaders.Clear();
        _data.Clear();

        try
        {
            using TextFieldParser parser = new TextFieldParser(_path, _encoding);
            // TextFieldParser takes delimiters as strings, so each character of SplitChars becomes
            // its own one-character delimiter.
            parser.HasFieldsEnclosedInQuotes = _fieldsEnclosedInQuotes;
            List<string> splits = new List<string>();
            foreach (char c in _splitChars)
            {
                splits.Add(c.ToString());
            }
            parser.SetDelimiters(splits.ToArray());

            int lineNr = 0;
            while (!parser.EndOfData)
            {
                List<string> currentLine = null;
                string[] fields = parser.ReadFields();


                if (fields.Length > _maxCols)
                {
                    _maxCols = fields.Length;
                }

                foreach (string part in fields)
                {
                    // With Header set, the first record feeds ColumnHeaders only; currentLine
                    // stays null, so no row is added to Lines for it.
                    if (_header && lineNr == 0)
                    {
                        _columnHeaders.Add(part);
                    }
                    else
                    {
                        if (currentLine == null)
                        {
                            currentLine = new List<string>();
                        }
                        currentLine.Add(part);
                    }
                }
                if (currentLine != null)
                {
                    _data.Add(currentLine);
                }
                lineNr++;
            }
            // Without a header record, names are generated for MaxCols columns, e.g. a widest row
            // of 3 fields gives "Column 1", "Column 2" and "Column 3".
            if (!_header)
            {
                for (int i = 0; i < _maxCols; i++)
                {
                    _columnHeaders.Add(string.Format("Column {0}", i + 1));
                }
            }
        }
        catch
        {
            throw;
        }
    }

    /// <summary>
    /// Returns a list parallel to Lines: entry i holds the objects built from Lines[i], and is
    /// empty if no binder applied. Per row it creates at most one instance per declaring type,
    /// lazily, when a binder of that type first has a column inside the row. Binders with column -1
    /// or past the row's length are skipped silently.
    /// </summary>
    public List<List<object>> GetData()
    {
        List<Binder> properties = Properties;
        List<List<object>> result = new List<List<object>>();
        int i = 0;

        foreach (List<string> line in _data)
        {
            List<object> added = new List<object>();
            foreach (Binder info in properties)
            {
                if (info.Column > -1 && info.Column < line.Count)
                {
                    Type infoType = info.Property.DeclaringType;
                    object addObject = null;
                    foreach (object add in added)
                    {
                        if (add.GetType() == infoType)
                        {
                            addObject = add;
                            break;
                        }
                    }
                    if (addObject == null)
                    {
                        addObject = Activator.CreateInstance(infoType);
                        added.Add(addObject);
                    }
                    try
                    {
                        // A non-empty cell is converted by the property type's Parse(string)
                        // method when there is one. Otherwise enums go through Enum.Parse, which
                        // accepts names or numbers, and other types get the raw string. Any
                        // exception is reported with row and column, and the loop goes on.
                        if (line[info.Column] != string.Empty)
                        {
                            MethodInfo parse = info.Property.PropertyType.GetMethod("Parse", new Type[1] { typeof(string) }, new ParameterModifier[1] { new ParameterModifier(1) });
                            if (parse != null)
                            {
                                info.Property.SetValue(addObject, parse.Invoke(addObject, new object[] { line[info.Column] }), null);
                            }
                            else if (info.Property.PropertyType.IsEnum)
                            {
                                object value = Enum.Parse(info.Property.PropertyType, line[info.Column]);
                                info.Property.SetValue(addObject, value, null);
                            }
                            else
                            {
                                info.Property.SetValue(addObject, line[info.Column], null);
                            }
                        }
                        else
                        {
                            // An empty cell leaves the property at its default and is reported
                            // only when the attribute disallows empty values; such a report
                            // carries no exception.
                            if (!info.EmptyValueAllowed)
                            {
                                if (CellImportError != null)
                                {
                                    CellImportError(this, new CellImportInfo(i, info.Column, CellImportStatus.Failed));
                                }
                            }
                        }
                    }
                    catch (Exception error)
                    {
                        if (CellImportError != null)
                        {
                            CellImportError(this, new CellImportInfo(i, info.Column, CellImportStatus.Failed, error));
                        }
                    }
                }
            }

            result.Add(added);
            i++;
        }
        return result;
    }

    /// <summary>
    /// null until Properties is first read; the methods that iterate this field directly rely on
    /// that read having happened.
    /// </summary>
    private List<Binder> _properties;

    /// <summary>
    /// Creates one Binder per property carrying ImportableAttribute on each registered type, in
    /// Types order and then GetProperties order, which .NET does not guarantee to be stable.
    /// </summary>
    public List<Binder> Properties
    {
        get
        {
            if (_properties == null)
            {
                _properties = new List<Binder>();
                foreach (Type type in _types)
                {
                    foreach (PropertyInfo info in type.GetProperties())
                    {
                        foreach (object attr in info.GetCustomAttributes(true))
                        {
                            if (attr is ImportableAttribute)
                            {
                                Binder binding = new Binder();
                                binding.Property = info;
                                _properties.Add(binding);
                            }
                        }
                    }
                }
            }
            return _properties;
        }
    }

    /// <summary>
    /// Writes one child element per binder, then the settings as attributes. SplitChars is stored
    /// as Base64 of its ASCII bytes, so a tab survives inside an attribute value, and the encoding
    /// is stored as its code page number.
    /// </summary>
    public XmlElement SaveToXml(XmlDocument doc)
    {
        XmlElement item = doc.CreateElement(this.GetType().Name);
        foreach (Binder info in _properties)
        {
            item.AppendChild(info.SaveToXml(doc));
        }
        item.SetAttribute("Header", _header.ToString());
        item.SetAttribute("SplitChars", Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(_splitChars)));
        item.SetAttribute("Encoding", _encoding.CodePage.ToString());
        item.SetAttribute("FieldsEnclosedInQuotes", _fieldsEnclosedInQuotes.ToString());

        return item;
    }

    /// <summary>
    /// Applies each saved column to the binder whose ToString equals the child element's name,
    /// ignoring children with no match. A settings attribute that is missing or unparsable leaves
    /// the current value in place, and an unknown code page is swallowed by the empty catch.
    /// </summary>
    public void LoadFromXml(XmlNode node)
    {
        List<Binder> infos = Properties;
        foreach (XmlNode item in node.ChildNodes)
        {
            foreach (Binder info in infos)
            {
                if (info.ToString() == item.Name)
                {
                    info.LoadFromXml(item);
                    break;
                }
            }
        }
        bool header = false;
        if (node.Attributes["Header"] != null && bool.TryParse(node.Attributes["Header"].Value, out header))
        {
            _header = header;
        }
        if (node.Attributes["SplitChars"] != null)
        {
            byte[] bytesInput = Convert.FromBase64String(node.Attributes["SplitChars"].Value);
            _splitChars = System.Text.Encoding.ASCII.GetString(bytesInput);
        }
        if (node.Attributes["Encoding"] != null)
        {
            try
            {
                int codePage = 0;
                if (int.TryParse(node.Attributes["Encoding"].Value, out codePage))
                {
                    System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(codePage);
                    _encoding = encoding;
                }
            }
            catch
            { }
        }
        if (node.Attributes["FieldsEnclosedInQuotes"] != null && bool.TryParse(node.Attributes["FieldsEnclosedInQuotes"].Value, out header))
        {
            _fieldsEnclosedInQuotes = header;
        }
    }
}
