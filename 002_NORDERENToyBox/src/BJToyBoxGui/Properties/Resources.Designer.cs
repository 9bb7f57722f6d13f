using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NORDEREN.ToyBox.BJToyBoxGui.Properties
{
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string About
		{
			get
			{
				return ResourceManager.GetString("About", resourceCulture);
			}
		}

		internal static string AppName
		{
			get
			{
				return ResourceManager.GetString("AppName", resourceCulture);
			}
		}

		internal static string DefaultLang
		{
			get
			{
				return ResourceManager.GetString("DefaultLang", resourceCulture);
			}
		}

		internal static string FiltroAudio
		{
			get
			{
				return ResourceManager.GetString("FiltroAudio", resourceCulture);
			}
		}

		internal static string FiltroAudioMsg
		{
			get
			{
				return ResourceManager.GetString("FiltroAudioMsg", resourceCulture);
			}
		}

		internal static string FiltroImagenes
		{
			get
			{
				return ResourceManager.GetString("FiltroImagenes", resourceCulture);
			}
		}

		internal static string FiltroImagenesMsg
		{
			get
			{
				return ResourceManager.GetString("FiltroImagenesMsg", resourceCulture);
			}
		}

		internal static string FiltroImportExport
		{
			get
			{
				return ResourceManager.GetString("FiltroImportExport", resourceCulture);
			}
		}

		internal static string FiltroImportExportMsg
		{
			get
			{
				return ResourceManager.GetString("FiltroImportExportMsg", resourceCulture);
			}
		}

		internal static string MsgBoxBannedDriver
		{
			get
			{
				return ResourceManager.GetString("MsgBoxBannedDriver", resourceCulture);
			}
		}

		internal static string MsgBoxCambioLang
		{
			get
			{
				return ResourceManager.GetString("MsgBoxCambioLang", resourceCulture);
			}
		}

		internal static string MsgBoxErrorExportar
		{
			get
			{
				return ResourceManager.GetString("MsgBoxErrorExportar", resourceCulture);
			}
		}

		internal static string OutputTypeBiestable
		{
			get
			{
				return ResourceManager.GetString("OutputTypeBiestable", resourceCulture);
			}
		}

		internal static string OutputTypeMantener
		{
			get
			{
				return ResourceManager.GetString("OutputTypeMantener", resourceCulture);
			}
		}

		internal static string OutputTypeTemporizado
		{
			get
			{
				return ResourceManager.GetString("OutputTypeTemporizado", resourceCulture);
			}
		}

		internal static string PinNone
		{
			get
			{
				return ResourceManager.GetString("PinNone", resourceCulture);
			}
		}

		internal static string PressAKey
		{
			get
			{
				return ResourceManager.GetString("PressAKey", resourceCulture);
			}
		}

		internal static string ScanningMethodAuto
		{
			get
			{
				return ResourceManager.GetString("ScanningMethodAuto", resourceCulture);
			}
		}

		internal static string ScanningMethodTap
		{
			get
			{
				return ResourceManager.GetString("ScanningMethodTap", resourceCulture);
			}
		}

		internal static string SwitchAdapterJoystick
		{
			get
			{
				return ResourceManager.GetString("SwitchAdapterJoystick", resourceCulture);
			}
		}

		internal static string SwitchAdapterKeyboard
		{
			get
			{
				return ResourceManager.GetString("SwitchAdapterKeyboard", resourceCulture);
			}
		}

		internal static string SwitchKey0
		{
			get
			{
				return ResourceManager.GetString("SwitchKey0", resourceCulture);
			}
		}

		internal static string SwitchKey1
		{
			get
			{
				return ResourceManager.GetString("SwitchKey1", resourceCulture);
			}
		}

		internal static string Version
		{
			get
			{
				return ResourceManager.GetString("Version", resourceCulture);
			}
		}

		internal static Bitmap filas_1_080
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("filas_1_080", resourceCulture);
			}
		}

		internal static Bitmap filas_2_080
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("filas_2_080", resourceCulture);
			}
		}

		internal static Bitmap font
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("font", resourceCulture);
			}
		}

		internal static Bitmap pins
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("pins", resourceCulture);
			}
		}

		internal static Bitmap play
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("play", resourceCulture);
			}
		}

		internal static Bitmap question_sign
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("question_sign", resourceCulture);
			}
		}

		internal static Bitmap remove
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("remove", resourceCulture);
			}
		}

		internal static Bitmap update
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("update", resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
