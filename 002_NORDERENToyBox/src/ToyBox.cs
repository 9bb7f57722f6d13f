using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;
using NORDEREN.ToyBox.libBJ245;

namespace NORDEREN.ToyBox
{
    /// <summary>
    /// The board: its buttons and rows, the access settings and the colours. Saved with
    /// DataContractSerializer in PATH_DATA; a .btb file is a zip of that file plus the images and
    /// sounds its buttons use.
    /// </summary>
    [DataContract]
    public class ToyBox
    {
        /// <summary>
        /// Folder of the saved board and of the files that imported boards bring.
        /// </summary>
        public static readonly string PATH_DATA = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Path.Combine("NORDEREN", "BJToyBox"));

        private const string FILE_NAME = "toybox.xml";

        private static ToyBox instance;

        public static ToyBox Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = Load();
                }
                return instance;
            }
            set { instance = value; }
        }

        [DataMember]
        public int Filas { get; set; }

        [DataMember]
        public List<Celda> Botones { get; set; }

        /// <summary>
        /// True: the buttons are chosen by scanning with switches; false: with the mouse.
        /// </summary>
        [DataMember]
        public bool Scanning { get; set; }

        /// <summary>
        /// 1: automatic (timed) scanning; 2: manual scanning.
        /// </summary>
        [DataMember]
        public int NSwitches { get; set; }

        /// <summary>
        /// Time each button stays highlighted in automatic scanning, in ms.
        /// </summary>
        [DataMember]
        public int TScanning { get; set; }

        [DataMember]
        public bool ContinueScanning { get; set; }

        /// <summary>
        /// "keyboard" or "joystick" (see SwitchAdapter.Factory).
        /// </summary>
        [DataMember]
        public string Adapter { get; set; }

        [DataMember]
        public Keys KeyboardSwitch0 { get; set; }

        [DataMember]
        public Keys KeyboardSwitch1 { get; set; }

        [DataMember]
        public ColorEx ColorSeleccion { get; set; }

        [DataMember]
        public ColorEx ColorAccion { get; set; }

        /// <summary>
        /// Number of outputs of the board.
        /// </summary>
        public int Pins
        {
            get { return Bj245.Pins.Count; }
        }

        public ToyBox()
        {
            Filas = 1;
            Botones = new List<Celda>() { new Celda() };
            Scanning = false;
            NSwitches = 1;
            TScanning = 1000;
            Adapter = "keyboard";
            KeyboardSwitch0 = Keys.Space;
            KeyboardSwitch1 = Keys.Enter;
            ColorSeleccion = Color.Yellow;
            ColorAccion = Color.LimeGreen;
        }

        /// <summary>
        /// Reads the saved board, or gives the defaults when none was saved.
        /// </summary>
        public static ToyBox Load()
        {
            string file = Path.Combine(PATH_DATA, FILE_NAME);
            if (!File.Exists(file))
            {
                return new ToyBox();
            }
            using (FileStream stream = File.OpenRead(file))
            {
                return Read(stream);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(PATH_DATA);
            using (FileStream stream = File.Create(Path.Combine(PATH_DATA, FILE_NAME)))
            {
                Write(stream);
            }
        }

        /// <summary>
        /// Writes a .btb zip: a copy of this board whose image and sound paths are bare file
        /// names, and each of those files. The board in memory is left as it is.
        /// </summary>
        public void Export(string fileName)
        {
            ToyBox copy;
            using (MemoryStream stream = new MemoryStream())
            {
                Write(stream);
                stream.Position = 0;
                copy = Read(stream);
            }

            using (ZipArchive zip = ZipFile.Open(fileName, ZipArchiveMode.Create))
            {
                var added = new Dictionary<string, string>();
                foreach (Celda celda in copy.Botones)
                {
                    celda.ImagePath = AddFile(zip, added, celda.FullImagePath(), celda.ImagePath);
                    celda.AudioPath = AddFile(zip, added, celda.FullAudioPath(), celda.AudioPath);
                }
                using (Stream entry = zip.CreateEntry(FILE_NAME).Open())
                {
                    copy.Write(entry);
                }
            }
        }

        /// <summary>
        /// Unpacks a .btb file into PATH_DATA, replacing the saved board; Load reads it.
        /// </summary>
        public void Import(string fileName)
        {
            Directory.CreateDirectory(PATH_DATA);
            using (ZipArchive zip = ZipFile.OpenRead(fileName))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    entry.ExtractToFile(Path.Combine(PATH_DATA, Path.GetFileName(entry.FullName)), true);
                }
            }
        }

        /// <summary>
        /// Stores a file once under its bare name and gives that name; another file whose bare name
        /// is taken gets a numbered one (red.png, red_2.png). A missing file keeps its path.
        /// </summary>
        private static string AddFile(ZipArchive zip, Dictionary<string, string> added, string fullPath, string path)
        {
            if (string.IsNullOrEmpty(fullPath) || !File.Exists(fullPath))
            {
                return path;
            }
            fullPath = Path.GetFullPath(fullPath);
            string name;
            if (!added.TryGetValue(fullPath, out name))
            {
                name = Path.GetFileName(fullPath);
                for (int i = 2; added.ContainsValue(name); i++)
                {
                    name = Path.GetFileNameWithoutExtension(fullPath) + "_" + i + Path.GetExtension(fullPath);
                }
                added.Add(fullPath, name);
                zip.CreateEntryFromFile(fullPath, name);
            }
            return name;
        }

        private static ToyBox Read(Stream stream)
        {
            return (ToyBox)new DataContractSerializer(typeof(ToyBox)).ReadObject(stream);
        }

        private void Write(Stream stream)
        {
            new DataContractSerializer(typeof(ToyBox)).WriteObject(stream, this);
        }
    }
}
