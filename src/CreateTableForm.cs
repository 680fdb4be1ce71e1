/*
 * Builds a MySQL CREATE TABLE statement from a grid in which each row describes one column, shows
 * it in the SQL editor tab, and runs it on the server. The constructor builds a connection string
 * from the server node's children, fills the collation and engine lists from the server, and then
 * translates the captions. Each edit of the name, comment, engine, collation or grid calls
 * WriteTableToSQL, which rewrites the editor text from scratch. The create button rebuilds the
 * text, switches to the editor tab and runs whatever the editor holds, then resets the database
 * node's "__tables" children to a single "..." entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    public partial class CreateTableForm : Form
    {
        //language
        private string LANGUAGE="";

        /// <summary>
        /// Read once in the constructor: the Name of each of its first four child nodes is one
        /// argument for the connection string.
        /// </summary>
        TreeNode ServerNode = new TreeNode();
        /// <summary>
        /// After a successful create, only this node's child keyed "__tables" is touched.
        /// </summary>
        TreeNode DBNode = new TreeNode();

        /// <summary>
        /// Built once in the constructor and reused by every execution, so all statements go to the
        /// database passed in.
        /// </summary>
        private string connectionstring = "";

        public CreateTableForm(TreeNode dbnode, TreeNode servernode, string database, string language)
        {
            //language
            LANGUAGE = language;

            ServerNode = servernode;
            DBNode = dbnode;

            // Children 0 to 2 go in as they are and child 3 goes through
            // inc_Security.DecryptString, so their order under the server node must match the
            // parameter order of inc_additional.MYSQLConnectionString.
            connectionstring = inc_additional.MYSQLConnectionString(ServerNode.Nodes[0].Name, ServerNode.Nodes[1].Name, ServerNode.Nodes[2].Name, inc_Security.DecryptString(ServerNode.Nodes[3].Name), database);

            // Controls are null until this runs, so the grid seeding below must come after it.
            InitializeComponent();

            // Grid cells by index: 0 name, 1 type, 2 length, 3 Null, 4 key, 5 default, 6 AI, 7
            // collation, 8 comment. Row 0 is the grid's new-row entry, so it gets the same seed
            // values the RowsAdded and DefaultValuesNeeded handlers give later rows.
            dataGridViewTable.Rows[0].Cells[1].Value = "INT";
            dataGridViewTable.Rows[0].Cells[3].Value = true;
            dataGridViewTable.Rows[0].Cells[5].Value = "NULL";

            textBoxResult.Text = "";

            try
            {
                // One connection serves both queries and is closed at the end of the try.
                MySqlConnection Connection = new MySqlConnection(connectionstring);
                Connection.Open();

                // The first column of each SHOW COLLATION row is the collation name, such as
                // utf8mb4_general_ci.
                MySqlCommand MYSQLcommand = new MySqlCommand("SHOW COLLATION;", Connection);
                MySqlDataReader MYSQLreader = MYSQLcommand.ExecuteReader();

                // The table-level combo and the grid's collation column are cleared and then
                // filled with the same names, so both offer the same choices.
                comboBoxCollate.Items.Clear();
                ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[7]).Items.Clear();
                
                while (MYSQLreader.Read())
                {
                    comboBoxCollate.Items.Add(MYSQLreader.GetValue(0).ToString());
                    ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[7]).Items.Add(MYSQLreader.GetValue(0).ToString());
                }
                MYSQLreader.Close();

                MYSQLcommand = new MySqlCommand("SELECT engine FROM information_schema.engines;", Connection);
                MYSQLreader = MYSQLcommand.ExecuteReader();

                comboBoxEngine.Items.Clear();
                while (MYSQLreader.Read())
                {
                    comboBoxEngine.Items.Add(MYSQLreader.GetValue(0).ToString());
                }
                MYSQLreader.Close();

                Connection.Close();

            }
            catch (Exception e)
            {
                // On any failure the form still opens with the lists left empty. The combo boxes
                // use the default editable style, so a user can still type an engine or collation,
                // and WriteTableToSQL reads their Text.
                MessageBox.Show(e.Message, Languages.Translate("error_connection",LANGUAGE), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            textBoxTableName.Focus();


            //language
            this.Text = Languages.Translate("create_table", LANGUAGE);

            // These translations replace the captions that InitializeComponent set.
            tabPage1.Text = Languages.Translate("create_table_projecttab", LANGUAGE);  
            tabPage2.Text = Languages.Translate("create_table_sqledit", LANGUAGE);  

            label1.Text = Languages.Translate("create_table_project_name", LANGUAGE);
            label2.Text = Languages.Translate("create_table_project_comment", LANGUAGE);
            label3.Text = Languages.Translate("create_table_project_engine", LANGUAGE);
            label4.Text = Languages.Translate("create_table_project_collate", LANGUAGE);

            buttonCreate.Text = Languages.Translate("create_table_create_button", LANGUAGE);
            buttonCreateTableSQL.Text = Languages.Translate("create_table_create_button", LANGUAGE);

            this.ColumnField.HeaderText = Languages.Translate("create_table_dgv_field_name", LANGUAGE);
            this.ColumnType.HeaderText = Languages.Translate("create_table_dgv_type", LANGUAGE);
            this.ColumnLength.HeaderText = Languages.Translate("create_table_dgv_length", LANGUAGE);
            this.ColumnNull.HeaderText = Languages.Translate("create_table_dgv_null", LANGUAGE);
            this.ColumnKey.HeaderText = Languages.Translate("create_table_dgv_key", LANGUAGE);
            this.ColumnDefault.HeaderText = Languages.Translate("create_table_dgv_default", LANGUAGE);
            this.ColumnExtra.HeaderText = Languages.Translate("create_table_dgv_ai", LANGUAGE);
            this.ColumnCollate.HeaderText = Languages.Translate("create_table_dgv_collate", LANGUAGE);
            this.ColumnComment.HeaderText = Languages.Translate("create_table_dgv_comment", LANGUAGE);
        }

        
        /// <summary>
        /// Only the row at e.RowIndex, the first of any batch, is seeded; it receives INT, Null
        /// checked and default "NULL".
        /// </summary>
        private void dataGridViewTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            dataGridViewTable.Rows[e.RowIndex].Cells[1].Value = "INT";
            dataGridViewTable.Rows[e.RowIndex].Cells[3].Value = true;
            dataGridViewTable.Rows[e.RowIndex].Cells[5].Value = "NULL";
        }

        /// <summary>
        /// Runs when the user enters the new-row entry and gives it the same three values as the
        /// other seeding code.
        /// </summary>
        private void dataGridViewTable_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[1].Value = "INT";
            e.Row.Cells[3].Value = true;
            e.Row.Cells[5].Value = "NULL";
        }

        private void dataGridViewTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void textBoxTableName_TextChanged(object sender, EventArgs e)
        {
            WriteTableToSQL();
        }

        /// <summary>
        /// Runs the editor text exactly as it stands, so hand edits made after the last rebuild are
        /// executed too.
        /// </summary>
        private void buttonCreateTableSQL_Click(object sender, EventArgs e)
        {
            // The result box is reset to empty and black so that an earlier red error does not
            // stay on screen.
            textBoxResult.Text = "";
            textBoxResult.ForeColor = Color.Black;

            MySqlConnection Connection = null;
            try
            {

                Connection = new MySqlConnection(connectionstring);
                Connection.Open();

                MySqlCommand cmd = new MySqlCommand(richTextBoxSQL.Text, Connection);
                cmd.ExecuteNonQuery();

                Connection.Close();

                textBoxResult.Text = Languages.Translate("create_table_create_success", LANGUAGE);
                
                //dodanie tabeli do drzewa
                bool wasExpanded = DBNode.Nodes["__tables"].IsExpanded;
                // The expanded state is saved before the collapse, and the node is expanded again
                // only if it was open. A child keyed "__tables" must exist under DBNode.
                DBNode.Nodes["__tables"].Collapse();
                DBNode.Nodes["__tables"].Nodes.Clear();
                DBNode.Nodes["__tables"].Nodes.Add("...");
                if (wasExpanded)
                    DBNode.Nodes["__tables"].Expand();


            }
            catch (Exception ex)
            {
                // The server's error text is shown in red, and the editor text is kept for
                // correction.
                textBoxResult.Text = ex.Message;
                textBoxResult.ForeColor = Color.Red;
            }
            finally
            {
                // Also runs after the success path, where the connection is already closed;
                // closing a closed connection does nothing.
                if (Connection != null) Connection.Close();
            }

            

            
        }

        private void textBoxTableComment_TextChanged(object sender, EventArgs e)
        {
            WriteTableToSQL();
        }

        private void comboBoxEngine_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteTableToSQL();
        }

        private void comboBoxCollate_SelectedIndexChanged(object sender, EventArgs e)
        {
            WriteTableToSQL();
        }

        /// <summary>
        /// Rebuilds the whole statement from the grid and header controls and discards whatever the
        /// editor held. The loops stop at Rows.Count - 1 so the new-row entry is never read.
        /// </summary>
        private void WriteTableToSQL()
        {

            // When only the new-row entry exists and it has no name, the method returns before
            // clearing, so the editor keeps its previous text.
            if (dataGridViewTable.Rows.Count < 1 || (dataGridViewTable.Rows.Count==1 && dataGridViewTable.Rows[0].Cells[0].Value == null))
                return;

            string indexpri="";
            string indexuni="";
            string indexind="";

            richTextBoxSQL.Text = "";
            // A backtick inside the name is doubled so the name stays one quoted identifier: a`b
            // becomes `a``b`.
            richTextBoxSQL.AppendText("CREATE TABLE IF NOT EXISTS `"+textBoxTableName.Text.Trim().Replace("`", "``")+"`\n");
            richTextBoxSQL.AppendText("(\n");

            // The last named row, after which no column takes a comma.
            int lastnamed = -1;
            // Example: names in rows 0 and 2 with row 1 blank give lastnamed = 2, so row 0 ends
            // with a comma and row 2 does not.
            for (int i = 0; i < dataGridViewTable.Rows.Count - 1; i++)
                if (dataGridViewTable.Rows[i].Cells[0].Value != null && dataGridViewTable.Rows[i].Cells[0].Value.ToString() != "")
                    lastnamed = i;

            // A row with an empty name is skipped whole, and the rest of its cells are ignored.
            for (int i = 0; i < dataGridViewTable.Rows.Count - 1; i++)
            {
                string name = "";
                if (dataGridViewTable.Rows[i].Cells[0].Value != null)
                    name = dataGridViewTable.Rows[i].Cells[0].Value.ToString();

                string type = "";
                if (dataGridViewTable.Rows[i].Cells[1].Value != null)
                    type = dataGridViewTable.Rows[i].Cells[1].Value.ToString();

                string length = "";
                if (dataGridViewTable.Rows[i].Cells[2].Value != null)
                    length = dataGridViewTable.Rows[i].Cells[2].Value.ToString();

                // An empty Null cell counts as nullable and an empty AI cell as off; a cell that
                // has a value is cast directly to bool.
                bool nullable = true;
                if (dataGridViewTable.Rows[i].Cells[3].Value != null)
                    nullable = (bool)dataGridViewTable.Rows[i].Cells[3].Value;

                string key = "";
                if (dataGridViewTable.Rows[i].Cells[4].Value != null)
                    key = dataGridViewTable.Rows[i].Cells[4].Value.ToString();

                string defaults = "";
                if (dataGridViewTable.Rows[i].Cells[5].Value != null)
                    defaults = dataGridViewTable.Rows[i].Cells[5].Value.ToString();

                bool extra = false;
                if (dataGridViewTable.Rows[i].Cells[6].Value != null)
                    extra = (bool)dataGridViewTable.Rows[i].Cells[6].Value;

                string collate = "";
                if (dataGridViewTable.Rows[i].Cells[7].Value != null)
                    collate = dataGridViewTable.Rows[i].Cells[7].Value.ToString();

                string comment = "";
                if (dataGridViewTable.Rows[i].Cells[8].Value != null)
                    comment = dataGridViewTable.Rows[i].Cells[8].Value.ToString();

                if (name != "")
                {
                    richTextBoxSQL.AppendText("  `" + name.Replace("`", "``") + "`");
                    richTextBoxSQL.AppendText(" " + type);
                    // The trimmed length text goes in as typed, so VARCHAR with 255 gives VARCHAR
                    // ( 255 ), and an ENUM gets its list from here.
                    if (length.Trim().Length > 0)
                        richTextBoxSQL.AppendText(" ( " + length.Trim() + " )");

                    if (collate.Length > 0)
                    {
                        // The character set is the collation name up to its first underscore, so
                        // utf8mb4_general_ci gives utf8mb4. A name with no underscore, such as
                        // binary, is used whole.
                        string charset = collate.Trim();
                        if (charset.IndexOf('_') >= 0)
                            charset = charset.Substring(0, charset.IndexOf('_'));
                        richTextBoxSQL.AppendText(" CHARACTER SET " + charset + " COLLATE " + collate.Trim());
                    }
 
                    if (nullable == false)
                        richTextBoxSQL.AppendText(" NOT");
                    richTextBoxSQL.AppendText(" NULL ");

                    // An auto-increment column gets no DEFAULT clause, nor does a NOT NULL column
                    // whose default is empty or the text NULL. Every other column gets one, and an
                    // empty default or the literal text NULL both become DEFAULT NULL.
                    if (extra)
                        richTextBoxSQL.AppendText(" AUTO_INCREMENT ");
                    else if (nullable || (defaults.Trim().Length > 0 && defaults.Trim() != "NULL"))
                    {
                        richTextBoxSQL.AppendText(" DEFAULT");
                        // Backslashes are doubled first and single quotes second, so it's\x
                        // becomes 'it''s\\x'. A nullable column with an empty default gets DEFAULT
                        // NULL; a NOT NULL column with default 0 gets DEFAULT '0'.
                        if (defaults.Trim().Length == 0 || defaults.Trim() == "NULL")
                            richTextBoxSQL.AppendText(" NULL ");
                        else
                            richTextBoxSQL.AppendText(" '" + defaults.Trim().Replace("\\", "\\\\").Replace("'", "''") + "' ");
                    }

                    // Column comments use the same escaping as defaults.
                    if (comment.Trim().Length > 0)
                        richTextBoxSQL.AppendText(" COMMENT '" + comment.Trim().Replace("\\", "\\\\").Replace("'", "''") + "' ");


                    // Names are collected per key type with a trailing comma. Several rows that
                    // share a type form one composite clause, so id and code both marked PRI give
                    // PRIMARY KEY(`id`,`code`), and likewise for UNIQUE and INDEX.
                    if (key.Trim().Length > 0)
                    {
                        if (key.Trim() == "PRI")
                        {
                            indexpri = indexpri + "`"+name.Trim().Replace("`", "``") + "`,";
                        }
                        if (key.Trim() == "UNI")
                        {
                            indexuni = indexuni + "`" + name.Trim().Replace("`", "``") + "`,";
                        }
                        if (key.Trim() == "IND")
                        {
                            indexind = indexind + "`" + name.Trim().Replace("`", "``") + "`,";
                        }
                    }
                    
                    // Every named column but the last named one ends with a comma, so unnamed
                    // rows after it leave none behind. The key clauses below start with their own
                    // comma, so they attach after the last column.
                    if (i < lastnamed)
                        richTextBoxSQL.AppendText(",");
                    richTextBoxSQL.AppendText("\n");
                }
                   
            }

            // The trailing comma is removed first. Each clause opens with its own comma so it
            // follows the last column line.
            if (indexpri.Length > 0)
            {
                indexpri = indexpri.Remove(indexpri.Length - 1);
                richTextBoxSQL.AppendText(",PRIMARY KEY(" + indexpri + ")\n");
            }
            if (indexuni.Length > 0)
            {
                indexuni = indexuni.Remove(indexuni.Length - 1);
                richTextBoxSQL.AppendText(",UNIQUE(" + indexuni + ")\n");
            }
            if (indexind.Length > 0)
            {
                indexind = indexind.Remove(indexind.Length - 1);
                richTextBoxSQL.AppendText(",INDEX(" + indexind + ")\n");
            }

            richTextBoxSQL.AppendText(")");
            // Uses the combo's Text, so a typed engine name counts as well; a blank engine leaves
            // the clause out.
            if (comboBoxEngine.Text.Trim().Length > 0)
                richTextBoxSQL.AppendText(" ENGINE = " + comboBoxEngine.Text.Trim());

            // The table character set comes from the collation prefix, the same way as for
            // columns.
            if (comboBoxCollate.Text.Trim().Length > 0)
            {
                string tablecharset = comboBoxCollate.Text.Trim();
                if (tablecharset.IndexOf('_') >= 0)
                    tablecharset = tablecharset.Substring(0, tablecharset.IndexOf('_'));
                richTextBoxSQL.AppendText(" CHARACTER SET " + tablecharset + " COLLATE " + comboBoxCollate.Text.Trim());
            }

            // The table comment is escaped the same way as column comments.
            if (textBoxTableComment.Text.Trim().Length > 0)
                richTextBoxSQL.AppendText(" COMMENT = '" + textBoxTableComment.Text.Trim().Replace("\\", "\\\\").Replace("'", "''") + "'");
            richTextBoxSQL.AppendText(";");
        }

        /// <summary>
        /// The rebuild comes first so the executed text matches the grid. Tab 1 is the SQL editor,
        /// where the result box shows the outcome.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            WriteTableToSQL();
            tabControl1.SelectTab(1);
            buttonCreateTableSQL_Click(sender, e);
        }

        /// <summary>
        /// Fires before the pressed key takes effect, so the text shows only the values committed
        /// before this key.
        /// </summary>
        private void dataGridViewTable_KeyDown(object sender, KeyEventArgs e)
        {
            WriteTableToSQL();
        }

        private void dataGridViewTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Runs before the check box changes below, so those changes reach the editor only at
            // the next rebuild.
            WriteTableToSQL();
 
            //Null mozna dac, tylko jak cos nie jest typu kluczem
            if(e.ColumnIndex==3 && dataGridViewTable.Rows[e.RowIndex].Cells[6].Value!=null && (bool)dataGridViewTable.Rows[e.RowIndex].Cells[6].Value==true)//jak extira zaznaczona
                dataGridViewTable.Rows[e.RowIndex].Cells[6].Value = false;
            

            //extira mozna dac, tylko jak cos nie jest typu null, tylko 1 ai+primary
            if (e.ColumnIndex == 6) 
            {
                // Clicking AI forces NOT NULL, clears the default and marks the column PRI. It
                // also unchecks AI on every other row, so at most one column per table has AI set
                // through this handler.
                if (dataGridViewTable.Rows[e.RowIndex].Cells[3].Value != null && (bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value == true)//jak Null zaznaczona
                    dataGridViewTable.Rows[e.RowIndex].Cells[3].Value = false;

                // Every row, the new-row entry included, has AI set to false except the clicked
                // row.
                for (int i = 0; i < dataGridViewTable.Rows.Count ; i++)
                {
                    if(i!=e.RowIndex)
                        dataGridViewTable.Rows[i].Cells[6].Value = false;
                }
                dataGridViewTable.Rows[e.RowIndex].Cells[5].Value = "";//domyslne puste
                // Setting PRI puts this column into the PRIMARY KEY clause that WriteTableToSQL
                // builds.
                dataGridViewTable.Rows[e.RowIndex].Cells[4].Value = "PRI";//primary key
            }
            
        }

    }
}
