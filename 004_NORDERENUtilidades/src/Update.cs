/*
 * Checks a web server for a newer version of an application and, when one exists, runs the update
 * and download dialogs. CheckUpdateAvailableAsync starts two independent string downloads, one for
 * the version and one for the changelog, whose handlers fill the fields. LaunchUpdater does
 * nothing until the version handler has set updateAvailable, which
 * CheckUpdateAvailableAsyncCompleted signals.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace NORDEREN.Utilidades
{
	public class Update
	{
		public delegate void CheckUpdateAvailableAsyncCompletedEventHandler(bool updateAvailable);

		public const string VERSION = "1.1.4";

		private readonly string UPDATE_URL = "https://update.example/";

		private string lastVersion;

		private bool updateAvailable;

		private string changelog;

		public string Id { get; set; }

		public string AppName { get; set; }

		public string CurrentVersion { get; set; }

		public event CheckUpdateAvailableAsyncCompletedEventHandler CheckUpdateAvailableAsyncCompleted;

		public Update(string id, string appName, string currentVersion)
		{
			Id = id;
			AppName = appName;
			CurrentVersion = currentVersion;
		}

		public void CheckUpdateAvailableAsync()
		{
			WebClient versionClient = new WebClient();
			versionClient.DownloadStringCompleted += wc_DownloadVersionCompleted;
			versionClient.DownloadStringAsync(new Uri(UPDATE_URL + Id + "/version.php?version=" + CurrentVersion.Trim()));
			WebClient changelogClient = new WebClient();
			changelogClient.DownloadStringCompleted += wcChangelog_DownloadChangelogCompleted;
			// The language code is upper-cased, so a Spanish UI requests changelog.ES.txt; this
			// request may finish later or fail, leaving changelog null, which the dialog shows as
			// no changelog.
			changelogClient.DownloadStringAsync(new Uri(UPDATE_URL + Id + "/changelog." + Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.ToUpper() + ".txt"));
		}

		public void LaunchUpdater()
		{
			if (updateAvailable)
			{
				using (FrmUpdate frmUpdate = new FrmUpdate())
				using (FrmDownload frmDownload = new FrmDownload())
				{
					frmUpdate.AppName = AppName;
					frmUpdate.NewVersion = lastVersion;
					frmUpdate.Changelog = changelog;
					frmUpdate.Url = UPDATE_URL + Id + "/" + Id + "Setup-" + lastVersion + ".exe";
					// Only the first segment of Id names the installer: Id "App/beta" with version
					// 1.2.0 gives AppSetup-1.2.0.exe under App/beta/.
					string installerName = Id.Split('/')[0];
					frmDownload.LastVersion = lastVersion;
					frmDownload.Url = UPDATE_URL + Id + "/" + installerName + "Setup-" + lastVersion + ".exe";
					frmDownload.FileName = installerName + "Setup-" + lastVersion + ".exe";
					frmDownload.AppName = AppName;
					if (frmUpdate.ShowDialog() == DialogResult.Yes)
					{
						frmDownload.ShowDialog();
					}
				}
			}
		}

		private void wc_DownloadVersionCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			// A failed or cancelled request raises no event and leaves updateAvailable false.
			if (!e.Cancelled && e.Error == null)
			{
				lastVersion = e.Result.Trim();
				Version version;
				// Versions compare numerically, so 1.10.0 is newer than 1.9.0; an unparseable
				// reply means no update, but CurrentVersion must parse or the Version constructor
				// throws.
				updateAvailable = Version.TryParse(lastVersion, out version) && version > new Version(CurrentVersion);
				if (this.CheckUpdateAvailableAsyncCompleted != null)
				{
					this.CheckUpdateAvailableAsyncCompleted(updateAvailable);
				}
			}
		}

		private void wcChangelog_DownloadChangelogCompleted(object sender, DownloadStringCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null)
			{
				changelog = e.Result.Trim();
			}
		}
	}
}
