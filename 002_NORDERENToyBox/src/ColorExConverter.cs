/*
 * Lets a ColorEx be edited and stored as text. All parsing and formatting is handed to the
 * framework's ColorConverter, with casts between ColorEx and Color on the way in and out.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// Shows and parses a ColorEx as a Color does ("Red", "255, 128, 0").
    /// </summary>
    public class ColorExConverter : TypeConverter
    {
        private static readonly ColorConverter converter = new ColorConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return converter.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // ConvertFrom yields a Color, which is then cast to ColorEx, so the result has the
            // type this converter serves.
            return (ColorEx)(Color)converter.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value is cast back to Color before formatting. CanConvertTo is not overridden,
            // so the base TypeConverter decides which target types are offered.
            return converter.ConvertTo(context, culture, (Color)(value as ColorEx), destinationType);
        }
    }
}
