/*
 * The constructor fills the language box from Languages.Names and sets every caption with
 * Languages.Translate in the language passed in, so the captions don't follow a new pick in the
 * box. The font dialog holds the pending font from the start. Only buttonOK_Click copies that font
 * and the chosen language out, and setting DialogResult in either button handler ends the dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Settings dialog: the language, chosen from those the translations file holds, and the SQL
    /// editor font. OK writes the language into the status label passed in and the font into
    /// sqlfont; Cancel leaves both as they were.
    /// </summary>
    public class OptionsForm : Form
    {
        private string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private ToolStripStatusLabel labelLanguage;
        public Font sqlfont;
        private GroupBox groupBox1;
        private Label label1;
        private ComboBox comboBoxLanguage;
        private Label label2;
        private TextBox textBoxFont;
        private Button buttonFont;
        private Button buttonOK;
        private Button buttonCancel;
        private FontDialog fontDialogSQL;

        public OptionsForm(ToolStripStatusLabel languageLabel, Font font, string language)
        {
            LANGUAGE = language;
            InitializeComponent();
            labelLanguage = languageLabel;
            sqlfont = font;
            // Seeding the dialog makes it open on the current font and lets ShowFont display it
            // before any change.
            fontDialogSQL.Font = font;
            comboBoxLanguage.Items.AddRange(Languages.Names());
            // A language missing from the file's list leaves no item selected, and then OK keeps
            // the label's text.
            comboBoxLanguage.SelectedItem = language;
            ShowFont();
            //Lang
            this.Text = Languages.Translate("menu_properties_options", LANGUAGE);
            label1.Text = Languages.Translate("options_language", LANGUAGE);
            label2.Text = Languages.Translate("options_font", LANGUAGE);
            buttonFont.Text = Languages.Translate("options_font_change", LANGUAGE);
            buttonOK.Text = Languages.Translate("options_ok", LANGUAGE);
            buttonCancel.Text = Languages.Translate("options_cancel", LANGUAGE);
        }

        private void ShowFont()
        {
            // For a 10-point Courier New this shows "Courier New, 10 pt".
            textBoxFont.Text = fontDialogSQL.Font.Name + ", " + fontDialogSQL.Font.SizeInPoints + " pt";
        }

        /// <summary>
        /// The font dialog keeps the chosen font until OK copies it into sqlfont.
        /// </summary>
        private void buttonFont_Click(object sender, EventArgs e)
        {
            if (fontDialogSQL.ShowDialog() == DialogResult.OK)
                ShowFont();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxLanguage.SelectedItem != null)
                labelLanguage.Text = comboBoxLanguage.SelectedItem.ToString();
            // The font is copied whether or not the font dialog was used, so an untouched dialog
            // hands back the font passed in.
            sqlfont = fontDialogSQL.Font;
            this.DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // This is also the form's CancelButton, so Esc ends the dialog here too.
            this.DialogResult = DialogResult.Cancel;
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
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.comboBoxLanguage = new ComboBox();
            this.label2 = new Label();
            this.textBoxFont = new TextBox();
            this.buttonFont = new Button();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.fontDialogSQL = new FontDialog();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(15, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Język";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Location = new Point(140, 22);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new Size(200, 21);
            this.comboBoxLanguage.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(15, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(117, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Czcionka edytora SQL";
            // 
            // textBoxFont
            // 
            this.textBoxFont.Location = new Point(140, 57);
            this.textBoxFont.Name = "textBoxFont";
            this.textBoxFont.ReadOnly = true;
            this.textBoxFont.Size = new Size(200, 20);
            this.textBoxFont.TabIndex = 3;
            // 
            // buttonFont
            // 
            this.buttonFont.Location = new Point(240, 83);
            this.buttonFont.Name = "buttonFont";
            this.buttonFont.Size = new Size(100, 23);
            this.buttonFont.TabIndex = 4;
            this.buttonFont.Text = "Zmień...";
            this.buttonFont.UseVisualStyleBackColor = true;
            this.buttonFont.Click += new EventHandler(this.buttonFont_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonFont);
            this.groupBox1.Controls.Add(this.textBoxFont);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxLanguage);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(359, 118);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(215, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(296, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // fontDialogSQL
            // 
            this.fontDialogSQL.ShowEffects = false;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(383, 175);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Opcje";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
