/*
 * Describes one cell of the board: its name, the action it runs, its image and audio files, and
 * its background colour and font, all as DataContract members. New cells get a zero-pin, zero-time
 * action, a light grey background and an 18-point Calibri font. File names are resolved against
 * ToyBox.PATH_DATA.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using NORDEREN.ToyBox.BJToyBoxGui;

namespace NORDEREN.ToyBox
{
    [DataContract]
    public class Celda
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public Accion Acciones { get; set; }

        [DataMember]
        public string ImagePath { get; set; }

        [DataMember]
        public string AudioPath { get; set; }

        [TypeConverter(typeof(ColorExConverter))]
        [StringFormat(StringFormat.Base64)]
        [DataMember]
        public ColorEx ColorFondo { get; set; }

        [TypeConverter(typeof(FontExConverter))]
        [Editor("System.Windows.Forms.Design.FontEditor, System.Design", "System.Drawing.Design.UITypeEditor")]
        [StringFormat(StringFormat.Base64)]
        [DataMember]
        public FontEx Formato { get; set; }


        public Celda()
        {
            Acciones = new Accion()
            {
                Pin = 0,
                Time = 0
            };

            // ColorFondo and Formato are ColorEx and FontEx, assigned here directly from a Color
            // and a Font.
            ColorFondo = Color.FromArgb(240, 240, 240);
            Formato = new Font("Calibri", 18);
        }


        public string FullImagePath()
        {
            return FullFilePath(ImagePath);
        }

        public string FullAudioPath()
        {
            return FullFilePath(AudioPath);
        }

        /// <summary>
        /// Devuelve la ruta completa si fileName es relativo. Si es absoluto, dejándolo sin cambios.
        /// </summary>
        /// <param name="fileName">Ruta.</param>
        /// <returns></returns>
        private string FullFilePath(string fileName)
        {
            // A name with no directory separator is taken as relative to the data folder. For
            // example, "perro.png" becomes Path.Combine(ToyBox.PATH_DATA, "perro.png"). A name
            // such as "img\perro.png" contains a separator and is returned unchanged, as is null.
            if (fileName != null && !fileName.Contains(Path.DirectorySeparatorChar.ToString()))
            {
                return Path.Combine(ToyBox.PATH_DATA, fileName);
            }
            return fileName;
        }
    }
}
