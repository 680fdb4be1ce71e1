/*
 * A three-step wizard that inserts the rows of a file into a chosen MySQL table. On step 1,
 * cascading SelectedIndexChanged handlers fill the server, database and table lists, each opening
 * its own short connection. Step 2 takes the file and its encoding, and step 3 runs
 * backgroundWorkerImport. DoWork reads the rows through the overridable ReadRows and builds one
 * parameterized INSERT from the header row, then sends each later row. The fields imported and
 * total carry the counts to ProgressChanged on the UI thread. STEP holds the current page, and
 * ShowStep must follow every change to it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// The mirror of ExportForm: a wizard that picks a target table (step 1), a source file
    /// (step 2) and inserts the file's rows into the table on a worker (step 3). This form reads
    /// the CSV that ExportForm writes; Import_FromXLSForm overrides ReadRows.
    /// </summary>
    public partial class Import_FromCSVForm : Form
    {
        /// <summary>
        /// Runs from 1 to 3 and is compared with i + 1 in ShowStep, so any other value leaves every
        /// panel hidden.
        /// </summary>
        private int STEP;
        /// <summary>
        /// ConnectionString matches each node's Text against the server combo and takes host, port,
        /// user and encrypted password from the Names of the first four children of its
        /// "Connection-Options" node.
        /// </summary>
        private TreeNodeCollection Servers;
        private string LANGUAGE;
        // Set by the worker and shown by ProgressChanged on the UI thread.
        private int imported;
        /// <summary>
        /// The number of data rows, which is the rows read minus the header row.
        /// </summary>
        private int total;

        public Import_FromCSVForm(TreeNodeCollection servers, string language)
        {
            LANGUAGE = language;
            Servers = servers;
            STEP = 1;
            InitializeComponent();

            // Hidden until buttonDOimport_Click starts an import, and hidden again by
            // RunWorkerCompleted.
            buttonCancel.Visible = false;
            labelInfo.Text = "";
            labelProgress.Text = "";
            labelImported.Text = "";
            labelAll.Text = "";
            // The three panels fill the same area and overlap, so ShowStep must leave only one of
            // them visible.
            panelSTEP1.Dock = DockStyle.Fill;
            panelSTEP2.Dock = DockStyle.Fill;
            panelSTEP3.Dock = DockStyle.Fill;
            ShowStep();

            foreach (TreeNode x in Servers)
            {
                comboBox2SERVER.Items.Add(x.Text);
            }
            // As in ExportForm, selecting the first server fills the databases, then the tables.
            if (Servers.Count > 0)
            {
                comboBox2SERVER.SelectedIndex = 0;
            }
            // ReadRows passes the combo's text to Encoding.GetEncoding, so a typed name works too;
            // an unknown name throws inside DoWork and is logged there.
            foreach (EncodingInfo ei in Encoding.GetEncodings())
            {
                comboBoxEncoding.Items.Add(ei.Name);
            }
            // The same default as ExportForm's, so a file exported with defaults reads back.
            comboBoxEncoding.Text = Encoding.Default.HeaderName;

            this.Text = Languages.Translate("import_csv", LANGUAGE);
            label1.Text = Languages.Translate("import_title", LANGUAGE);
            labelStep1.Text = Languages.Translate("import_step1_title", LANGUAGE);
            labelStep2.Text = Languages.Translate("import_step2_title", LANGUAGE);
            labelStep3.Text = Languages.Translate("import_step3_title", LANGUAGE);
            label4.Text = Languages.Translate("export_1_server", LANGUAGE);
            label5.Text = Languages.Translate("export_1_db", LANGUAGE);
            label6.Text = Languages.Translate("export_1_table", LANGUAGE);
            label2.Text = Languages.Translate("import_2_path", LANGUAGE);
            label10.Text = Languages.Translate("export_2_encoding", LANGUAGE);
            buttonOpen.Text = Languages.Translate("import_2_open", LANGUAGE);
            buttonNEXT2.Text = Languages.Translate("export_next", LANGUAGE);
            buttonNEXT3.Text = Languages.Translate("export_next", LANGUAGE);
            buttonPREV3.Text = Languages.Translate("export_back", LANGUAGE);
            buttonPREV4.Text = Languages.Translate("export_back", LANGUAGE);
            button2.Text = Languages.Translate("export_finish", LANGUAGE);
            buttonDOimport.Text = Languages.Translate("import_3_import", LANGUAGE);
            buttonCancel.Text = Languages.Translate("export_3_cancel", LANGUAGE);
            label8.Text = Languages.Translate("import_3_imported", LANGUAGE);
            label9.Text = Languages.Translate("export_3_all", LANGUAGE);
            label11.Text = Languages.Translate("export_3_information", LANGUAGE);
            listViewLog.Columns[0].Text = Languages.Translate("export_3_type", LANGUAGE);
            listViewLog.Columns[1].Text = Languages.Translate("export_3_time", LANGUAGE);
            listViewLog.Columns[2].Text = Languages.Translate("export_3_value", LANGUAGE);
            openFileDialogImport.Filter = Languages.Translate("import_csv_filter", LANGUAGE);
        }

        /// <summary>
        /// The file's rows, the first one holding the column names. Fields end at ';' and rows at
        /// a line break, except inside a field in double quotes, as ExportForm writes a value holding
        /// them: such a field is its text with each doubled quote made one, so "" is an empty
        /// string. An empty field, as ExportForm writes a NULL, is NULL.
        /// </summary>
        protected virtual List<object[]> ReadRows(string file)
        {
            // For the text a;"b""c" then CRLF then ;x, the matches give a (ends ';') and b"c (ends
            // CRLF), so the row is [a, b"c]; then an empty field (ends ';') and x (ends at the end
            // of the text) give the row [null, x].
            List<object[]> rows = new List<object[]>();
            // A byte order mark, which ExportForm writes for UTF-8, is skipped.
            using (StreamReader sr = new StreamReader(file, Encoding.GetEncoding(comboBoxEncoding.Text.Trim())))
            {
                string text = sr.ReadToEnd();
                List<object> row = new List<object>();
                // Each match is a field, quoted (group 1) or not (group 2), and what ends it (group 3).
                foreach (Match m in Regex.Matches(text, "(?:\"((?:[^\"]|\"\")*)\"|([^;\r\n]*))(;|\r\n|\n|\r|\\z)"))
                {
                    // The pattern can match an empty field at the very end of the text; without
                    // this check every file would gain a last row holding a single null.
                    if (m.Index == text.Length && row.Count == 0)
                    {
                        break;
                    }
                    // A quoted "" yields an empty string, while an unquoted empty field yields
                    // null, so the two stay apart.
                    row.Add(m.Groups[1].Success ? m.Groups[1].Value.Replace("\"\"", "\"") : m.Groups[2].Length == 0 ? null : m.Groups[2].Value);
                    // A line break or the end of the text closes the row, and rows may differ in
                    // length. CRLF is tried before a lone CR or LF, so it counts as one break.
                    if (m.Groups[3].Value != ";")
                    {
                        rows.Add(row.ToArray());
                        row = new List<object>();
                    }
                }
            }
            return rows;
        }

        /// <summary>
        /// Returns an empty string when no node's text matches. When two nodes share the text, the
        /// later one wins.
        /// </summary>
        private string ConnectionString(string database)
        {
            String conn_string = "";
            foreach (TreeNode node in Servers)
            {
                if (node.Text == comboBox2SERVER.Text)
                {
                    conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), database);
                }
            }
            return conn_string;
        }

        private void comboBox2SERVER_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // information_schema exists on every MySQL server, so it serves here only to open
                // a connection that can list the databases.
                using (MySqlConnection conn = new MySqlConnection(ConnectionString("information_schema")))
                {
                    conn.Open();
                    MySqlDataReader rdr = new MySqlCommand("SHOW DATABASES;", conn).ExecuteReader();
                    // The list is cleared only after the connection opens, so a failure leaves the
                    // old entries in place and shows the error in labelInfo.
                    comboBox2DB.Items.Clear();
                    while (rdr.Read())
                    {
                        comboBox2DB.Items.Add(rdr.GetValue(0).ToString());
                    }
                    rdr.Close();
                }
                if (comboBox2DB.Items.Count > 0)
                {
                    // Selecting the first database fires comboBox2DB_SelectedIndexChanged, which
                    // fills the table list in turn.
                    comboBox2DB.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                labelInfo.Text = ex.Message;
            }
        }

        private void comboBox2DB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString(comboBox2DB.Text)))
                {
                    conn.Open();
                    // Each backtick in the name is doubled, so the name stays one quoted
                    // identifier.
                    MySqlDataReader rdr = new MySqlCommand("SHOW FULL TABLES FROM `" + comboBox2DB.Text.Replace("`", "``") + "`;", conn).ExecuteReader();
                    comboBox2TABLE.Items.Clear();
                    while (rdr.Read())
                    {
                        // Views are left out, as in ExportForm.
                        if (!rdr.GetValue(1).ToString().StartsWith("VIEW"))
                        {
                            comboBox2TABLE.Items.Add(rdr.GetValue(0).ToString());
                        }
                    }
                    rdr.Close();
                }
                if (comboBox2TABLE.Items.Count > 0)
                {
                    comboBox2TABLE.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                labelInfo.Text = ex.Message;
            }
        }

        private void ShowStep()
        {
            // Only the current step's label is bold and only its panel is visible.
            Label[] labels = { labelStep1, labelStep2, labelStep3 };
            Panel[] panels = { panelSTEP1, panelSTEP2, panelSTEP3 };
            for (int i = 0; i < labels.Length; i++)
            {
                // Each call builds new fonts for all three labels.
                labels[i].Font = new Font("Microsoft Sans Serif", 8.25F, i + 1 == STEP ? FontStyle.Bold : FontStyle.Regular);
                panels[i].Visible = i + 1 == STEP;
            }
        }

        /// <summary>True, with the form saying so, when no file is chosen.</summary>
        private bool NoFile()
        {
            bool none = textBoxFile.Text.Trim().Length == 0;
            labelInfo.Text = none ? Languages.Translate("import_no_file", LANGUAGE) : "";
            return none;
        }

        private void buttonNEXT2_Click(object sender, EventArgs e)
        {
            // Step 1 cannot be left until a table is selected.
            if (comboBox2TABLE.Text.Trim().Length == 0)
            {
                return;
            }
            STEP = 2;
            ShowStep();
        }

        private void buttonPREV3_Click(object sender, EventArgs e)
        {
            STEP = 1;
            ShowStep();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialogImport.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = openFileDialogImport.FileName;
            }
        }

        private void buttonNEXT3_Click(object sender, EventArgs e)
        {
            if (NoFile())
            {
                return;
            }
            STEP = 3;
            ShowStep();
            // The progress display is reset each time step 3 is entered, so the counts of an
            // earlier import do not linger.
            progressBarImport.Value = 0;
            labelProgress.Text = "";
            labelImported.Text = "";
            labelAll.Text = "";
            buttonDOimport.Enabled = true;
        }

        private void buttonPREV4_Click(object sender, EventArgs e)
        {
            STEP = 2;
            ShowStep();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            if (backgroundWorkerImport.IsBusy)
            {
                backgroundWorkerImport.CancelAsync();
            }
        }

        private void Import_FromCSVForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing only asks the worker to stop. Nothing sets e.Cancel, so the form closes
            // without waiting for the worker.
            buttonCancel_Click(sender, e);
        }

        private void buttonDOimport_Click(object sender, EventArgs e)
        {
            if (NoFile())
            {
                return;
            }
            // Enabled again by RunWorkerCompleted.
            buttonPREV4.Enabled = false;
            button2.Enabled = false;
            // Disabling the button keeps RunWorkerAsync from being called again while the worker
            // is busy, which would throw.
            buttonDOimport.Enabled = false;
            listViewLog.Items.Clear();
            AddImportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("import_info_start", LANGUAGE));
            buttonCancel.Visible = true;
            backgroundWorkerImport.RunWorkerAsync();
        }

        private void AddImportLog(String type, String value)
        {
            ListViewItem item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = type;
            item.SubItems.Add(DateTime.Now.ToLongTimeString());
            item.SubItems.Add(value);
            listViewLog.Items.Add(item);
        }

        /// <summary>Logs through ReportProgress, so the log is written on the UI thread.</summary>
        private void Log(int done, string type, string value)
        {
            // type is a key translated here, while value arrives already translated. The progress
            // value done goes with it, so the bar stays where it was.
            backgroundWorkerImport.ReportProgress(done, new string[] { Languages.Translate(type, LANGUAGE), value });
        }

        /// <summary>
        /// Runs on the worker. Each row after the first goes in by one INSERT naming the columns
        /// from the first row, values as parameters; a row the server refuses is logged and the
        /// next one still goes in.
        /// </summary>
        private void backgroundWorkerImport_DoWork(object sender, DoWorkEventArgs e)
        {
            imported = 0;
            total = 0;
            int done = 0;
            try
            {
                List<object[]> rows = ReadRows(textBoxFile.Text.Trim());
                // ExportForm writes an empty table as an empty file, with no header either.
                if (rows.Count == 0)
                {
                    // A header with no columns builds "INSERT INTO `t` () VALUES ();", and total
                    // becomes 0, so the loop never runs and the log reads 0 / 0.
                    rows.Add(new object[0]);
                }
                string columns = "", values = "";
                // For the header [id, name], columns becomes `id`,`name` and values becomes
                // @p0,@p1.
                for (int i = 0; i < rows[0].Length; i++)
                {
                    // A null header cell becomes an empty string through Convert.ToString, which
                    // gives the column name ``.
                    columns += (i > 0 ? "," : "") + "`" + Convert.ToString(rows[0][i]).Replace("`", "``") + "`";
                    values += (i > 0 ? "," : "") + "@p" + i;
                }
                string sql = "INSERT INTO `" + comboBox2TABLE.Text.Replace("`", "``") + "` (" + columns + ") VALUES (" + values + ");";
                total = rows.Count - 1;
                // A first report with no state makes the labels show total before any row goes in.
                backgroundWorkerImport.ReportProgress(0);
                using (MySqlConnection conn = new MySqlConnection(ConnectionString(comboBox2DB.Text)))
                {
                    conn.Open();
                    while (done < total)
                    {
                        if (backgroundWorkerImport.CancellationPending)
                        {
                            Log(done, "export_info", Languages.Translate("import_info_cancel", LANGUAGE));
                            break;
                        }
                        // done is incremented before indexing, so rows[1] is the first data row.
                        // done counts every row tried, refused ones included, and also serves as
                        // the row number in error messages.
                        object[] row = rows[++done];
                        MySqlCommand cmd = new MySqlCommand(sql, conn);
                        // The parameters follow the row's own length, not the header's, so a row
                        // of a different length reaches the server as it stands.
                        for (int i = 0; i < row.Length; i++)
                        {
                            cmd.Parameters.AddWithValue("@p" + i, row[i]);
                        }
                        try
                        {
                            cmd.ExecuteNonQuery();
                            imported++;
                            backgroundWorkerImport.ReportProgress(done);
                        }
                        catch (MySqlException ex)
                        {
                            Log(done, "export_err", Languages.Translate("import_row", LANGUAGE) + " " + done + ": " + ex.Message);
                        }
                    }
                }
                // This is also reached after a cancel, so the summary follows the cancel message.
                Log(done, "export_info", Languages.Translate("import_info_done", LANGUAGE) + " " + imported + " / " + total);
            }
            catch (Exception ex)
            {
                // A file that cannot be read or a connection that fails lands here, with done at
                // however many rows were tried.
                Log(done, "export_err", ex.Message);
            }
        }

        private void backgroundWorkerImport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The value is the number of rows tried; the labels show the rows that went in.
            progressBarImport.Maximum = total;
            progressBarImport.Value = e.ProgressPercentage;
            labelImported.Text = imported.ToString();
            labelAll.Text = total.ToString();
            // For 50 of 200 rows this shows 25 %. When total is 0 it shows 100 % rather than
            // dividing by zero.
            labelProgress.Text = (total == 0 ? 100 : e.ProgressPercentage * 100 / total) + " %";
            // UserState is null for the plain progress reports that carry no log line.
            string[] log = e.UserState as string[];
            if (log != null)
            {
                AddImportLog(log[0], log[1]);
            }
        }

        private void backgroundWorkerImport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread after DoWork ends, whether it finished, was cancelled or
            // failed.
            buttonCancel.Visible = false;
            buttonPREV4.Enabled = true;
            button2.Enabled = true;
            buttonDOimport.Enabled = true;
        }
    }
}
