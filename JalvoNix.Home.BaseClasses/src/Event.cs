using System;
using System.Collections.Generic;
using System.Globalization;

namespace JalvoNix.Home.BaseClasses
{
    /// <summary>
    /// An event read from a module (Udalost), with the descriptions joined to it when read from
    /// the archive.
    /// </summary>
    public class Event
    {
        private const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public long Id { get; set; }
        public int IdModule { get; set; }
        public int IdArea { get; set; }
        public int IdPerson { get; set; }
        public int IdCard { get; set; }
        public int EventCode { get; set; }
        public int KeyCode { get; set; }
        public int Flags { get; set; }
        public int EventFlags { get; set; }
        public int ModuleHWAddress { get; set; }
        public CardCode CardCode { get; set; } = new CardCode();
        public DateTime EventDateTime { get; set; } = DateTime.MinValue;
        public DateTime SavedDateTime { get; set; } = DateTime.MinValue;
        public string ModuleDescription { get; set; } = string.Empty;
        public string AreaDescription { get; set; } = string.Empty;
        public string PersonDescription { get; set; } = string.Empty;
        public string CardDescription { get; set; } = string.Empty;
        public string EventDescription { get; set; } = string.Empty;

        /// <summary>
        /// Ids of the camera images taken for this event
        /// </summary>
        public List<long> ImagesId { get; set; } = new List<long>();

        /// <summary>
        /// The event as the fields of a lost-events CSV row: module id, event time, event code,
        /// key code, card code.
        /// </summary>
        public string ToLostEventCsv(string separator)
        {
            return string.Join(separator, new string[] {
                IdModule.ToString(CultureInfo.InvariantCulture),
                EventDateTime.ToString(DateTimeFormat, CultureInfo.InvariantCulture),
                EventCode.ToString(CultureInfo.InvariantCulture),
                KeyCode.ToString(CultureInfo.InvariantCulture),
                CardCode.ToString() });
        }

        /// <summary>
        /// Reads an event back from a lost-events CSV row; fields[0] is the database name.
        /// </summary>
        /// <param name="line">Row number, for the error message</param>
        public static Event FromLostCsv(string[] fields, int line)
        {
            try
            {
                Event ev = new Event();
                ev.IdModule = int.Parse(fields[1], CultureInfo.InvariantCulture);
                ev.EventDateTime = DateTime.ParseExact(fields[2], DateTimeFormat, CultureInfo.InvariantCulture);
                ev.EventCode = int.Parse(fields[3], CultureInfo.InvariantCulture);
                ev.KeyCode = int.Parse(fields[4], CultureInfo.InvariantCulture);
                ev.CardCode = CardCode.Parse(fields[5]);
                return ev;
            }
            catch (Exception ex)
            {
                throw new FormatException(string.Format("Invalid lost event on line {0}: {1}", line, ex.Message), ex);
            }
        }
    }
}
