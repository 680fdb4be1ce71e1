/*
 * Tests the manager's dialogs against a live MySQL server. Each form is built with the tree nodes
 * it takes, its controls are filled by private field name, its handlers are called by name, and
 * the results are read back from the server through TestServer's helpers. The covered paths are
 * user creation, new databases and their properties, table creation from a grid, and saving and
 * testing connections. They also cover row editing, filtering, sorting and paging in
 * EditTableContentForm, the background backup and export workers, and the CScripts statements.
 * Each test works on its own database or user name, and the test that writes servers.xml restores
 * the earlier text when there was one.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static MySQL_Manager.Tests.TestServer;

namespace MySQL_Manager.Tests
{
    /// <summary>Tests of the forms, each built as MainMDIForm builds it.</summary>
    public class FormsTests
    {
        const string Language = "English";

        /// <summary>
        /// Finds a control by its field name, sets its Text and returns it, so TextBox and typed
        /// ComboBox input go through one path.
        /// </summary>
        static T Set<T>(object form, string name, string text) where T : Control
        {
            T c = Field<T>(form, name);
            c.Text = text;
            return c;
        }

        static string Schema(string db, string column)
        {
            // SCHEMATA is named here without a schema, as are COLUMNS and PROCESSLIST below. These
            // queries only work if Scalar's default database is information_schema.
            return (string)Scalar("SELECT " + column + " FROM SCHEMATA WHERE SCHEMA_NAME='" + db + "'");
        }

        /// <summary>Column 1 of the first row of a SHOW CREATE statement run in db.</summary>
        static string ShowCreate(string db, string sql)
        {
            using (var c = Open(db))
            using (var r = new MySql.Data.MySqlClient.MySqlCommand(sql, c).ExecuteReader())
            {
                // Only the first row is read: column 0 holds the object's name and column 1 its
                // CREATE text.
                r.Read();
                return r.GetString(1);
            }
        }

        [Fact]
        public void AddUserCreatesUserAndItsNode()
        {
            // Dropping the user first lets the test run again after an earlier run stopped before
            // its own drop.
            Exec("DROP USER IF EXISTS t_exist_user");
            TreeNode server = Server();
            AddUserForm f = new AddUserForm(server, Language);
            // The spaces around the name check that the form trims it; the user is found
            // afterwards under the bare name.
            Set<TextBox>(f, "textBoxUserName", " t_exist_user ");
            Set<TextBox>(f, "textBoxUserPass", "pw1");
            Click(f, "buttonCreateUser_Click");

            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT count(*) FROM mysql.user WHERE user='t_exist_user'")));
            TreeNode user = server.Nodes["Users"].Nodes["__user"];
            Assert.Equal("t_exist_user", user.Text);
            // Connecting as the new user with pw1 shows that the password was set, not only that a
            // user row was created.
            using (var c = new MySql.Data.MySqlClient.MySqlConnection(inc_additional.MYSQLConnectionString(Host, Port, "t_exist_user", "pw1", "")))
                c.Open();
            Exec("DROP USER t_exist_user");
        }

        [Fact]
        public void AddUserWithEmptyNameSetsErrorAndConnectsToNothing()
        {
            // A wrong password: any connection would fail and show its error box.
            TreeNode server = Tree("t_exist", "wrong").Nodes[0];
            AddUserForm f = new AddUserForm(server, Language);
            Set<TextBox>(f, "textBoxUserName", "  ");
            // A null result means no message box appeared, so the blank name was caught before any
            // connection was tried.
            Assert.Null(AnswerMessageBox(() => Click(f, "buttonCreateUser_Click")));
            Assert.Equal(Languages.Translate("adduser_no_user_name", Language), Field<Label>(f, "labelUserNameError").Text);
            // Users still holds only its one original child, so no user node was added.
            Assert.Single(server.Nodes["Users"].Nodes);
        }

        [Fact]
        public void NewDatabaseCreatesItWithListedCharsetAndCollation()
        {
            Exec("DROP DATABASE IF EXISTS t_exist_newdb");
            TreeView tree = Tree();
            NewDataBaseForm f = new NewDataBaseForm(tree.Nodes[0], ref tree, Language);
            Set<TextBox>(f, "textBoxDBName", "t_exist_newdb");
            // The charset and collation are entered as typed text, and the assertions below
            // require the server to hold exactly these names.
            Set<ComboBox>(f, "comboBoxCharacterSets", "latin2");
            Set<ComboBox>(f, "comboBoxCollations", "latin2_czech_cs");
            Click(f, "button1_Click");

            Assert.Equal("latin2", Schema("t_exist_newdb", "DEFAULT_CHARACTER_SET_NAME"));
            Assert.Equal("latin2_czech_cs", Schema("t_exist_newdb", "DEFAULT_COLLATION_NAME"));
            // Databases, never expanded, keeps only "..."; its first expand lists the new database too.
            Assert.Equal("...", Assert.Single(tree.Nodes[0].Nodes["Databases"].Nodes.Cast<TreeNode>()).Text);
            Exec("DROP DATABASE t_exist_newdb");
        }

        [Fact]
        public void NewDatabaseWithEmptyNameSetsError()
        {
            TreeView tree = Tree();
            NewDataBaseForm f = new NewDataBaseForm(tree.Nodes[0], ref tree, Language);
            Set<TextBox>(f, "textBoxDBName", " ");
            Click(f, "button1_Click");
            Assert.Equal(Languages.Translate("newdb_err_name", Language), Field<Label>(f, "labelNameError").Text);
            // Databases still holds its single placeholder, so a rejected name adds no node.
            Assert.Single(tree.Nodes[0].Nodes["Databases"].Nodes);
        }

        [Fact]
        public void DatabasePropertiesChangeCharsetAndCollation()
        {
            string db = Database("t_exist_props");
            // The database is forced to utf8mb4 first, so the collation the form shows when it
            // opens is known in advance.
            Exec("ALTER DATABASE t_exist_props CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci");
            DataBasePropertiesForm f = new DataBasePropertiesForm(Server().Nodes["Connection-Options"], db, Language);
            Assert.Equal("utf8mb4_general_ci", Field<ComboBox>(f, "comboBoxCollate").Text);
            Set<ComboBox>(f, "comboBoxCharset", "latin1");
            Click(f, "buttonSaveCharset_Click");
            Assert.Equal("latin1", Schema(db, "DEFAULT_CHARACTER_SET_NAME"));
            Set<ComboBox>(f, "comboBoxCollate", "latin1_german2_ci");
            // The collation is saved after the charset, because latin1_german2_ci only fits the
            // latin1 set saved just before.
            Click(f, "buttonSaveCollate_Click");
            Assert.Equal("latin1_german2_ci", Schema(db, "DEFAULT_COLLATION_NAME"));
            // The status bar holds the message of the last save, the collation one.
            Assert.Equal(Languages.Translate("dbprop_info_collate", Language), Field<StatusBar>(f, "statusBar1").Text);
        }

        [Fact]
        public void DatabasePropertiesRefuseUnlistedCollation()
        {
            string db = Database("t_exist_props2");
            string before = Schema(db, "DEFAULT_COLLATION_NAME");
            DataBasePropertiesForm f = new DataBasePropertiesForm(Server().Nodes["Connection-Options"], db, Language);
            // A collation name that is not in the form's list is refused with a message box, and
            // the database keeps its old collation.
            Set<ComboBox>(f, "comboBoxCollate", "latin1_nosuch_ci");
            Assert.Equal(Languages.Translate("dbprop_err_collate", Language), AnswerMessageBox(() => Click(f, "buttonSaveCollate_Click")));
            Assert.Equal(before, Schema(db, "DEFAULT_COLLATION_NAME"));
        }

        [Fact]
        public void CreateTableWritesSqlAndCreatesTable()
        {
            string db = Database("t_exist_ct");
            TreeNode server = Server();
            TreeNode dbNode = server.Nodes["Databases"].Nodes.Add("__database", db);
            dbNode.Nodes.Add("__tables", "Tables").Nodes.Add("...");
            CreateTableForm f = new CreateTableForm(dbNode, server.Nodes["Connection-Options"], db, Language);
            f.Show();
            DataGridView g = Field<DataGridView>(f, "dataGridViewTable");
            // Four rows are added: three are filled, and the fourth stays unnamed, which the
            // generated SQL must leave out.
            g.Rows.Add(4);
            g.Rows[0].Cells[0].Value = "id";
            g.Rows[1].Cells[0].Value = "name";
            g.Rows[1].Cells[1].Value = "VARCHAR";
            g.Rows[1].Cells[2].Value = "20";
            g.Rows[1].Cells[8].Value = "birth date";
            // n: NOT NULL with the preset NULL default; the row after it is left unnamed.
            g.Rows[2].Cells[0].Value = "n";
            g.Rows[2].Cells[1].Value = "INT";
            // Cell 3 is nullable, so false makes n NOT NULL, and the generated SQL then carries no
            // NULL default for n.
            g.Rows[2].Cells[3].Value = false;
            // The AI cell of id is ticked by value and the click handler is called afterwards. The
            // handler therefore sees the ticked state, and the SQL gains AUTO_INCREMENT and
            // PRIMARY KEY(`id`).
            g.Rows[0].Cells[6].Value = true;
            Call(f, "dataGridViewTable_CellContentClick", g, new DataGridViewCellEventArgs(6, 0));
            Set<TextBox>(f, "textBoxTableName", "t1");

            // The SQL box is rebuilt from the grid and the name box, and its exact spacing and
            // newlines are part of the check.
            Assert.Equal("CREATE TABLE IF NOT EXISTS `t1`\n(\n  `id` INT NOT NULL  AUTO_INCREMENT ,\n  `name` VARCHAR ( 20 ) NULL  DEFAULT NULL  COMMENT 'birth date' ,\n  `n` INT NOT NULL \n,PRIMARY KEY(`id`)\n);",
                Field<RichTextBox>(f, "richTextBoxSQL").Text);
            Click(f, "buttonCreate_Click");
            Assert.Equal(Languages.Translate("create_table_create_success", Language), Field<TextBox>(f, "textBoxResult").Text);
            // Each column reads as name:type:key:extra:comment:nullable. None of these parts is
            // NULL here, so an empty key or extra leaves an empty field.
            Assert.Equal("id:int(11):PRI:auto_increment::NO,name:varchar(20):::birth date:YES,n:int(11)::::NO", Scalar(
                "SELECT GROUP_CONCAT(CONCAT_WS(':',COLUMN_NAME,COLUMN_TYPE,COLUMN_KEY,EXTRA,COLUMN_COMMENT,IS_NULLABLE) ORDER BY ORDINAL_POSITION) FROM COLUMNS WHERE TABLE_SCHEMA='t_exist_ct' AND TABLE_NAME='t1'"));
            Assert.Equal("...", dbNode.Nodes["__tables"].Nodes[0].Text);
            f.Close();
        }

        [Fact]
        public void EditConnectionSavesNodeAndServersXmlWithEncryptedPassword()
        {
            string file = Path.Combine(Application.StartupPath, "servers.xml");
            // servers.xml in the start-up folder is the file the form writes. If the file already
            // exists, its text is kept here and written back in finally.
            string kept = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                TreeView tree = Tree("t_exist_conn");
                EditConnectionForm f = new EditConnectionForm(tree.Nodes[0], ref tree, "1.0", Language);
                Set<TextBox>(f, "textBoxServerName", "t_exist_conn2");
                Set<TextBox>(f, "textBoxServerPassword", "new;pw");
                Click(f, "buttonSaveServer_Click");

                Assert.Equal("t_exist_conn2", tree.Nodes[0].Name);
                // The node text shows the name followed by host and port in brackets.
                Assert.Equal("t_exist_conn2 [" + Host + ":" + Port + "]", tree.Nodes[0].Text);
                // The raw file must not contain the password in clear text.
                Assert.DoesNotContain("new;pw", File.ReadAllText(file));
                TreeView loaded = new TreeView();
                // Loading the written file back checks the whole round trip, including decryption
                // of the password node.
                CServers.LoadServersXML("servers.xml", "1.0", ref loaded);
                TreeNode opts = loaded.Nodes["t_exist_conn2"].Nodes["Connection-Options"];
                Assert.Equal(Host, opts.Nodes[0].Name);
                Assert.Equal("new;pw", inc_Security.DecryptString(opts.Nodes[3].Name));
            }
            finally
            {
                if (kept != null) File.WriteAllText(file, kept);
            }
        }

        [Fact]
        public void EditConnectionTestReportsSuccess()
        {
            TreeView tree = Tree();
            EditConnectionForm f = new EditConnectionForm(tree.Nodes[0], ref tree, "1.0", Language);
            Click(f, "buttonTestConnection_Click");
            // StartsWith allows more text to follow the success message.
            Assert.StartsWith(Languages.Translate("editconn_success", Language), Field<StatusBar>(f, "statusBar1").Text);
        }

        /// <summary>EditTableContentForm on table t (id, name) of a new database db holding the given rows.</summary>
        static EditTableContentForm TableContent(string db, string rows, out DataGridView g, out Func<string> ids, string idType = "INT AUTO_INCREMENT PRIMARY KEY")
        {
            // The key's type is a parameter, so one helper serves both the keyed tables and the
            // table without a key.
            Database(db, "CREATE TABLE t (id " + idType + ", name VARCHAR(20)); INSERT INTO t VALUES " + rows);
            TreeNode opts = Server().Nodes["Connection-Options"];
            // The form takes host, port and user from the option nodes, and the password only
            // after it is decrypted.
            EditTableContentForm f = new EditTableContentForm(opts.Nodes[0].Name, db, opts.Nodes[1].Name, opts.Nodes[2].Name,
                inc_Security.DecryptString(opts.Nodes[3].Name), "t", Language);
            f.Show();
            // An empty status bar after Show means the first load reported nothing.
            Assert.Equal("", Field<StatusBar>(f, "statusBarInfo").Text);
            DataGridView grid = g = Field<DataGridView>(f, "dgvEdit");
            // ids joins the first cell of every row except the grid's new-row placeholder, giving
            // text such as 1,2,3.
            ids = () => string.Join(",", grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[0].Value));
            return f;
        }

        /// <summary>Types text into a cell of the grid as a user does.</summary>
        static void Edit(DataGridView g, int row, int column, string text)
        {
            g.CurrentCell = g.Rows[row].Cells[column];
            // BeginEdit creates the editing control, and EndEdit commits its text the way leaving
            // the cell does.
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
        }

        [Fact]
        public void EditTableContentLoadsEditsAndFilters()
        {
            string db = "t_exist_etc";
            DataGridView g;
            Func<string> ids;
            EditTableContentForm f = TableContent(db, "(1,'a'),(2,'b'),(3,'c'),(4,NULL)", out g, out ids);
            Assert.Equal("1,2,3,4", ids());

            // Row 2, cell 1 is the name of id 3, and the check on id 2 shows that no other row
            // changed.
            Edit(g, 2, 1, "cc");
            Assert.Equal("cc", Scalar("SELECT name FROM t WHERE id=3", db));
            Assert.Equal("b", Scalar("SELECT name FROM t WHERE id=2", db));
            string edited = Field<StatusBar>(f, "statusBarInfo").Text;
            Assert.StartsWith(Languages.Translate("edit_tablecon_changefrom", Language), edited);

            // The selected row (index 2) is past the filtered page: the selection is not restored and no error shows.
            Field<CheckBox>(f, "checkBoxWHEREENABLED1").Checked = true;
            // With the first filter on and value 2, the default operator leaves only id 2.
            Set<TextBox>(f, "textBoxWHERE1", "2");
            Click(f, "button3_Click");
            Assert.Equal("2", ids());
            Assert.Equal(edited, Field<StatusBar>(f, "statusBarInfo").Text);
            // Switching the operator to > with value 1 gives ids 2, 3 and 4.
            Field<ComboBox>(f, "comboBoxEQUAL1").SelectedItem = ">";
            Set<TextBox>(f, "textBoxWHERE1", "1");
            Click(f, "button3_Click");
            Assert.Equal("2,3,4", ids());
            // An edited key finds its row by its old value.
            Edit(g, 1, 0, "30");
            Assert.Equal("cc", Scalar("SELECT name FROM t WHERE id=30", db));
            // Each load gives its connection back: one stays in the pool.
            Click(f, "button3_Click");
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM PROCESSLIST WHERE DB='" + db + "'"));

            // After IS and IS NOT the word NULL, in any case, goes into the SQL, not a string.
            Field<ComboBox>(f, "comboBoxWHERECOL1").SelectedItem = "name";
            Field<ComboBox>(f, "comboBoxEQUAL1").SelectedItem = "IS";
            // A lowercase null checks the case rule, and IS with NULL keeps only row 4, whose name
            // is NULL.
            Set<TextBox>(f, "textBoxWHERE1", "null");
            Click(f, "button3_Click");
            Assert.Equal("4", ids());
            Field<ComboBox>(f, "comboBoxEQUAL1").SelectedItem = "IS NOT";
            Click(f, "button3_Click");
            Assert.Equal("1,2,30", ids());
            // A value the server refuses leaves its message, the old value and the table as they were.
            Edit(g, 0, 0, "lots");
            Assert.Contains("'lots'", Field<StatusBar>(f, "statusBarInfo").Text);
            // Row 0 is id 1 on the IS NOT page, and its cell still shows 1.
            Assert.Equal("1", g.Rows[0].Cells[0].Value.ToString());
            Assert.Equal("1,2,4,30", Scalar("SELECT GROUP_CONCAT(id ORDER BY id) FROM t", db));
            f.Close();
        }

        [Fact]
        public void EditTableContentInsertsDeletesSortsAndPages()
        {
            string db = "t_exist_rows";
            DataGridView g;
            Func<string> ids;
            EditTableContentForm f = TableContent(db, "(1,'c'),(2,'b'),(3,'a')", out g, out ids);
            // rows lists each row as its id followed by its name, with - for NULL, for example
            // 1c,2b.
            Func<object> rows = () => Scalar("SELECT GROUP_CONCAT(id, IFNULL(name, '-') ORDER BY id) FROM t", db);

            // Only the id is typed into the placeholder row: the name goes in as NULL.
            Edit(g, g.NewRowIndex, 0, "4");
            // Return on the placeholder row sends the INSERT.
            Call(f, "dgvEdit_KeyDown", g, new KeyEventArgs(Keys.Return));
            Assert.Equal("1c,2b,3a,4-", rows());
            Assert.Equal("1,2,3,4", ids());

            // Delete on a selected row asks: No keeps it, Yes deletes it.
            Action delete = () => { g.Rows[1].Selected = true; Call(g, "OnKeyDown", new KeyEventArgs(Keys.Delete)); };
            // AnswerMessageBox returns the box's text, which must be the delete question.
            Assert.Equal(Languages.Translate("edit_tablecon_delete", Language), AnswerMessageBox(delete, DialogResult.No));
            Assert.Equal("1,2,3,4", ids());
            AnswerMessageBox(delete, DialogResult.Yes);
            Assert.Equal("1c,3a,4-", rows());
            Assert.Equal("1,3,4", ids());

            // Sorted by name (NULL first); with 3 rows the next page starts at the third.
            Field<ComboBox>(f, "comboBoxOrder").SelectedItem = "name";
            // In name order NULL comes first, so id 4 leads, then a (3), then c (1).
            Assert.Equal("4,3,1", ids());
            Click(f, "button2_Click");
            Assert.Equal("1", ids());
            // F5 and a new order reload the page at the position shown, the third.
            Click(f, "refreshToolStripMenuItem_Click");
            Assert.Equal("1", ids());
            // A new order reloads at the third position, and in id order 1,3,4 that row is 4.
            Field<ComboBox>(f, "comboBoxOrder").SelectedItem = "id";
            Assert.Equal("4", ids());
            // button1 goes back to the first page.
            Click(f, "button1_Click");
            Assert.Equal("1,3,4", ids());

            // With its key left blank a row shows the key it got and takes an edit at once.
            Edit(g, g.NewRowIndex, 1, "e");
            Call(f, "dgvEdit_KeyDown", g, new KeyEventArgs(Keys.Return));
            // The new row shows 5, the key the server gave it.
            Assert.Equal("1,3,4,5", ids());
            // Row 3 is that new row, and the edit can find it on the server because the grid
            // already holds its key 5.
            Edit(g, 3, 1, "f");
            // A row the server refuses to delete stays.
            Exec("CREATE TABLE c (id INT, FOREIGN KEY (id) REFERENCES t (id)); INSERT INTO c VALUES (3)", db);
            AnswerMessageBox(delete, DialogResult.Yes);
            Assert.Equal("1c,3a,4-,5f", rows());
            Assert.Equal("1,3,4,5", ids());
            f.Close();
        }

        [Fact]
        public void EditTableContentWithoutKeyFindsNullCells()
        {
            string db = "t_exist_nokey";
            DataGridView g;
            Func<string> ids;
            EditTableContentForm f = TableContent(db, "(1,NULL),(2,NULL)", out g, out ids, "INT");
            // A NULL shows as an empty cell; the edit and the delete still find its row.
            Edit(g, 0, 1, "a");
            // Selecting row 1 and answering Yes removes only (2,NULL), leaving the edited (1,'a').
            AnswerMessageBox(() => { g.Rows[1].Selected = true; Call(g, "OnKeyDown", new KeyEventArgs(Keys.Delete)); }, DialogResult.Yes);
            Assert.Equal("1a", Scalar("SELECT GROUP_CONCAT(id, IFNULL(name, '-')) FROM t", db));
            Assert.Equal("1", ids());
            f.Close();
        }

        [Fact]
        public void BackupWorkerWritesCreateAndInsertsOfChosenTables()
        {
            // t's second row holds an apostrophe, so the escaping in INSERT lines is checked.
            string db = Database("t_exist_bak", "CREATE TABLE t (id INT, name VARCHAR(10)); INSERT INTO t VALUES (1,'a'),(2,'it''s'); CREATE TABLE u (x INT); INSERT INTO u VALUES (7)");
            string file = Path.Combine(Path.GetTempPath(), "t_exist_bak.sql");
            File.Delete(file);
            BackupDataBaseForm f = new BackupDataBaseForm(Tree().Nodes, "", "", Language);
            f.Show();
            CheckedListBox tables = Field<CheckedListBox>(f, "checkedListBoxTables");
            // The form opens with "(select all)" once, as item 0, before the first database's tables.
            Assert.Equal(new[] { 0 }, Enumerable.Range(0, tables.Items.Count).Where(i => (string)tables.Items[i] == Languages.Translate("dbbackup_select_all", Language)));
            Field<ComboBox>(f, "comboBoxDB").SelectedItem = db;
            tables.SetItemChecked(tables.Items.IndexOf("t"), true);
            tables.SetItemChecked(tables.Items.IndexOf("u"), true);
            Set<TextBox>(f, "textBoxFileName", file);
            // A control touched from the worker's thread throws, as Mono's painting can fail then.
            Control.CheckForIllegalCrossThreadCalls = true;
            // A second connection takes a write lock on t, so the worker's count query on t blocks
            // and the options can be changed during the run.
            using (var locker = Open(db))
            try
            {
                // While the run waits for t's rows, the user unticks CREATE TABLES: the run keeps
                // the options it started with.
                new MySql.Data.MySqlClient.MySqlCommand("LOCK TABLES t WRITE", locker).ExecuteNonQuery();
                Click(f, "buttonDOBACKUP_Click");
                // The loop checks up to 500 times, 10 ms apart, until the process list shows the
                // worker's count query on t, which means the worker is waiting on the lock.
                for (int i = 0; i < 500 && Convert.ToInt64(Scalar("SELECT COUNT(*) FROM PROCESSLIST WHERE DB = '" + db + "' AND INFO LIKE 'SELECT count(*) FROM `t`%'")) == 0; i++) { Thread.Sleep(10); }
                Field<CheckBox>(f, "checkBoxCREATETABLES").Checked = false;
                // Unlocking before the wait lets the blocked count finish and the worker run to
                // its end.
                new MySql.Data.MySqlClient.MySqlCommand("UNLOCK TABLES", locker).ExecuteNonQuery();
                WaitFor(f, "backgroundWorkerALL");
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }

            string[] lines = File.ReadAllLines(file);
            // The file must hold the server's own CREATE DATABASE text and CREATE TABLE texts,
            // each followed by a semicolon.
            Assert.Contains(ShowCreate(db, "SHOW CREATE DATABASE t_exist_bak") + ";", lines);
            Assert.Contains("USE `t_exist_bak`;", lines);
            Assert.Contains(ShowCreate(db, "SHOW CREATE TABLE t") + ";", File.ReadAllText(file));
            Assert.Contains(ShowCreate(db, "SHOW CREATE TABLE u") + ";", File.ReadAllText(file));
            // Every value is written as a quoted string, and the apostrophe in it's is escaped
            // with a backslash.
            Assert.Equal(new[] { "INSERT INTO `t` VALUES('1','a');", "INSERT INTO `t` VALUES('2','it\\'s');", "INSERT INTO `u` VALUES('7');" }, lines.Where(l => l.StartsWith("INSERT")));
            // The work bar is sized by t's count of 2; a row inserted after the count is a third.
            Call(f, "backgroundWorkerALL_ProgressChanged", null, new ProgressChangedEventArgs(2, "t"));
            Call(f, "backgroundWorkerALL_ProgressChanged", null, new ProgressChangedEventArgs(3, null));
            // The bar stays at 2 rather than 3, so a report past the counted rows does not push
            // the bar beyond its maximum.
            Assert.Equal(2, Field<ProgressBar>(f, "progressBarWork").Value);
            f.Close();
        }

        [Theory]
        [InlineData("radioButtonSQL", "INSERT INTO `t` VALUES ('1','a&b');|INSERT INTO `t` VALUES ('2','it\\'s');")]
        [InlineData("radioButtonCSV", "id;name|1;a&b|2;it's")]
        [InlineData("radioButtonHTML", "<tr>|<td>1</td><td>a&amp;b</td>|</tr>|<tr>|<td>2</td><td>it&#39;s</td>|</tr>")]
        public void ExportWritesTheTableRows(string format, string expected)
        {
            // format.Substring(11) drops the radioButton prefix, leaving SQL, CSV or HTML for both
            // the database name and the worker name.
            string db = Database("t_exist_exp_" + format.Substring(11), "CREATE TABLE t (id INT, name VARCHAR(10)); INSERT INTO t VALUES (1,'a&b'),(2,'it''s')");
            string file = Path.Combine(Path.GetTempPath(), db + ".out");
            File.Delete(file);
            ExportForm f = new ExportForm(Tree().Nodes, Language);
            f.Show();
            Field<ComboBox>(f, "comboBox2DB").SelectedItem = db;
            // Choosing the database fills the table box, which then shows its only table, t.
            Assert.Equal("t", Field<ComboBox>(f, "comboBox2TABLE").Text);
            Click(f, "buttonNEXT2_Click");
            Field<RadioButton>(f, format).Checked = true;
            Set<TextBox>(f, "textBoxFile", file);
            Click(f, "buttonNEXT3_Click");
            // A row added after step 3 counted 2 is exported too, with no error logged.
            Exec("INSERT INTO t VALUES (3,'c')", db);
            Control.CheckForIllegalCrossThreadCalls = true;
            try
            {
                Click(f, "buttonDOexport_Click");
                // The worker's name is built from the format suffix, for example
                // backgroundWorkerExportCSV.
                WaitFor(f, "backgroundWorkerExport" + format.Substring(11));
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }

            string text = string.Join("|", File.ReadAllLines(file));
            // Contains is used because the file holds more than these lines, such as the third row
            // added before the export.
            Assert.Contains(expected, text);
            // The last log entry's third column holds the success text.
            Assert.Equal(Languages.Translate("export_info_success", Language), Field<ListView>(f, "listViewLog").Items.Cast<ListViewItem>().Last().SubItems[2].Text);
            Assert.DoesNotContain(Languages.Translate("export_err", Language), Field<ListView>(f, "listViewLog").Items.Cast<ListViewItem>().Select(i => i.Text));
            f.Close();
        }

        [Fact]
        public void ScriptsReturnTheServersOwnStatements()
        {
            string db = Database("t_exist_scripts", "CREATE TABLE t (id INT); CREATE VIEW v AS SELECT id FROM t");
            TreeNode o = Server().Nodes["Connection-Options"];
            // pw is the password node's Name, still encrypted, and CScripts receives it in that
            // form.
            string h = o.Nodes[0].Name, p = o.Nodes[1].Name, u = o.Nodes[2].Name, pw = o.Nodes[3].Name;
            string table = ShowCreate(db, "SHOW CREATE TABLE t"), view = ShowCreate(db, "SHOW CREATE VIEW v");

            // Each script starts with USE and the database; the separators and comment lines
            // differ between the single-object and all-objects forms, so each is compared exactly.
            Assert.Equal("USE `t_exist_scripts`;\n\n-- TABELA: t;\n\n" + table + ";\n\n", CScripts.Create_Tables(h, p, u, pw, db, Language));
            Assert.Equal("USE `t_exist_scripts`;-- t;\n" + table, CScripts.Create_Table(h, p, u, pw, db, "t", Language));
            Assert.Equal("USE `t_exist_scripts`;\n\n-- v;\n\n" + view + ";\n\n", CScripts.Create_Views(h, p, u, pw, db, Language));
            Assert.Equal("USE `t_exist_scripts`;\n-- v;\n" + view, CScripts.Create_View(h, p, u, pw, db, "v", Language));
            Assert.Equal("-- t_exist_scripts;\n" + ShowCreate(db, "SHOW CREATE DATABASE t_exist_scripts"), CScripts.Create_Database(h, p, u, pw, db, Language));
            string alter = CScripts.Edit_View(h, p, u, pw, db, "v", Language);
            // Edit_View builds an ALTER VIEW around the select body from the server's view
            // definition.
            Assert.StartsWith("ALTER VIEW `v` AS\nselect ", alter);
            // Running the script with + 1 added shows that the ALTER is valid SQL that really
            // changes v.
            Exec(alter.Replace("`t`.`id`", "`t`.`id` + 1"), db);
            Assert.Contains("+ 1", ShowCreate(db, "SHOW CREATE VIEW v"));
            // A name holding "AS" stays whole; a view that is gone gives its error and an empty script.
            Exec("CREATE VIEW vAS AS SELECT 1 AS a", db);
            Assert.StartsWith("ALTER VIEW `vAS` AS\nselect ", CScripts.Edit_View(h, p, u, pw, db, "vAS", Language));
            Assert.Contains("doesn't exist", AnswerMessageBox(() => Assert.Equal("", CScripts.Edit_View(h, p, u, pw, db, "gone", Language))));
        }
    }
}
