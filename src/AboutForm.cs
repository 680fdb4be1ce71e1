/*
 * Dialog that shows the program name and the version string it is given, with every caption
 * translated into the chosen language. OK is both the accept and the cancel button, so Enter and
 * Escape each close the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Shows the program's name and the version it is given; OK closes it.
    /// </summary>
    public class AboutForm : Form
    {
        private string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        private Label labelVersion;
        private Button buttonOK;

        public AboutForm(string version, string language)
        {
            LANGUAGE = language;
            // Must run before the texts below are set: the labels and button are created here, and
            // the translated texts replace their designer captions.
            InitializeComponent();
            //Lang
            this.Text = Languages.Translate("menu_help_about", LANGUAGE);
            labelName.Text = Languages.Translate("app_name", LANGUAGE);
            labelVersion.Text = Languages.Translate("version", LANGUAGE) + " " + version;
            buttonOK.Text = Languages.Translate("options_ok", LANGUAGE);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelName = new Label();
            this.labelVersion = new Label();
            this.buttonOK = new Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.labelName.Location = new Point(20, 20);
            this.labelName.Name = "labelName";
            this.labelName.Size = new Size(130, 20);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "MySQL_Manager";
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new Point(22, 52);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(40, 13);
            this.labelVersion.TabIndex = 1;
            this.labelVersion.Text = "Wersja";
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(192, 85);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonOK;
            this.ClientSize = new Size(279, 120);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "O programie";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
