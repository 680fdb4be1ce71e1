/*
 * Writes a MySQL database to an SQL script file. The user picks a server from the tree nodes
 * passed in, then a database, ticks tables, and chooses a file and a text encoding. A
 * BackgroundWorker then writes an optional CREATE DATABASE, a USE clause, optional CREATE TABLE
 * statements and one INSERT per row. Choosing a server lists its databases, and selecting the
 * first of them lists its tables, so the database handler runs last and leaves connectionstring
 * naming the chosen database. The backup button copies every choice into fields before starting
 * the worker, which reports progress to the UI thread through ProgressChanged; Stop only asks it
 * to cancel.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;

namespace MySQL_Manager
{
    public partial class BackupDataBaseForm : Form
    {
        /// <summary>
        /// Built by both combo handlers; comboBoxDB_SelectedIndexChanged overwrites the server
        /// handler's value with the chosen database, and DoWork connects with whatever it holds
        /// when the backup starts.
        /// </summary>
        string connectionstring = "";
        /// <summary>
        /// One node per server, in the same order as comboBoxServer's items, so a combo index is
        /// also an index here; each node's "Connection-Options" child supplies the connection
        /// parts.
        /// </summary>
        TreeNodeCollection Servers;
        /// <summary>
        /// Opened by DoWork on the worker thread and closed in its finally block.
        /// </summary>
        TextWriter savefile;
        /// <summary>
        /// Tables started so far in the current run; DoWork writes it on the worker thread and
        /// ProgressChanged copies it into progressBarAll on the UI thread.
        /// </summary>
        int progressall = 1;
        /// <summary>
        /// Rows read from the current table, reset to 0 before each table's SELECT.
        /// </summary>
        int progresswork = 1;
        String LANGUAGE = "";
        // The form's choices, read on the UI thread by buttonDOBACKUP_Click for DoWork.
        ArrayList tables;
        /// <summary>
        /// The encoding name is trimmed and resolved with Encoding.GetEncoding in DoWork;
        /// servername and databasename are trimmed into the file header.
        /// </summary>
        String filename = "", encoding = "", servername = "", databasename = "";
        bool createdatabase, createtables;

        public BackupDataBaseForm(TreeNodeCollection servers, String server, String database, String language)
        {
            // Set before the server selection below, because that selection runs the handlers,
            // which translate their messages and the "select all" entry with it.
            LANGUAGE = language;

            // Must be set before the selection below, since comboBoxServer_SelectedIndexChanged
            // indexes this collection.
            this.Servers = servers;

            InitializeComponent();

            comboBoxServer.Items.Clear();
            foreach (TreeNode t in Servers)
            {
                comboBoxServer.Items.Add(t.Text);
            }
            if (comboBoxServer.Items.Count > 0)
            {
                // Selecting the first server raises comboBoxServer_SelectedIndexChanged, which
                // connects, lists the databases and, through the database combo, the tables; with
                // no servers every list stays empty.
                comboBoxServer.SelectedIndex = 0;
            }

            foreach (EncodingInfo ei in Encoding.GetEncodings())
            {
                comboBoxEncoding.Items.Add(ei.Name);
            }
            // Preselects the default encoding's header name; the text stays editable, and a name
            // Encoding.GetEncoding does not know makes DoWork throw inside its try.
            comboBoxEncoding.Text = Encoding.Default.HeaderName;

            // tlumaczenie
            this.Text = Languages.Translate("dbbackup", LANGUAGE);
            this.groupBox1.Text = Languages.Translate("dbbackup_db", LANGUAGE);
            this.groupBox3.Text = Languages.Translate("dbbackup_file", LANGUAGE);
            this.groupBox2.Text = Languages.Translate("dbbackup_data", LANGUAGE);
            this.groupBox4.Text = Languages.Translate("dbbackup_progress", LANGUAGE);
            this.label1.Text = Languages.Translate("dbbackup_db_server", LANGUAGE);
            this.label2.Text = Languages.Translate("dbbackup_db_db", LANGUAGE);
            this.buttonSaveFile.Text = Languages.Translate("dbbackup_file_save", LANGUAGE);
            this.buttonDOBACKUP.Text = Languages.Translate("dbbackup_backup", LANGUAGE);
            this.buttonSTOP.Text = Languages.Translate("dbbackup_cancel", LANGUAGE);
            this.saveFileDialogBACKUP.Filter = Languages.Translate("dbbackup_filter", LANGUAGE);
        }

        private void comboBoxServer_SelectedIndexChanged(object sender, EventArgs e)
        {
            MySqlConnection connection = null;
            try
            {
                // Connects to information_schema only to list databases; the backup target is
                // chosen afterwards in the database combo.
                connectionstring = inc_additional.MYSQLConnectionString(Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[0].Name, Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[1].Name, Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[3].Name), "information_schema");
                connection = new MySqlConnection(connectionstring);
                connection.Open();
                MySqlCommand command = new MySqlCommand("SHOW DATABASES;", connection);
                MySqlDataReader reader = command.ExecuteReader();
                // Cleared only after the query succeeds, so a failed connection leaves the
                // previous server's databases listed.
                comboBoxDB.Items.Clear();
                while (reader.Read())
                {
                    comboBoxDB.Items.Add(reader.GetValue(0).ToString());
                }
                if (comboBoxDB.Items.Count > 0)
                {
                    // Clear has set the index to -1, so choosing 0 always raises
                    // comboBoxDB_SelectedIndexChanged, even while this reader is still open; that
                    // handler opens its own connection.
                    comboBoxDB.SelectedIndex = 0;
                }
                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                if (connection != null) { connection.Close(); }
            }
        }

        private void comboBoxDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            MySqlConnection connection = null;
            try
            {
                // Same connection parts as the server handler, but with the chosen database, which
                // leaves connectionstring ready for DoWork.
                connectionstring = inc_additional.MYSQLConnectionString(Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[0].Name, Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[1].Name, Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"].Nodes[3].Name), comboBoxDB.Text);
                connection = new MySqlConnection(connectionstring);
                connection.Open();
                // Backticks inside the name are doubled so it stays one quoted identifier, e.g.
                // a`b becomes `a``b`.
                MySqlCommand command = new MySqlCommand("SHOW full TABLES FROM `" + comboBoxDB.Text.Replace("`", "``") + "`;", connection);
                MySqlDataReader reader = command.ExecuteReader();
                checkedListBoxTables.Items.Clear();
                // Item 0 is always the "select all" entry, so real table names start at index 1;
                // the ItemCheck handler and the backup button both rely on this.
                this.checkedListBoxTables.Items.Add(Languages.Translate("dbbackup_select_all", LANGUAGE));
                while (reader.Read())
                {
                    // The second column of SHOW FULL TABLES is the table type; rows whose type
                    // starts with VIEW are left out, so those are neither listed nor dumped.
                    if (!reader.GetValue(1).ToString().StartsWith("VIEW"))
                    {
                        checkedListBoxTables.Items.Add(reader.GetValue(0).ToString());
                    }
                }
                reader.Close();
                connection.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                if (connection != null) { connection.Close(); }
            }
        }

        private void checkedListBoxTables_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so e.NewValue gives the new state of
            // "select all"; with only that entry listed nothing happens.
            if (e.Index == 0 && checkedListBoxTables.Items.Count > 1)
            {
                for (int i = 1; i < checkedListBoxTables.Items.Count; i++)
                {
                    // Each SetItemChecked raises ItemCheck again for an index of 1 or more, which
                    // this handler ignores. Ticking tables one by one never changes item 0.
                    if (e.NewValue == CheckState.Checked) { checkedListBoxTables.SetItemChecked(i, true); }
                    if (e.NewValue == CheckState.Unchecked) { checkedListBoxTables.SetItemChecked(i, false); }
                }
            }
        }

        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog keeps whatever file name is already typed.
            if (saveFileDialogBACKUP.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = saveFileDialogBACKUP.FileName;
            }
        }

        private void buttonDOBACKUP_Click(object sender, EventArgs e)
        {
            // A blank file name starts nothing and shows no message.
            if (textBoxFileName.Text.Trim().Length == 0) { return; }
            // A name typed into a combo box that is not one of its items starts no run, and no
            // file is written.
            if (!comboBoxServer.Items.Contains(comboBoxServer.Text)) { return; }
            if (!comboBoxDB.Items.Contains(comboBoxDB.Text)) { return; }

            tables = new ArrayList();

            // Starts at 1 to skip "select all"; if no table is ticked, the run still writes the
            // header and the USE clause.
            for (int i = 1; i < checkedListBoxTables.Items.Count; i++)
            {
                if (checkedListBoxTables.GetItemChecked(i)) { tables.Add(checkedListBoxTables.Items[i]); }
            }
            // These copies let DoWork run without reading controls from the worker thread; edits
            // made on the form during a run do not affect it.
            filename = textBoxFileName.Text;
            encoding = comboBoxEncoding.Text;
            servername = comboBoxServer.Text;
            databasename = comboBoxDB.Text;
            createdatabase = checkBoxCREATEDATABASE.Checked;
            createtables = checkBoxCREATETABLES.Checked;

            // Keeps RunWorkerAsync from being called again while the worker is busy, which would
            // throw InvalidOperationException.
            buttonDOBACKUP.Enabled = false;
            this.buttonSTOP.Enabled = true;
            progressBarAll.Minimum = 0;
            // Counts the "select all" entry too, so this maximum is one more than the number of
            // tables listed, and is reached only by the final fill in RunWorkerCompleted.
            progressBarAll.Maximum = checkedListBoxTables.Items.Count;
            progressBarAll.Value = 0;

            progressBarWork.Minimum = 0;
            // The maximum is left as is; ProgressChanged sets it from each table's row count.
            progressBarWork.Value = 0;
            backgroundWorkerALL.RunWorkerAsync();
        }

        private void backgroundWorkerALL_DoWork(object sender, DoWorkEventArgs e)
        {
            // Reads no control: the choices come from the fields that the click set, and the
            // connection string from the database chosen.
            MySqlConnection connection = null;
            try
            {
                #region SQL
                // Overwrites an existing file; an unknown encoding name or an unusable path throws
                // here, before anything is written.
                savefile = new StreamWriter(filename, false, Encoding.GetEncoding(encoding.Trim()));
                // nagłówek
                savefile.WriteLine("-- "+Languages.Translate("dbbackup_gen_backup",LANGUAGE)+" ;");
                savefile.WriteLine("------------------------;");
                savefile.WriteLine("-- " + Languages.Translate("app_name",LANGUAGE)+" ;");
                savefile.WriteLine("------------------------;");
                // Records both choices as True or False, e.g. "-- True/False ;" when the database
                // is created but no tables are.
                savefile.WriteLine("-- " + createdatabase.ToString() + "/" + createtables.ToString() + " ;");
                savefile.WriteLine("-- " + Languages.Translate("dbbackup_gen_date",LANGUAGE) + ": " + DateTime.Now.ToLongDateString() + ";");
                savefile.WriteLine("-- " + Languages.Translate("dbbackup_gen_time",LANGUAGE) + ": " + DateTime.Now.ToLongTimeString() + ";");
                savefile.WriteLine("-- " + Languages.Translate("dbbackup_gen_encoding",LANGUAGE) + ": " + encoding + ";");
                savefile.WriteLine("--;");
                savefile.WriteLine("-- " + Languages.Translate("dbbackup_db_server",LANGUAGE) + ": " + servername.Trim() + ";");
                savefile.WriteLine("-- " + Languages.Translate("dbbackup_db_db",LANGUAGE) + ": " + databasename.Trim() + ";");
                savefile.WriteLine("--;");
                savefile.WriteLine("----------------------------------------------------;");
                savefile.WriteLine("");
                savefile.WriteLine("");

                // Uses the connection string last built by comboBoxDB_SelectedIndexChanged.
                connection = new MySqlConnection(connectionstring);
                connection.Open();

                MySqlCommand command;
                MySqlDataReader reader;
                // CREATE DATABASE
                if (createdatabase)
                {
                    command = new MySqlCommand("SHOW CREATE DATABASE `" + databasename.Trim().Replace("`", "``") + "`", connection);
                    reader = command.ExecuteReader();
                    reader.Read();

                    savefile.WriteLine("-- "+Languages.Translate("dbbackup_gen_create_db",LANGUAGE)+";");
                    // Column 1 of SHOW CREATE DATABASE holds the statement; the semicolon is added
                    // because the server returns it without one.
                    savefile.WriteLine(reader.GetValue(1).ToString() + ";");

                    reader.Close();
                }

                // KLAUZULA USE
                savefile.WriteLine("");
                savefile.WriteLine("");
                savefile.WriteLine("-- "+Languages.Translate("dbbackup_gen_use_db",LANGUAGE)+" ;");
                // Written whether or not CREATE DATABASE was, so the statements that follow go
                // into the database of this name.
                savefile.WriteLine("USE `" + databasename.Trim().Replace("`", "``") + "`;");
                #endregion

                // With 5 tables listed and 3 ticked, progressBarAll has a maximum of 6, shows 1 to
                // 3 as the tables start, and reaches 6 only in RunWorkerCompleted.
                progressall = 0;
                foreach (String table in tables)
                {
                    // Cancellation is checked only between tables, so a table already being dumped
                    // is finished before the loop stops; RunWorkerCompleted resets the form.
                    if (backgroundWorkerALL.CancellationPending)
                    {
                        break;
                    }
                    savefile.WriteLine("");
                    savefile.WriteLine("");
                    progressall++;
                    string quotedTable = table.Replace("`", "``");
                    #region SQL
                    // CREATE TABLES
                    if (createtables)
                    {
                        command = new MySqlCommand("SHOW CREATE TABLE `" + quotedTable + "`", connection);
                        reader = command.ExecuteReader();
                        reader.Read();

                        savefile.WriteLine("-- "+Languages.Translate("dbbackup_gen_create_table",LANGUAGE)+" " + table + ";");
                        // Column 1 of SHOW CREATE TABLE is the statement text, terminated here as
                        // above.
                        savefile.WriteLine(reader.GetValue(1).ToString() + ";");
                        savefile.WriteLine("");

                        reader.Close();
                    }
                    #endregion

                    command = new MySqlCommand("SELECT count(*) FROM `" + quotedTable + "`;", connection);
                    // A count above Int32.MaxValue makes Convert.ToInt32 throw, which ends the run
                    // through the catch.
                    Int32 rowCount = Convert.ToInt32(command.ExecuteScalar());

                    // An empty table gets no INSERTs and no progress report, so neither bar moves
                    // for it.
                    if (rowCount > 0)
                    {
                        command = new MySqlCommand("SELECT * FROM `" + quotedTable + "`;", connection);
                        reader = command.ExecuteReader();
                        progresswork = 0;
                        // The row count and the name, for ProgressChanged to show.
                        backgroundWorkerALL.ReportProgress(rowCount, table);
                        
                        while (reader.Read())
                        {
                            progresswork++;
                            backgroundWorkerALL.ReportProgress(progresswork);
                            #region SQL
                            // For a three-column row whose middle value is NULL, this yields
                            // INSERT INTO `t` VALUES(a,NULL,c); with each value shaped as
                            // described below.
                            string sql = "INSERT INTO `" + quotedTable + "` VALUES(";
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // A NULL is written as NULL, a bool (TINYINT(1)) as 1 or 0, bytes as a hex
                                // literal X'..' and a date as 'yyyy-MM-dd HH:mm:ss'; every other value as a
                                // quoted, escaped string in the invariant culture.
                                sql += reader.IsDBNull(i) ? "NULL" : reader.GetValue(i) is bool ? inc_additional.ValueText(reader.GetValue(i)) : reader.GetValue(i) is byte[] ? "X'" + inc_additional.ValueText(reader.GetValue(i)) + "'" : "'" + MySqlHelper.EscapeString(inc_additional.ValueText(reader.GetValue(i))) + "'";
                                // Adds a comma after every field but the last.
                                if (i < reader.FieldCount - 1) { sql += ","; }
                            }
                            sql += ");";
                            savefile.WriteLine(sql);
                            #endregion
                        }
                        reader.Close();
                    }
                }

                connection.Close();

                // On success both are closed here; the finally block closes them again, which does
                // nothing to an already closed writer or connection.
                savefile.Close();
            }
            catch (Exception ex)
            {
                // The worker then ends normally, so RunWorkerCompleted still runs; statements
                // already written stay in the file.
                MessageBox.Show(ex.Message, Languages.Translate("dbbackup_error_backup", LANGUAGE));
            }
            finally
            {
                // A failed query or write leaves neither the file nor the connection open.
                if (savefile != null) { savefile.Close(); }
                if (connection != null) { connection.Close(); }
            }
        }

        private void backgroundWorkerALL_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs after a finished, cancelled or failed run alike.
            buttonDOBACKUP.Enabled = true;
            buttonSTOP.Enabled = false;
            // Both bars are filled however far the run got, so a cancelled run also shows full
            // bars.
            progressBarAll.Value = progressBarAll.Maximum;
            progressBarWork.Value = progressBarWork.Maximum;
            groupBox4.Text = Languages.Translate("dbbackup_progress",LANGUAGE);
        }

        /// <summary>
        /// Runs on the UI thread, so the worker writes to no control itself. A report with a table
        /// name starts that table: its row count sizes the work bar. Any other report is the rows
        /// written so far; the overall bar shows the table counter last set by DoWork.
        /// </summary>
        private void backgroundWorkerALL_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState != null)
            {
                // Reset before the maximum changes so each table starts from an empty bar.
                progressBarWork.Value = 0;
                progressBarWork.Maximum = e.ProgressPercentage;
                groupBox4.Text = Languages.Translate("dbbackup_progress",LANGUAGE) + " [" + e.UserState + "]";
            }
            else
            {
                // Rows inserted after the count are written too, so the bar stops at its end.
                progressBarWork.Value = Math.Min(e.ProgressPercentage, progressBarWork.Maximum);
            }
            progressBarAll.Value = progressall;
        }

        private void buttonSTOP_Click(object sender, EventArgs e)
        {
            // Only sets CancellationPending; the worker stops before its next table, and
            // RunWorkerCompleted re-enables the buttons.
            backgroundWorkerALL.CancelAsync();
        }
    }
}
