/*
 * Dialog that creates a database on the server behind a given tree node. On opening, it connects
 * using that node's Connection-Options children, with the password passed through
 * inc_Security.DecryptString. It then fills the character-set and collation lists from SHOW
 * CHARACTER SET and SHOW COLLATION. Choosing a character set queries its description and default
 * collation. The create button checks the input against those lists, runs CREATE DATABASE, adds a
 * child under the server's Databases node if that list is already loaded, and closes. Every server
 * call opens its own connection, and failures appear in message boxes with translated titles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    public class NewDataBaseForm : Form
    {
        /// <summary>
        /// Language key for every Languages.Translate call. It is assigned first in the
        /// constructor, before any text is translated.
        /// </summary>
        private string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox textBoxDBName;
        private Label label2;
        private ComboBox comboBoxCharacterSets;
        private Label label3;
        private ComboBox comboBoxCollations;
        private Button button1;
        private Label labelCharsInfo;
        private Label labelNameError;
        private GroupBox groupBox1;
        public TreeNode ServerNode = new TreeNode();
        TreeView ServerNodes = new TreeView();

        public NewDataBaseForm(TreeNode serverNode, ref TreeView serverNodes, string language)
        {
            LANGUAGE = language;
            // The controls only exist after this call, so the label and combo-box assignments
            // below must come after it.
            InitializeComponent();
            ServerNode = serverNode;
            ServerNodes = serverNodes;
            // These assignments clear the placeholder texts set by the designer.
            labelCharsInfo.Text = "";
            labelNameError.Text = "";

            MySqlConnection MySQLConn = new MySqlConnection();
            try
            {
                // Positions 0 to 3 of Connection-Options supply the host, port, user and stored
                // password. The password must be decrypted before it is used.
                MySQLConn = new MySqlConnection("Data Source=" + ServerNode.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + ServerNode.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema;User Id=" + ServerNode.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(ServerNode.Nodes["Connection-Options"].Nodes[3].Name));
                MySQLConn.Open();
                MySqlCommand SQL_Command = new MySqlCommand("SHOW CHARACTER SET;", MySQLConn);
                MySqlDataReader SQL_Reader = SQL_Command.ExecuteReader();
                this.comboBoxCharacterSets.Items.Clear();
                while (SQL_Reader.Read())
                {
                    // Column 0 holds the name of each character set, and later of each collation.
                    this.comboBoxCharacterSets.Items.Add(SQL_Reader.GetValue(0).ToString());                    
                }
                // Only one reader may be open on a connection at a time, so this reader is closed
                // before the collation query runs.
                SQL_Reader.Close();
                SQL_Command = new MySqlCommand("SHOW COLLATION;", MySQLConn);
                SQL_Reader = SQL_Command.ExecuteReader();
                this.comboBoxCollations.Items.Clear();
                while (SQL_Reader.Read())
                {
                    this.comboBoxCollations.Items.Add(SQL_Reader.GetValue(0).ToString());
                }
                SQL_Reader.Close();
                MySQLConn.Close();
            }
            catch (Exception E)
            {
                // If the connection fails, both lists stay empty. Every later create attempt then
                // stops at the character-set check.
                MessageBox.Show(E.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            //Lang
            this.Text = Languages.Translate("newdb", LANGUAGE);
            label1.Text = Languages.Translate("newdb_name", LANGUAGE);
            label2.Text = Languages.Translate("newdb_charset", LANGUAGE);
            label3.Text = Languages.Translate("newdb_collate", LANGUAGE);
            button1.Text = Languages.Translate("newdb_create_button", LANGUAGE);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.labelNameError.Text = "";
            // A name that is only whitespace counts as empty.
            if (this.textBoxDBName.Text.Trim().Length == 0)
            {
                this.labelNameError.Text = Languages.Translate("newdb_err_name", LANGUAGE);
                return;
            }
            // The typed text must exactly equal a listed entry, and string Equals is
            // case-sensitive. So "UTF8" is rejected if the server lists "utf8".
            if (this.comboBoxCharacterSets.Items.Contains(this.comboBoxCharacterSets.Text) == false)
            {
                this.labelNameError.Text = Languages.Translate("newdb_err_charset", LANGUAGE);
                return;
            }
            if (this.comboBoxCollations.Items.Contains(this.comboBoxCollations.Text) == false)
            {
                this.labelNameError.Text = Languages.Translate("newdb_err_collate", LANGUAGE);
                return;
            }

            MySqlConnection MySQLConn = new MySqlConnection();
            try
            {
                MySQLConn = new MySqlConnection("Data Source=" + ServerNode.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + ServerNode.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema;User Id=" + ServerNode.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(ServerNode.Nodes["Connection-Options"].Nodes[3].Name));
                MySQLConn.Open();
                // Backticks in the name are doubled inside the quoted identifier, so a`b becomes
                // `a``b`. The character set and collation are inserted unquoted, after being
                // matched against the server's own lists above.
                MySqlCommand SQL_Command = new MySqlCommand("CREATE DATABASE `" + this.textBoxDBName.Text.Trim().Replace("`", "``") + "` DEFAULT CHARACTER SET " + this.comboBoxCharacterSets.Text + " COLLATE " + this.comboBoxCollations.Text + ";", MySQLConn);
                SQL_Command.ExecuteNonQuery();
                MySQLConn.Close();
                TreeNode node = new TreeNode();

                node.Text = textBoxDBName.Text.Trim();
                // The node gets the fixed Name "__database" with image 2. Its display Text holds
                // the actual database name.
                node.Name = "__database";
                node.ImageIndex = 2;
                // The placeholder child makes the new database node expandable like the others.
                node.Nodes.Add("...");

                // A Databases node holding only "..." loads the whole list, the new one too, when expanded.
                if (ServerNode.Nodes["Databases"].Nodes.Count != 1 || ServerNode.Nodes["Databases"].Nodes[0].Text != "...") { ServerNode.Nodes["Databases"].Nodes.Add(node); }
                // The dialog closes only after the database was created. On failure it stays open
                // with the input kept.
                this.Close();
            }
            catch (Exception E)
            {
                MessageBox.Show(E.Message, Languages.Translate("newdb_err_create", LANGUAGE));
            }
            finally
            {
                // This also closes the connection when the command threw.
                MySQLConn.Close();
            }
        }

        private void comboBoxCharacterSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the text was typed rather than picked, so no lookup is
            // made.
            if (this.comboBoxCharacterSets.SelectedItem != null)
            {
                MySqlConnection MySQLConn = new MySqlConnection();
                try
                {
                    MySQLConn = new MySqlConnection("Data Source=" + ServerNode.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + ServerNode.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema;User Id=" + ServerNode.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(ServerNode.Nodes["Connection-Options"].Nodes[3].Name));
                    MySQLConn.Open();
                    MySqlCommand SQL_Command = new MySqlCommand("SHOW CHARACTER SET WHERE charset=@charset;", MySQLConn);
                    SQL_Command.Parameters.AddWithValue("@charset", this.comboBoxCharacterSets.Text);
                    MySqlDataReader SQL_Reader = SQL_Command.ExecuteReader();
                    while (SQL_Reader.Read())
                    {
                        // Column 1 of SHOW CHARACTER SET is the description and column 2 is the
                        // default collation. At most one row matches the name.
                        this.labelCharsInfo.Text = SQL_Reader.GetValue(1).ToString();
                        // Filling in the default collation gives a value that passes the collation
                        // check in button1_Click.
                        this.comboBoxCollations.Text = SQL_Reader.GetValue(2).ToString();

                    }
                    SQL_Reader.Close();
                    MySQLConn.Close();
                }
                catch (Exception E)
                {
                    MessageBox.Show(E.Message, Languages.Translate("error_connection", LANGUAGE));
                }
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

        /// <summary>
        /// Builds and positions the controls and wires the button click and character-set selection
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewDataBaseForm));
            this.label1 = new Label();
            this.textBoxDBName = new TextBox();
            this.label2 = new Label();
            this.comboBoxCharacterSets = new ComboBox();
            this.label3 = new Label();
            this.comboBoxCollations = new ComboBox();
            this.button1 = new Button();
            this.labelCharsInfo = new Label();
            this.labelNameError = new Label();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(39, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa";
            // 
            // textBoxDBName
            // 
            this.textBoxDBName.Location = new Point(135, 18);
            this.textBoxDBName.Name = "textBoxDBName";
            this.textBoxDBName.Size = new Size(185, 20);
            this.textBoxDBName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(39, 60);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Zestaw znaków";
            // 
            // comboBoxCharacterSets
            // 
            this.comboBoxCharacterSets.FormattingEnabled = true;
            this.comboBoxCharacterSets.Location = new Point(135, 57);
            this.comboBoxCharacterSets.Name = "comboBoxCharacterSets";
            this.comboBoxCharacterSets.Size = new Size(185, 21);
            this.comboBoxCharacterSets.TabIndex = 3;
            this.comboBoxCharacterSets.SelectedIndexChanged += new EventHandler(this.comboBoxCharacterSets_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(39, 100);
            this.label3.Name = "label3";
            this.label3.Size = new Size(76, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Porównywanie";
            // 
            // comboBoxCollations
            // 
            this.comboBoxCollations.FormattingEnabled = true;
            this.comboBoxCollations.Location = new Point(135, 97);
            this.comboBoxCollations.Name = "comboBoxCollations";
            this.comboBoxCollations.Size = new Size(185, 21);
            this.comboBoxCollations.TabIndex = 6;
            // 
            // button1
            // 
            this.button1.Location = new Point(87, 124);
            this.button1.Name = "button1";
            this.button1.Size = new Size(185, 23);
            this.button1.TabIndex = 8;
            this.button1.Text = "Utwórz bazę danych";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // labelCharsInfo
            // 
            this.labelCharsInfo.AutoSize = true;
            this.labelCharsInfo.Location = new Point(132, 81);
            this.labelCharsInfo.Name = "labelCharsInfo";
            this.labelCharsInfo.Size = new Size(35, 13);
            this.labelCharsInfo.TabIndex = 9;
            this.labelCharsInfo.Text = "label4";
            // 
            // labelNameError
            // 
            this.labelNameError.AutoSize = true;
            this.labelNameError.ForeColor = Color.Red;
            this.labelNameError.Location = new Point(132, 41);
            this.labelNameError.Name = "labelNameError";
            this.labelNameError.Size = new Size(68, 13);
            this.labelNameError.TabIndex = 11;
            this.labelNameError.Text = "Podaj nazwę";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labelNameError);
            this.groupBox1.Controls.Add(this.labelCharsInfo);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.comboBoxCollations);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBoxCharacterSets);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxDBName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(359, 158);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // NewDataBaseForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(383, 182);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "NewDataBaseForm";
            this.Text = "Nowa baza danych";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
