/*
 * Runs a three-step wizard that exports one MySQL table to a file as SQL INSERT statements, CSV or
 * HTML. Step 1 picks a server from the passed tree nodes, then a database and a table; each combo
 * box is refilled by a live query when the one above it changes. Step 2 picks the target path,
 * encoding and format, and entering step 3 counts the table's rows. STEP selects the panel
 * ShowStep displays, and the export runs on one of three BackgroundWorkers that read the snapshot
 * fields, report a running row count to the progress labels, log through AddExportLog and
 * re-enable the buttons when done.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.IO;
using System.Text;

namespace MySQL_Manager
{
    public partial class ExportForm : Form
    {
        /// <summary>
        /// Current wizard step, 1 to 3. ShowStep shows the matching panel and bolds the matching
        /// label; any other value leaves every panel hidden.
        /// </summary>
        private int STEP;
        /// <summary>
        /// Server nodes supplied by the caller. Each node's Text is the name shown in
        /// comboBox2SERVER, and its "Connection-Options" child holds the connection settings as the
        /// names of its first four child nodes, the fourth passed through
        /// inc_Security.DecryptString.
        /// </summary>
        private TreeNodeCollection Servers;
        /// <summary>
        /// Language key passed to every Languages.Translate call.
        /// </summary>
        private string LANGUAGE;
        /// <summary>
        /// Row counter shared by the three workers. It is set to 1 before the first row and
        /// reported, then incremented, after each written row, so the reported value equals the
        /// rows written so far. One click starts one worker, because the radio buttons in groupBox1
        /// exclude each other and the export button stays disabled until completion.
        /// </summary>
        private int progress;
        // The choices of steps 1 and 2, read on the UI thread by buttonDOexport_Click for the workers.
        private string servername, databasename, tablename, filename, encodingname;

        public ExportForm(TreeNodeCollection servers, string language)
        {
            LANGUAGE = language;
            Servers = servers;
            // The wizard always opens on step 1.
            STEP = 1;
            InitializeComponent();

            // These fixed texts are shown only until the translations below overwrite them.
            labelStep1.Text = "Krok 1: Tabela źródłowa";
            labelStep2.Text = "Krok 2: Plik docelowy";
            labelStep3.Text = "Krok 3: Eksport";
            // The fourth step label is blank; the wizard has only steps 1 to 3.
            labelStep4.Text = "";

            // Cancel is shown only while a worker runs. The progress labels stay empty until
            // PrepareSTEP3 and the progress handlers fill them.
            buttonCancel.Visible = false;
            labelProgress.Text = "";
            labelExported.Text = "";
            labelAll.Text = "";

            // The designer gives panelSTEP1 and panelSTEP2 small sizes at fixed spots. Filling all
            // three lets whichever one is visible cover the right half of the split container.
            panelSTEP1.Dock = DockStyle.Fill;
            panelSTEP2.Dock = DockStyle.Fill;
            panelSTEP3.Dock = DockStyle.Fill;
            ShowStep();

            comboBox2SERVER.Items.Clear();
            foreach (TreeNode x in Servers)
            {
                comboBox2SERVER.Items.Add(x.Text);
            }
            // Setting SelectedIndex to 0 raises comboBox2SERVER_SelectedIndexChanged. That handler
            // lists the databases and selects the first, which raises
            // comboBox2DB_SelectedIndexChanged and fills the tables, so opening the form with at
            // least one server connects twice. With no servers, all three combo boxes stay empty.
            if (Servers.Count > 0)
            {
                comboBox2SERVER.SelectedIndex = 0;
            }

            // Lists every encoding the runtime reports, by Name. The workers pass the combo text
            // to Encoding.GetEncoding, so a typed name it does not know shows up as an export
            // error in the log.
            foreach (System.Text.EncodingInfo ei in System.Text.Encoding.GetEncodings())
            {
                comboBoxEncoding.Items.Add(ei.Name);
            }
            // Preselects the system default encoding by its header name.
            comboBoxEncoding.Text = System.Text.Encoding.Default.HeaderName;

            this.Text = Languages.Translate("export", LANGUAGE);
            label1.Text = Languages.Translate("export_title", LANGUAGE);
            labelStep1.Text = Languages.Translate("export_step1_title", LANGUAGE);
            labelStep2.Text = Languages.Translate("export_step2_title", LANGUAGE);
            labelStep3.Text = Languages.Translate("export_step3_title", LANGUAGE);
            label2.Text = Languages.Translate("export_2_path", LANGUAGE);
            label10.Text = Languages.Translate("export_2_encoding", LANGUAGE);
            buttonSave.Text = Languages.Translate("export_2_save", LANGUAGE);
            groupBox1.Text = Languages.Translate("export_2_type", LANGUAGE);
            buttonPREV3.Text = Languages.Translate("export_back", LANGUAGE);
            buttonNEXT3.Text = Languages.Translate("export_next", LANGUAGE);
            label4.Text = Languages.Translate("export_1_server", LANGUAGE);
            label5.Text = Languages.Translate("export_1_db", LANGUAGE);
            label6.Text = Languages.Translate("export_1_table", LANGUAGE);
            buttonNEXT2.Text = Languages.Translate("export_next", LANGUAGE);
            buttonPREV4.Text = Languages.Translate("export_back", LANGUAGE);
            button2.Text = Languages.Translate("export_finish", LANGUAGE);
            buttonDOexport.Text = Languages.Translate("export_3_export", LANGUAGE);
            buttonCancel.Text = Languages.Translate("export_3_cancel", LANGUAGE);
            label8.Text = Languages.Translate("export_3_exported", LANGUAGE);
            label9.Text = Languages.Translate("export_3_all", LANGUAGE);
            label11.Text = Languages.Translate("export_3_information", LANGUAGE);
            listViewLog.Columns[0].Text = Languages.Translate("export_3_type", LANGUAGE);
            listViewLog.Columns[1].Text = Languages.Translate("export_3_time", LANGUAGE);
            listViewLog.Columns[2].Text = Languages.Translate("export_3_value", LANGUAGE);
            // The designer filters of the save dialogs are replaced as well, so each translation
            // must keep the "description|pattern" form that SaveFileDialog.Filter accepts, or the
            // setter throws.
            saveFileDialogCSV.Filter = Languages.Translate("export_csv_filter", LANGUAGE);
            saveFileDialogSQL.Filter = Languages.Translate("export_sql_filter", LANGUAGE);
            saveFileDialogHTML.Filter = Languages.Translate("export_html_filter", LANGUAGE);
        }

        /// <summary>
        /// Closing the form by any route asks a running worker to stop. The close goes ahead
        /// without waiting for the worker to finish.
        /// </summary>
        private void ExportForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            buttonCancel_Click(sender, e);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only raises CancellationPending. The workers check it once per row, so
            // the row being written still completes before the loop stops.
            if (backgroundWorkerExportSQL.IsBusy)
            {
                backgroundWorkerExportSQL.CancelAsync();
            }
            if (backgroundWorkerExportCSV.IsBusy)
            {
                backgroundWorkerExportCSV.CancelAsync();
            }
            if (backgroundWorkerExportHTML.IsBusy)
            {
                backgroundWorkerExportHTML.CancelAsync();
            }
        }

        private void AddExportLog(String type, String value)
        {
            // The workers log too; their entries are added on the UI thread.
            if (listViewLog.InvokeRequired)
            {
                listViewLog.Invoke(new Action<String, String>(AddExportLog), type, value);
                return;
            }
            // Columns follow the designer order: type, then the time the entry was added, then the
            // message.
            ListViewItem item = new ListViewItem();
            item.UseItemStyleForSubItems = false;
            item.Text = type;
            item.SubItems.Add(DateTime.Now.ToLongTimeString());
            item.SubItems.Add(value);
            listViewLog.Items.Add(item);
        }

        /// <summary>
        /// Every step label is reset to regular weight and every panel is hidden first. For STEP
        /// values 1 to 3, exactly one panel and one bold label remain.
        /// </summary>
        private void ShowStep()
        {
            labelStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            labelStep4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            panelSTEP1.Visible = false;
            panelSTEP2.Visible = false;
            panelSTEP3.Visible = false;
            if (STEP == 1)
            {
                labelStep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                panelSTEP1.Visible = true;
            }
            if (STEP == 2)
            {
                labelStep2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                panelSTEP2.Visible = true;
            }
            if (STEP == 3)
            {
                labelStep3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
                panelSTEP3.Visible = true;
            }
        }

        private void buttonNEXT2_Click(object sender, EventArgs e)
        {
            // The trimmed text is checked, so a name made only of spaces does not advance. The
            // combo box also accepts a typed name that is not in its list.
            if (comboBox2TABLE.Text.Trim().Length == 0)
            {
                return;
            }
            STEP = 2;
            ShowStep();
        }

        /// <summary>
        /// Refills the table list for the selected database. The server node is found by matching
        /// its Text to the server combo box; if several nodes share that text, the last one wins.
        /// With no match the string stays empty and the method returns with nothing changed.
        /// </summary>
        private void comboBox2DB_SelectedIndexChanged(object sender, EventArgs e)
        {
            MySqlConnection conn = null;
            try
            {
                String conn_string = "";
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == comboBox2SERVER.Text)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), comboBox2DB.Text);
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                conn = new MySqlConnection(conn_string);
                conn.Open();
                // The database name goes into a backtick-quoted identifier with each backtick
                // doubled, so a name such as a`b becomes `a``b`.
                MySqlCommand cmd = new MySqlCommand("SHOW FULL TABLES FROM `" + comboBox2DB.Text.Replace("`", "``") + "`;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // The list is cleared only after the query has succeeded, so a failed connection
                // or query leaves the previous table list in place.
                comboBox2TABLE.Items.Clear();
                while (rdr.Read())
                {
                    // The second column of SHOW FULL TABLES is the table type. Rows whose type
                    // text begins with VIEW are left out, so views cannot be chosen.
                    if (!rdr.GetValue(1).ToString().StartsWith("VIEW"))
                    {
                        comboBox2TABLE.Items.Add(rdr.GetValue(0).ToString());
                    }
                }
                if (comboBox2TABLE.Items.Count > 0)
                {
                    comboBox2TABLE.SelectedIndex = 0;
                }
                rdr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                // The message box shows the full exception text, and the finally block still
                // closes the connection.
                MessageBox.Show(ex.ToString(), Languages.Translate("error_connection", LANGUAGE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                if (conn != null) { conn.Close(); }
            }
        }

        /// <summary>
        /// Refills the database list for the chosen server. It connects with information_schema as
        /// the database, since none is chosen yet. Selecting the first database cascades into
        /// comboBox2DB_SelectedIndexChanged.
        /// </summary>
        private void comboBox2SERVER_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                String conn_string = "";
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == comboBox2SERVER.Text)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), "information_schema");
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                MySqlConnection conn = new MySqlConnection(conn_string);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SHOW DATABASES;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // As with tables, the old list survives a failed query because it is cleared only
                // here.
                comboBox2DB.Items.Clear();
                while (rdr.Read())
                {
                    comboBox2DB.Items.Add(rdr.GetValue(0).ToString());
                }
                if (comboBox2DB.Items.Count > 0)
                {
                    comboBox2DB.SelectedIndex = 0;
                }
                rdr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Languages.Translate("error_connection", LANGUAGE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }

        /// <summary>
        /// Going back keeps every choice made in steps 1 and 2; only the visible panel changes.
        /// </summary>
        private void buttonPREV3_Click(object sender, EventArgs e)
        {
            STEP = 1;
            ShowStep();
        }

        private void buttonNEXT3_Click(object sender, EventArgs e)
        {
            // Only an empty path blocks this step. The text is not checked further; the workers
            // trim it before creating the file.
            if (textBoxFile.Text.Length == 0)
            {
                return;
            }
            STEP = 3;
            ShowStep();
            // The export button is re-enabled and the row count refreshed on every entry into step
            // 3. A table that changed since the last visit therefore gets a fresh total.
            buttonDOexport.Enabled = true;
            PrepareSTEP3();
        }

        /// <summary>
        /// Only the dialog for the checked format opens. Cancelling the dialog leaves the path as
        /// it was, and switching format afterwards does not change an extension already in the text
        /// box.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (radioButtonCSV.Checked && saveFileDialogCSV.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = saveFileDialogCSV.FileName;
            }
            if (radioButtonHTML.Checked && saveFileDialogHTML.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = saveFileDialogHTML.FileName;
            }
            if (radioButtonSQL.Checked && saveFileDialogSQL.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = saveFileDialogSQL.FileName;
            }
        }

        /// <summary>
        /// Counts the table's rows for labelAll and for the progress bar's Maximum, using the same
        /// server lookup as the combo box handlers. The progress handlers divide by this count to
        /// get the percentage.
        /// </summary>
        private void PrepareSTEP3()
        {
            MySqlConnection conn = null;
            try
            {
                String conn_string = "";
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == comboBox2SERVER.Text)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), comboBox2DB.Text);
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                conn = new MySqlConnection(conn_string);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT count(*) FROM `" + comboBox2TABLE.Text.Replace("`", "``") + "`;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                rdr.Read();
                labelAll.Text = rdr.GetValue(0).ToString();
                // COUNT(*) comes back as a 64-bit value, and Convert.ToInt32 throws above
                // Int32.MaxValue rows. That lands in the catch after labelAll has already been
                // set, and Maximum keeps its previous value.
                progressBarExport.Maximum = Convert.ToInt32(rdr.GetValue(0));
                // The bar is reset so it starts empty even after an earlier export.
                progressBarExport.Value = 0;
                rdr.Close();
                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), Languages.Translate("error_connection", LANGUAGE), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            finally
            {
                if (conn != null) { conn.Close(); }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Asks before closing. Close then raises FormClosing, which cancels any running
            // worker.
            if (MessageBox.Show(Languages.Translate("export_question_close", LANGUAGE), Languages.Translate("export_question", LANGUAGE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Close();
            }
        }

        private void buttonPREV4_Click(object sender, EventArgs e)
        {
            // Returns to step 2 with the path, encoding and format kept.
            STEP = 2;
            ShowStep();
        }

        private void buttonDOexport_Click(object sender, EventArgs e)
        {
            // Locks navigation and the export button for the length of the run. The matching
            // RunWorkerCompleted handler unlocks them.
            buttonPREV4.Enabled = false;
            button2.Enabled = false;
            buttonDOexport.Enabled = false;
            servername = comboBox2SERVER.Text;
            databasename = comboBox2DB.Text;
            tablename = comboBox2TABLE.Text;
            filename = textBoxFile.Text;
            encodingname = comboBoxEncoding.Text;
            // Clears the figures of any earlier run. labelAll keeps the total counted on entering
            // step 3.
            progressBarExport.Value = 0;
            labelProgress.Text = "";
            labelExported.Text = "";
            // Only the worker for the checked radio button starts. Each branch clears the log
            // before its first entry, so the log shows only this run.
            if (radioButtonSQL.Checked)
            {
                // SQL
                listViewLog.Items.Clear();
                AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_sql", LANGUAGE));
                backgroundWorkerExportSQL.RunWorkerAsync();
                buttonCancel.Visible = true;
            }
            if (radioButtonCSV.Checked)
            {
                // CSV
                listViewLog.Items.Clear();
                AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_csv", LANGUAGE));
                backgroundWorkerExportCSV.RunWorkerAsync();
                buttonCancel.Visible = true;
            }
            if (radioButtonHTML.Checked)
            {
                // HTML
                listViewLog.Items.Clear();
                AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_html", LANGUAGE));
                backgroundWorkerExportHTML.RunWorkerAsync();
                buttonCancel.Visible = true;
            }
        }

        /// <summary>
        /// Writes one INSERT statement per row, after two comment lines with the application name
        /// and the current date and time. The statements carry no column list, so loading them
        /// needs a table with its columns in the same order. Progress, cancellation and logging
        /// follow the same scheme as the CSV and HTML workers.
        /// </summary>
        private void backgroundWorkerExportSQL_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MySqlConnection conn = null;
            TextWriter tw = null;
            try
            {
                String conn_string = "";
                // Looks up the server by the snapshot name. With no match the worker returns at
                // once, writing no file and no log entry, and RunWorkerCompleted still re-enables
                // the buttons.
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == servername)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), databasename);
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                conn = new MySqlConnection(conn_string);
                conn.Open();
                // The reader is opened before the file, so a failed query leaves any existing file
                // untouched. After that, the StreamWriter overwrites the file rather than
                // appending to it.
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM `" + tablename.Replace("`", "``") + "`;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                // Encoding.GetEncoding throws for a name it does not know, and the catch below
                // logs the message.
                tw = new StreamWriter(filename.Trim(), false, System.Text.Encoding.GetEncoding(encodingname.Trim()));
                tw.WriteLine("-- " + Languages.Translate("app_name", LANGUAGE) + ";");
                tw.WriteLine("-- " + System.DateTime.Now.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString() + ";");
                tw.WriteLine("");
                // Starting at 1 and reporting with progress++ makes the first report 1, sent after
                // one row is written. For a 3-row table the reports are 1, 2 and 3.
                progress = 1;
                while (rdr.Read())
                {
                    if (backgroundWorkerExportSQL.CancellationPending)
                    {
                        AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_cancel", LANGUAGE));
                        e.Cancel = true;
                        // Leaving the loop still runs the code after it, so the rows already written
                        // stay in the file; a cancelled run logs no success entry.
                        break;
                    }
                    // Example: a row holding 5, NULL and the text x in table t gives INSERT INTO
                    // `t` VALUES ('5',NULL,'x'); numbers are quoted just like text.
                    String tmp = "INSERT INTO `" + tablename.Replace("`", "``") + "` VALUES (";
                    for (int inc = 0; inc < rdr.FieldCount; inc++)
                    {
                        // A NULL is written as NULL, a bool (TINYINT(1)) as 1 or 0, bytes as a hex
                        // literal X'..' and a date as 'yyyy-MM-dd HH:mm:ss'; every other column as a
                        // quoted, escaped string (invariant culture), its spaces kept.
                        tmp = tmp + (rdr.IsDBNull(inc) ? "NULL" : rdr.GetValue(inc) is bool ? inc_additional.ValueText(rdr.GetValue(inc)) : rdr.GetValue(inc) is byte[] ? "X'" + inc_additional.ValueText(rdr.GetValue(inc)) + "'" : "'" + MySqlHelper.EscapeString(inc_additional.ValueText(rdr.GetValue(inc))) + "'");
                        // Commas go only between values, with none after the last.
                        if (inc < rdr.FieldCount - 1)
                        {
                            tmp += ",";
                        }
                    }
                    tmp += ");";
                    tw.WriteLine(tmp);
                    // ReportProgress posts to the UI thread, so the handler may run after later
                    // rows have already been written.
                    backgroundWorkerExportSQL.ReportProgress(progress++);
                }
                // Closing the writer flushes the buffered lines, on cancelled runs too. The Close
                // calls in the finally block then find these objects already closed.
                tw.Close();
                rdr.Close();
                conn.Close();
                if (!e.Cancel)
                {
                    AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_success", LANGUAGE));
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. The worker then ends normally, so
                // RunWorkerCompleted sees no error.
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
            finally
            {
                // A failed export leaves neither the file nor the connection open.
                if (tw != null) { tw.Close(); }
                if (conn != null) { conn.Close(); }
            }
        }

        /// <summary>
        /// Writes the table as semicolon-separated text: a line of column names, then one line per
        /// row. The header is written only when a first row is read, so an empty table gives an
        /// empty file.
        /// </summary>
        private void backgroundWorkerExportCSV_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MySqlConnection conn = null;
            TextWriter tw = null;
            try
            {
                String conn_string = "";
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == servername)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), databasename);
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                conn = new MySqlConnection(conn_string);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM `" + tablename.Replace("`", "``") + "`;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                tw = new StreamWriter(filename.Trim(), false, System.Text.Encoding.GetEncoding(encodingname.Trim()));
                progress = 1;
                while (rdr.Read())
                {
                    if (backgroundWorkerExportCSV.CancellationPending)
                    {
                        AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_cancel", LANGUAGE));
                        e.Cancel = true;
                        break;
                    }
                    String tmp = "";
                    // progress is still 1 only on the first row, so the header appears once, just
                    // above the first data line.
                    if (progress == 1)
                    {
                        // header
                        for (int inc = 0; inc < rdr.FieldCount; inc++)
                        {
                            tmp += CsvField(rdr.GetName(inc));
                            if (inc < rdr.FieldCount - 1)
                            {
                                tmp += ";";
                            }
                        }
                        tw.WriteLine(tmp);
                        tmp = "";
                    }
                    for (int inc = 0; inc < rdr.FieldCount; inc++)
                    {
                        // Values are joined with ';', quoted by CsvField where needed. A NULL is an
                        // empty field, a bool 1 or 0, bytes their hex digits, a date
                        // 'yyyy-MM-dd HH:mm:ss', the rest invariant culture, spaces kept.
                        tmp += rdr.IsDBNull(inc) ? "" : CsvField(inc_additional.ValueText(rdr.GetValue(inc)));
                        if (inc < rdr.FieldCount - 1)
                        {
                            tmp += ";";
                        }
                    }
                    tw.WriteLine(tmp);
                    backgroundWorkerExportCSV.ReportProgress(progress++);
                }
                tw.Close();
                rdr.Close();
                conn.Close();
                if (!e.Cancel)
                {
                    AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_success", LANGUAGE));
                }
            }
            catch (Exception ex)
            {
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
            finally
            {
                // A failed export leaves neither the file nor the connection open.
                if (tw != null) { tw.Close(); }
                if (conn != null) { conn.Close(); }
            }
        }

        /// <summary>
        /// A CSV field as Import_FromCSVForm reads it back: a value holding ';', '"' or a line
        /// break, or an empty one (which is then not NULL), goes in double quotes, its quotes
        /// doubled.
        /// </summary>
        private static string CsvField(string value)
        {
            // Examples: abc stays abc; a;b becomes "a;b"; say "hi" becomes "say ""hi"""; an empty
            // string becomes "".
            return value.Length > 0 && value.IndexOfAny(new char[] { ';', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>
        /// Writes an HTML page holding one styled table: a row of bold column names, then one row
        /// per record. Every name and value passes through WebUtility.HtmlEncode, so characters
        /// such as &lt; and &amp; become entities instead of markup.
        /// </summary>
        private void backgroundWorkerExportHTML_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MySqlConnection conn = null;
            TextWriter tw = null;
            try
            {
                String conn_string = "";
                foreach (TreeNode node in Servers)
                {
                    if (node.Text == servername)
                    {
                        conn_string = inc_additional.MYSQLConnectionString(node.Nodes["Connection-Options"].Nodes[0].Name, node.Nodes["Connection-Options"].Nodes[1].Name, node.Nodes["Connection-Options"].Nodes[2].Name, inc_Security.DecryptString(node.Nodes["Connection-Options"].Nodes[3].Name), databasename);
                    }
                }
                if (conn_string.Length == 0)
                {
                    return;
                }
                conn = new MySqlConnection(conn_string);
                conn.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT * FROM `" + tablename.Replace("`", "``") + "`;", conn);
                MySqlDataReader rdr = cmd.ExecuteReader();
                tw = new StreamWriter(filename.Trim(), false, System.Text.Encoding.GetEncoding(encodingname.Trim()));
                tw.WriteLine("<html><head>");
                // The page title is the trimmed, encoded table name.
                tw.WriteLine("<title>" + System.Net.WebUtility.HtmlEncode(tablename.Trim()) + "</title>");
                tw.WriteLine("<style type='text/css'> td { border: 1px solid #000000; background:#33BB00;font-family:Arial; font-size:15px; } </style>");
                tw.WriteLine("</head>");
                tw.WriteLine("<body style='background:#669933'>");
                tw.WriteLine("<table align='center'>");
                progress = 1;
                while (rdr.Read())
                {
                    if (backgroundWorkerExportHTML.CancellationPending)
                    {
                        AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_cancel", LANGUAGE));
                        e.Cancel = true;
                        break;
                    }
                    String tmp = "";
                    // As in the CSV worker, the header comes only with the first row, so an empty
                    // table yields a page whose table element has no rows.
                    if (progress == 1)
                    {
                        // header
                        tw.WriteLine("<tr>");
                        for (int inc = 0; inc < rdr.FieldCount; inc++)
                        {
                            tmp += "<td style='background:#339900;'><b>" + System.Net.WebUtility.HtmlEncode(rdr.GetName(inc)) + "</b></td>";
                        }
                        tw.WriteLine(tmp);
                        tmp = "";
                    }
                    tw.WriteLine("<tr>");
                    for (int inc = 0; inc < rdr.FieldCount; inc++)
                    {
                        // Values use plain ToString, not inc_additional.ValueText. A NULL (DBNull)
                        // gives an empty cell, dates and numbers follow the current culture, and
                        // leading and trailing spaces are trimmed.
                        tmp += "<td>" + System.Net.WebUtility.HtmlEncode(rdr.GetValue(inc).ToString().Trim()) + "</td>";
                    }
                    tw.WriteLine(tmp);
                    tw.WriteLine("</tr>");
                    backgroundWorkerExportHTML.ReportProgress(progress++);
                }
                // The closing tags are written on a cancelled run too, so a partial export still
                // ends the page.
                tw.WriteLine("</table></body></html>");
                tw.Close();
                rdr.Close();
                conn.Close();
                if (!e.Cancel)
                {
                    AddExportLog(Languages.Translate("export_info", LANGUAGE), Languages.Translate("export_info_success", LANGUAGE));
                }
            }
            catch (Exception ex)
            {
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
            finally
            {
                // A failed export leaves neither the file nor the connection open.
                if (tw != null) { tw.Close(); }
                if (conn != null) { conn.Close(); }
            }
        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. The percentage is an integer
        /// division of rows written by the counted total: 2 of 3 rows gives 2*100/3 = 66 %. An
        /// empty or non-numeric labelAll, or a total of 0, makes the conversion or division throw,
        /// and the message is logged instead.
        /// </summary>
        private void backgroundWorkerExportSQL_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                // The value is the number of rows written so far. If the table gained rows after
                // step 3 counted them, it passes Maximum, and the bar stops at its end.
                progressBarExport.Value = Math.Min(e.ProgressPercentage, progressBarExport.Maximum);
                // This text is parsed back as the numerator on the next line, so it has to stay a
                // plain integer.
                labelExported.Text = e.ProgressPercentage.ToString();
                labelProgress.Text = (Convert.ToInt32(labelExported.Text) * 100 / Convert.ToInt32(labelAll.Text)).ToString() + " %";
            }
            catch (Exception ex)
            {
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
        }

        /// <summary>
        /// Same handling as the SQL handler, wired to the CSV worker in the designer.
        /// </summary>
        private void backgroundWorkerExportCSV_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                progressBarExport.Value = Math.Min(e.ProgressPercentage, progressBarExport.Maximum);
                labelExported.Text = e.ProgressPercentage.ToString();
                labelProgress.Text = (Convert.ToInt32(labelExported.Text) * 100 / Convert.ToInt32(labelAll.Text)).ToString() + " %";
            }
            catch (Exception ex)
            {
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
        }

        /// <summary>
        /// Same handling as the SQL handler, wired to the HTML worker in the designer.
        /// </summary>
        private void backgroundWorkerExportHTML_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                progressBarExport.Value = Math.Min(e.ProgressPercentage, progressBarExport.Maximum);
                labelExported.Text = e.ProgressPercentage.ToString();
                labelProgress.Text = (Convert.ToInt32(labelExported.Text) * 100 / Convert.ToInt32(labelAll.Text)).ToString() + " %";
            }
            catch (Exception ex)
            {
                AddExportLog(Languages.Translate("export_err", LANGUAGE), ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, whether by an early return, cancellation or
        /// a caught error, and undoes the locks set by buttonDOexport_Click. e.Error and
        /// e.Cancelled are not read; the outcome appears only in the log.
        /// </summary>
        private void backgroundWorkerExportSQL_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonCancel.Visible = false;
            buttonPREV4.Enabled = true;
            button2.Enabled = true;
            buttonDOexport.Enabled = true;
        }

        /// <summary>
        /// Same unlocking as for the SQL worker.
        /// </summary>
        private void backgroundWorkerExportCSV_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonCancel.Visible = false;
            buttonPREV4.Enabled = true;
            button2.Enabled = true;
            buttonDOexport.Enabled = true;
        }

        /// <summary>
        /// Same unlocking as for the SQL worker.
        /// </summary>
        private void backgroundWorkerExportHTML_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            buttonCancel.Visible = false;
            buttonPREV4.Enabled = true;
            button2.Enabled = true;
            buttonDOexport.Enabled = true;
        }
    }
}
