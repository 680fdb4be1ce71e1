/*
 * Tests every saved server while the form is being built. For each top-level node of the given
 * tree it reads the connection options, calls TryConnect and adds one row with the node's name,
 * the outcome and the elapsed milliseconds. TryConnect only opens and closes a connection, so each
 * row records whether that server could be reached and logged into. The servers are tried one
 * after another, all before the form is shown.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Connects to every saved server in turn when it opens and lists the name, OK or the
    /// server's error message, and the time in ms.
    /// </summary>
    public class TestAllServersForm : Form
    {
        string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView listViewServers;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderResult;
        private System.Windows.Forms.ColumnHeader columnHeaderTime;

        public TestAllServersForm(TreeView serverNodes, string language)
        {
            this.LANGUAGE = language;
            this.InitializeComponent();

            //LANGUAGE
            this.Text = Languages.Translate("testall", LANGUAGE);
            columnHeaderName.Text = Languages.Translate("testall_server", LANGUAGE);
            columnHeaderResult.Text = Languages.Translate("testall_result", LANGUAGE);
            columnHeaderTime.Text = Languages.Translate("testall_time", LANGUAGE);

            foreach (TreeNode server in serverNodes.Nodes)
            {
                // Children 0 to 3 of the Connection-Options child hold host, port, user and
                // encrypted password, and the password is decrypted before use.
                TreeNodeCollection options = server.Nodes["Connection-Options"].Nodes;
                double ms;
                string error = TryConnect(options[0].Name, options[1].Name, options[2].Name, inc_Security.DecryptString(options[3].Name), out ms);
                // A null error means success and is shown as the translated OK text; TryConnect
                // sets ms on both paths.
                listViewServers.Items.Add(new ListViewItem(new string[] { server.Name, error ?? Languages.Translate("testall_ok", LANGUAGE), ms.ToString() }));
            }
        }

        /// <summary>
        /// Opens and closes a connection to information_schema; gives null on success, else the
        /// error message, and the time of the attempt in ms.
        /// </summary>
        internal static string TryConnect(string address, string port, string user, string password, out double ms)
        {
            string error = null;
            // The start time is taken before the attempt, so for a failure the time covers how
            // long the connection took to fail.
            DateTime time = DateTime.Now;
            try
            {
                // The using block closes the connection right after Open succeeds, so only the
                // opening itself is tested.
                using (MySqlConnection conn = new MySqlConnection(inc_additional.MYSQLConnectionString(address, port, user, password, "information_schema")))
                    conn.Open();
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
            // Computed outside the try and catch, so the out parameter is assigned however the
            // attempt ended.
            ms = inc_additional.DTresult(time, DateTime.Now);
            return error;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.listViewServers = new System.Windows.Forms.ListView();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderResult = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTime = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listViewServers
            // 
            this.listViewServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderName,
            this.columnHeaderResult,
            this.columnHeaderTime});
            this.listViewServers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewServers.FullRowSelect = true;
            this.listViewServers.Name = "listViewServers";
            this.listViewServers.TabIndex = 0;
            this.listViewServers.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Serwer";
            this.columnHeaderName.Width = 120;
            // 
            // columnHeaderResult
            // 
            this.columnHeaderResult.Text = "Wynik";
            this.columnHeaderResult.Width = 300;
            // 
            // columnHeaderTime
            // 
            this.columnHeaderTime.Text = "Czas [ms]";
            this.columnHeaderTime.Width = 70;
            // 
            // TestAllServersForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 250);
            this.Controls.Add(this.listViewServers);
            this.Name = "TestAllServersForm";
            this.Text = "TestAllServersForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
