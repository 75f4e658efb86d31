/*
 * Models a user with a name, description, card code, PIN, plan byte, enabled flag, optional
 * expiration date and card alarm flag. It converts this data between XML attributes, an 11-byte
 * command (GetCommandBytes and its hex form), a 13-byte received record (FromRxDataBytes), and CSV
 * lines or field arrays for import and export. Setters raise a changed flag only on real changes,
 * and Changed() also consults the card code's own tracking. Tag is free storage outside both
 * change tracking and XML.
 */
using System;
using System.Linq;
using System.Xml;
using RALLARIO.Winform.Translations;
using System.Collections.Specialized;
using System.ComponentModel;

namespace JalvoNix.Reader.Data
{
    [Serializable]
    public class User : JalvoNix.Reader.Interfaces.IChangedInfo, JalvoNix.Reader.Interfaces.IXmlLoadSave, ITranslatable
    {
        #region Fields
        /// <summary>
        /// Starts true, so a new user counts as changed until SetChanged(false); Tag is the only
        /// settable member that never raises it.
        /// </summary>
        private bool _changed = true;

        private string _name = string.Empty;
        private string _description = string.Empty;
        private CardCode _code = new CardCode();
        private int _pin;
        private byte _plan;
        private bool _enabled = true;
        /// <summary>
        /// DateTime.MinValue means no expiration, and SaveToXml derives Expiration-Enabled from
        /// this comparison.
        /// </summary>
        private DateTime _expiration = DateTime.MinValue;
        private bool _cardAlarm;
        private object _tag;
        #endregion
        #region Default User Name
        [Translatable]
        private static string rsUser = "User";
        #endregion
        #region Members
        public string Name
        {
            get { return _name; }
            set 
            {
                if (_name != value)
                {
                    _changed = true;
                    _name = value;
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set 
            {
                if (_description != value)
                {
                    _description = value;
                    _changed = true;
                }
            }
        }
        public CardCode Code
        {
            get { return _code; }
        }
        public int Pin
        {
            get { return _pin; }
            set 
            {
                // The PIN must fit in 16 bits, matching the two bytes GetCommandBytes sends; 70000
                // throws ArgumentOutOfRangeException and leaves the old value.
                if (value < 0 || value > 0xFFFF)
                {
                    throw new ArgumentOutOfRangeException("Pin", value, "Invalid value.");
                }
                if (value != _pin)
                {
                    _changed = true;
                    _pin = value;
                }
            }
        }
        public byte Plan
        {
            get { return _plan; }
            set 
            {
                if (value != _plan)
                {
                    _changed = true;
                    _plan = value;
                }
            }
        }
        public bool Enabled
        {
            get { return _enabled; }
            set 
            {
                if (_enabled != value)
                {
                    _changed = true;
                    _enabled = value;
                }
            }
        }
        public DateTime Expiration
        {
            get { return _expiration; }
            set 
            {
                if (_expiration != value)
                {
                    _changed = true;
                    _expiration = value;
                }
            }
        }
        public bool CardAlarm
        {
            get { return _cardAlarm; }
            set 
            {
                if (_cardAlarm != value)
                {
                    _changed = true;
                    _cardAlarm = value;
                }
            }
        }
        public object Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        #endregion

        /// <summary>
        /// Combines this object's flag with the card code's own, so a change that CardCode tracks
        /// for itself also counts as a change of the user.
        /// </summary>
        public bool Changed()
        {
            return (_changed || _code.Changed());
        }

        public void SetChanged(bool status)
        {
            _code.SetChanged(status);
            _changed = status;
        }

        public XmlElement SaveToXml(XmlDocument doc)
        {
            XmlElement node = doc.CreateElement(GetType().Name);

            node.SetAttribute("Name",        _name);
            node.SetAttribute("Description", _description);
            node.SetAttribute("Code",        _code.ToString());
            node.SetAttribute("Pin",         _pin.ToString());
            node.SetAttribute("Plan",        _plan.ToString());
            node.SetAttribute("Enabled",     _enabled.ToString());
            // The year, month and day attributes are written only when an expiration is set, and
            // LoadFromXml reads them only when Expiration-Enabled parses as true.
            node.SetAttribute("Expiration-Enabled", (_expiration != DateTime.MinValue).ToString());
            if (_expiration != DateTime.MinValue)
            {
                node.SetAttribute("Expiration-Year",  _expiration.Year.ToString());
                node.SetAttribute("Expiration-Month", _expiration.Month.ToString());
                node.SetAttribute("Expiration-Day",   _expiration.Day.ToString());
            }
            node.SetAttribute("CardAlarm", _cardAlarm.ToString());
            
            return node;
        }

        /// <summary>
        /// Writes fields directly, bypassing the setters, so loading does not raise the changed
        /// flag; an absent attribute leaves its field as it was.
        /// </summary>
        public void LoadFromXml(XmlNode node)
        {
            if (node.Attributes["Name"] != null)
            {
                _name = node.Attributes["Name"].Value;
            }

            if (node.Attributes["Description"] != null)
            {
                _description = node.Attributes["Description"].Value;
            }

            if (node.Attributes["Code"] != null)
            {
                CardCode.TryParse(node.Attributes["Code"].Value, out _code);
            }

            if (node.Attributes["Pin"] != null)
            {
                // When parsing fails, TryParse stores 0 here; a malformed Enabled value below
                // likewise becomes false rather than keeping the default true.
                int.TryParse(node.Attributes["Pin"].Value, out _pin);
            }

            if (node.Attributes["Plan"] != null)
            {
                byte.TryParse(node.Attributes["Plan"].Value, out _plan);
            }

            if (node.Attributes["Enabled"] != null)
            {
                bool.TryParse(node.Attributes["Enabled"].Value, out _enabled);
            }

            if (node.Attributes["Expiration-Enabled"] != null)
            {
                bool expiration = false;
                if (bool.TryParse(node.Attributes["Expiration-Enabled"].Value, out expiration))
                {
                    if (expiration)
                    {
                        int year = 0;
                        int month = 0;
                        int day = 0;
                        // With Expiration-Enabled true, a missing or unparsable part, or an
                        // impossible date such as month 13 whose constructor exception is caught
                        // below, leaves _expiration unchanged. False resets it to MinValue, and an
                        // unparsable flag changes nothing.
                        if (node.Attributes["Expiration-Year"] != null && node.Attributes["Expiration-Month"] != null && node.Attributes["Expiration-Day"] != null)
                        {
                            if (int.TryParse(node.Attributes["Expiration-Year"].Value, out year) && int.TryParse(node.Attributes["Expiration-Month"].Value, out month) 
                                && int.TryParse(node.Attributes["Expiration-Day"].Value, out day))
                            {
                                try
                                {
                                    DateTime dt = new DateTime(year, month, day);
                                    _expiration = dt;
                                }
                                catch
                                { }
                            }
                        }
                    }
                    else
                    {
                        _expiration = DateTime.MinValue;
                    }
                }
            }
            // A CardAlarm value that does not parse as a boolean sets the flag to false, while a
            // missing attribute leaves it unchanged.
            bool alarm = false;
            if (node.Attributes["CardAlarm"] != null)
            {
                if (bool.TryParse(node.Attributes["CardAlarm"].Value, out alarm))
                {
                    _cardAlarm = alarm;
                }
                else
                {
                    _cardAlarm = false;
                }
            }
        }

        public static User FromXmlNode(XmlNode node)
        {
            User user = new User();
            user.LoadFromXml(node);
            return user;
        }

        #region Reader_related methods
        public byte[] GetCommandBytes()
        {
            // Bytes 0 to 7 hold the card code, read through its indexer from index 0 up; byte 8
            // holds the plan and bytes 9 and 10 the PIN, low byte first. PIN 1234 (0x04D2) gives
            // 0xD2 then 0x04.
            byte[] data = new byte[11];
            for (int i = 0; i < 8; i++)
            {
                data[i] = _code[i];
            }
            data[8] = _plan;
            data[9] = (byte)(_pin & 0xFF);
            data[10] = (byte)((_pin >> 8) & 0xFF);
            return data;
        }

        public string GetCommandString()
        {
            string ret = string.Empty;
            byte[] data = GetCommandBytes();
            for (int i = 0; i < data.Length; i++)
            {
                // Produces 22 uppercase hex characters, two per command byte.
                ret += data[i].ToString("X2");
            }
            return ret;
        }

        public static User FromRxDataBytes(byte[] data)
        {
            // Accepts only a 13-byte record: bytes 0 and 1 are a 16-bit value stored low byte
            // first, bytes 2 to 9 the card code, byte 10 the plan and bytes 11 and 12 the PIN, low
            // byte first. Any other length gives null.
            if (data.Length == 13)
            {
                User user = new User();
                int val = data[0] + data[1] * 256;
                // Values 0 and 1 yield null; otherwise the name uses val - 1, so bytes 5 and 0
                // give val 5 and the name "User 4" with the default text.
                if (val < 2)
                {
                    // missing user
                    return null;
                }
                user.Name = rsUser + " " + (val - 1).ToString();
                for (int i = 0; i < 8; i++)
                {
                    // Code bytes arrive reversed: Code[0] comes from data[9] and Code[7] from
                    // data[2], the opposite order to the one in which GetCommandBytes writes them.
                    user.Code[i] = data[9 - i];
                }
                user.Plan = data[10];
                // Two bytes combine to at most 255 + 255 × 256 = 65535, which is inside the Pin
                // setter's range, so this assignment cannot throw.
                user.Pin = data[11] + data[12] * 256;
                user.Enabled = true;
                return user;
            }
            return null;
        }

        #endregion
        #region ITraslatable Members
        public NameValueCollection GetNames()
        {
            return TranslationManager.GetNames(this);
        }

        public void LoadStrings()
        {
            TranslationManager.LoadStrings(this, this);
        }
        #endregion
        #region Import and Export
        public static User FromCSVLine(string line)
        {
            User user = null;
            // Split returns at least one element, so the check below always passes and a user is
            // created for any line; an empty line gives a user with an empty name.
            string[] vals = line.Split(new char[] { ';', ',' });
            if (vals.Length > 0)
            {
                user = new User();
                user.Name = vals[0];
                if (vals.Length > 1)
                {
                    user.Description = vals[1];
                }
                if (vals.Length > 2)
                {
                    CardCode code = new CardCode();
                    // The code is first validated on a throwaway instance and only then loaded
                    // into the user's existing Code, so an invalid third field leaves the default
                    // code.
                    if (CardCode.TryParse(vals[2], out code))
                    {
                        user.Code.FromString(vals[2]);
                    }
                }
            }
            return user;
        }
        #region Import/portting methods
        [Translatable]
        private static string rsInvalidFieldsCount = "Line {0}: Invalid fields count ({1}).";

        [Translatable]
        private static string rsValueIsNotValidCardId = "Line {0}: Value \"{1}\" is not valid card Id.";

        public static User FromStringArray(string[] fields, int lineNumber)
        {
            User user = new User();
            
            if (fields.Length >= 3)
            {
                user.Name = fields[0];
                user.Description = fields[1];
                try
                {
                    user.Code.FromString(fields[2]);
                }
                catch
                {
                    // The exception from FromString is discarded and replaced by the translatable
                    // message naming the line and the value.
                    throw new Exception(string.Format(rsValueIsNotValidCardId, lineNumber, fields[2]));
                }
                
                return user;
            }
            else
            {
                throw new Exception(string.Format(rsInvalidFieldsCount, lineNumber, fields.Length));
            }
        }
        #endregion
        public string ToCSVLine()
        {
            // A field is quoted, with inner quotes doubled, only when it contains a comma: the
            // name A, "B" becomes "A, ""B""", while a name with quotes but no comma is written as
            // is.
            return string.Format(
                "{0},{1},{2}",
                Name.Contains(",") ? "\"" + Name.Replace("\"", "\"\"") + "\"" : Name,
                Description.Contains(",") ? "\"" + Description.Replace("\"", "\"\"") + "\"" : Description,
                Code.ToString()
                );
        }
        #endregion

        /// <summary>
        /// Returns the current, possibly translated, default user text that FromRxDataBytes also
        /// uses as a name prefix.
        /// </summary>
        public static string GetDefaultUserName()
        {
            return rsUser;
        }
    }

    public delegate void FindUserRequest(object sender, FindUserEventArgs e);
}
