/*
 * Holds the per-user settings kept by the .NET settings system. Each property reads and writes the
 * base indexer under its own name. Default hands out one shared instance, so every caller sees the
 * same values. Changes persist only when Save is called on that instance.
 */
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace NORDEREN.ToyBox.BJToyBoxGui.Properties
{
	/// <summary>
	/// The user's settings: language, window and the folders last used in the file dialogs.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// Synchronized wraps the instance so that reads and writes from several threads are
		/// serialized.
		/// </summary>
		private static Settings defaultInstance = (Settings)Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string Lang
		{
			// The string key must match the property name, because the base class finds the
			// setting declared by the attributes under that name.
			get { return (string)this["Lang"]; }
			set { this["Lang"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("False")]
		public bool FullScreen
		{
			get { return (bool)this["FullScreen"]; }
			set { this["FullScreen"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string LastDirExp
		{
			get { return (string)this["LastDirExp"]; }
			set { this["LastDirExp"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string LastDirImg
		{
			get { return (string)this["LastDirImg"]; }
			set { this["LastDirImg"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("")]
		public string LastDirWav
		{
			get { return (string)this["LastDirWav"]; }
			set { this["LastDirWav"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("Maximized")]
		public FormWindowState WindowState
		{
			// Holds Maximized until another state has been saved.
			get { return (FormWindowState)this["WindowState"]; }
			set { this["WindowState"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0, 0")]
		public Size Size
		{
			// Size and Location start as "0, 0", which the Size and Point type converters parse,
			// until real values are saved.
			get { return (Size)this["Size"]; }
			set { this["Size"] = value; }
		}

		[UserScopedSetting]
		[DefaultSettingValue("0, 0")]
		public Point Location
		{
			get { return (Point)this["Location"]; }
			set { this["Location"] = value; }
		}
	}
}
