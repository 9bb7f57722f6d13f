using System;

namespace NORDEREN.ToyBox
{
    public enum StringFormat
    {
        Base64
    }

    /// <summary>
    /// Marks how a property is written when it is stored as a string.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class StringFormatAttribute : Attribute
    {
        public StringFormat Format { get; private set; }

        public StringFormatAttribute(StringFormat format)
        {
            Format = format;
        }
    }
}
