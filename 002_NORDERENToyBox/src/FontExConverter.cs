/*
 * Lets a FontEx be edited and stored as text. All parsing and formatting is handed to the
 * framework's FontConverter, with casts between FontEx and Font on the way in and out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// Shows and parses a FontEx as a Font does ("Calibri, 18pt").
    /// </summary>
    public class FontExConverter : TypeConverter
    {
        private static readonly FontConverter converter = new FontConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return converter.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // ConvertFrom yields a Font, which is then cast to FontEx, so the result has the type
            // this converter serves.
            return (FontEx)(Font)converter.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value is cast back to Font before formatting. CanConvertTo is not overridden, so
            // the base TypeConverter decides which target types are offered.
            return converter.ConvertTo(context, culture, (Font)(value as FontEx), destinationType);
        }
    }
}
