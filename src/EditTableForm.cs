/*
 * Shows one MySQL table's properties and column definitions and turns each edit into an immediate
 * ALTER TABLE, each sent over a fresh connection. The constructor reads collations, engines, the
 * table's row in information_schema.tables and its columns, fills the grid row by row in ordinal
 * order, and builds three lists parallel to the rows. The handlers read a row's cells and those
 * lists to rebuild a full column definition, because MySQL's CHANGE replaces the whole column.
 * formloaded stays false while cells are filled, so value-change events raised by loading send
 * nothing; adding or dropping a column clears and reloads everything the same way. oldname is the
 * table name that every ALTER uses, and server errors are caught and shown in the status box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    public partial class EditTableForm : Form
    {
        /// <summary>
        /// False until the constructor has filled the grid, and false again while a reload rebuilds
        /// it. CellValueChanged and CellContentClick return at once while it is false, so setting
        /// cells from data sends no ALTER.
        /// </summary>
        bool formloaded = false;
        /// <summary>
        /// Tree nodes passed in by the caller. The server node's first four children carry the
        /// connection values in their Name, and the database node's "__tables" child is reset after
        /// a table rename.
        /// </summary>
        TreeNode ServerNode = new TreeNode();
        TreeNode TableNode = new TreeNode();
        TreeNode DBNode = new TreeNode();
        /// <summary>
        /// Built once in the constructor from the server node and the database name. Each handler
        /// opens a new MySqlConnection with it and closes it in finally.
        /// </summary>
        string connectionstring = "";
        string DataBase = "";
        /// <summary>
        /// Set to true by CellContentClick once it has built a Null or AI statement; while it is
        /// true, CellValueChanged leaves the status text and colour alone. It goes back to false
        /// only at the start of the next content click.
        /// </summary>
        bool cellcontent_clicked = false;
        /// <summary>
        /// Language code passed to every Languages.Translate call for headers, labels, status
        /// messages and the translated no-key item of the key column.
        /// </summary>
        string LANGUAGE;
        /// <summary>
        /// COLnames and COLkey run parallel to the grid rows, by row index. They hold the column
        /// name and key kind as last read from or accepted by the server, because the grid cell
        /// already shows the edited value when handlers run. COLattributes holds, as read, what
        /// the column's definition has beyond the grid's cells: UNSIGNED or ZEROFILL after the
        /// length in COLUMN_TYPE, and an ON UPDATE from EXTRA; every CHANGE repeats it after the
        /// length.
        /// </summary>
        ArrayList COLnames = new ArrayList();
        /// <summary>
        /// Holds "PRI", "UNI", "IND" or the translated no-key text, that is, the key combo's own
        /// items. It never holds the server's MUL, which the load maps to IND.
        /// </summary>
        ArrayList COLkey = new ArrayList();
        /// <summary>
        /// Example: COLUMN_TYPE int(10) unsigned with an empty EXTRA is stored as " unsigned ", the
        /// text after the last ')' plus a space. Each CHANGE appends it right after the length.
        /// </summary>
        ArrayList COLattributes = new ArrayList();
        /// <summary>
        /// Set just before the AI handler writes PRI into a key cell. The CellValueChanged raised
        /// by that write skips its key branch and then clears the flag.
        /// </summary>
        bool AIchanging = false;

        /// <summary>
        /// Table name as the server currently has it. It starts from the tree node, changes only
        /// after a successful rename, and is used by every ALTER and every column reload, so typing
        /// in the name box does not redirect other statements.
        /// </summary>
        string oldname = "";

        /// <summary>
        /// Builds the connection string, translates the UI, then loads collations, engines, table
        /// properties and columns over one connection. Each stage has its own try, so a failing
        /// query disables only its own controls and the later stages still run.
        /// </summary>
        public EditTableForm(TreeNode tablenode, TreeNode dbnode, TreeNode servernode, string database, string language)
        {
            LANGUAGE = language;
            ServerNode = servernode;
            TableNode = tablenode;
            DBNode = dbnode;
            DataBase = database;
            // The fourth child's name goes through inc_Security.DecryptString before use; the
            // other three and the database name are passed as they are.
            connectionstring = inc_additional.MYSQLConnectionString(ServerNode.Nodes[0].Name, ServerNode.Nodes[1].Name, ServerNode.Nodes[2].Name, inc_Security.DecryptString(ServerNode.Nodes[3].Name), database);

            // Must run before any control is touched below, because the designer code creates the
            // controls here.
            InitializeComponent();

            // Both the name box and oldname start from the tree node's text, which the columns
            // query then uses as its @table.
            textBoxTableName.Text = tablenode.Text;
            oldname = textBoxTableName.Text;
            textBoxStatus.Text = "";

            // Headers are replaced by index, so these indexes must match the designer's order: 0
            // name, 1 type, 2 length, 3 null, 4 key, 5 default, 6 AI, 7 collation, 8 comment.
            // Every handler below switches on the same indexes.
            dataGridViewTable.Columns[0].HeaderText = Languages.Translate("edittable_dgv_field_name", LANGUAGE);
            dataGridViewTable.Columns[1].HeaderText = Languages.Translate("edittable_dgv_type", LANGUAGE);
            dataGridViewTable.Columns[2].HeaderText = Languages.Translate("edittable_dgv_length", LANGUAGE);
            dataGridViewTable.Columns[3].HeaderText = Languages.Translate("edittable_dgv_null", LANGUAGE);
            dataGridViewTable.Columns[4].HeaderText = Languages.Translate("edittable_dgv_key", LANGUAGE);
            dataGridViewTable.Columns[5].HeaderText = Languages.Translate("edittable_dgv_default", LANGUAGE);
            dataGridViewTable.Columns[6].HeaderText = Languages.Translate("edittable_dgv_ai", LANGUAGE);
            dataGridViewTable.Columns[7].HeaderText = Languages.Translate("edittable_dgv_collate", LANGUAGE);
            dataGridViewTable.Columns[8].HeaderText = Languages.Translate("edittable_dgv_comment", LANGUAGE);

            this.Text = Languages.Translate("edittable", LANGUAGE);
            label1.Text = Languages.Translate("edittable_name", LANGUAGE);
            label2.Text = Languages.Translate("edittable_comment", LANGUAGE);
            label3.Text = Languages.Translate("edittable_engine", LANGUAGE);
            label4.Text = Languages.Translate("edittable_collate", LANGUAGE);
            label5.Text = Languages.Translate("edittable_created", LANGUAGE);
            buttonAddNewColumn.Text = Languages.Translate("edittable_addcol_button", LANGUAGE);
            buttonSaveCollate.Text = Languages.Translate("edittable_save", LANGUAGE);
            buttonSaveComment.Text = Languages.Translate("edittable_save", LANGUAGE);
            buttonSaveEngine.Text = Languages.Translate("edittable_save", LANGUAGE);
            buttonSaveName.Text = Languages.Translate("edittable_save", LANGUAGE);


            ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[4]).Items.Clear();
            ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[4]).Items.AddRange("<" + Languages.Translate("edittable_nokey", LANGUAGE) + ">", "PRI", "UNI", "IND");
            // The key column's no-key item was rebuilt just above from the translation. The load
            // loops and the key handler build the same "<...>" string and compare against it, so
            // all of them must stay in step.
            MySqlConnection Con;
            MySqlCommand mySelectQuery;
            MySqlDataReader myReader;
            int i;
            // If opening the connection throws, all loading is skipped and the grid stays empty,
            // but formloaded is still set to true at the end.
            try
            {
                Con = new MySqlConnection(connectionstring);
                Con.Open();

                try
                {
                    // The first field of SHOW COLLATION is the collation name. Each name goes both
                    // into the table-level combo and into the grid's collation column, so a
                    // column's collation read later matches an item.
                    mySelectQuery = new MySqlCommand("SHOW COLLATION;", Con);
                    myReader = mySelectQuery.ExecuteReader();
                    comboBoxCollate.Items.Clear();
                    ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[7]).Items.Clear();
                    while (myReader.Read())
                    {
                        comboBoxCollate.Items.Add(myReader.GetValue(0).ToString());
                        ((DataGridViewComboBoxColumn)dataGridViewTable.Columns[7]).Items.Add(myReader.GetValue(0).ToString());
                    }
                    myReader.Close();
                }
                catch (Exception er)
                {
                    // A failed collation query shows the server message and disables the table
                    // collation combo.
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;
                    comboBoxCollate.Enabled = false;
                }


                try
                {
                    // Engine names from information_schema.engines fill the engine combo. If this
                    // query fails, the combo and its save button are both disabled.
                    mySelectQuery = new MySqlCommand("SELECT engine FROM information_schema.engines;", Con);
                    myReader = mySelectQuery.ExecuteReader();
                    comboBoxEngine.Items.Clear();
                    while (myReader.Read())
                    {
                        comboBoxEngine.Items.Add(myReader.GetValue(0).ToString());
                    }
                    myReader.Close();
                }
                catch (Exception er)
                {
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;
                    comboBoxEngine.Enabled = false;
                    buttonSaveEngine.Enabled = false;
                }

                //LOAD TABLE PROPER
                try
                {
                    // Reads the engine, collation, comment and creation time of this table in this
                    // schema, with both names passed as parameters. If no row matches, the
                    // controls keep their empty designer state.
                    mySelectQuery = new MySqlCommand("select ENGINE,TABLE_COLLATION,TABLE_COMMENT,CREATE_TIME " +
                    " from information_schema.tables where table_name=@table and table_schema=@schema;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", textBoxTableName.Text);
                    mySelectQuery.Parameters.AddWithValue("@schema", database);
                    myReader = mySelectQuery.ExecuteReader();

                    // A single row is expected; if there were several, the last one would set the
                    // controls.
                    while (myReader.Read())
                    {
                        comboBoxEngine.Text = myReader.GetValue(0).ToString();
                        comboBoxCollate.Text = myReader.GetValue(1).ToString();
                        textBoxTableComment.Text = myReader.GetValue(2).ToString();
                        textBoxCREATE_TIME.Text = myReader.GetValue(3).ToString();
                    }
                    myReader.Close();
                }
                catch (Exception er)
                {
                    // On failure the property controls are disabled, while the name box and the
                    // column grid stay usable.
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;
                    comboBoxEngine.Enabled = false;
                    comboBoxCollate.Enabled = false;
                    textBoxTableComment.Enabled = false;
                    textBoxCREATE_TIME.Enabled = false;
                }

                //wczytanie pól

                try
                {
                    // Counts the columns first so the grid can get that many empty rows, which the
                    // next query then fills by index.
                    mySelectQuery = new MySqlCommand("select count(*) from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", database);
                    myReader = mySelectQuery.ExecuteReader();
                    myReader.Read();
                    // Rows.Add(count) creates all the empty rows in one call. Row i later holds
                    // the column with ordinal position i+1.
                    dataGridViewTable.Rows.Add(Convert.ToInt16(myReader.GetValue(0)));
                    myReader.Close();
                }
                catch (Exception er)
                {
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;

                }
                i = 0;
                try
                {
                    // A decimal's length is its precision and scale, e.g. 10,2, and an ENUM's or
                    // SET's its list of values, e.g. 'S','M', so that a CHANGE of the column keeps
                    // them.
                    mySelectQuery = new MySqlCommand("select TABLE_NAME,COLUMN_NAME,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,IF(DATA_TYPE IN ('enum','set'),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+2,CHAR_LENGTH(COLUMN_TYPE)-CHAR_LENGTH(DATA_TYPE)-2),IFNULL(CHARACTER_MAXIMUM_LENGTH,IF(DATA_TYPE='decimal',CONCAT(NUMERIC_PRECISION,',',NUMERIC_SCALE),NULL))),COLLATION_NAME,COLUMN_KEY,EXTRA,COLUMN_COMMENT," +
                        "CONCAT(IF(COLUMN_TYPE LIKE '%)%',SUBSTRING_INDEX(COLUMN_TYPE,')',-1),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+1)),' ',SUBSTRING(EXTRA,LOCATE('on update',EXTRA)))" +
                        " from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    // Field 5 strips the type name and its parentheses. For enum('S','M'), which
                    // is 13 characters long, SUBSTRING starts at 4+2=6 and takes 13-4-2=7
                    // characters. Field 10 is the text after the last ')' (or after the type name
                    // if there is none), a space, then EXTRA from 'on update' on. LOCATE gives 0
                    // when that text is absent, and SUBSTRING from 0 is empty.
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", database);
                    myReader = mySelectQuery.ExecuteReader();

                    // Fields read by index: 1 name, 2 default, 3 IS_NULLABLE, 4 DATA_TYPE, 5
                    // length, 6 collation, 7 COLUMN_KEY, 8 EXTRA, 9 comment, 10 attributes. Field
                    // 0, the table name, is not read.
                    while (myReader.Read())
                    {
                        //kolumna nazwa pola
                        dataGridViewTable.Rows[i].Cells[0].Value = myReader.GetValue(1).ToString();
                        //kolumna typ danych
                        dataGridViewTable.Rows[i].Cells[1].Value = myReader.GetValue(4).ToString().ToUpper();
                        //kolumna długość danych
                        dataGridViewTable.Rows[i].Cells[2].Value = myReader.GetValue(5).ToString();
                        //kolumna null
                        if (myReader.GetValue(3).ToString() == "YES")
                        {
                            // The Null checkbox is ticked only when IS_NULLABLE is exactly "YES".
                            dataGridViewTable.Rows[i].Cells[3].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[3].Value = false;
                        }
                        //kolumna indeks
                        dataGridViewTable.Rows[i].Cells[4].Value = "<" + Languages.Translate("edittable_nokey", LANGUAGE) + ">";
                        // COLUMN_KEY is mapped onto the key combo's items: PRI and UNI stay as
                        // they are, MUL shows as IND, and any other value keeps the no-key text
                        // set just above.
                        if (myReader.GetValue(7).ToString().ToUpper() == "PRI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "PRI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "UNI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "UNI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "MUL")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "IND";
                        }

                        //kolumna domyślnie
                        dataGridViewTable.Rows[i].Cells[5].Value = myReader.GetValue(2).ToString();
                        //autoincrement
                        if (myReader.GetValue(8).ToString().ToLower() == "auto_increment")
                        {
                            // AI is ticked only when EXTRA is exactly auto_increment, in any case.
                            // An EXTRA with more text, such as an on update clause, leaves it
                            // clear.
                            dataGridViewTable.Rows[i].Cells[6].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[6].Value = false;
                        }

                        //altercollate
                        dataGridViewTable.Rows[i].Cells[7].Value = myReader.GetValue(6).ToString();
                        //komentarz
                        dataGridViewTable.Rows[i].Cells[8].Value = myReader.GetValue(9).ToString();

                        // The three lists are appended in row order, so index i in each matches
                        // grid row i. The key entry is copied from the cell after mapping, not
                        // from COLUMN_KEY.
                        COLnames.Add(myReader.GetValue(1).ToString());
                        COLkey.Add(dataGridViewTable.Rows[i].Cells[4].Value.ToString());
                        COLattributes.Add(myReader.GetValue(10).ToString());
                        i++;
                    }

                    myReader.Close();
                }
                catch (Exception er)
                {
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;

                }


                // Each stage closed its reader before the next query ran on this connection,
                // because a MySqlConnection allows only one open reader at a time.
                Con.Close();
            }
            catch (Exception er)
            {
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                textBoxStatus.ForeColor = Color.Red;
            }

            // formloaded becomes true only here, after every cell is set, so no value-change event
            // from loading reaches the server.
            textBoxTableName.Focus();
            formloaded = true;
        }

        /// <summary>
        /// Doubles every backtick so a name can sit between backticks in SQL; for example, a`b
        /// becomes a``b. A null name gives an empty string, which leaves `` in the statement.
        /// </summary>
        private static string EscapeName(object name)
        {
            if (name == null) return "";
            return name.ToString().Replace("`", "``");
        }

        /// <summary>
        /// CHANGE redefines the whole column, so each one repeats what the row shows: NULL or NOT
        /// NULL, the default, auto-increment, the comment and the collation. The part that the
        /// edited cell (own) sets itself (3 Null, 5 default, 7 collation, 8 comment) is left to
        /// the caller; auto-increment (6) takes only the comment. A default as the server lists it
        /// ('text' or an expression such as current_timestamp()) is sent as it is, other text as a
        /// quoted string; an empty or NULL one adds no clause, which leaves a nullable column's
        /// default NULL.
        /// </summary>
        private string ColumnAttributes(int row, int own)
        {
            // own is a grid column index. Values other than 3, 5, 6, 7 and 8, such as 0, 1 and 2,
            // skip nothing.
            DataGridViewRow r = dataGridViewTable.Rows[row];
            string sql = "";
            // The default is trimmed once here. Both an empty cell and the literal text NULL add
            // no DEFAULT clause further down.
            string def = r.Cells[5].Value == null ? "" : r.Cells[5].Value.ToString().Trim();
            // A null Null cell counts as unticked and gives NOT NULL.
            if (own != 3 && own != 6) sql = sql + (r.Cells[3].Value != null && (bool)r.Cells[3].Value ? " NULL" : " NOT NULL");
            // Example: abc becomes DEFAULT 'abc', while 'abc' is sent unchanged, and
            // current_timestamp() ends with ')' so it is also sent unchanged.
            if (own != 5 && own != 6 && def.Length > 0 && def != "NULL") sql = sql + " DEFAULT " + (def.StartsWith("'") || def.EndsWith(")") ? def : "'" + MySqlHelper.EscapeString(def) + "'");
            // A null AI cell counts as unticked, so no AUTO_INCREMENT is added.
            if (own != 6 && r.Cells[6].Value != null && (bool)r.Cells[6].Value) sql = sql + " AUTO_INCREMENT";
            if (own != 8 && r.Cells[8].Value != null && r.Cells[8].Value.ToString().Trim().Length > 0) sql = sql + " COMMENT '" + MySqlHelper.EscapeString(r.Cells[8].Value.ToString().Trim()) + "'";
            // Clauses always come in this order: NULL, DEFAULT, AUTO_INCREMENT, COMMENT, COLLATE.
            // Example with own 2, Null ticked, default 5, AI clear, comment id and collation
            // utf8mb4_bin: " NULL DEFAULT '5' COMMENT 'id' COLLATE `utf8mb4_bin`".
            if (own != 6 && own != 7 && r.Cells[7].Value != null && r.Cells[7].Value.ToString().Trim().Length > 0) sql = sql + " COLLATE `" + EscapeName(r.Cells[7].Value.ToString().Trim()) + "`";
            return sql;
        }

        private void textBoxTableName_TextChanged(object sender, EventArgs e)
        {
            if (!formloaded) return;
        }

        /// <summary>
        /// Renames the table from oldname to the trimmed box text. oldname moves only after the
        /// server accepts the rename, so on failure the box gets the old name back and later
        /// statements still target the existing table.
        /// </summary>
        private void buttonSaveName_Click(object sender, EventArgs e)
        {

            textBoxStatus.Text = "";
            textBoxStatus.ForeColor = Color.Black;
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                mySelectQuery = new MySqlCommand("ALTER TABLE `" + EscapeName(oldname) + "` RENAME `" + EscapeName(textBoxTableName.Text.Trim()) + "`;", Con);
                mySelectQuery.ExecuteNonQuery();

                Con.Close();
                oldname = textBoxTableName.Text.Trim();
                textBoxStatus.Text = Languages.Translate("edittable_info_name_success", LANGUAGE);

                // The database node's "__tables" child loses its entries and gets one "..." child
                // instead, so the tree no longer lists the old name. It is expanded again only if
                // it was open before.
                bool isExpanded = DBNode.Nodes["__tables"].IsExpanded;
                DBNode.Nodes["__tables"].Collapse();
                DBNode.Nodes["__tables"].Nodes.Clear();
                DBNode.Nodes["__tables"].Nodes.Add("...");
                if (isExpanded)
                {
                    DBNode.Nodes["__tables"].Expand();
                }

            }
            catch (Exception er)
            {
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                textBoxTableName.Text = oldname;
            }
            finally
            {
                if (Con != null) Con.Close();
            }
        }




        /// <summary>
        /// Sets the table comment to the trimmed box text, escaped with MySqlHelper.EscapeString
        /// inside single quotes. An empty box sets an empty comment.
        /// </summary>
        private void buttonSaveComment_Click(object sender, EventArgs e)
        {

            textBoxStatus.Text = "";
            textBoxStatus.ForeColor = Color.Black;
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                mySelectQuery = new MySqlCommand("ALTER TABLE `" + EscapeName(oldname) + "` COMMENT = '" + MySqlHelper.EscapeString(textBoxTableComment.Text.Trim()) + "' ;", Con);
                mySelectQuery.ExecuteNonQuery();

                Con.Close();
                textBoxStatus.Text = Languages.Translate("edittable_info_comment_success", LANGUAGE);
            }
            catch (Exception er)
            {
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
            }
            finally
            {
                if (Con != null) Con.Close();
            }
        }

        /// <summary>
        /// Sends the combo text as a quoted string, such as ENGINE = 'InnoDB'. The combo accepts
        /// typed text, so a name that is not in the list still reaches the server, and its error is
        /// shown.
        /// </summary>
        private void buttonSaveEngine_Click(object sender, EventArgs e)
        {

            textBoxStatus.Text = "";
            textBoxStatus.ForeColor = Color.Black;
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                mySelectQuery = new MySqlCommand("ALTER TABLE `" + EscapeName(oldname) + "` ENGINE = '" + MySqlHelper.EscapeString(comboBoxEngine.Text.Trim()) + "' ;", Con);
                mySelectQuery.ExecuteNonQuery();

                Con.Close();
                textBoxStatus.Text = Languages.Translate("edittable_info_engine_success", LANGUAGE);
            }
            catch (Exception er)
            {
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
            }
            finally
            {
                if (Con != null) Con.Close();
            }
        }

        private void buttonSaveCollate_Click(object sender, EventArgs e)
        {

            textBoxStatus.Text = "";
            textBoxStatus.ForeColor = Color.Black;
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                // The character set is the collation name up to its first underscore, so
                // utf8mb4_general_ci gives CHARACTER SET `utf8mb4`. A name with no underscore
                // makes IndexOf return -1, Substring throws, and the catch shows the error before
                // anything is sent.
                mySelectQuery = new MySqlCommand("ALTER TABLE `" + EscapeName(oldname) + "` CHARACTER SET  `" + EscapeName(comboBoxCollate.Text.Trim().Substring(0, comboBoxCollate.Text.Trim().IndexOf('_'))) + "` COLLATE `" + EscapeName(comboBoxCollate.Text.Trim()) + "`;", Con);
                mySelectQuery.ExecuteNonQuery();

                Con.Close();
                textBoxStatus.Text = Languages.Translate("edittable_info_collate_success", LANGUAGE);
            }
            catch (Exception er)
            {
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
            }
            finally
            {
                if (Con != null) Con.Close();
            }
        }
        private void dataGridViewTable_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Handles the Null (3) and AI (6) checkboxes. It runs on the click, before the checkbox
        /// edit is committed, so the cell's Value still holds the state from before the click, and
        /// each branch sends the statement for the opposite state at once. CellValueChanged has no
        /// branch for these two columns.
        /// </summary>
        private void dataGridViewTable_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!formloaded) return;

            textBoxStatus.Text = "";
            // Cleared here so that only a click that reaches a Null or AI branch keeps
            // CellValueChanged from clearing the status afterwards.
            cellcontent_clicked = false;
            textBoxStatus.ForeColor = Color.Black;
            string sql;
            // MySQL CHANGE redefines the whole column, so the type and the length from the row and
            // COLattributes are repeated, and ColumnAttributes adds the rest; the old and new
            // names are the same COLnames entry, which keeps the column name.
            if (e.ColumnIndex == 3)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    // The length goes in parentheses: type VARCHAR with length 255 gives
                    // VARCHAR(255), and DECIMAL with 10,2 gives DECIMAL(10,2). An empty length
                    // cell sends the bare type.
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                // COLattributes follows the length, for example " unsigned ", and comes before any
                // NULL clause.
                sql = sql + COLattributes[e.RowIndex];
                // An old value of true means the column was nullable and is being switched to NOT
                // NULL; false means it becomes NULL. A null cell adds neither, and
                // ColumnAttributes with own 3 adds no NULL clause of its own, so at most one
                // appears.
                if (dataGridViewTable.Rows[e.RowIndex].Cells[3].Value != null)
                {
                    if ((bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value) { sql = sql + " NOT NULL"; }
                    if (!(bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value) { sql = sql + " NULL"; }
                }
                sql = sql + ColumnAttributes(e.RowIndex, 3);

                sql = sql + ";";
                cellcontent_clicked = true;

                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_null_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }
                dataGridViewTable.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Selected = true;
                dataGridViewTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }
            if (e.ColumnIndex == 6)
            {
                sql = "";
                if (dataGridViewTable.Rows[e.RowIndex].Cells[6].Value != null)
                {
                    // The cell still holds the old state (see above), so true here means
                    // auto-increment is being switched off. The NULL/NOT NULL choice follows the
                    // Null cell as it stands.
                    if ((bool)dataGridViewTable.Rows[e.RowIndex].Cells[6].Value)
                    {
                        // Switching off: the CHANGE simply leaves out AUTO_INCREMENT and keeps the
                        // column's key as it is.
                        sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                        if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                        {
                            sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                        }
                        sql = sql + COLattributes[e.RowIndex];
                        if (dataGridViewTable.Rows[e.RowIndex].Cells[3].Value != null)
                        {
                            if ((bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value) { sql = sql + " NULL"; }
                            if (!(bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value) { sql = sql + " NOT NULL"; }
                        }
                        sql = sql + ColumnAttributes(e.RowIndex, 6);

                    }
                    else
                    {
                        // Switching on: the type, length and COLattributes are repeated, then
                        // AUTO_INCREMENT, with PRIMARY KEY added unless COLkey already says PRI.
                        sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                        if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                        {
                            sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                        }
                        sql = sql + COLattributes[e.RowIndex];
                        // A column that already is the primary key only takes AUTO_INCREMENT.
                        sql = sql + (COLkey[e.RowIndex].ToString() == "PRI" ? " AUTO_INCREMENT" : " AUTO_INCREMENT PRIMARY KEY") + ColumnAttributes(e.RowIndex, 6);

                    }
                }
                sql = sql + ";";
                cellcontent_clicked = true;

                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_ai_success", LANGUAGE);
                    // After a successful switch-on, the key cell and COLkey are set to PRI to match
                    // the server. AIchanging stops CellValueChanged from sending a second ADD
                    // PRIMARY KEY for that change.
                    if (!(bool)dataGridViewTable.Rows[e.RowIndex].Cells[6].Value)
                    {
                        AIchanging = true;
                        COLkey[e.RowIndex] = "PRI";
                        dataGridViewTable.Rows[e.RowIndex].Cells[4].Value = "PRI";
                    }
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }
                dataGridViewTable.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Selected = true;
                dataGridViewTable.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            }

        }

        /// <summary>
        /// Handles committed edits of the text and combo columns. Name (0), type (1), length (2),
        /// default (5), collation (7) and comment (8) each send a CHANGE built from the whole row,
        /// and key (4) sends an ADD or DROP. A refused edit leaves the new value in the cell,
        /// except that a refused collation is emptied.
        /// </summary>
        private void dataGridViewTable_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!formloaded) return;
            // After a Null or AI click, the status that handler set is kept instead of being
            // cleared.
            if (!cellcontent_clicked) textBoxStatus.Text = "";
            if (!cellcontent_clicked) textBoxStatus.ForeColor = Color.Black;
            string sql;

            // Column rename: old name from COLnames, new name from the cell. COLnames takes the
            // cell value only once the server has accepted it.
            if (e.ColumnIndex == 0)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(dataGridViewTable.Rows[e.RowIndex].Cells[0].Value.ToString().Trim()) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                // own 0 matches no exclusion in ColumnAttributes, so the NULL, DEFAULT,
                // AUTO_INCREMENT, COMMENT and COLLATE clauses are all repeated from the row.
                sql = sql + ColumnAttributes(e.RowIndex, e.ColumnIndex) + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_name_success", LANGUAGE);
                    // Only now does COLnames follow the cell. After a refused rename, later
                    // statements for this row still use the name the server has.
                    COLnames[e.RowIndex] = dataGridViewTable.Rows[e.RowIndex].Cells[0].Value.ToString().Trim();
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }
            }
            // Sends the row with the new length; for example, VARCHAR with 50 becomes VARCHAR(50).
            // The server decides whether the length fits the type, and any error goes to the
            // status box.
            if (e.ColumnIndex == 2)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                sql = sql + ColumnAttributes(e.RowIndex, e.ColumnIndex) + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_length_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }

            }
            // An empty or blank default cell is sent as DEFAULT NULL, or as no default on a NOT
            // NULL column. Otherwise the value is always quoted as a string literal, so expressions
            // such as CURRENT_TIMESTAMP are sent as text.
            if (e.ColumnIndex == 5)
            {
                // Builds its own DEFAULT clause from the new cell, then ColumnAttributes with own
                // 5 adds the remaining clauses without a second DEFAULT.
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                if (dataGridViewTable.Rows[e.RowIndex].Cells[5].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[5].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + " DEFAULT '" + MySqlHelper.EscapeString(dataGridViewTable.Rows[e.RowIndex].Cells[5].Value.ToString().Trim()) + "'";
                }
                else if (dataGridViewTable.Rows[e.RowIndex].Cells[3].Value != null && (bool)dataGridViewTable.Rows[e.RowIndex].Cells[3].Value)
                {
                    sql = sql + " DEFAULT NULL";
                }
                sql = sql + ColumnAttributes(e.RowIndex, 5) + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_default_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }
            }
            if (e.ColumnIndex == 8)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                // ColumnAttributes with own 8 leaves the comment out, so the new comment is
                // appended after COLLATE. An emptied cell sends no COMMENT clause, so the
                // redefined column ends up with no comment.
                sql = sql + ColumnAttributes(e.RowIndex, 8);
                if (dataGridViewTable.Rows[e.RowIndex].Cells[8].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[8].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + " COMMENT '" + MySqlHelper.EscapeString(dataGridViewTable.Rows[e.RowIndex].Cells[8].Value.ToString().Trim()) + "'";
                }
                sql = sql + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_comment_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }

            }
            // The type cell holds only a name from the type list. The unchanged length cell is
            // added in parentheses, so switching INT to VARCHAR with an empty length sends VARCHAR
            // alone, and the server's answer goes to the status box.
            if (e.ColumnIndex == 1)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                sql = sql + ColumnAttributes(e.RowIndex, e.ColumnIndex) + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_type_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }

            }
            // Key changes use ADD or DROP rather than CHANGE. AIchanging is true only when the AI
            // handler itself wrote PRI after the server had already made the column the primary
            // key.
            if (e.ColumnIndex == 4 && !AIchanging)
            {

                sql = "ALTER TABLE `" + EscapeName(oldname) + "` ";
                if (dataGridViewTable.Rows[e.RowIndex].Cells[4].Value != null)
                {
                    if (dataGridViewTable.Rows[e.RowIndex].Cells[4].Value.ToString().Trim() == "PRI")
                    {
                        // The new key is added without removing the one recorded before, so going
                        // from UNI to PRI adds a primary key and keeps the unique index.
                        sql = sql + " ADD PRIMARY KEY(`" + EscapeName(COLnames[e.RowIndex]) + "`)";
                    }
                    if (dataGridViewTable.Rows[e.RowIndex].Cells[4].Value.ToString().Trim() == "UNI")
                    {
                        sql = sql + " ADD UNIQUE KEY(`" + EscapeName(COLnames[e.RowIndex]) + "`)";
                    }
                    if (dataGridViewTable.Rows[e.RowIndex].Cells[4].Value.ToString().Trim() == "IND")
                    {
                        sql = sql + " ADD INDEX(`" + EscapeName(COLnames[e.RowIndex]) + "`)";
                    }
                    // Choosing no key drops whatever COLkey last recorded: either the table's
                    // primary key, or the index named after the column, which is the name MySQL
                    // gives a single-column index by default.
                    if (dataGridViewTable.Rows[e.RowIndex].Cells[4].Value.ToString().Trim() == "<" + Languages.Translate("edittable_nokey", LANGUAGE) + ">")
                    {
                        if (COLkey[e.RowIndex].ToString() == "PRI")
                        {
                            sql = sql + " DROP PRIMARY KEY";
                        }
                        if (COLkey[e.RowIndex].ToString() == "UNI")
                        {
                            sql = sql + " DROP KEY `" + EscapeName(COLnames[e.RowIndex]) + "`";
                        }
                        if (COLkey[e.RowIndex].ToString() == "IND")
                        {
                            sql = sql + " DROP KEY `" + EscapeName(COLnames[e.RowIndex]) + "`";
                        }
                    }
                }

                sql = sql + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_key_success", LANGUAGE);
                    // COLkey follows the cell only on success, so the next drop targets the key
                    // the server really has.
                    COLkey[e.RowIndex] = dataGridViewTable.Rows[e.RowIndex].Cells[4].Value.ToString().Trim();
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                }
                finally
                {
                    if (Con != null) Con.Close();
                }
            }
            // Cleared on every event after the key branch, so the flag covers only the one
            // key-cell write from the AI handler.
            AIchanging = false;
            if (e.ColumnIndex == 7)
            {
                sql = "ALTER TABLE `" + EscapeName(oldname) + "` CHANGE `" + EscapeName(COLnames[e.RowIndex]) + "` `" + EscapeName(COLnames[e.RowIndex]) + "` " + dataGridViewTable.Rows[e.RowIndex].Cells[1].Value.ToString().Trim();
                if (dataGridViewTable.Rows[e.RowIndex].Cells[2].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + "(" + dataGridViewTable.Rows[e.RowIndex].Cells[2].Value.ToString().Trim() + ")";
                }
                sql = sql + COLattributes[e.RowIndex];
                // As for the table, the character set is the collation's prefix before the first
                // underscore: latin1_swedish_ci gives CHARACTER SET `latin1` COLLATE
                // `latin1_swedish_ci`. An emptied cell sends neither clause.
                if (dataGridViewTable.Rows[e.RowIndex].Cells[7].Value != null && dataGridViewTable.Rows[e.RowIndex].Cells[7].Value.ToString().Trim().Length > 0)
                {
                    sql = sql + " CHARACTER SET `" + EscapeName(dataGridViewTable.Rows[e.RowIndex].Cells[7].Value.ToString().Trim().Substring(0, dataGridViewTable.Rows[e.RowIndex].Cells[7].Value.ToString().Trim().IndexOf('_'))) + "` COLLATE `" + EscapeName(dataGridViewTable.Rows[e.RowIndex].Cells[7].Value.ToString().Trim()) + "`";
                }
                sql = sql + ColumnAttributes(e.RowIndex, 7) + ";";


                MySqlConnection Con = null;
                try
                {

                    Con = new MySqlConnection(connectionstring);
                    Con.Open();
                    MySqlCommand mySelectQuery;

                    mySelectQuery = new MySqlCommand(sql, Con);
                    mySelectQuery.ExecuteNonQuery();

                    Con.Close();
                    textBoxStatus.Text = Languages.Translate("edittable_info_collate_success", LANGUAGE);
                }
                catch (Exception er)
                {
                    textBoxStatus.ForeColor = Color.Red;
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    // Emptying the cell raises CellValueChanged for column 7 again, from inside
                    // this handler. With the cell now empty, that nested call sends a CHANGE with
                    // no collation clause, and the collation message set next is the status left
                    // at the end.
                    dataGridViewTable.Rows[e.RowIndex].Cells[7].Value = "";
                    textBoxStatus.Text = Languages.Translate("edittable_err_collate", LANGUAGE);
                }
                finally
                {
                    if (Con != null) Con.Close();
                }





            }
        }

        /// <summary>
        /// Opens the add-column dialog modally with COLnames and the language, and sends nothing
        /// unless the dialog reports closedByButton. The new column is always added as NULL, and
        /// the grid is then reloaded from the server so that the rows and all three lists follow
        /// the new column order.
        /// </summary>
        private void buttonAddNewColumn_Click(object sender, EventArgs e)
        {
            EditTable_AddNewColumnForm addColumnForm = new EditTable_AddNewColumnForm(COLnames, LANGUAGE);
            addColumnForm.ShowDialog();
            if (!addColumnForm.closedByButton) return;
            // A bare VARCHAR becomes VARCHAR(20); every other type is sent exactly as the dialog
            // returns it.
            if(addColumnForm.type.Trim() == "VARCHAR" ) {
                addColumnForm.type = addColumnForm.type.Trim() + "(20)";
            }
            string sql = "ALTER TABLE `" + EscapeName(oldname) + "` ADD `" + EscapeName(addColumnForm.name) + "` " + addColumnForm.type + " NULL ";
            // The translated "<...>" begin entry means FIRST. Any other position string is cut at
            // its first space, and the trimmed rest becomes the AFTER column; for example, "p
            // price" gives AFTER `price`.
            if (addColumnForm.position == "<" + Languages.Translate("editt_addc_begin", LANGUAGE) + ">") sql = sql + " FIRST;";
            else sql = sql + "AFTER `" + EscapeName(addColumnForm.position.Substring(addColumnForm.position.IndexOf(' ')).Trim()) + "`;";
  

            textBoxStatus.ForeColor = Color.Black;
            textBoxStatus.Text = "";
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                mySelectQuery = new MySqlCommand(sql, Con);
                mySelectQuery.ExecuteNonQuery();

                // The reload below runs on the same open connection, and only after the ADD has
                // succeeded.
                textBoxStatus.Text = Languages.Translate("edittable_info_addcol_success", LANGUAGE);

                //wczytanie pól

                try
                {


                    // The reload clears the lists and rows with formloaded false, so Rows.Clear
                    // and the refill send no ALTERs. If the reload throws, formloaded is set back
                    // in the catch, as the form's own load does.
                    COLnames.Clear();
                    COLkey.Clear();
                    COLattributes.Clear();

                    formloaded = false;

                    dataGridViewTable.Rows.Clear();


                    // Repeats the constructor's two queries with DataBase as the schema and
                    // oldname as the table, so the grid and the lists are rebuilt in ordinal
                    // order, including the new column.
                    mySelectQuery = new MySqlCommand("select count(*) from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", DataBase);
                    MySqlDataReader myReader = mySelectQuery.ExecuteReader();
                    myReader.Read();
                    dataGridViewTable.Rows.Add(Convert.ToInt16(myReader.GetValue(0)));
                    int i = 0;
                    myReader.Close();

                    mySelectQuery = new MySqlCommand("select TABLE_NAME,COLUMN_NAME,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,IF(DATA_TYPE IN ('enum','set'),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+2,CHAR_LENGTH(COLUMN_TYPE)-CHAR_LENGTH(DATA_TYPE)-2),IFNULL(CHARACTER_MAXIMUM_LENGTH,IF(DATA_TYPE='decimal',CONCAT(NUMERIC_PRECISION,',',NUMERIC_SCALE),NULL))),COLLATION_NAME,COLUMN_KEY,EXTRA,COLUMN_COMMENT," +
                       "CONCAT(IF(COLUMN_TYPE LIKE '%)%',SUBSTRING_INDEX(COLUMN_TYPE,')',-1),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+1)),' ',SUBSTRING(EXTRA,LOCATE('on update',EXTRA)))" +
                       " from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", DataBase);
                    myReader = mySelectQuery.ExecuteReader();

                    while (myReader.Read())
                    {
                        //kolumna nazwa pola
                        dataGridViewTable.Rows[i].Cells[0].Value = myReader.GetValue(1).ToString();
                        //kolumna typ danych
                        dataGridViewTable.Rows[i].Cells[1].Value = myReader.GetValue(4).ToString().ToUpper();
                        //kolumna długość danych
                        dataGridViewTable.Rows[i].Cells[2].Value = myReader.GetValue(5).ToString();
                        //kolumna null
                        if (myReader.GetValue(3).ToString() == "YES")
                        {
                            dataGridViewTable.Rows[i].Cells[3].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[3].Value = false;
                        }
                        //kolumna indeks
                        dataGridViewTable.Rows[i].Cells[4].Value = "<" + Languages.Translate("edittable_nokey", LANGUAGE) + ">";
                        if (myReader.GetValue(7).ToString().ToUpper() == "PRI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "PRI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "UNI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "UNI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "MUL")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "IND";
                        }

                        //kolumna domyślnie
                        dataGridViewTable.Rows[i].Cells[5].Value = myReader.GetValue(2).ToString();
                        //autoincrement
                        if (myReader.GetValue(8).ToString().ToLower() == "auto_increment")
                        {
                            dataGridViewTable.Rows[i].Cells[6].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[6].Value = false;
                        }

                        //altercollate
                        dataGridViewTable.Rows[i].Cells[7].Value = myReader.GetValue(6).ToString();
                        //komentarz
                        dataGridViewTable.Rows[i].Cells[8].Value = myReader.GetValue(9).ToString();

                        COLnames.Add(myReader.GetValue(1).ToString());
                        COLkey.Add(dataGridViewTable.Rows[i].Cells[4].Value.ToString());
                        COLattributes.Add(myReader.GetValue(10).ToString());
                        i++;
                    }
                    myReader.Close();

                    Con.Close();
                    formloaded = true;
                }
                catch (Exception er)
                {
                    // If the reload fails, the rows filled so far stay in the grid, and formloaded
                    // is switched back on so editing works again.
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;
                    formloaded = true;
                }

            }
            catch (Exception er)
            {
                // Reached when the ADD itself fails; the grid and the lists then stay as they
                // were.
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
            }
            finally
            {
                if (Con != null) Con.Close();
            }
        }

        private void addNewColumnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.buttonAddNewColumn_Click(sender, e);
        }

        /// <summary>
        /// Drops the column in the row of the first selected cell after a Yes in the confirmation.
        /// The row index is used directly in COLnames, which matches the grid rows because both are
        /// built together.
        /// </summary>
        private void usuńKolumnęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridViewTable.SelectedCells == null || dataGridViewTable.SelectedCells.Count == 0) return;
            int row = dataGridViewTable.SelectedCells[0].RowIndex;
            // The question shows the server-side name from COLnames. The caption is fixed text
            // that is not passed through Languages.Translate.
            if (MessageBox.Show(Languages.Translate("edittable_question_delcol", LANGUAGE) + " [" + COLnames[row].ToString() + "]", "Pytanie",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {

            // The column to drop is named by COLnames, not by the cell, which may hold a rename
            // that the server refused.
            string sql = "ALTER TABLE `" + EscapeName(oldname) + "` DROP COLUMN `" + EscapeName(COLnames[row]) + "`;";



            textBoxStatus.ForeColor = Color.Black;
            textBoxStatus.Text = "";
            MySqlConnection Con = null;
            try
            {

                Con = new MySqlConnection(connectionstring);
                Con.Open();
                MySqlCommand mySelectQuery;

                mySelectQuery = new MySqlCommand(sql, Con);
                mySelectQuery.ExecuteNonQuery();

                // On success the table is reloaded in the same way as after adding a column, so
                // the rows below the dropped one move up and the parallel lists are rebuilt to
                // match.
                textBoxStatus.Text = Languages.Translate("edittable_info_coldel_success", LANGUAGE);

                //wczytanie pól

                try
                {


                    COLnames.Clear();
                    COLkey.Clear();
                    COLattributes.Clear();

                    // formloaded goes false before Rows.Clear, so removing rows and refilling
                    // cells sends nothing. Both the success path and the catch turn it back on.
                    formloaded = false;

                    dataGridViewTable.Rows.Clear();


                    mySelectQuery = new MySqlCommand("select count(*) from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", DataBase);
                    MySqlDataReader myReader = mySelectQuery.ExecuteReader();
                    myReader.Read();
                    dataGridViewTable.Rows.Add(Convert.ToInt16(myReader.GetValue(0)));
                    int i = 0;
                    myReader.Close();

                    mySelectQuery = new MySqlCommand("select TABLE_NAME,COLUMN_NAME,COLUMN_DEFAULT,IS_NULLABLE,DATA_TYPE,IF(DATA_TYPE IN ('enum','set'),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+2,CHAR_LENGTH(COLUMN_TYPE)-CHAR_LENGTH(DATA_TYPE)-2),IFNULL(CHARACTER_MAXIMUM_LENGTH,IF(DATA_TYPE='decimal',CONCAT(NUMERIC_PRECISION,',',NUMERIC_SCALE),NULL))),COLLATION_NAME,COLUMN_KEY,EXTRA,COLUMN_COMMENT," +
                       "CONCAT(IF(COLUMN_TYPE LIKE '%)%',SUBSTRING_INDEX(COLUMN_TYPE,')',-1),SUBSTRING(COLUMN_TYPE,CHAR_LENGTH(DATA_TYPE)+1)),' ',SUBSTRING(EXTRA,LOCATE('on update',EXTRA)))" +
                       " from information_schema.columns where table_name=@table and table_schema=@schema ORDER BY ORDINAL_POSITION;", Con);
                    mySelectQuery.Parameters.AddWithValue("@table", oldname);
                    mySelectQuery.Parameters.AddWithValue("@schema", DataBase);
                    myReader = mySelectQuery.ExecuteReader();

                    while (myReader.Read())
                    {
                        //kolumna nazwa pola
                        dataGridViewTable.Rows[i].Cells[0].Value = myReader.GetValue(1).ToString();
                        //kolumna typ danych
                        dataGridViewTable.Rows[i].Cells[1].Value = myReader.GetValue(4).ToString().ToUpper();
                        //kolumna długość danych
                        dataGridViewTable.Rows[i].Cells[2].Value = myReader.GetValue(5).ToString();
                        //kolumna null
                        if (myReader.GetValue(3).ToString() == "YES")
                        {
                            dataGridViewTable.Rows[i].Cells[3].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[3].Value = false;
                        }
                        //kolumna indeks
                        dataGridViewTable.Rows[i].Cells[4].Value = "<" + Languages.Translate("edittable_nokey", LANGUAGE) + ">";
                        if (myReader.GetValue(7).ToString().ToUpper() == "PRI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "PRI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "UNI")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "UNI";
                        }
                        if (myReader.GetValue(7).ToString().ToUpper() == "MUL")
                        {
                            dataGridViewTable.Rows[i].Cells[4].Value = "IND";
                        }

                        //kolumna domyślnie
                        dataGridViewTable.Rows[i].Cells[5].Value = myReader.GetValue(2).ToString();
                        //autoincrement
                        if (myReader.GetValue(8).ToString().ToLower() == "auto_increment")
                        {
                            dataGridViewTable.Rows[i].Cells[6].Value = true;
                        }
                        else
                        {
                            dataGridViewTable.Rows[i].Cells[6].Value = false;
                        }

                        //altercollate
                        dataGridViewTable.Rows[i].Cells[7].Value = myReader.GetValue(6).ToString();
                        //komentarz
                        dataGridViewTable.Rows[i].Cells[8].Value = myReader.GetValue(9).ToString();

                        COLnames.Add(myReader.GetValue(1).ToString());
                        COLkey.Add(dataGridViewTable.Rows[i].Cells[4].Value.ToString());
                        COLattributes.Add(myReader.GetValue(10).ToString());
                        i++;
                    }
                    myReader.Close();

                    Con.Close();
                    formloaded = true;
                }
                catch (Exception er)
                {
                    textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
                    textBoxStatus.ForeColor = Color.Red;
                    formloaded = true;
                }

            }
            catch (Exception er)
            {
                // Reached when the DROP itself fails; the grid and the lists then keep the column.
                textBoxStatus.ForeColor = Color.Red;
                textBoxStatus.Text = Languages.Translate("edittable_err", LANGUAGE) + ": " + er.Message;
            }
            finally
            {
                if (Con != null) Con.Close();
            }

            }
        }
    }

}
