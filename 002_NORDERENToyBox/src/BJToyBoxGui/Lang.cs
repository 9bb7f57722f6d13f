/*
 * Static access to the program's languages. Availaible lazily finds the neutral cultures for which
 * this assembly has a satellite resource assembly. Current keeps the selected culture code in the
 * user settings and saves them on every set.
 */
namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    public static class Lang
    {
        /// <summary>
        /// Filled on the first read of Availaible and never refreshed afterwards.
        /// </summary>
        private static Dictionary<string, string> availaible;

        /// <summary>
        /// Idiomas soportados por el programa
        /// </summary>
        public static Dictionary<string, string> Availaible
        {
            get
            {
                if (availaible == null)
                {
                    availaible = getAvailable();
                }

                return availaible;
            }
        }

        /// <summary>
        /// Lenguaje actual
        /// </summary>
        public static string Current
        {
            get
            {
                return Settings.Default.Lang;
            }

            set
            {
                Settings.Default.Lang = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Idiomas soportados por el programa (sobreescribe el método)
        /// </summary>
        /// <returns>Un diccionario indexado por el código y con el valor el nombre (nombre oficial)</returns>
        private static Dictionary<string, string> getAvailable()
        {
            var resultado = new Dictionary<string, string>();
            Assembly assembly = Assembly.GetAssembly(typeof(Lang));
            // Each neutral culture is probed; a missing satellite assembly throws
            // FileNotFoundException, and that culture is skipped.
            foreach (var lang in CultureInfo.GetCultures(CultureTypes.NeutralCultures))
            {
                try
                {
                    assembly.GetSatelliteAssembly(lang);
                    // The key is the culture name, and the value is the native name with only its
                    // first letter upper-case, e.g. "español" becomes "Español".
                    resultado.Add(lang.Name, lang.NativeName.Substring(0, 1).ToUpper() + lang.NativeName.Substring(1).ToLower());
                }
                catch (FileNotFoundException)
                {
                }
            }

            return resultado;
        }
    }
}
