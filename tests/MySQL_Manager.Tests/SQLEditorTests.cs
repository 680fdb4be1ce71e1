/*
 * Opens the SQL editor the way a server node opens it and checks what it does with a query, a
 * script, a syntax error and a generated CREATE TABLE script, plus the input dialog's OK and
 * Cancel. Editor builds the form from the server's Connection-Options children, shows it and pumps
 * messages once. The tests then read the result grid, the status label and the text box through
 * TestServer.Field, and they check the server's state with Scalar and Open.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class SQLEditorTests
    {
        /// <summary>The editor as MainMDIForm opens it from a server node.</summary>
        static SQLEditorForm Editor(string database, string sql, bool execute)
        {
            TreeNode o = TestServer.Server().Nodes["Connection-Options"];
            // Children 0 to 3 of Connection-Options are passed in the order the constructor takes
            // them; child 3 is decrypted first because it is stored encrypted.
            SQLEditorForm f = new SQLEditorForm(o.Nodes[0].Name, database, o.Nodes[1].Name, o.Nodes[2].Name,
                inc_Security.DecryptString(o.Nodes[3].Name), sql, execute, new Font(FontFamily.GenericMonospace, 9.75F), "English");
            f.Show();
            // One round of message pumping after Show, so the work the form does on showing has
            // run before the test reads it.
            Application.DoEvents();
            return f;
        }

        static string Status(Form f) { return TestServer.Field<ToolStripStatusLabel>(f, "toolStripStatusLabel").Text; }

        [Fact]
        public void SelectWithExecuteFillsGridOnOpenAndColoursKeywords()
        {
            using (SQLEditorForm f = Editor("information_schema", "SELECT 1 AS a", true))
            {
                DataGridView grid = TestServer.Field<DataGridView>(f, "dataGridViewResult");
                Assert.Equal(1, grid.Rows.Count);
                Assert.Equal("a", grid.Columns[0].Name);
                Assert.Equal("1", grid.Rows[0].Cells[0].Value.ToString());
                Assert.Contains(TestServer.Host, f.Text);
                Assert.Contains("information_schema", f.Text);
                RichTextBox text = TestServer.Field<RichTextBox>(f, "richTextBoxSQL");
                // In "SELECT 1 AS a", characters 0 to 5 are SELECT and should be blue; position 12
                // is the alias a and should not be.
                text.Select(0, 6);
                Assert.Equal(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
                text.Select(12, 1);
                Assert.NotEqual(Color.Blue.ToArgb(), text.SelectionColor.ToArgb());
            }
        }

        [Fact]
        public void ScriptRunByF5ReportsChangedRowsAndMakesThem()
        {
            string db = TestServer.Database("t_sqleditor_1");
            using (SQLEditorForm f = Editor(db, "CREATE TABLE t (id INT);\nINSERT INTO t VALUES (1);\nINSERT INTO t VALUES (2),(3);", false))
            {
                TestServer.Call(f, "SQLEditorForm_KeyDown", null, new KeyEventArgs(Keys.F5));
                // The two INSERTs add 1 + 2 = 3 rows and CREATE TABLE adds none; only the first 23
                // characters are compared because the time that follows varies.
                Assert.Equal("Rows changed: 3, time: ", Status(f).Substring(0, 23));
                // 1 + 2 + 3 = 6 shows that all three rows were really written.
                Assert.Equal(6L, System.Convert.ToInt64(TestServer.Scalar("SELECT SUM(id) FROM t", db)));
            }
        }

        [Fact]
        public void SyntaxErrorShowsServerMessageInRedAndKeepsText()
        {
            using (SQLEditorForm f = Editor("information_schema", "SELEC 1", false))
            {
                RichTextBox text = TestServer.Field<RichTextBox>(f, "richTextBoxSQL");
                TestServer.Click(f, "toolStripButtonExecute_Click");
                Assert.Contains("error in your SQL syntax", Status(f));
                Assert.Equal(Color.Red, TestServer.Field<ToolStripStatusLabel>(f, "toolStripStatusLabel").ForeColor);
                Assert.Equal("SELEC 1", text.Text);
            }
        }

        [Fact]
        public void CreateTableScriptRunInAnotherDatabaseMakesSameTable()
        {
            // The backticked name with a space and the column comment holding a semicolon would
            // break a script cut at every semicolon; the two SHOW CREATE TABLE texts must then
            // match exactly.
            string src = TestServer.Database("t_sqleditor_2", "CREATE TABLE `t 2` (id INT NOT NULL AUTO_INCREMENT, name VARCHAR(20) DEFAULT 'x' COMMENT 'c;d', " +
                "PRIMARY KEY (id), KEY k (name)) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COMMENT='tab'");
            string dst = TestServer.Database("t_sqleditor_3");
            TreeNode o = TestServer.Server().Nodes["Connection-Options"];
            string script = CScripts.Create_Table(o.Nodes[0].Name, o.Nodes[1].Name, o.Nodes[2].Name, o.Nodes[3].Name, src, "t 2", "English");
            // The user runs the table's script in another database after taking out its USE line.
            using (SQLEditorForm f = Editor(dst, script.Replace("USE `" + src + "`;", ""), false))
            {
                TestServer.Click(f, "toolStripButtonExecute_Click");
                Assert.StartsWith("Rows changed: 0", Status(f));
            }
            using (var a = TestServer.Open(src))
            using (var b = TestServer.Open(dst))
            {
                var show = "SHOW CREATE TABLE `t 2`";
                var ra = new MySql.Data.MySqlClient.MySqlCommand(show, a).ExecuteReader(); ra.Read();
                var rb = new MySql.Data.MySqlClient.MySqlCommand(show, b).ExecuteReader(); rb.Read();
                // Column 1 of SHOW CREATE TABLE is the full statement; column 0 is only the table
                // name.
                Assert.Equal(ra.GetString(1), rb.GetString(1));
            }
        }

        [Fact]
        public void InputStringGivesTextOnOkAndEmptyOnCancel()
        {
            foreach (string handler in new[] { "buttonOK_Click", "buttonCancel_Click" })
                using (InputStringForm f = new InputStringForm("name?"))
                {
                    // ShowDialog blocks, so the text is set and the button clicked from the Shown
                    // handler; both passes type v1, so Cancel must discard it.
                    f.Shown += (s, e) => { TestServer.Field<TextBox>(f, "textBoxValue").Text = "v1"; TestServer.Click(f, handler); };
                    f.ShowDialog();
                    Assert.Equal(handler == "buttonOK_Click" ? "v1" : "", f.ret_value);
                }
        }
    }
}
