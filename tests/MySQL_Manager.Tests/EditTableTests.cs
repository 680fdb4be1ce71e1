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
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                if (f == null) return;
                timer.Stop();
                act(f);
            };
            timer.Start();
        }

        /// <summary>A server tree with one database node (its four category children) holding table t.</summary>
        static TreeNode DBNode(string db)
        {
            TreeNode server = TestServer.Server();
            TreeNode dbNode = server.Nodes["Databases"].Nodes.Add("__database", db);
            foreach (string cat in new[] { "__tables", "__views", "__functions", "__procedures" })
                dbNode.Nodes.Add(cat, cat).Nodes.Add("...");
            return dbNode;
        }

        static EditTableForm EditTable(string db)
        {
            TestServer.Database(db, "CREATE TABLE t (id INT, a VARCHAR(10), b INT)");
            TreeNode dbNode = DBNode(db);
            TreeNode table = dbNode.Nodes["__tables"].Nodes[0];
            table.Text = "t";
            EditTableForm form = new EditTableForm(table, dbNode, dbNode.Parent.Parent.Nodes["Connection-Options"], db, "English");
            form.Show();
            return form;
        }

        static string Columns(string db, string table = "t")
        {
            return (string)TestServer.Scalar("SELECT GROUP_CONCAT(COLUMN_NAME ORDER BY ORDINAL_POSITION) FROM information_schema.columns WHERE table_schema='" + db + "' AND table_name='" + table + "'");
        }

        static void AddColumn(EditTableForm form, string name, string type, int position, Action<EditTable_AddNewColumnForm> check = null)
        {
            Answer(f => f is EditTable_AddNewColumnForm, f =>
            {
                EditTable_AddNewColumnForm d = (EditTable_AddNewColumnForm)f;
                check?.Invoke(d);
                TestServer.Field<TextBox>(d, "textBoxName").Text = name;
                TestServer.Field<ComboBox>(d, "comboBoxType").Text = type;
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
                Assert.Equal("After b", pos.Text);
                TestServer.Click(d, "buttonAdd_Click");
                Assert.False(d.closedByButton);
                Assert.Equal("Enter a name", TestServer.Field<Label>(d, "labelError").Text);
            });
            Assert.Equal("id,a,c,b", Columns(db));
            Assert.Equal("varchar(20)", TestServer.Scalar("SELECT COLUMN_TYPE FROM information_schema.columns WHERE table_schema='" + db + "' AND column_name='c'"));

            AddColumn(form, "z", "INT", 0);
            Assert.Equal("z,id,a,c,b", Columns(db));
            DataGridView grid = TestServer.Field<DataGridView>(form, "dataGridViewTable");
            Assert.Equal("z", grid.Rows[0].Cells[0].Value);

            grid.CurrentCell = grid.Rows[2].Cells[0];
            TestServer.AnswerMessageBox(() => TestServer.Click(form, "usuńKolumnęToolStripMenuItem_Click"), DialogResult.Yes);
            Assert.Equal("z,id,c,b", Columns(db));
            Assert.Equal(4, grid.Rows.Count);
            form.Close();
        }

        [Fact]
        public void ColumnDefaultAndTableRenameReachServer()
        {
            string db = "t_edittable_props";
            EditTableForm form = EditTable(db);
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
            TestServer.Click(form, "buttonSaveName_Click");
            Assert.Equal("id,a,b", Columns(db, "t2"));
            TreeNode tables = TestServer.Field<TreeNode>(form, "DBNode").Nodes["__tables"];
            Assert.Equal("...", Assert.Single(tables.Nodes.Cast<TreeNode>()).Text);
            form.Close();
        }

        static EditFunctionForm EditFunction(string db, string name, string sql)
        {
            TestServer.Database(db, sql);
            TreeNode functions = DBNode(db).Nodes["__functions"];
            functions.Nodes[0].Text = "old list";
            return new EditFunctionForm(functions, name, db, TestServer.Host, TestServer.Port, TestServer.User, TestServer.Password, "English");
        }

        [Fact]
        public void NewFunctionIsCreatedAndListed()
        {
            string db = "t_edittable_newfn";
            EditFunctionForm form = EditFunction(db, "", null);
            TestServer.Click(form, "buttonSave_Click");
            Assert.Equal("Function saved", TestServer.Field<TextBox>(form, "textBoxStatus").Text);
            using (var conn = TestServer.Open(db))
            using (var r = new MySql.Data.MySqlClient.MySqlCommand("SHOW FUNCTION STATUS WHERE Db='" + db + "'", conn).ExecuteReader())
            {
                Assert.True(r.Read());
                Assert.Equal("new_function", r.GetString(1));
            }
            Assert.Equal("...", TestServer.Field<TreeNode>(form, "FunctionsNode").Nodes[0].Text);
        }

        [Fact]
        public void EditedFunctionReturnsNewValue()
        {
            string db = "t_edittable_editfn";
            EditFunctionForm form = EditFunction(db, "f", "CREATE FUNCTION f() RETURNS INT RETURN 1");
            RichTextBox editor = TestServer.Field<RichTextBox>(form, "richTextBoxSQL");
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
            TestServer.Field<RichTextBox>(form, "richTextBoxSQL").Text = "CREATE FUNCTION f( RETURNS INT RETURN 2";
            TestServer.Click(form, "buttonSave_Click");
            Assert.Equal(1, Convert.ToInt32(TestServer.Scalar("SELECT f()", db)));
            Assert.Contains("SQL syntax", TestServer.Field<TextBox>(form, "textBoxStatus").Text);
            Assert.Equal("old list", TestServer.Field<TreeNode>(form, "FunctionsNode").Nodes[0].Text);
        }
    }
}
