using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace NORDEREN.Utilidades.Properties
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
					resourceMan = new ResourceManager("NORDEREN.Utilidades.Properties.Resources", typeof(Resources).Assembly);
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

		internal static string labelDownloading
		{
			get
			{
				return ResourceManager.GetString("labelDownloading", resourceCulture);
			}
		}

		internal static string labelNewVersion
		{
			get
			{
				return ResourceManager.GetString("labelNewVersion", resourceCulture);
			}
		}

		internal static string labelProgress
		{
			get
			{
				return ResourceManager.GetString("labelProgress", resourceCulture);
			}
		}

		internal static Bitmap software_update_available
		{
			get
			{
				return (Bitmap)ResourceManager.GetObject("software-update-available", resourceCulture);
			}
		}

		internal Resources()
		{
		}
	}
}
