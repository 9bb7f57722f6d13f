/*
 * Shows a settings dialog bound to the shared ToyBox.Instance object. The constructor fills the
 * controls from it through LoadSettings, and the OK button writes the edited values back through
 * UpdateSettings. Cancel closes the dialog without writing anything. The two keyboard switch keys
 * are edited in a FormKeys sub-dialog and held in fields until OK is pressed.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

namespace NORDEREN.ToyBox.BJToyBoxGui {
	/// <summary>
	/// Implements the Options menu dialog
	/// </summary>
	public class FormAccess : Form {
		private System.ComponentModel.IContainer components ;
		private Button buttonOk;
		private Button buttonCancelar;
		private RadioButton rbMouse;
		private RadioButton rbScanning;
		private ComboBox cbSwitches;
		private Label lSwitches;
		private Label lTime;
		private NumericUpDown nudTime;
		private ComboBox cbAdapter;
		private Label lAdapter;
		/// <summary>
		/// Working copies of the keyboard switch keys, copied to ToyBox.Instance only on OK.
		/// </summary>
		private Keys KeySwitch0;
		private Keys KeySwitch1;
		private Button bKeys;
		private GroupBox gbScanning;
		private GroupBox gbInput;
		private Label lSeconds;

		/// <summary>
		/// Constructor
		/// </summary>
		public FormAccess () {
			InitializeComponent();
			LoadSettings();
		}

		private void buttonCancelar_Click (object sender, EventArgs e) {
			Close();
		}

		private void buttonOk_Click (object sender, EventArgs e) {
			UpdateSettings();
			// On a modal dialog, setting DialogResult closes it and returns OK to the caller.
			DialogResult = DialogResult.OK;
		}

		private void bKeys_Click(object sender, EventArgs e) {
			FormKeys f = new FormKeys();
			f.Key0 = KeySwitch0;
			f.Key1 = KeySwitch1;
			// The keys are copied back only when FormKeys returns OK, so cancelling that dialog
			// keeps the earlier keys.
			if (f.ShowDialog() == DialogResult.OK) {
				KeySwitch0 = f.Key0;
				KeySwitch1 = f.Key1;
			}
		}

		/// <summary>
		/// Both radio buttons use this handler, so whichever one toggles updates the scanning
		/// group.
		/// </summary>
		private void rbScanning_CheckedChanged (object sender, EventArgs e) {
			gbScanning.Enabled = rbScanning.Checked;
		}
		
		private void cbAdapter_SelectedIndexChanged (object sender, EventArgs e) {
			// The comparison uses resource text, so it relies on the items LoadSettings adds.
			if (cbAdapter.SelectedItem.ToString() == Properties.Resources.SwitchAdapterKeyboard)
				bKeys.Visible = true;
			else
				bKeys.Visible = false;
		}

		private void cbSwitches_SelectedIndexChanged(object sender, EventArgs e) {
			if (cbSwitches.SelectedItem.ToString() == Properties.Resources.ScanningMethodAuto)
				lTime.Visible = nudTime.Visible = lSeconds.Visible = true;
			else
				lTime.Visible = nudTime.Visible = lSeconds.Visible = false;
		}
		
		private void LoadSettings() {
			rbScanning.Checked = gbScanning.Enabled = ToyBox.Instance.Scanning;
			rbMouse.Checked = !ToyBox.Instance.Scanning;

			// The list is refilled from Properties.Resources so that the string comparisons in the
			// handlers and UpdateSettings match these items.
			cbSwitches.Items.Clear();
			cbSwitches.Items.Add(Properties.Resources.ScanningMethodAuto);
			cbSwitches.Items.Add(Properties.Resources.ScanningMethodTap);

			// An NSwitches of 1 maps to Auto; any other value maps to Tap.
			if (ToyBox.Instance.NSwitches == 1) {
				cbSwitches.SelectedItem = Properties.Resources.ScanningMethodAuto;
				lTime.Visible = nudTime.Visible = lSeconds.Visible = true;
			} else {
				cbSwitches.SelectedItem = Properties.Resources.ScanningMethodTap;
				lTime.Visible = nudTime.Visible = lSeconds.Visible = false;
			}

			// TScanning is in milliseconds and the box shows seconds, e.g. 1500 becomes 1.5.
			nudTime.Value = (decimal) (ToyBox.Instance.TScanning / 1000F);

			cbAdapter.Items.Clear();
			cbAdapter.Items.Add(Properties.Resources.SwitchAdapterJoystick);
			cbAdapter.Items.Add(Properties.Resources.SwitchAdapterKeyboard);

			// Any adapter value other than "keyboard" is shown as joystick.
			if (ToyBox.Instance.Adapter == "keyboard") {
				cbAdapter.SelectedItem = Properties.Resources.SwitchAdapterKeyboard;
				bKeys.Visible = true;
			} else {
				cbAdapter.SelectedItem = Properties.Resources.SwitchAdapterJoystick;
				bKeys.Visible = false;
			}

			KeySwitch0 = ToyBox.Instance.KeyboardSwitch0;
			KeySwitch1 = ToyBox.Instance.KeyboardSwitch1;
		}

		private void UpdateSettings() {
			ToyBox.Instance.Scanning = rbScanning.Checked;
			if (cbSwitches.SelectedItem.ToString() == Properties.Resources.ScanningMethodAuto)
				ToyBox.Instance.NSwitches = 1;
			else
				ToyBox.Instance.NSwitches = 2;

			// Seconds are converted back to milliseconds, e.g. 1.5 becomes 1500.
			ToyBox.Instance.TScanning = (int) (nudTime.Value * 1000);
			if (cbAdapter.SelectedItem.ToString() == Properties.Resources.SwitchAdapterKeyboard)
				ToyBox.Instance.Adapter = "keyboard";
			else
				ToyBox.Instance.Adapter = "joystick";
			ToyBox.Instance.KeyboardSwitch0 = KeySwitch0;
			ToyBox.Instance.KeyboardSwitch1 = KeySwitch1;
		}

		#region Código generado por el Diseñador de Windows Forms
		/// <summary>
		/// Limpiar los recursos que se estén usando.
		/// </summary>
		protected override void Dispose (bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// Builds the controls and wires the event handlers; LoadSettings later replaces the list
		/// items and checked states set here.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAccess));
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancelar = new System.Windows.Forms.Button();
			this.rbMouse = new System.Windows.Forms.RadioButton();
			this.rbScanning = new System.Windows.Forms.RadioButton();
			this.cbSwitches = new System.Windows.Forms.ComboBox();
			this.lSwitches = new System.Windows.Forms.Label();
			this.lTime = new System.Windows.Forms.Label();
			this.nudTime = new System.Windows.Forms.NumericUpDown();
			this.cbAdapter = new System.Windows.Forms.ComboBox();
			this.lAdapter = new System.Windows.Forms.Label();
			this.bKeys = new System.Windows.Forms.Button();
			this.gbScanning = new System.Windows.Forms.GroupBox();
			this.lSeconds = new System.Windows.Forms.Label();
			this.gbInput = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
			this.gbScanning.SuspendLayout();
			this.gbInput.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonOk
			// 
			resources.ApplyResources(this.buttonOk, "buttonOk");
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancelar
			// 
			resources.ApplyResources(this.buttonCancelar, "buttonCancelar");
			this.buttonCancelar.Name = "buttonCancelar";
			this.buttonCancelar.UseVisualStyleBackColor = true;
			this.buttonCancelar.Click += new System.EventHandler(this.buttonCancelar_Click);
			// 
			// rbMouse
			// 
			this.rbMouse.Checked = true;
			resources.ApplyResources(this.rbMouse, "rbMouse");
			this.rbMouse.Name = "rbMouse";
			this.rbMouse.TabStop = true;
			this.rbMouse.UseVisualStyleBackColor = true;
			this.rbMouse.CheckedChanged += new System.EventHandler(this.rbScanning_CheckedChanged);
			// 
			// rbScanning
			// 
			resources.ApplyResources(this.rbScanning, "rbScanning");
			this.rbScanning.Name = "rbScanning";
			this.rbScanning.UseVisualStyleBackColor = true;
			this.rbScanning.CheckedChanged += new System.EventHandler(this.rbScanning_CheckedChanged);
			// 
			// cbSwitches
			// 
			this.cbSwitches.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSwitches.FormattingEnabled = true;
			this.cbSwitches.Items.AddRange(new object[] {
            resources.GetString("cbSwitches.Items"),
            resources.GetString("cbSwitches.Items1")});
			resources.ApplyResources(this.cbSwitches, "cbSwitches");
			this.cbSwitches.Name = "cbSwitches";
			this.cbSwitches.SelectedIndexChanged += new System.EventHandler(this.cbSwitches_SelectedIndexChanged);
			// 
			// lSwitches
			// 
			resources.ApplyResources(this.lSwitches, "lSwitches");
			this.lSwitches.Name = "lSwitches";
			// 
			// lTime
			// 
			resources.ApplyResources(this.lTime, "lTime");
			this.lTime.Name = "lTime";
			// 
			// nudTime
			// 
			this.nudTime.DecimalPlaces = 1;
			this.nudTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			resources.ApplyResources(this.nudTime, "nudTime");
			this.nudTime.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.nudTime.Name = "nudTime";
			this.nudTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			// 
			// cbAdapter
			// 
			this.cbAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAdapter.FormattingEnabled = true;
			this.cbAdapter.Items.AddRange(new object[] {
            resources.GetString("cbAdapter.Items"),
            resources.GetString("cbAdapter.Items1")});
			resources.ApplyResources(this.cbAdapter, "cbAdapter");
			this.cbAdapter.Name = "cbAdapter";
			this.cbAdapter.SelectedIndexChanged += new System.EventHandler(this.cbAdapter_SelectedIndexChanged);
			// 
			// lAdapter
			// 
			resources.ApplyResources(this.lAdapter, "lAdapter");
			this.lAdapter.Name = "lAdapter";
			// 
			// bKeys
			// 
			resources.ApplyResources(this.bKeys, "bKeys");
			this.bKeys.Name = "bKeys";
			this.bKeys.UseVisualStyleBackColor = true;
			this.bKeys.Click += new System.EventHandler(this.bKeys_Click);
			// 
			// gbScanning
			// 
			resources.ApplyResources(this.gbScanning, "gbScanning");
			this.gbScanning.Controls.Add(this.lSeconds);
			this.gbScanning.Controls.Add(this.lAdapter);
			this.gbScanning.Controls.Add(this.bKeys);
			this.gbScanning.Controls.Add(this.cbSwitches);
			this.gbScanning.Controls.Add(this.lSwitches);
			this.gbScanning.Controls.Add(this.cbAdapter);
			this.gbScanning.Controls.Add(this.lTime);
			this.gbScanning.Controls.Add(this.nudTime);
			this.gbScanning.Name = "gbScanning";
			this.gbScanning.TabStop = false;
			// 
			// lSeconds
			// 
			resources.ApplyResources(this.lSeconds, "lSeconds");
			this.lSeconds.Name = "lSeconds";
			// 
			// gbInput
			// 
			resources.ApplyResources(this.gbInput, "gbInput");
			this.gbInput.Controls.Add(this.rbMouse);
			this.gbInput.Controls.Add(this.rbScanning);
			this.gbInput.Name = "gbInput";
			this.gbInput.TabStop = false;
			// 
			// FormAccess
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.gbScanning);
			this.Controls.Add(this.gbInput);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.buttonCancelar);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAccess";
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
			this.gbScanning.ResumeLayout(false);
			this.gbInput.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
