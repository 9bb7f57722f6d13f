/*
 * Downloads an installer into the user's downloads folder in a modal window, shows its progress,
 * then runs the installer and ends the whole process. The constructor wires the WebClient progress
 * and completion handlers. Load resolves the target folder, checks that FileName stays inside it
 * and starts the asynchronous download. Url, FileName, AppName and LastVersion must be set before
 * the form is shown, because Load reads all of them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NORDEREN.Utilidades.Properties;

namespace NORDEREN.Utilidades
{
	internal class FrmDownload : Form
	{
		private WebClient webClient;

		private string path;

		/// <summary>
		/// Known-folder id that GetDownloadsPath passes to SHGetKnownFolderPath; the signature
		/// takes it by ref, so it is a static field.
		/// </summary>
		private static Guid FolderDownloads = new Guid("374DE290-123F-4565-9164-39C4925E467B");

		private IContainer components;

		private PictureBox pictureBox1;

		private Label labelDownloading;

		private Button buttonCancel;

		private ProgressBar progressBarDownload;

		private Label labelProgress;

		public string Url { get; set; }

		public string FileName { get; set; }

		public string AppName { get; set; }

		public string LastVersion { get; set; }

		[DllImport("shell32.dll", EntryPoint = "SHGetKnownFolderPath", CharSet = CharSet.Auto)]
		private static extern int SHGetKnownFolderPath(ref Guid id, int flags, IntPtr token, out IntPtr path);

		public FrmDownload()
		{
			InitializeComponent();
			webClient = new WebClient();
			webClient.DownloadFileCompleted += webClient_DownloadFileCompleted;
			webClient.DownloadProgressChanged += webClient_DownloadProgressChanged;
		}

		private void FrmDownload_Load(object sender, EventArgs e)
		{
			labelDownloading.Text = string.Format(Resources.labelDownloading, AppName, LastVersion);
			path = GetDownloadsPath();
			// If the resolved downloads path does not exist on disk, the Personal folder is used
			// instead.
			if (!Directory.Exists(path))
			{
				path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}
			// A FileName such as "..\x.exe", or a rooted path, resolves outside path, so the form
			// closes without downloading anything.
			if (!IsInsideFolder(path, Path.Combine(path, FileName)))
			{
				// Restores the normal cursor after the wait cursor set by the update dialog's Yes
				// button.
				Cursor.Current = Cursors.Default;
				Close();
				return;
			}
			webClient.DownloadFileAsync(new Uri(Url), Path.Combine(path, FileName));
			Cursor.Current = Cursors.Default;
		}

		private static bool IsInsideFolder(string folder, string file)
		{
			// The trailing separator keeps a sibling such as C:\Dl2\a.exe from matching the folder
			// C:\Dl, and the length test requires a name beneath the folder rather than the folder
			// itself.
			string baseDir = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string target = Path.GetFullPath(file);
			return target.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase) && target.Length > baseDir.Length;
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Cancelling raises DownloadFileCompleted with Cancelled set, which that handler
			// ignores, so closing here is the only exit on this path.
			webClient.CancelAsync();
			Close();
		}

		private void webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			// Byte counts are shown in MiB with two decimals, so 5242880 bytes received becomes
			// "5.00".
			labelProgress.Text = string.Format(Resources.labelProgress, (e.BytesReceived / 1048576f).ToString("0.00"), (e.TotalBytesToReceive / 1048576f).ToString("0.00"), e.ProgressPercentage.ToString());
			progressBarDownload.Value = e.ProgressPercentage;
		}

		private void webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			if (!e.Cancelled && e.Error == null)
			{
				try
				{
					Process process = new Process();
					process.StartInfo.FileName = Path.Combine(path, FileName);
					process.Start();
					// Application.Exit closes the message loops, then Environment.Exit ends the
					// process outright with the current exit code.
					Application.Exit();
					Environment.Exit(Environment.ExitCode);
				}
				catch (Exception ex)
				{
					// If the installer cannot be started, the exception message is shown and only
					// this window closes.
					MessageBox.Show(ex.Message, AppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					Close();
				}
			}
			else if (e.Error != null)
			{
				Close();
			}
		}

		private static string GetDownloadsPath()
		{
			IntPtr path;
			// The shell API is called only on OS major version 6 or later; an HRESULT of 0 means
			// success, and the returned buffer belongs to the caller and is freed after copying.
			if (Environment.OSVersion.Version.Major >= 6 && SHGetKnownFolderPath(ref FolderDownloads, 0, IntPtr.Zero, out path) == 0)
			{
				string result = Marshal.PtrToStringUni(path);
				Marshal.FreeCoTaskMem(path);
				return result;
			}
			return Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.Personal)), "Downloads");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmDownload));
			pictureBox1 = new PictureBox();
			labelDownloading = new Label();
			buttonCancel = new Button();
			progressBarDownload = new ProgressBar();
			labelProgress = new Label();
			((ISupportInitialize)pictureBox1).BeginInit();
			base.SuspendLayout();
			pictureBox1.Image = Resources.software_update_available;
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(labelDownloading, "labelDownloading");
			labelDownloading.Name = "labelDownloading";
			componentResourceManager.ApplyResources(buttonCancel, "buttonCancel");
			buttonCancel.Name = "buttonCancel";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += buttonCancel_Click;
			componentResourceManager.ApplyResources(progressBarDownload, "progressBarDownload");
			progressBarDownload.Name = "progressBarDownload";
			componentResourceManager.ApplyResources(labelProgress, "labelProgress");
			labelProgress.Name = "labelProgress";
			base.AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(labelProgress);
			base.Controls.Add(progressBarDownload);
			base.Controls.Add(buttonCancel);
			base.Controls.Add(labelDownloading);
			base.Controls.Add(pictureBox1);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmDownload";
			base.Load += FrmDownload_Load;
			((ISupportInitialize)pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
