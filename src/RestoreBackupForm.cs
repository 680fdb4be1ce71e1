using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Runs a file written by BackupDataBaseForm on one connection to the chosen server: lines
    /// that begin with "--" are comments, and a statement ends at a line that ends with ';'.
    /// The file's own USE (and CREATE DATABASE, when it holds one) picks the database.
    /// </summary>
    public partial class RestoreBackupForm : Form
    {
        TreeNodeCollection Servers;
        List<String> statements = new List<String>();
        String LANGUAGE = "";

        public RestoreBackupForm(TreeNodeCollection servers, String language)
        {
            LANGUAGE = language;
            this.Servers = servers;

            InitializeComponent();

            foreach (TreeNode t in Servers)
            {
                comboBoxServer.Items.Add(t.Text);
            }
            if (comboBoxServer.Items.Count > 0)
            {
                comboBoxServer.SelectedIndex = 0;
            }

            foreach (EncodingInfo ei in Encoding.GetEncodings())
            {
                comboBoxEncoding.Items.Add(ei.Name);
            }
            comboBoxEncoding.Text = Encoding.Default.HeaderName;

            this.Text = Languages.Translate("restore_title", LANGUAGE);
            this.groupBox1.Text = Languages.Translate("restore_server", LANGUAGE);
            this.label1.Text = Languages.Translate("restore_server", LANGUAGE);
            this.groupBox3.Text = Languages.Translate("restore_file", LANGUAGE);
            this.groupBox2.Text = Languages.Translate("restore_log", LANGUAGE);
            this.groupBox4.Text = Languages.Translate("restore_progress", LANGUAGE);
            this.buttonOpenFile.Text = Languages.Translate("restore_file_open", LANGUAGE);
            this.buttonRESTORE.Text = Languages.Translate("restore_restore", LANGUAGE);
            this.buttonSTOP.Text = Languages.Translate("restore_cancel", LANGUAGE);
            this.openFileDialogBACKUP.Filter = Languages.Translate("dbbackup_filter", LANGUAGE);
        }

        private void buttonOpenFile_Click(object sender, EventArgs e)
        {
            if (openFileDialogBACKUP.ShowDialog() == DialogResult.OK)
            {
                textBoxFileName.Text = openFileDialogBACKUP.FileName;
            }
        }

        private void buttonRESTORE_Click(object sender, EventArgs e)
        {
            if (textBoxFileName.Text.Trim().Length == 0) { return; }

            buttonRESTORE.Enabled = false;
            buttonSTOP.Enabled = true;
            listBoxLog.Items.Clear();
            progressBarAll.Value = 0;
            backgroundWorkerALL.RunWorkerAsync();
        }

        /// <summary>
        /// Reads the whole file into statements, then runs them in order; it stops at the first
        /// statement the server refuses (or at a cancel) and logs through ReportProgress: that
        /// statement with the server's message, a cancel or the end. Under Mono a ListBox measures
        /// all its lines again for each one added, so no line is logged per statement; and the bar
        /// moves every 100 statements, so that the reports don't keep the UI thread busy.
        /// </summary>
        private void backgroundWorkerALL_DoWork(object sender, DoWorkEventArgs e)
        {
            MySqlConnection connection = null;
            int done = 0;
            try
            {
                statements = new List<String>();
                String statement = "";
                foreach (String line in File.ReadAllLines(textBoxFileName.Text.Trim(), Encoding.GetEncoding(comboBoxEncoding.Text.Trim())))
                {
                    if (line.StartsWith("--") || (statement.Length == 0 && line.Trim().Length == 0)) { continue; }
                    statement += line + "\n";
                    if (line.TrimEnd().EndsWith(";"))
                    {
                        statements.Add(statement.Trim());
                        statement = "";
                    }
                }

                TreeNode options = Servers[comboBoxServer.SelectedIndex].Nodes["Connection-Options"];
                connection = new MySqlConnection(inc_additional.MYSQLConnectionString(options.Nodes[0].Name, options.Nodes[1].Name, options.Nodes[2].Name, inc_Security.DecryptString(options.Nodes[3].Name), "information_schema"));
                connection.Open();
                for (; done < statements.Count; done++)
                {
                    if (backgroundWorkerALL.CancellationPending)
                    {
                        backgroundWorkerALL.ReportProgress(done, Languages.Translate("restore_cancelled", LANGUAGE));
                        return;
                    }
                    if (done % 100 == 0) { backgroundWorkerALL.ReportProgress(done); }
                    try
                    {
                        new MySqlCommand(statements[done], connection).ExecuteNonQuery();
                    }
                    catch
                    {
                        backgroundWorkerALL.ReportProgress(done, statements[done].Replace("\n", " "));
                        throw;
                    }
                }
                backgroundWorkerALL.ReportProgress(done, Languages.Translate("restore_done", LANGUAGE));
            }
            catch (Exception ex)
            {
                backgroundWorkerALL.ReportProgress(done, Languages.Translate("restore_error", LANGUAGE) + ": " + ex.Message);
            }
            finally
            {
                if (connection != null) { connection.Close(); }
            }
        }

        /// <summary>
        /// Runs on the UI thread: moves the bar to the statements done and adds the line, if any, to the log.
        /// </summary>
        private void backgroundWorkerALL_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBarAll.Maximum = statements.Count;
            progressBarAll.Value = e.ProgressPercentage;
            if (e.UserState == null) { return; }
            listBoxLog.Items.Add(e.UserState);
            listBoxLog.TopIndex = listBoxLog.Items.Count - 1;
        }

        private void backgroundWorkerALL_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            buttonRESTORE.Enabled = true;
            buttonSTOP.Enabled = false;
        }

        private void buttonSTOP_Click(object sender, EventArgs e)
        {
            // Only sets CancellationPending; DoWork sees it before the next statement.
            backgroundWorkerALL.CancelAsync();
        }
    }
}
