using System;
using System.ComponentModel;
using System.Globalization;

namespace RenvaRex.Classes
{
    /// <summary>
    /// Converts the text "hh : mm" typed into a grid cell to a ScheduleTime (Mono's DataGridView
    /// raises no CellParsing and parses through the value type's converter).
    /// </summary>
    public class ScheduleTimeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string text ? ScheduleTime.Parse(text) : base.ConvertFrom(context, culture, value);
        }
    }
}
