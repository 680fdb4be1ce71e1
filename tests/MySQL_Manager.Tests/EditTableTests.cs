/*
 * Drives EditTableForm and EditFunctionForm against a live server. Each test creates its own
 * database through TestServer and builds the tree nodes the form takes. It then sets grid cells or
 * control text, calls private handlers by name, and reads information_schema or SHOW output to see
 * what reached the server. A modal dialog is answered by Answer, whose timer ticks inside the
 * dialog's loop, so Answer must be armed before the click that opens the dialog. Where a change
 * alters the list of objects, the tests check that the category node is left holding one "..."
 * placeholder.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class EditTableTests
    {
        /// <summary>Answers the next open form that matches, from a timer that runs inside its modal loop.</summary>
        static void Answer(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks on the UI thread's message loop, which a modal dialog keeps
            // pumping. The tick can therefore reach the dialog while the call that opened it is
            // still blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                // Until a matching form exists, the tick returns and the next try comes 50 ms
                // later.
                if (f == null) return;
                // The timer stops before act runs, so later ticks cannot re-enter a slow act, and
                // each Answer handles only one dialog.
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        /// <summary>The node of database db in a server tree, with its four category nodes, each holding "...".</summary>
        static TreeNode DBNode(string db)
        {
            TreeNode server = TestServer.Server();
            // The database node is keyed __database and shown with the database name. Its server
            // node sits two levels up, server > Databases > db, which is the path EditTable uses
            // to reach Connection-Options.
            TreeNode dbNode = server.Nodes["Databases"].Nodes.Add("__database", db);
            foreach (string cat in new[] { "__tables", "__views", "__functions", "__procedures" })
                dbNode.Nodes.Add(cat, cat).Nodes.Add("...");
            return dbNode;
        }

        static EditTableForm EditTable(string db, string sql = "CREATE TABLE t (id INT, a VARCHAR(10), b INT)")
        {
            TestServer.Database(db, sql);
            TreeNode dbNode = DBNode(db);
            // The placeholder under __tables is reused as the table node, and its text is changed
            // to t.
            TreeNode table = dbNode.Nodes["__tables"].Nodes[0];
            table.Text = "t";
            EditTableForm form = new EditTableForm(table, dbNode, dbNode.Parent.Parent.Nodes["Connection-Options"], db, "English");
            form.Show();
            return form;
        }

        static string Columns(string db, string table = "t")
        {
            // GROUP_CONCAT in ORDINAL_POSITION order gives the columns as one string such as
            // "id,a,b", so a single comparison checks both names and order.
            return (string)TestServer.Scalar("SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION) FROM information_schema.columns WHERE table_schema='" + db + "' AND table_name='" + table + "'");
        }

        /// <summary>Each column of t as name:key:extra, or with full, as type:nullable:default:extra:comment:collation.</summary>
        static string Describe(string db, bool full = false)
        {
            // CONCAT_WS skips SQL NULLs, so a NULL default or a NULL collation drops its field
            // completely. An empty extra or comment still leaves an empty field between colons.
            // For example, an int id with no default reads int(11):NO:auto_increment: in full
            // mode.
            return (string)TestServer.Scalar("SELECT GROUP_CONCAT(CONCAT_WS(':'," + (full ? "COLUMN_TYPE,IS_NULLABLE,COLUMN_DEFAULT" : "COLUMN_NAME,COLUMN_KEY") + ",EXTRA" + (full ? ",COLUMN_COMMENT,COLLATION_NAME" : "") +
                ") ORDER BY ORDINAL_POSITION SEPARATOR ' | ') FROM information_schema.columns WHERE table_schema='" + db + "' AND table_name='t'");
        }

        /// <summary>A checkbox click as the grid makes it: the handler sees the old state, then the cell takes the new one.</summary>
        static void Toggle(EditTableForm form, DataGridView grid, int row, int column)
        {
            // The cell must already hold a bool before the flip, because the cast to bool would
            // throw on a null value.
            TestServer.Call(form, "dataGridViewTable_CellContentClick", grid, new DataGridViewCellEventArgs(column, row));
            grid.Rows[row].Cells[column].Value = !(bool)grid.Rows[row].Cells[column].Value;
        }

        static void AddColumn(EditTableForm form, string name, string type, int position, Action<EditTable_AddNewColumnForm> check = null)
        {
            // The answer is armed before the click below, because buttonAddNewColumn_Click does
            // not return until the dialog closes.
            Answer(f => f is EditTable_AddNewColumnForm, f =>
            {
                EditTable_AddNewColumnForm d = (EditTable_AddNewColumnForm)f;
                // check runs first, on the untouched dialog, so it sees the default entries and
                // can try an add with an empty name.
                check?.Invoke(d);
                TestServer.Field<TextBox>(d, "textBoxName").Text = name;
                TestServer.Field<ComboBox>(d, "comboBoxType").Text = type;
                // Index 0 is the beginning entry, and index k places the column after the k-th
                // column. With columns id, a, b, index 2 puts c after a, giving id,a,c,b.
                TestServer.Field<ComboBox>(d, "comboBoxPosition").SelectedIndex = position;
                TestServer.Click(d, "buttonAdd_Click");
            });
            TestServer.Click(form, "buttonAddNewColumn_Click");
        }

        [Fact]
        public void AddColumnsThroughDialogAfterChosenColumnAndFirst_ThenDropOne()
        {
            string db = "t_edittable_cols";
            EditTableForm form = EditTable(db);

            AddColumn(form, "c", "VARCHAR", 2, d =>
            {
                ComboBox pos = TestServer.Field<ComboBox>(d, "comboBoxPosition");
                Assert.Equal("<" + Languages.Translate("editt_addc_begin", "English") + ">", pos.Items[0]);
                // Before anything is chosen, the position box shows the last column, b.
                Assert.Equal("After b", pos.Text);
                // The name box is still empty, so this add is refused: the dialog stays open,
                // shows the error, and the outer Answer then fills it in.
                TestServer.Click(d, "buttonAdd_Click");
                Assert.False(d.closedByButton);
                Assert.Equal("Enter a name", TestServer.Field<Label>(d, "labelError").Text);
            });
            Assert.Equal("id,a,c,b", Columns(db));
            // Only VARCHAR was typed, yet the column became varchar(20), so adding a VARCHAR with
            // no length typed gives it a length of 20.
            Assert.Equal("varchar(20)", TestServer.Scalar("SELECT COLUMN_TYPE FROM information_schema.columns WHERE table_schema='" + db + "' AND column_name='c'"));

            AddColumn(form, "z", "INT", 0);
            Assert.Equal("z,id,a,c,b", Columns(db));
            DataGridView grid = TestServer.Field<DataGridView>(form, "dataGridViewTable");
            // Grid row 0 now shows z, which means the grid was reloaded in server column order
            // after the add.
            Assert.Equal("z", grid.Rows[0].Cells[0].Value);

            // Row 2 is column a, coming after z and id. The delete command acts on the current
            // cell's row and asks for confirmation first.
            grid.CurrentCell = grid.Rows[2].Cells[0];
            TestServer.AnswerMessageBox(() => TestServer.Click(form, "usuńKolumnęToolStripMenuItem_Click"), DialogResult.Yes);
            Assert.Equal("z,id,c,b", Columns(db));
            // Rows.Count would also count a new-row placeholder, so a count of 4 for z, id, c and
            // b shows the grid has none.
            Assert.Equal(4, grid.Rows.Count);
            form.Close();
        }

        [Fact]
        public void ColumnDefaultAndTableRenameReachServer()
        {
            string db = "t_edittable_props";
            EditTableForm form = EditTable(db);
            // Column 5 of the grid holds the default. Setting that cell alone alters the column on
            // the server, with no save button involved.
            TestServer.Field<DataGridView>(form, "dataGridViewTable").Rows[1].Cells[5].Value = "xyz";
            Assert.Equal("'xyz'", TestServer.Scalar("SELECT COLUMN_DEFAULT FROM information_schema.columns WHERE table_schema='" + db + "' AND column_name='a'"));

            // Comment, engine and collation are saved on t while the Name box holds t2, not yet saved.
            TestServer.Field<TextBox>(form, "textBoxTableName").Text = "t2";
            TestServer.Field<TextBox>(form, "textBoxTableComment").Text = "c1";
            TestServer.Click(form, "buttonSaveComment_Click");
            TestServer.Field<ComboBox>(form, "comboBoxEngine").Text = "MyISAM";
            TestServer.Click(form, "buttonSaveEngine_Click");
            TestServer.Field<ComboBox>(form, "comboBoxCollate").Text = "latin1_german2_ci";
            TestServer.Click(form, "buttonSaveCollate_Click");
            Assert.Equal("c1:MyISAM:latin1_german2_ci", TestServer.Scalar("SELECT CONCAT_WS(':',TABLE_COMMENT,ENGINE,TABLE_COLLATION) FROM information_schema.tables WHERE table_schema='" + db + "' AND table_name='t'"));
            // Only now is the rename saved, after the other three changes were applied under the
            // old name t.
            TestServer.Click(form, "buttonSaveName_Click");
            Assert.Equal("id,a,b", Columns(db, "t2"));
            TreeNode tables = TestServer.Field<TreeNode>(form, "DBNode").Nodes["__tables"];
            // After the rename, the tables category holds a single "..." placeholder again, in
            // place of the node that read t.
            Assert.Equal("...", Assert.Single(tables.Nodes.Cast<TreeNode>()).Text);
            form.Close();
        }

        [Fact]
        public void ColumnEditsKeepTheRestOfTheColumn()
        {
            string db = "t_edittable_change";
            EditTableForm form = EditTable(db, "CREATE TABLE t (id INT AUTO_INCREMENT PRIMARY KEY, a VARCHAR(10) NOT NULL DEFAULT 'x' COMMENT 'c', p DECIMAL(10,2))");
            DataGridView grid = TestServer.Field<DataGridView>(form, "dataGridViewTable");
            // expected(a, p): id, then column a as given, then p with comment p; a keeps NOT NULL, 'x', c and its collation.
            Func<string, string, string> expected = (a, p) => "int(11):NO:auto_increment: | " + a + " | decimal(10,2):YES:NULL::" + p;
            // The grid cells used here are 0 name, 1 type, 2 length, 3 nullable, 5 default, 7
            // collation and 8 comment. Each set alters the column at once, which is why the table
            // is described again after every step.
            grid.Rows[1].Cells[0].Value = "a2";
            Assert.Equal(expected("varchar(10):NO:'x'::c:utf8mb4_general_ci", ""), Describe(db, true));
            grid.Rows[1].Cells[7].Value = "latin1_swedish_ci";
            Assert.Equal(expected("varchar(10):NO:'x'::c:latin1_swedish_ci", ""), Describe(db, true));
            // Length and type are separate cells, so setting 20 and then CHAR gives char(20); the
            // type change keeps the length already set.
            grid.Rows[1].Cells[2].Value = "20";
            Assert.Equal(expected("varchar(20):NO:'x'::c:latin1_swedish_ci", ""), Describe(db, true));
            grid.Rows[1].Cells[1].Value = "CHAR";
            Assert.Equal(expected("char(20):NO:'x'::c:latin1_swedish_ci", ""), Describe(db, true));
            grid.Rows[1].Cells[5].Value = "y";
            Assert.Equal(expected("char(20):NO:'y'::c:latin1_swedish_ci", ""), Describe(db, true));
            // Toggling cell 3 of row a turns NOT NULL off, so NO becomes YES.
            Toggle(form, grid, 1, 3);
            Assert.Equal(expected("char(20):YES:'y'::c:latin1_swedish_ci", ""), Describe(db, true));
            // A comment on p keeps its scale; renaming id keeps its auto-increment.
            grid.Rows[2].Cells[8].Value = "d";
            grid.Rows[0].Cells[0].Value = "id2";
            Assert.Equal(expected("char(20):YES:'y'::c:latin1_swedish_ci", "d"), Describe(db, true));
            form.Close();
        }

        [Fact]
        public void CommentEditsKeepUnsignedOnUpdateAndEnumValues()
        {
            string db = "t_edittable_types";
            EditTableForm form = EditTable(db, "CREATE TABLE t (q INT UNSIGNED, c TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP ON UPDATE CURRENT_TIMESTAMP, s ENUM('S','M','L'))");
            DataGridView grid = TestServer.Field<DataGridView>(form, "dataGridViewTable");
            for (int row = 0; row < 3; row++)
                grid.Rows[row].Cells[8].Value = "n" + row;
            // In information_schema the server spells both the default and the on-update clause as
            // current_timestamp().
            Assert.Equal("int(10) unsigned:YES:NULL::n0 | timestamp:NO:current_timestamp():on update current_timestamp():n1 | enum('S','M','L'):YES:NULL::n2:utf8mb4_general_ci", Describe(db, true));
            form.Close();
        }

        [Fact]
        public void AutoIncrementOnThePrimaryKeyAddsNoSecondKey()
        {
            string db = "t_edittable_keys";
            EditTableForm form = EditTable(db);
            DataGridView grid = TestServer.Field<DataGridView>(form, "dataGridViewTable");
            // b becomes the primary key, then takes AI.
            grid.Rows[2].Cells[4].Value = "PRI";
            Toggle(form, grid, 2, 6);
            // Only b carries a key, PRI, and id and a show none, so ticking AI added no second key
            // beside the primary key.
            Assert.Equal("id:: | a:: | b:PRI:auto_increment", Describe(db));
            form.Close();
        }

        static EditFunctionForm EditFunction(string db, string name, string sql)
        {
            TestServer.Database(db, sql);
            // Only the functions category is handed to the form. Its placeholder text is changed
            // to "old list" so that a refresh can be told apart from no refresh.
            TreeNode functions = DBNode(db).Nodes["__functions"];
            functions.Nodes[0].Text = "old list";
            return new EditFunctionForm(functions, name, db, TestServer.Host, TestServer.Port, TestServer.User, TestServer.Password, "English");
        }

        [Fact]
        public void NewFunctionIsCreatedAndListed()
        {
            string db = "t_edittable_newfn";
            // An empty function name opens the form for a new function.
            EditFunctionForm form = EditFunction(db, "", null);
            // Saving the form's starting text creates a function named new_function.
            TestServer.Click(form, "buttonSave_Click");
            Assert.Equal("Function saved", TestServer.Field<TextBox>(form, "textBoxStatus").Text);
            using (var conn = TestServer.Open(db))
            using (var r = new MySql.Data.MySqlClient.MySqlCommand("SHOW FUNCTION STATUS WHERE Db='" + db + "'", conn).ExecuteReader())
            {
                Assert.True(r.Read());
                // Column 1 of SHOW FUNCTION STATUS is the function's name.
                Assert.Equal("new_function", r.GetString(1));
            }
            // A successful save replaces the "old list" entry with the "..." placeholder.
            Assert.Equal("...", TestServer.Field<TreeNode>(form, "FunctionsNode").Nodes[0].Text);
        }

        [Fact]
        public void EditedFunctionReturnsNewValue()
        {
            string db = "t_edittable_editfn";
            EditFunctionForm form = EditFunction(db, "f", "CREATE FUNCTION f() RETURNS INT RETURN 1");
            RichTextBox editor = TestServer.Field<RichTextBox>(form, "richTextBoxSQL");
            // The editor opens with the server's definition of f.
            Assert.Contains("RETURN 1", editor.Text);
            editor.Text = editor.Text.Replace("RETURN 1", "RETURN 2");
            TestServer.Click(form, "buttonSave_Click");
            Assert.Equal(2, Convert.ToInt32(TestServer.Scalar("SELECT f()", db)));
        }

        [Fact]
        public void SaveWithSyntaxErrorKeepsOldFunction()
        {
            string db = "t_edittable_badfn";
            EditFunctionForm form = EditFunction(db, "f", "CREATE FUNCTION f() RETURNS INT RETURN 1");
            // The missing closing parenthesis makes the server reject the statement.
            TestServer.Field<RichTextBox>(form, "richTextBoxSQL").Text = "CREATE FUNCTION f( RETURNS INT RETURN 2";
            TestServer.Click(form, "buttonSave_Click");
            // f still returns 1, so the failed save left the existing function in place.
            Assert.Equal(1, Convert.ToInt32(TestServer.Scalar("SELECT f()", db)));
            Assert.Contains("SQL syntax", TestServer.Field<TextBox>(form, "textBoxStatus").Text);
            Assert.Equal("old list", TestServer.Field<TreeNode>(form, "FunctionsNode").Nodes[0].Text);
        }
    }
}
