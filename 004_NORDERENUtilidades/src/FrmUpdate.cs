/*
 * Asks whether to install a newer version, showing AppName, NewVersion and an optional read-only
 * changelog. The answer goes into DialogResult, so the caller's ShowDialog returns Yes or No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NORDEREN.Utilidades.Properties;

namespace NORDEREN.Utilidades
{
	internal class FrmUpdate : Form
	{
		private IContainer components;

		private PictureBox pictureBox1;

		private Label labelNewVersion;

		private RichTextBox rtbChangelog;

		private Label labelUpdate;

		private Button buttonNo;

		private Button buttonYes;

		public string AppName { get; set; }

		public string NewVersion { get; set; }

		public string Changelog { get; set; }

		public string Url { get; set; }

		public FrmUpdate()
		{
			InitializeComponent();
		}

		private void FrmUpdate_Load(object sender, EventArgs e)
		{
			labelNewVersion.Text = string.Format(Resources.labelNewVersion, AppName, NewVersion);
			// With no changelog, the form is shortened by the box's height and the box is hidden,
			// so no blank area is left.
			if (string.IsNullOrEmpty(Changelog))
			{
				Size = new Size(Size.Width, Size.Height - rtbChangelog.Height);
				rtbChangelog.Visible = false;
			}
			else
			{
				rtbChangelog.Text = Changelog + "\n";
			}
			Cursor.Current = Cursors.Default;
		}

		private void buttonYes_Click(object sender, EventArgs e)
		{
			// The wait cursor stays until the download window's Load restores it.
			Cursor.Current = Cursors.WaitCursor;
			base.DialogResult = DialogResult.Yes;
		}

		private void buttonNo_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.No;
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
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmUpdate));
			pictureBox1 = new PictureBox();
			labelNewVersion = new Label();
			rtbChangelog = new RichTextBox();
			labelUpdate = new Label();
			buttonNo = new Button();
			buttonYes = new Button();
			((ISupportInitialize)pictureBox1).BeginInit();
			base.SuspendLayout();
			pictureBox1.Image = Resources.software_update_available;
			componentResourceManager.ApplyResources(pictureBox1, "pictureBox1");
			pictureBox1.Name = "pictureBox1";
			pictureBox1.TabStop = false;
			componentResourceManager.ApplyResources(labelNewVersion, "labelNewVersion");
			labelNewVersion.Name = "labelNewVersion";
			componentResourceManager.ApplyResources(rtbChangelog, "rtbChangelog");
			rtbChangelog.BackColor = Color.White;
			rtbChangelog.Name = "rtbChangelog";
			rtbChangelog.ReadOnly = true;
			componentResourceManager.ApplyResources(labelUpdate, "labelUpdate");
			labelUpdate.Name = "labelUpdate";
			componentResourceManager.ApplyResources(buttonNo, "buttonNo");
			buttonNo.Name = "buttonNo";
			buttonNo.UseVisualStyleBackColor = true;
			buttonNo.Click += buttonNo_Click;
			componentResourceManager.ApplyResources(buttonYes, "buttonYes");
			buttonYes.Name = "buttonYes";
			buttonYes.UseVisualStyleBackColor = true;
			buttonYes.Click += buttonYes_Click;
			base.AutoScaleMode = AutoScaleMode.None;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(labelUpdate);
			base.Controls.Add(buttonNo);
			base.Controls.Add(buttonYes);
			base.Controls.Add(labelNewVersion);
			base.Controls.Add(pictureBox1);
			base.Controls.Add(rtbChangelog);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FrmUpdate";
			base.Load += FrmUpdate_Load;
			((ISupportInitialize)pictureBox1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
