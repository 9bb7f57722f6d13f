using System.Drawing;
using System.Runtime.Serialization;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// A font that DataContractSerializer can save, kept as its family name, size in points and
    /// style; it converts to and from System.Drawing.Font.
    /// </summary>
    [DataContract]
    public class FontEx
    {
        private Font font;

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public float Size { get; set; }

        [DataMember]
        public FontStyle Style { get; set; }

        public static implicit operator Font(FontEx font)
        {
            if (font == null)
            {
                return null;
            }
            if (font.font == null)
            {
                font.font = new Font(font.Name, font.Size, font.Style);
            }
            return font.font;
        }

        public static implicit operator FontEx(Font font)
        {
            return font == null ? null : new FontEx() { Name = font.Name, Size = font.SizeInPoints, Style = font.Style, font = font };
        }
    }
}
