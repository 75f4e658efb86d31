/*
 * Models a spreadsheet in memory and writes it as SpreadsheetML, the XML format that Excel opens
 * through the mso-application processing instruction. A WorkBook owns DocumentProperties, a list
 * of Style objects and its WorkSheets; each WorkSheet holds Columns and Rows, each Row holds
 * Cells, and every class renders its own XML fragment in ToString. Save joins those fragments in a
 * fixed order, writes them as UTF-8 and then strips the byte-order mark from the file. Cells refer
 * to styles only by Id, so a style is written only if it is in WorkBook.Styles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Management;
using System.Globalization;

namespace RALLARIO.Winform.Utils
{
    public class WorkBook
    {
        /// <summary>
        /// Constructing the properties runs a WMI query for the company name, so every new WorkBook
        /// runs that query too.
        /// </summary>
        DocumentProperties _properties = new DocumentProperties();
        List<WorkSheet> _workSheets = new List<WorkSheet>();
        List<Style> _styles = new List<Style>();

        public DocumentProperties Properties
        {
            get { return _properties; }
        }

        public List<WorkSheet> WorkSheets
        {
            get { return _workSheets; }
        }

        /// <summary>
        /// Linear search using an exact, case-sensitive, current-culture comparison. With duplicate
        /// names the first sheet wins, and an unknown name gives null rather than an exception.
        /// </summary>
        public WorkSheet this[string index]
        {
            get
            {
                foreach (WorkSheet workSheet in _workSheets)
                {
                    if (string.Compare(workSheet.Name, index) == 0)
                    {
                        return workSheet;
                    }
                }
                return null;
            }
        }

        public List<Style> Styles
        {
            get { return _styles; }
        }

        private object _tag;
        /// <summary>
        /// Free slot for caller data; no ToString here and not Save writes it to the file.
        /// </summary>
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Cell.ToString names GeneralDateLiteral for any DateTime cell without a style, so this
        /// entry must stay in Styles for those cells to resolve.
        /// </summary>
        public WorkBook()
        {
            Style style = new Style("GeneralDateLiteral");
            style.NumberFormat = Style.NumberFormats.GeneralDate;
            _styles.Add(style);
        }

        /// <summary>
        /// Reads the whole file into memory. If the file begins with the three-byte UTF-8
        /// signature, it is written back from the fourth byte on; other files are left untouched.
        /// </summary>
        public static void RemoveUTF8Signature(string path)
        {
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            byte[] bytes = new byte[fileStream.Length];
            fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();

            // The Length > 2 test guards the three reads. A file that holds exactly the signature
            // ends up empty.
            if ((bytes.Length > 2) && (bytes[0] == 239) && (bytes[1] == 187) && (bytes[2] == 191))
            {
                // FileMode.Create truncates the file before the shorter content is written.
                FileStream tempStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                tempStream.Write(bytes, 3, bytes.Length - 3);
                tempStream.Close();
            }
        }

        /// <summary>
        /// The whole document is built in memory and then written in one go. The order is:
        /// declaration, processing instruction, the Workbook root with its namespaces,
        /// DocumentProperties, Styles, then every WorkSheet in list order.
        /// </summary>
        public void Save(string path)
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("<?xml version=\"1.0\"?>\r\n");
            stringBuilder.Append("<?mso-application progid=\"Excel.Sheet\"?>\r\n");
            stringBuilder.Append("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            stringBuilder.Append("xmlns:o=\"urn:schemas-microsoft-com:office:office\"\r\n");
            stringBuilder.Append("xmlns:x=\"urn:schemas-microsoft-com:office:excel\"\r\n");
            stringBuilder.Append("xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"\r\n");
            stringBuilder.Append("xmlns:html=\"http://www.w3.org/TR/REC-html40\">\r\n");

            stringBuilder.Append(string.Format("{0}\r\n", _properties.ToString()));

            stringBuilder.Append("<Styles>\r\n");
            // All styles are written before any sheet, in list order.
            foreach (Style style in _styles)
            {
                stringBuilder.Append(string.Format("{0}\r\n", style.ToString()));
            }
            stringBuilder.Append("</Styles>\r\n");

            foreach (WorkSheet workSheet in _workSheets)
            {
                stringBuilder.Append(string.Format("{0}\r\n", workSheet.ToString()));
            }

            stringBuilder.Append("</Workbook>\r\n");

            // Encoding.UTF8 makes the writer emit a byte-order mark, and the call after Close
            // strips it again, so the saved file starts directly with the XML declaration.
            StreamWriter streamWriter = new StreamWriter(path, false, Encoding.UTF8);
            streamWriter.Write(stringBuilder);
            streamWriter.Close();

            // This must run after Close so that the file is complete and no longer held open.
            WorkBook.RemoveUTF8Signature(path);
        }
    }

    public class DocumentProperties
    {
        /// <summary>
        /// Author and last author default to the Windows user name, and Created to the local time
        /// when the object is made.
        /// </summary>
        private string _lastAuthor = Environment.UserName;
        private string _author = Environment.UserName;
        private DateTime _created = DateTime.Now;
        private string _company = string.Empty;

        public string LastAuthor
        {
            get { return _lastAuthor; }
            set { _lastAuthor = value; }
        }

        public string Author
        {
            get { return _author; }
            set { _author = value; }
        }

        public DateTime Created
        {
            get { return _created; }
            set { _created = value; }
        }

        public string Company
        {
            get { return _company; }
            set { _company = value; }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Reads Organization from every Win32_OperatingSystem instance. The last non-null value
        /// wins, and Company stays empty when no instance has one.
        /// </summary>
        public DocumentProperties()
        {
            ManagementClass managementClass = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection managementObjectCollection = managementClass.GetInstances();
            foreach (ManagementObject managementObject in managementObjectCollection)
            {
                if ((managementObject != null) && (managementObject["Organization"] != null))
                {
                    _company = managementObject["Organization"].ToString();
                }
            }
        }

        public override string ToString()
        {
            // Created is written with the invariant culture as yyyy-MM-ddTHH:mm:ss, in local time
            // with no zone. The other values are inserted as given.
            return string.Format("<DocumentProperties xmlns=\"urn:schemas-microsoft-com:office:office\">\r\n" +
                "<Author>{0}</Author>\r\n" +
                "<LastAuthor>{1}</LastAuthor>\r\n" +
                "<Created>{2}</Created>\r\n" +
                "<Company>{3}</Company>\r\n" +
                "</DocumentProperties>",
                _author,
                _lastAuthor,
                _created.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture),
                _company
            );
        }
    }

    public class Style
    {
        /// <summary>
        /// The enum names are written literally as the ss:Horizontal value.
        /// </summary>
        public enum HorizontalAlignments
        {
            Left,
            Right
        }

        /// <summary>
        /// Each value except Custom maps to a built-in format name in ToString; Custom means the
        /// CustomNumberFormat text is used.
        /// </summary>
        public enum NumberFormats
        {
            GeneralDate,
            LongDate,
            MediumDate,
            ShortDate,
            LongTime,
            MedumTime,
            ShortTime,
            Custom,
            Standard
        }

        private string _customNumberFormat = string.Empty;
        /// <summary>
        /// The default pair, Custom with an empty string, writes no NumberFormat element.
        /// </summary>
        private NumberFormats _numberFormat = NumberFormats.Custom;
        private HorizontalAlignments _horizontalAlingnment = HorizontalAlignments.Left;
        private bool _bold = false;
        private bool _italic = false;
        private int _size = 10;
        private string _id = string.Empty;
        private bool _wrapText = false;

        /// <summary>
        /// The two setters keep one rule: a non-empty custom string exists only while the format is
        /// Custom. Setting an empty string leaves the format as it is, so after NumberFormat =
        /// ShortDate and then CustomNumberFormat = "", the format is still ShortDate.
        /// </summary>
        public string CustomNumberFormat
        {
            get { return _customNumberFormat; }
            set
            {
                _customNumberFormat = value;
                if (_customNumberFormat != string.Empty)
                {
                    _numberFormat = NumberFormats.Custom;
                }
            }
        }

        /// <summary>
        /// Choosing Custom keeps any custom string already set; choosing any other format discards
        /// it.
        /// </summary>
        public NumberFormats NumberFormat
        {
            get { return _numberFormat; }
            set
            {
                _numberFormat = value;
                if (value != NumberFormats.Custom)
                {
                    _customNumberFormat = string.Empty;
                }
            }
        }

        public HorizontalAlignments HorizontalAlingnment
        {
            get { return _horizontalAlingnment; }
            set { _horizontalAlingnment = value; }
        }

        public bool Bold
        {
            get { return _bold; }
            set { _bold = value; }
        }

        public bool Italic
        {
            get { return _italic; }
            set { _italic = value; }
        }

        public int Size
        {
            get { return _size; }
            set { _size = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public bool WrapText
        {
            get { return _wrapText; }
            set { _wrapText = value; }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public Style(string id)
        {
            _id = id;
        }

        /// <summary>
        /// Font and Alignment elements are always written. NumberFormat is written for a built-in
        /// format, and for Custom only when the custom string is not empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append(string.Format("<Style ss:ID=\"{0}\">\r\n", _id));

            if (_numberFormat != NumberFormats.Custom)
            {
                switch (_numberFormat)
                {
                    case NumberFormats.GeneralDate:
                        stringBuilder.Append("<NumberFormat ss:Format=\"General Date\"/>\r\n");
                        break;
                    case NumberFormats.LongDate:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Long Date\"/>\r\n");
                        break;
                    case NumberFormats.LongTime:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Long Time\"/>\r\n");
                        break;
                    case NumberFormats.MediumDate:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Medium Date\"/>\r\n");
                        break;
                    case NumberFormats.MedumTime:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Medium Time\"/>\r\n");
                        break;
                    case NumberFormats.ShortDate:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Short Date\"/>\r\n");
                        break;
                    case NumberFormats.ShortTime:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Short Time\"/>\r\n");
                        break;

                    case NumberFormats.Standard:
                        stringBuilder.Append("<NumberFormat ss:Format=\"Standard\"/>\r\n");
                        break;
                }
            }
            else if (_customNumberFormat != string.Empty)
            {
                stringBuilder.Append(string.Format("<NumberFormat ss:Format=\"{0}\"/>\r\n", _customNumberFormat));
            }

            stringBuilder.Append(string.Format("<Font ss:Bold=\"{0}\" ss:Italic=\"{1}\" ss:Size=\"{2}\"/>\r\n",
                _bold ? "1" : "0",
                _italic ? "1" : "0",
                _size));

            // {0} takes the fixed "Center", {1} the wrap flag and {2} the enum name, so Horizontal
            // is written as Left or Right and WrapText as 1 or 0.
            stringBuilder.Append(
                string.Format("<Alignment ss:Vertical=\"{0}\" ss:Horizontal=\"{2}\" ss:WrapText=\"{1}\"/>\r\n",
                "Center",
                _wrapText ? "1" : "0",
                _horizontalAlingnment.ToString()));

            stringBuilder.Append("</Style>");

            return stringBuilder.ToString();
        }
    }

    public class Cell
    {
        object _data;
        Style _style;
        int _colSpan;

        public object Data
        {
            get { return _data; }
            set { _data = value; }
        }

        public Style Style
        {
            get { return _style; }
            set { _style = value; }
        }

        public int ColSpan
        {
            get { return _colSpan; }
            set { _colSpan = value; }
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        public Cell(object data)
        {
            _data = data;
        }

        /// <summary>
        /// Picks ss:Type by the runtime type of Data, testing DateTime, string, the eight integer
        /// types, float, double and decimal in that order. Anything else, such as bool or an enum,
        /// is written as String through ToString. A null Data matches none of the tests and reaches
        /// _data.ToString(), which throws NullReferenceException.
        /// </summary>
        public override string ToString()
        {
            string mergeAccrossStr = string.Empty;
            // MergeAcross is written only when the span is above 1, and it gets the number of extra
            // columns, ColSpan minus 1. A span of 0 or 1 writes no merge.
            if (_colSpan > 1)
            {
                mergeAccrossStr = string.Format(" ss:MergeAcross=\"{0}\"", (_colSpan - 1).ToString());
            }

            // Dates are written with the invariant culture to millisecond precision. An unstyled
            // date gets the GeneralDateLiteral style that the WorkBook constructor registers.
            if (_data is DateTime)
            {
                if (_style == null)
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"GeneralDateLiteral\"{1}><Data ss:Type=\"DateTime\">{0}</Data></Cell>",
                        ((DateTime)_data).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture),
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"DateTime\">{0}</Data></Cell>",
                        ((DateTime)_data).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture),
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            if (_data is string)
            {
                if (_style == null)
                {
                    return string.Format(
                        "<Cell{1}><Data ss:Type=\"String\">{0}</Data></Cell>",
                        (string)_data,
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"String\">{0}</Data></Cell>",
                        (string)_data,
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            // Each integer type has to be listed, because an is-test on a boxed value matches only
            // its exact type: a boxed int is not a long.
            if (_data is byte || _data is sbyte || _data is short || _data is ushort || _data is int || _data is uint || _data is long || _data is ulong)
            {
                if (_style == null)
                {
                    // Example: Data 5 with no style and ColSpan 3 gives <Cell
                    // ss:MergeAcross="2"><Data ss:Type="Number">5</Data></Cell>.
                    return string.Format(
                        "<Cell{1}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        _data.ToString(),
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        _data.ToString(),
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            // The "G" format with the invariant culture keeps '.' as the decimal separator
            // whatever the current culture, so 1.5f is written as 1.5.
            if (_data is Single)
            {
                if (_style == null)
                {
                    return string.Format(
                        "<Cell{1}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((float)_data).ToString("G", CultureInfo.InvariantCulture),
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((float)_data).ToString("G", CultureInfo.InvariantCulture),
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            if (_data is double)
            {
                if (_style == null)
                {
                    return string.Format(
                        "<Cell{1}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((double)_data).ToString("G", CultureInfo.InvariantCulture),
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((double)_data).ToString("G", CultureInfo.InvariantCulture),
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            // Decimal "G" keeps the stored scale, so 1.50m is written as 1.50.
            if (_data is decimal)
            {
                if (_style == null)
                {
                    return string.Format(
                        "<Cell{1}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((decimal)_data).ToString("G", CultureInfo.InvariantCulture),
                        mergeAccrossStr
                        );
                }
                else
                {
                    return string.Format(
                        "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"Number\">{0}</Data></Cell>",
                        ((decimal)_data).ToString("G", CultureInfo.InvariantCulture),
                        _style.Id,
                        mergeAccrossStr
                        );
                }
            }

            // Fallback for every other type: the ToString output is written as String.
            if (_style == null)
            {
                return string.Format(
                    "<Cell{1}><Data ss:Type=\"String\">{0}</Data></Cell>",
                    _data.ToString(),
                    mergeAccrossStr
                    );
            }
            else
            {

                return string.Format(
                    "<Cell ss:StyleID=\"{1}\"{2}><Data ss:Type=\"String\">{0}</Data></Cell>",
                    _data.ToString(),
                    _style.Id,
                    mergeAccrossStr
                    );
            }
        }
    }

    public class Row
    {
        /// <summary>
        /// Cells are written in list order. A cell with ColSpan n covers n columns but is still one
        /// entry here.
        /// </summary>
        List<Cell> _cells = new List<Cell>();
        float _height;

        public List<Cell> Cells
        {
            get { return _cells; }
        }

        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public Row()
        {
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// A Height of 0 or less, which is the default, writes no ss:Height attribute. The cells
        /// follow in list order, one per line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            string height = string.Empty;
            if (_height > 0)
            {
                height = string.Format(" ss:Height=\"{0}\"", _height.ToString("G", CultureInfo.InvariantCulture));
            }

            stringBuilder.Append(string.Format("<Row{0}>\r\n", height));

            foreach (Cell cell in _cells)
            {
                stringBuilder.Append(string.Format("{0}\r\n", cell.ToString()));
            }

            stringBuilder.Append("</Row>");

            return stringBuilder.ToString();
        }
    }

    public class Column
    {
        /// <summary>
        /// This width is written unless another is set; the int constructor replaces it.
        /// </summary>
        float _width = 54;

        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public Column()
        {
        }

        /// <summary>
        /// Takes an int, so a fractional width needs the Width setter.
        /// </summary>
        public Column(int width)
            : this()
        {
            _width = width;
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Width uses the invariant "G" format, so 54 gives ss:Width="54" and 12.5 gives "12.5".
        /// </summary>
        public override string ToString()
        {
            return string.Format("<Column ss:Width=\"{0}\"/>", _width.ToString("G", CultureInfo.InvariantCulture));
        }
    }

    public class WorkSheet
    {
        string _name = "WorkSheet";
        List<Row> _rows = new List<Row>();
        List<Column> _columns = new List<Column>();

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public List<Row> Rows
        {
            get { return _rows; }
        }

        public List<Column> Columns
        {
            get { return _columns; }
        }

        public WorkSheet()
        {
        }

        public WorkSheet(string name)
            : this()
        {
            _name = name;
        }

        private object _tag;
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }

        /// <summary>
        /// Inside Table, every Column element comes before any Row, each in list order. The name
        /// goes into ss:Name as given.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append(string.Format("<Worksheet ss:Name=\"{0}\">\r\n", _name));
            stringBuilder.Append("<Table>\r\n");
            foreach (Column column in _columns)
            {
                stringBuilder.Append(string.Format("{0}\r\n", column.ToString()));
            }

            foreach (Row row in _rows)
            {
                stringBuilder.Append(string.Format("{0}\r\n", row.ToString()));
            }
            stringBuilder.Append("</Table>\r\n");
            stringBuilder.Append("</Worksheet>");
            return stringBuilder.ToString();
        }
    }
}
