/*
 * Editor for one stored function's CREATE statement. On save it drops the existing function, runs
 * the edited text, and runs the previous statement again if the new text fails. Each load and each
 * save opens its own connection from the stored connection string. Errors from loading or saving
 * appear in red in the read-only status box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Editor for one stored function: an existing one is loaded with SHOW CREATE FUNCTION, a new
    /// one (empty name) starts from a short CREATE FUNCTION. FunctionsNode is the database's
    /// __functions tree node, reset to its "..." placeholder after a save.
    /// </summary>
    public class EditFunctionForm : Form
    {
        private string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private Panel panelTop;
        private Button buttonSave;
        private TextBox textBoxStatus;
        private RichTextBox richTextBoxSQL;

        TreeNode FunctionsNode;
        string FunctionName;
        /// <summary>
        /// Built once in the constructor. Each load and each save opens a new connection with it.
        /// </summary>
        string connectionstring;
        /// <summary>The statement the function has on the server; run again if a save fails.</summary>
        string oldStatement = "";

        public EditFunctionForm(TreeNode functionsnode, string functionname, string database, string server, string port, string user, string password, string language)
        {
            LANGUAGE = language;
            FunctionsNode = functionsnode;
            FunctionName = functionname;
            connectionstring = inc_additional.MYSQLConnectionString(server, port, user, password, database);
            InitializeComponent();
            this.Text = Languages.Translate("editfunc_title", LANGUAGE) + " " + functionname;
            buttonSave.Text = Languages.Translate("editfunc_save", LANGUAGE);
            textBoxStatus.Text = "";

            // An empty name marks a new function. No query runs, oldStatement stays empty, and
            // saving skips both the DROP and the restore.
            if (FunctionName == "")
            {
                richTextBoxSQL.Text = "CREATE FUNCTION `new_function`(x INT) RETURNS INT\nDETERMINISTIC\nRETURN x;";
                return;
            }
            try
            {
                MySqlConnection Con = new MySqlConnection(connectionstring);
                Con.Open();
                // Backticks in the name are doubled so it stays one quoted identifier, so a`b
                // becomes `a``b`. The CREATE text is read from the third column, index 2.
                MySqlDataReader reader = new MySqlCommand("SHOW CREATE FUNCTION `" + FunctionName.Replace("`", "``") + "`;", Con).ExecuteReader();
                if (reader.Read())
                    oldStatement = reader.GetValue(2).ToString();
                reader.Close();
                Con.Close();
                // If no row came back, oldStatement is still empty and the box is left blank.
                richTextBoxSQL.Text = oldStatement;
            }
            catch (Exception er)
            {
                ShowError(er);
            }
        }

        private void ShowError(Exception er)
        {
            textBoxStatus.ForeColor = Color.Red;
            textBoxStatus.Text = Languages.Translate("editfunc_err", LANGUAGE) + ": " + er.Message;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            textBoxStatus.ForeColor = Color.Black;
            textBoxStatus.Text = "";
            MySqlConnection Con = new MySqlConnection(connectionstring);
            try
            {
                Con.Open();
                // The drop is needed because CREATE FUNCTION fails for a name that already exists.
                // If the edited text uses another name, the old name is still dropped.
                if (FunctionName != "")
                    new MySqlCommand("DROP FUNCTION IF EXISTS `" + FunctionName.Replace("`", "``") + "`;", Con).ExecuteNonQuery();
                try
                {
                    new MySqlCommand(richTextBoxSQL.Text, Con).ExecuteNonQuery();
                }
                catch (Exception)
                {
                    // The old function was dropped above: create it again so it is not lost.
                    if (FunctionName != "" && oldStatement != "")
                        new MySqlCommand(oldStatement, Con).ExecuteNonQuery();
                    // Rethrowing lets the outer handler close the connection and show the error.
                    // If the restore itself throws, that error is the one shown.
                    throw;
                }
                Con.Close();
                // This is the text a later save from this window puts back if it fails, for a form
                // opened on an existing function.
                oldStatement = richTextBoxSQL.Text;
                textBoxStatus.Text = Languages.Translate("editfunc_saved", LANGUAGE);

                // The expanded state is read before Collapse changes it, so a node that was open
                // is opened again holding only the "..." child.
                bool wasExpanded = FunctionsNode.IsExpanded;
                FunctionsNode.Collapse();
                FunctionsNode.Nodes.Clear();
                FunctionsNode.Nodes.Add("...");
                if (wasExpanded)
                    FunctionsNode.Expand();
            }
            catch (Exception er)
            {
                Con.Close();
                ShowError(er);
            }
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
            this.panelTop = new Panel();
            this.buttonSave = new Button();
            this.textBoxStatus = new TextBox();
            this.richTextBoxSQL = new RichTextBox();
            this.panelTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonSave);
            this.panelTop.Controls.Add(this.textBoxStatus);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new Size(600, 32);
            this.panelTop.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new Point(6, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new Size(100, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.buttonSave_Click);
            // 
            // textBoxStatus
            // 
            this.textBoxStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxStatus.Location = new Point(112, 6);
            this.textBoxStatus.Name = "textBoxStatus";
            this.textBoxStatus.ReadOnly = true;
            this.textBoxStatus.Size = new Size(482, 20);
            this.textBoxStatus.TabIndex = 2;
            // 
            // richTextBoxSQL
            // 
            this.richTextBoxSQL.AcceptsTab = true;
            this.richTextBoxSQL.Dock = DockStyle.Fill;
            this.richTextBoxSQL.Font = new Font("Courier New", 10F);
            this.richTextBoxSQL.Name = "richTextBoxSQL";
            this.richTextBoxSQL.TabIndex = 0;
            this.richTextBoxSQL.WordWrap = false;
            // 
            // EditFunctionForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.richTextBoxSQL);
            this.Controls.Add(this.panelTop);
            this.Name = "EditFunctionForm";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
