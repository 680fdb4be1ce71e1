/*
 * Shows a prompt above a text box with OK and Cancel buttons. Only the OK handler writes
 * ret_value, so a caller reads that field once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Modal dialog asking for one text: ret_value holds it after OK and stays "" otherwise.
    /// </summary>
    public class InputStringForm : Form
    {
        public string ret_value = "";
        private System.ComponentModel.IContainer components = null;
        private Label labelPrompt;
        private TextBox textBoxValue;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>MainMDIForm passes only the prompt; language names the buttons' language.</summary>
        public InputStringForm(string prompt, string language = "English")
        {
            // Must run first: the lines below set properties on controls that InitializeComponent
            // creates.
            InitializeComponent();
            labelPrompt.Text = prompt;
            this.Text = prompt;
            buttonOK.Text = Languages.Translate("sqleditor_input_ok", language);
            buttonCancel.Text = Languages.Translate("sqleditor_input_cancel", language);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Set before Close, so the text is in place when the caller reads it; Enter also
            // reaches this handler through AcceptButton.
            ret_value = textBoxValue.Text;
            this.Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Escape reaches this handler too, through CancelButton, and ret_value is left as it
            // was.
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
            this.labelPrompt = new Label();
            this.textBoxValue = new TextBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.SuspendLayout();
            // 
            // labelPrompt
            // 
            this.labelPrompt.AutoSize = true;
            this.labelPrompt.Location = new Point(12, 15);
            this.labelPrompt.Name = "labelPrompt";
            this.labelPrompt.Size = new Size(35, 13);
            this.labelPrompt.TabIndex = 0;
            this.labelPrompt.Text = "label1";
            // 
            // textBoxValue
            // 
            this.textBoxValue.Location = new Point(15, 35);
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Size = new Size(305, 20);
            this.textBoxValue.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new Point(164, 65);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new Point(245, 65);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Anuluj";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // InputStringForm
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(334, 100);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxValue);
            this.Controls.Add(this.labelPrompt);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputStringForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "InputStringForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
