namespace NORDEREN.ToyBox.BJToyBoxGui
{
    partial class FormPpal
    {
        /// <summary>
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripDropDownButton tssbUpdate;

        /// <summary>
        /// Limpiar los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de Windows Forms

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPpal));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsddbFile = new System.Windows.Forms.ToolStripDropDownButton();
            this.tsddbEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsddbExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbVer = new System.Windows.Forms.ToolStripDropDownButton();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiShowMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiFullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbHelp = new System.Windows.Forms.ToolStripDropDownButton();
            this.bJToyBoxHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsddbAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsslVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslEspacio = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssbUpdate = new System.Windows.Forms.ToolStripDropDownButton();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.BackColor = System.Drawing.SystemColors.MenuBar;
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbFile,
            this.tsddbVer,
            this.tsddbHelp,
            this.tsslVersion,
            this.tsslEspacio,
            this.tssbUpdate});
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.SizingGrip = false;
            // 
            // tsddbFile
            // 
            this.tsddbFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbEdit,
            this.toolStripSeparator2,
            this.importToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.toolStripSeparator3,
            this.tsmiAccess,
            this.toolStripSeparator1,
            this.tsddbExit});
            resources.ApplyResources(this.tsddbFile, "tsddbFile");
            this.tsddbFile.Name = "tsddbFile";
            this.tsddbFile.ShowDropDownArrow = false;
            // 
            // tsddbEdit
            // 
            this.tsddbEdit.Name = "tsddbEdit";
            resources.ApplyResources(this.tsddbEdit, "tsddbEdit");
            this.tsddbEdit.Click += new System.EventHandler(this.tsddbEdit_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // importToolStripMenuItem
            // 
            this.importToolStripMenuItem.Name = "importToolStripMenuItem";
            resources.ApplyResources(this.importToolStripMenuItem, "importToolStripMenuItem");
            this.importToolStripMenuItem.Click += new System.EventHandler(this.importToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            resources.ApplyResources(this.exportToolStripMenuItem, "exportToolStripMenuItem");
            this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsmiAccess
            // 
            this.tsmiAccess.Name = "tsmiAccess";
            resources.ApplyResources(this.tsmiAccess, "tsmiAccess");
            this.tsmiAccess.Click += new System.EventHandler(this.tsmiAccess_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsddbExit
            // 
            this.tsddbExit.Name = "tsddbExit";
            resources.ApplyResources(this.tsddbExit, "tsddbExit");
            this.tsddbExit.Click += new System.EventHandler(this.tsddbExit_Click);
            // 
            // tsddbVer
            // 
            this.tsddbVer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbVer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiFullscreen,
            this.languageToolStripMenuItem,
            this.tsmiShowMenu});
            resources.ApplyResources(this.tsddbVer, "tsddbVer");
            this.tsddbVer.Name = "tsddbVer";
            this.tsddbVer.ShowDropDownArrow = false;
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
            // 
            // tsmiShowMenu
            // 
            this.tsmiShowMenu.CheckOnClick = true;
            this.tsmiShowMenu.Name = "tsmiShowMenu";
            resources.ApplyResources(this.tsmiShowMenu, "tsmiShowMenu");
            // 
            // tsmiFullscreen
            // 
            this.tsmiFullscreen.CheckOnClick = true;
            this.tsmiFullscreen.Name = "tsmiFullscreen";
            resources.ApplyResources(this.tsmiFullscreen, "tsmiFullscreen");
            this.tsmiFullscreen.Click += new System.EventHandler(this.tsmiFullscreen_Click);
            // 
            // tsddbHelp
            // 
            this.tsddbHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsddbHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bJToyBoxHelpToolStripMenuItem,
            this.tsddbAbout});
            resources.ApplyResources(this.tsddbHelp, "tsddbHelp");
            this.tsddbHelp.Name = "tsddbHelp";
            this.tsddbHelp.ShowDropDownArrow = false;
            // 
            // bJToyBoxHelpToolStripMenuItem
            // 
            this.bJToyBoxHelpToolStripMenuItem.Name = "bJToyBoxHelpToolStripMenuItem";
            resources.ApplyResources(this.bJToyBoxHelpToolStripMenuItem, "bJToyBoxHelpToolStripMenuItem");
            this.bJToyBoxHelpToolStripMenuItem.Click += new System.EventHandler(this.bJToyBoxHelpToolStripMenuItem_Click);
            // 
            // tsddbAbout
            // 
            this.tsddbAbout.Name = "tsddbAbout";
            resources.ApplyResources(this.tsddbAbout, "tsddbAbout");
            this.tsddbAbout.Click += new System.EventHandler(this.tsddbAbout_Click);
            // 
            // tsslVersion
            // 
            resources.ApplyResources(this.tsslVersion, "tsslVersion");
            this.tsslVersion.Name = "tsslVersion";
            this.tsslVersion.Spring = true;
            // 
            // tsslEspacio
            // 
            this.tsslEspacio.Name = "tsslEspacio";
            resources.ApplyResources(this.tsslEspacio, "tsslEspacio");
            // 
            // tssbUpdate
            // 
            resources.ApplyResources(this.tssbUpdate, "tssbUpdate");
            this.tssbUpdate.Image = global::NORDEREN.ToyBox.BJToyBoxGui.Properties.Resources.update;
            this.tssbUpdate.Name = "tssbUpdate";
            this.tssbUpdate.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.tssbUpdate.ShowDropDownArrow = false;
            this.tssbUpdate.Click += new System.EventHandler(this.tssbUpdate_Click);
            // 
            // FormPpal
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.statusStrip);
            this.KeyPreview = true;
            this.Name = "FormPpal";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FormPpal_Load);
            this.Shown += new System.EventHandler(this.FormPpal_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPpal_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripDropDownButton tsddbFile;
        private System.Windows.Forms.ToolStripMenuItem tsddbEdit;
        private System.Windows.Forms.ToolStripStatusLabel tsslEspacio;
        private System.Windows.Forms.ToolStripDropDownButton tsddbHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsddbExit;
        private System.Windows.Forms.ToolStripMenuItem tsddbAbout;
        private System.Windows.Forms.ToolStripStatusLabel tsslVersion;
        private System.Windows.Forms.ToolStripMenuItem tsmiAccess;
        private System.Windows.Forms.ToolStripDropDownButton tsddbVer;
        private System.Windows.Forms.ToolStripMenuItem tsmiShowMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmiFullscreen;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem bJToyBoxHelpToolStripMenuItem;
    }
}
