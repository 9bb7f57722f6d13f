using System.Drawing;
using System.Runtime.Serialization;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// A colour that DataContractSerializer can save, kept as its ARGB value; it converts to and
    /// from System.Drawing.Color.
    /// </summary>
    [DataContract]
    public class ColorEx
    {
        [DataMember]
        public int Argb { get; set; }

        public static implicit operator Color(ColorEx color)
        {
            return color == null ? Color.Empty : Color.FromArgb(color.Argb);
        }

        public static implicit operator ColorEx(Color color)
        {
            return new ColorEx() { Argb = color.ToArgb() };
        }
    }
}
