namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    partial class FormEjecucion
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region "Código generado por el Diseñador de Windows Forms"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEjecucion));
            this.buttonOK = new System.Windows.Forms.Button();
            this.groupBoxComando = new System.Windows.Forms.GroupBox();
            this.buttonCopiar = new System.Windows.Forms.Button();
            this.textBoxComando = new System.Windows.Forms.TextBox();
            this.labelAlert = new System.Windows.Forms.Label();
            this.groupBoxComando.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // groupBoxComando
            // 
            resources.ApplyResources(this.groupBoxComando, "groupBoxComando");
            this.groupBoxComando.Controls.Add(this.buttonCopiar);
            this.groupBoxComando.Controls.Add(this.textBoxComando);
            this.groupBoxComando.Name = "groupBoxComando";
            this.groupBoxComando.TabStop = false;
            // 
            // buttonCopiar
            // 
            resources.ApplyResources(this.buttonCopiar, "buttonCopiar");
            this.buttonCopiar.Name = "buttonCopiar";
            this.buttonCopiar.UseVisualStyleBackColor = true;
            this.buttonCopiar.Click += new System.EventHandler(this.buttonCopiar_Click);
            // 
            // textBoxComando
            // 
            resources.ApplyResources(this.textBoxComando, "textBoxComando");
            this.textBoxComando.Name = "textBoxComando";
            this.textBoxComando.ReadOnly = true;
            // 
            // labelAlert
            // 
            resources.ApplyResources(this.labelAlert, "labelAlert");
            this.labelAlert.Name = "labelAlert";
            // 
            // FormEjecucion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelAlert);
            this.Controls.Add(this.groupBoxComando);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEjecucion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormEjecucion_Load);
            this.groupBoxComando.ResumeLayout(false);
            this.groupBoxComando.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.GroupBox groupBoxComando;
        private System.Windows.Forms.TextBox textBoxComando;
        private System.Windows.Forms.Button buttonCopiar;
        private System.Windows.Forms.Label labelAlert;
    }
}
