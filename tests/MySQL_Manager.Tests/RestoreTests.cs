/*
 * Round-trips a database through the app's backup, restore and SQL-export forms against a live
 * server, setting private controls and calling handlers by reflection through TestServer. Rows and
 * Expected give one fixed text for table a's rows, so the table made at the start can be compared
 * with the one restored or re-imported. Restore calls the restore worker's DoWork directly, while
 * the first test shows the form and pumps messages until the done line appears. Each test drops or
 * recreates its own database and writes its .sql file to the temp folder.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class RestoreTests
    {
        /// <summary>
        /// CONCAT_WS skips NULL arguments, so the nullable columns n and s go through QUOTE, which
        /// turns NULL into the bare word NULL and keeps every field in place; HEX makes the blob
        /// comparable as text.
        /// </summary>
        const string Rows = "SELECT GROUP_CONCAT(CONCAT_WS(',', id, QUOTE(n), d, QUOTE(s), f, QUOTE(HEX(bl))) ORDER BY id SEPARATOR ';') FROM a";
        /// <summary>
        /// Row 1 has n NULL, the quote and trailing space of 'it''s ' kept, TRUE read as 1 and
        /// X'00FF' as 00FF; row 2 has s NULL, FALSE as 0 and the empty blob as ''.
        /// </summary>
        const string Expected = @"1,NULL,2026-12-14,'it\'s ',1,'00FF';2,'5',2000-01-31,NULL,0,''";

        /// <summary>
        /// DoWork runs on the calling thread with no sender, so the whole file has been processed
        /// by the time listBoxLog is returned.
        /// </summary>
        static ListBox Restore(string file)
        {
            RestoreBackupForm f = new RestoreBackupForm(TestServer.Tree().Nodes, "English");
            TestServer.Field<TextBox>(f, "textBoxFileName").Text = file;
            TestServer.Field<ComboBox>(f, "comboBoxEncoding").Text = "utf-8";
            TestServer.Call(f, "backgroundWorkerALL_DoWork", null, new DoWorkEventArgs(null));
            return TestServer.Field<ListBox>(f, "listBoxLog");
        }

        [Fact]
        public void BackupDroppedThenRestoredGivesBackTablesAndRows()
        {
            string db = TestServer.Database("t_restore_1", "CREATE TABLE a (id INT PRIMARY KEY, n INT NULL, d DATE, s VARCHAR(20), f BOOL, bl BLOB);" +
                "INSERT INTO a VALUES (1, NULL, '2026-12-14', 'it''s ', TRUE, X'00FF'), (2, 5, '2000-01-31', NULL, FALSE, X''); CREATE TABLE b (k INT)");
            string file = Path.Combine(Path.GetTempPath(), "t_restore_1.sql");
            BackupDataBaseForm backup = new BackupDataBaseForm(TestServer.Tree().Nodes, "", "", "English");
            TestServer.Field<ComboBox>(backup, "comboBoxDB").SelectedItem = db;
            TestServer.Field<CheckedListBox>(backup, "checkedListBoxTables").SetItemChecked(0, true);
            TestServer.Field<CheckBox>(backup, "checkBoxCREATEDATABASE").Checked = true;
            TestServer.Field<CheckBox>(backup, "checkBoxCREATETABLES").Checked = true;
            TestServer.Field<TextBox>(backup, "textBoxFileName").Text = file;
            TestServer.Field<ComboBox>(backup, "comboBoxEncoding").Text = "utf-8";
            backup.Show();
            TestServer.Click(backup, "buttonDOBACKUP_Click");
            TestServer.WaitFor(backup, "backgroundWorkerALL");
            backup.Close();
            TestServer.Exec("DROP DATABASE " + db);

            RestoreBackupForm f = new RestoreBackupForm(TestServer.Tree().Nodes, "English");
            TestServer.Field<TextBox>(f, "textBoxFileName").Text = file;
            TestServer.Field<ComboBox>(f, "comboBoxEncoding").Text = "utf-8";
            f.Show();
            TestServer.Click(f, "buttonRESTORE_Click");
            ListBox log = TestServer.Field<ListBox>(f, "listBoxLog");
            // Under the test runner the worker's reports may arrive out of order.
            string done = Languages.Translate("restore_done", "English");
            // The poll runs up to 1000 times at 10 ms, about ten seconds, and pumps messages so
            // the worker's reports reach listBoxLog.
            for (int i = 0; i < 1000 && !log.Items.Contains(done); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }

            Assert.Contains(done, log.Items.Cast<string>());
            Assert.DoesNotContain(log.Items.Cast<string>(), line => line.StartsWith(Languages.Translate("restore_error", "English")));
            Assert.Equal("a,b", TestServer.Scalar("SELECT GROUP_CONCAT(TABLE_NAME ORDER BY TABLE_NAME) FROM TABLES WHERE TABLE_SCHEMA = '" + db + "'"));
            Assert.Equal(Expected, TestServer.Scalar(Rows, db));
        }

        [Fact]
        public void StatementTheServerRefusesIsLoggedAndEndsTheRun()
        {
            TestServer.Exec("DROP DATABASE IF EXISTS t_restore_2");
            string file = Path.Combine(Path.GetTempPath(), "t_restore_2.sql");
            // The comment line holds a semicolon and the INSERT spans two lines, so statements
            // must be built from lines and not cut at every semicolon; the INSERT names a missing
            // table, so the CREATE TABLE after it should never run.
            File.WriteAllText(file, "-- comment ;\n\nCREATE DATABASE t_restore_2;\nUSE t_restore_2;\nINSERT INTO nosuch\nVALUES (1);\nCREATE TABLE later (i INT);\n");

            ListBox log = Restore(file);

            // The log holds only the refused statement and the server's message.
            Assert.Equal(2, log.Items.Count);
            Assert.Equal("INSERT INTO nosuch VALUES (1);", log.Items[0]);
            Assert.StartsWith(Languages.Translate("restore_error", "English") + ": ", (string)log.Items[1]);
            Assert.Contains("nosuch", (string)log.Items[1]);
            // Zero tables in t_restore_2 shows that the run stopped at the error and CREATE TABLE
            // later was not executed.
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM TABLES WHERE TABLE_SCHEMA = 't_restore_2'"));
        }

        [Fact]
        public void ExportedSqlRunsBackWithNullDateBoolAndBytes()
        {
            string db = TestServer.Database("t_restore_3", "CREATE TABLE a (id INT, n INT NULL, d DATE, s VARCHAR(20), f BOOL, bl BLOB);" +
                "INSERT INTO a VALUES (1, NULL, '2026-12-14', 'it''s ', TRUE, X'00FF'), (2, 5, '2000-01-31', NULL, FALSE, X'')");
            string file = Path.Combine(Path.GetTempPath(), "t_restore_3.sql");
            ExportForm export = new ExportForm(TestServer.Tree().Nodes, "English");
            TestServer.Field<ComboBox>(export, "comboBox2DB").SelectedItem = db;
            TestServer.Field<TextBox>(export, "textBoxFile").Text = file;
            TestServer.Field<ComboBox>(export, "comboBoxEncoding").Text = "utf-8";
            export.Show();
            TestServer.Click(export, "buttonNEXT3_Click");
            TestServer.Click(export, "buttonDOexport_Click");
            TestServer.WaitFor(export, "backgroundWorkerExportSQL");
            export.Close();
            TestServer.Exec("TRUNCATE a", db);

            // Only the lines starting with INSERT are kept and joined into one batch run in db, so
            // Rows shows whether NULL, dates, booleans and bytes survive the export.
            TestServer.Exec(string.Join("\n", File.ReadAllLines(file).Where(l => l.StartsWith("INSERT"))), db);

            Assert.Equal(Expected, TestServer.Scalar(Rows, db));
        }
    }
}
