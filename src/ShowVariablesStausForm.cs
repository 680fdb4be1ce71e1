/*
 * Shows the server's variables and status as two name and value lists on tabs, filled once in the
 * constructor. The constructor stores the server node and language, builds and translates the
 * controls and gives each list its columns. It then opens one connection from the server node's
 * four children and runs SHOW VARIABLES and then SHOW STATUS through Fill on that connection. Any
 * failure ends the loading with a message box.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// The server's variables (SHOW VARIABLES) and status (SHOW STATUS), each on its own tab as a
    /// list of name and value, read once when the form opens.
    /// </summary>
    public class ShowVariablesStausForm : System.Windows.Forms.Form
    {
        #region Zmienne
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.TabControl tabControl1;
            private System.Windows.Forms.TabPage tabPageVariables;
            private System.Windows.Forms.TabPage tabPageStatus;
            private System.Windows.Forms.ListView listViewVariables;
            private System.Windows.Forms.ListView listViewStatus;

            /// <summary>Connection-Options node: children 0 to 3 hold host, port, user and encrypted password.</summary>
            private TreeNode ServerNode;

            /// <summary>
            /// Language code passed to every Languages.Translate call, including the title of the
            /// error box.
            /// </summary>
            private string LANGUAGE;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageVariables = new System.Windows.Forms.TabPage();
            this.tabPageStatus = new System.Windows.Forms.TabPage();
            this.listViewVariables = new System.Windows.Forms.ListView();
            this.listViewStatus = new System.Windows.Forms.ListView();
            this.tabControl1.SuspendLayout();
            this.tabPageVariables.SuspendLayout();
            this.tabPageStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewVariables
            // 
            this.listViewVariables.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewVariables.FullRowSelect = true;
            this.listViewVariables.Name = "listViewVariables";
            this.listViewVariables.TabIndex = 0;
            this.listViewVariables.View = System.Windows.Forms.View.Details;
            // 
            // listViewStatus
            // 
            this.listViewStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewStatus.FullRowSelect = true;
            this.listViewStatus.Name = "listViewStatus";
            this.listViewStatus.TabIndex = 0;
            this.listViewStatus.View = System.Windows.Forms.View.Details;
            // 
            // tabPageVariables
            // 
            this.tabPageVariables.Controls.Add(this.listViewVariables);
            this.tabPageVariables.Name = "tabPageVariables";
            this.tabPageVariables.TabIndex = 0;
            this.tabPageVariables.Text = "Zmienne";
            // 
            // tabPageStatus
            // 
            this.tabPageStatus.Controls.Add(this.listViewStatus);
            this.tabPageStatus.Name = "tabPageStatus";
            this.tabPageStatus.TabIndex = 1;
            this.tabPageStatus.Text = "Stan";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageVariables);
            this.tabControl1.Controls.Add(this.tabPageStatus);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // ShowVariablesStausForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.tabControl1);
            this.Name = "ShowVariablesStausForm";
            this.Text = "Zmienne i stan serwera";
            this.tabControl1.ResumeLayout(false);
            this.tabPageVariables.ResumeLayout(false);
            this.tabPageStatus.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        public ShowVariablesStausForm(System.Windows.Forms.TreeNode serverNode, string language)
        {
            LANGUAGE = language;
            ServerNode = serverNode;
            // Runs after the two fields are set and before the translations below, which write to
            // controls that exist only once this call has built them.
            InitializeComponent();

            // Translate
                this.Text = Languages.Translate("menuS_show_vars", LANGUAGE);
                tabPageVariables.Text = Languages.Translate("srvvars_variables", LANGUAGE);
                tabPageStatus.Text = Languages.Translate("srvvars_status", LANGUAGE);
                // InitializeComponent gives the lists no columns, so both get the same two here:
                // name 220 pixels wide, value 260.
                foreach (ListView list in new ListView[] { listViewVariables, listViewStatus })
                {
                    list.Columns.Add(Languages.Translate("srvvars_name", LANGUAGE), 220);
                    list.Columns.Add(Languages.Translate("srvvars_value", LANGUAGE), 260);
                }
            // Translate

            try
            {
                // The password child is decrypted before it goes into the connection string.
                using (MySqlConnection con = new MySqlConnection(inc_additional.MYSQLConnectionString(ServerNode.Nodes[0].Name,
                    ServerNode.Nodes[1].Name, ServerNode.Nodes[2].Name, inc_Security.DecryptString(ServerNode.Nodes[3].Name), "information_schema")))
                {
                    con.Open();
                    Fill(listViewVariables, new MySqlCommand("SHOW VARIABLES;", con));
                    // Fill disposes its reader before returning, so this second command can run on
                    // the same open connection.
                    Fill(listViewStatus, new MySqlCommand("SHOW STATUS;", con));
                }
            }
            catch (Exception ex)
            {
                // A failed open and a failed statement are both caught here; if SHOW STATUS fails,
                // the variables tab keeps the rows already added.
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
        }

        /// <summary>One row per result row: name, then value.</summary>
        private static void Fill(ListView list, MySqlCommand query)
        {
            System.Collections.Generic.List<ListViewItem> items = new System.Collections.Generic.List<ListViewItem>();
            using (MySqlDataReader reader = query.ExecuteReader())
            {
                while (reader.Read())
                {
                    // Only the first two columns of each row are read, each turned to text; a
                    // database null becomes an empty string through DBNull.ToString.
                    items.Add(new ListViewItem(new string[] { reader.GetValue(0).ToString(), reader.GetValue(1).ToString() }));
                }
            }
            // Added at once: adding some thousand rows one by one takes many seconds under Mono.
            list.Items.AddRange(items.ToArray());
        }
    }
}
