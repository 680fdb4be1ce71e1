/*
 * Exercises the CSV and XLS import forms against a live test database reached through TestServer.
 * Form builds an import form and sets the database, table and file on its private controls. Import
 * then runs the Import button's DoWork handler directly on the test thread, so the rows are
 * already written when it returns. Each test checks the table content, read back as a single
 * GROUP_CONCAT string, and the form's labels or log list, all reached through reflection.
 */
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Joins each row's fields with '|' and the rows with ',' in id order, so rows (1,a,1) and
        /// (3,c,3) read as "1|a|1,3|c|3". CONCAT_WS skips NULL arguments, so this query is only
        /// used where no NULLs matter.
        /// </summary>
        const string Rows = "SELECT GROUP_CONCAT(CONCAT_WS('|', id, name, score) ORDER BY id SEPARATOR ',') FROM ";
        /// <summary>
        /// QUOTE prints NULL as the bare word NULL and quotes strings, so an empty name ('') and a
        /// NULL stay distinct. The bin column is left out of the comparison.
        /// </summary>
        const string RowsWithNull = "SELECT GROUP_CONCAT(CONCAT_WS('|', id, QUOTE(name), QUOTE(score), QUOTE(born), ok) ORDER BY id SEPARATOR ',') FROM ";

        // The import controls and handlers are private members of Import_FromCSVForm, which the
        // XLS form derives from, so they are looked up on that type.
        static T Field<T>(Import_FromCSVForm form, string name)
        {
            // GetField returns null for an unknown name, so a misspelt control name fails here
            // with a NullReferenceException. A control of another type fails the cast.
            return (T)typeof(Import_FromCSVForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        static void Call(Import_FromCSVForm form, string handler, params object[] args)
        {
            // An exception thrown inside the handler reaches the test wrapped in a
            // TargetInvocationException.
            typeof(Import_FromCSVForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        /// <summary>A form as Database > Import opens it, with the target and file chosen.</summary>
        static Import_FromCSVForm Form(bool xls, string db, string table, string file)
        {
            TreeView tree = TestServer.Tree();
            Import_FromCSVForm form = xls ? new Import_FromXLSForm(tree.Nodes, "English") : new Import_FromCSVForm(tree.Nodes, "English");
            ComboBox dbs = Field<ComboBox>(form, "comboBox2DB");
            // If the database is not listed, IndexOf gives -1, which clears the selection. The
            // next assertion checks that choosing the database filled the table list with the
            // target table.
            dbs.SelectedIndex = dbs.Items.IndexOf(db);
            Assert.Contains(table, Field<ComboBox>(form, "comboBox2TABLE").Items.Cast<string>());
            Field<ComboBox>(form, "comboBox2TABLE").Text = table;
            Field<TextBox>(form, "textBoxFile").Text = file;
            return form;
        }

        /// <summary>The import as the Import button's worker runs it, here on the test's thread.</summary>
        static Import_FromCSVForm Import(bool xls, string db, string table, string file)
        {
            Import_FromCSVForm form = Form(xls, db, table, file);
            // Passing a null sender and an empty DoWorkEventArgs runs the import synchronously,
            // with no worker thread to wait for.
            Call(form, "backgroundWorkerImport_DoWork", null, new DoWorkEventArgs(null));
            return form;
        }

        static string[] Log(Import_FromCSVForm form)
        {
            // SubItems[0] is the item's own text, so [2] is the third column. Entries read like
            // "... Row 2: Incorrect ...", and tests match them by substring.
            return Field<ListView>(form, "listViewLog").Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray();
        }

        [Fact]
        public void CsvExportedByExportFormImportsIntoAnEmptyCopyAsTheSameRows()
        {
            // Row 2's name holds ';', quotes, a line break and a trailing space; row 4's is empty, not NULL.
            string db = TestServer.Database("t_import_1", "CREATE TABLE src (id INT PRIMARY KEY, name VARCHAR(40) NOT NULL, score DECIMAL(8,2) NULL, born DATETIME NULL, ok BOOL, bin BLOB);" +
                "INSERT INTO src VALUES (1,'Ala',5,'2001-02-03 04:05:06',1,'a;'),(2,'Zażółć; \"gęślą\"\r\n ',-3.5,NULL,0,NULL),(3,'O''Brien `x`',NULL,'1999-12-31 23:59:59',1,NULL),(4,'',0,NULL,0,NULL);" +
                "CREATE TABLE dst LIKE src;");
            // A fixed temp file name, so each run overwrites the previous export.
            string file = Path.Combine(Path.GetTempPath(), "t_import_1.csv");
            ExportForm export = new ExportForm(TestServer.Tree().Nodes, "English");
            export.Show();
            ComboBox dbs = TestServer.Field<ComboBox>(export, "comboBox2DB");
            dbs.SelectedIndex = dbs.Items.IndexOf(db);
            TestServer.Field<ComboBox>(export, "comboBox2TABLE").Text = "src";
            TestServer.Field<RadioButton>(export, "radioButtonCSV").Checked = true;
            TestServer.Field<TextBox>(export, "textBoxFile").Text = file;
            // Moves to the export page and starts the export. Unlike the import here, it runs on
            // the form's worker, so the test waits for that worker before reading the file.
            TestServer.Click(export, "buttonNEXT3_Click");
            TestServer.Click(export, "buttonDOexport_Click");
            TestServer.WaitFor(export, "backgroundWorkerExportCSV");
            export.Close();

            Assert.Equal("1;Ala;5.00;2001-02-03 04:05:06;1;613B", File.ReadLines(file).ElementAt(1));
            Import_FromCSVForm form = Import(false, db, "dst", file);

            // dst was created LIKE src, so equal strings mean every value, including row 2's
            // separator, quotes and line break and row 4's empty name, survived export and import.
            Assert.Equal(TestServer.Scalar(RowsWithNull + "src", db), TestServer.Scalar(RowsWithNull + "dst", db));
            Assert.Equal("4", Field<Label>(form, "labelImported").Text);
        }

        [Fact]
        public void XlsImportsTheRowsOfItsFirstSheet()
        {
            string db = TestServer.Database("t_import_2", "CREATE TABLE people (id INT, name VARCHAR(40), score DECIMAL(6,2));");
            // An XLS fixture copied into the test output's Data folder.
            string file = Path.Combine(Path.GetDirectoryName(typeof(ImportTests).Assembly.Location), "Data", "import.xls");

            Import_FromCSVForm form = Import(true, db, "people", file);

            // The DECIMAL(6,2) column gives 2.50, 10.00 and 0.25.
            Assert.Equal("1|Ala|2.50,2|Zażółć|10.00,3|Bob|0.25", TestServer.Scalar(Rows + "people", db));
            Assert.Equal("3", Field<Label>(form, "labelAll").Text);
        }

        [Fact]
        public void RowTheServerRefusesIsLoggedAndTheNextRowsGoIn()
        {
            string db = TestServer.Database("t_import_3", "CREATE TABLE t (id INT, name VARCHAR(40), score INT);");
            string file = Path.Combine(Path.GetTempPath(), "t_import_3.csv");
            // A header line and three data rows. Row 2's score is not a number for an INT column,
            // so the server rejects that insert.
            File.WriteAllText(file, "id;name;score\n1;a;1\n2;b;not a number\n3;c;3\n");

            Import_FromCSVForm form = Import(false, db, "t", file);

            Assert.Equal("1|a|1,3|c|3", TestServer.Scalar(Rows + "t", db));
            // Rows are numbered from the first data line, so the bad "2;b" line is logged as Row
            // 2.
            Assert.Contains(Log(form), l => l.Contains("Row 2: Incorrect"));
            // Counts only the two rows that went in.
            Assert.Equal("2", Field<Label>(form, "labelImported").Text);
        }

        [Fact]
        public void NoFileChosenSaysSoAndImportsNothing()
        {
            string db = TestServer.Database("t_import_4", "CREATE TABLE t (id INT);");
            // A path of one space counts as no file chosen.
            Import_FromCSVForm form = Form(false, db, "t", " ");

            TestServer.Click(form, "buttonDOimport_Click");

            Assert.Equal(Languages.Translate("import_no_file", "English"), Field<Label>(form, "labelInfo").Text);
            // The worker was never started.
            Assert.False(Field<BackgroundWorker>(form, "backgroundWorkerImport").IsBusy);
            Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM t", db));
        }
    }
}
