/*
 * Dialog that collects a column name, a type picked from the list or typed freely, and a position
 * that is either the beginning or after one of the given columns. Add checks only that the trimmed
 * name is not empty. It then copies the three values into the public fields, sets closedByButton
 * and closes. Closing any other way leaves the fields at their empty defaults.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Dialog of EditTableForm: asks for a new column's name, type and position. EditTableForm
    /// reads the public fields after ShowDialog, and only when closedByButton is true.
    /// </summary>
    public class EditTable_AddNewColumnForm : Form
    {
        private string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelType;
        private ComboBox comboBoxType;
        private Label labelPosition;
        private ComboBox comboBoxPosition;
        private Label labelError;
        private Button buttonAdd;

        public bool closedByButton = false;
        public string name = "";
        public string type = "";
        /// <summary>
        /// "&lt;beginning&gt;" (translated) or one word, a space and the column to follow.
        /// </summary>
        public string position = "";

        public EditTable_AddNewColumnForm(ArrayList colnames, string language)
        {
            LANGUAGE = language;
            InitializeComponent();
            this.Text = Languages.Translate("editt_addc_title", LANGUAGE);
            labelName.Text = Languages.Translate("editt_addc_name", LANGUAGE);
            labelType.Text = Languages.Translate("editt_addc_type", LANGUAGE);
            labelPosition.Text = Languages.Translate("editt_addc_position", LANGUAGE);
            buttonAdd.Text = Languages.Translate("editt_addc_add", LANGUAGE);
            labelError.Text = "";

            // Entry 0 is the beginning choice, and entry i+1 means after colnames[i]. For columns
            // id and name the list is <beginning>, after id, after name, in the chosen language.
            comboBoxPosition.Items.Add("<" + Languages.Translate("editt_addc_begin", LANGUAGE) + ">");
            foreach (object col in colnames)
                comboBoxPosition.Items.Add(Languages.Translate("editt_addc_after", LANGUAGE) + " " + col);
            // Defaults to the last entry, so the new column goes after the last existing one. With
            // no columns, that entry is the beginning.
            comboBoxPosition.SelectedIndex = comboBoxPosition.Items.Count - 1;
            // The type box is editable, so text such as VARCHAR(50) can be typed in addition to
            // the listed names.
            comboBoxType.Text = "INT";
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim().Length == 0)
            {
                labelError.Text = Languages.Translate("editt_addc_err_name", LANGUAGE);
                return;
            }
            name = textBoxName.Text.Trim();
            type = comboBoxType.Text.Trim();
            // The position is handed on as the displayed, translated text rather than as an index.
            position = comboBoxPosition.Text;
            closedByButton = true;
            this.Close();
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
            this.textBoxName = new TextBox();
            this.labelType = new Label();
            this.comboBoxType = new ComboBox();
            this.labelPosition = new Label();
            this.comboBoxPosition = new ComboBox();
            this.labelError = new Label();
            this.buttonAdd = new Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 15);
            this.labelName.Name = "labelName";
            this.labelName.TabIndex = 0;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new Point(110, 12);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new Size(200, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // labelType
            // 
            this.labelType.AutoSize = true;
            this.labelType.Location = new Point(12, 54);
            this.labelType.Name = "labelType";
            this.labelType.TabIndex = 2;
            // 
            // comboBoxType
            // 
            this.comboBoxType.FormattingEnabled = true;
            this.comboBoxType.Items.AddRange(new object[] {
            "TINYINT", "SMALLINT", "MEDIUMINT", "INT", "BIGINT", "FLOAT", "DOUBLE", "DECIMAL",
            "DATE", "DATETIME", "TIMESTAMP", "TIME", "YEAR", "CHAR", "VARCHAR",
            "TINYTEXT", "TEXT", "MEDIUMTEXT", "LONGTEXT", "TINYBLOB", "BLOB", "MEDIUMBLOB", "LONGBLOB"});
            this.comboBoxType.Location = new Point(110, 51);
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.Size = new Size(200, 21);
            this.comboBoxType.TabIndex = 3;
            // 
            // labelPosition
            // 
            this.labelPosition.AutoSize = true;
            this.labelPosition.Location = new Point(12, 81);
            this.labelPosition.Name = "labelPosition";
            this.labelPosition.TabIndex = 4;
            // 
            // comboBoxPosition
            // 
            this.comboBoxPosition.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxPosition.Location = new Point(110, 78);
            this.comboBoxPosition.Name = "comboBoxPosition";
            this.comboBoxPosition.Size = new Size(200, 21);
            this.comboBoxPosition.TabIndex = 5;
            // 
            // labelError
            // 
            this.labelError.AutoSize = true;
            this.labelError.ForeColor = Color.Red;
            this.labelError.Location = new Point(107, 35);
            this.labelError.Name = "labelError";
            this.labelError.TabIndex = 6;
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new Point(110, 110);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new Size(200, 23);
            this.buttonAdd.TabIndex = 7;
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            // 
            // EditTable_AddNewColumnForm
            // 
            this.AcceptButton = this.buttonAdd;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(324, 145);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.labelError);
            this.Controls.Add(this.labelType);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.labelPosition);
            this.Controls.Add(this.comboBoxPosition);
            this.Controls.Add(this.buttonAdd);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTable_AddNewColumnForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
