namespace NORDEREN.ToyBox.BJToyBoxGui
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using NORDEREN.ToyBox.BJToyBoxGui.Properties;

    partial class FormKeys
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
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormKeys));
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancelar = new System.Windows.Forms.Button();
            this.lbTeclas = new System.Windows.Forms.ListBox();
            this.gbTeclas = new System.Windows.Forms.GroupBox();
            this.bCapture = new System.Windows.Forms.Button();
            this.gbTeclas.SuspendLayout();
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
            // lbTeclas
            // 
            resources.ApplyResources(this.lbTeclas, "lbTeclas");
            this.lbTeclas.FormattingEnabled = true;
            this.lbTeclas.Name = "lbTeclas";
            this.lbTeclas.SelectedIndexChanged += new System.EventHandler(this.lbTeclas_SelectedIndexChanged);
            // 
            // gbTeclas
            // 
            resources.ApplyResources(this.gbTeclas, "gbTeclas");
            this.gbTeclas.Controls.Add(this.bCapture);
            this.gbTeclas.Controls.Add(this.lbTeclas);
            this.gbTeclas.Name = "gbTeclas";
            this.gbTeclas.TabStop = false;
            // 
            // bCapture
            // 
            resources.ApplyResources(this.bCapture, "bCapture");
            this.bCapture.Name = "bCapture";
            this.bCapture.UseVisualStyleBackColor = true;
            this.bCapture.Click += new System.EventHandler(this.bCapture_Click);
            // 
            // FormKeys
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbTeclas);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormKeys";
            this.Load += new System.EventHandler(this.FormKeys_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeys_KeyDown);
            this.gbTeclas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancelar;
        private System.Windows.Forms.ListBox lbTeclas;
        private System.Windows.Forms.GroupBox gbTeclas;
        private System.Windows.Forms.Button bCapture;
    }
}
