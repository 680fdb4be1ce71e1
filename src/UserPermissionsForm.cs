/*
 * Edits one user's privileges. On opening it lists the hosts mysql.user holds for the user name,
 * the server's databases after an all-databases entry, and every grant SHOW GRANTS reports for
 * those hosts. Grant and Revoke both go through ChangePrivileges, which joins the checked
 * privileges, builds the target and the account, runs the statement on its own connection and
 * reloads the grants. Connection failures appear in a message box, while statements refused after
 * connecting appear in the status bar. The host list is the state that LoadGrants and
 * ChangePrivileges share.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Grants of one user (the node's Text) on every host mysql.user holds for it, and GRANT or
    /// REVOKE of chosen privileges on one database or on all, for one chosen host.
    /// </summary>
    public class UserPermissionsForm : System.Windows.Forms.Form
    {
        #region Zmienne
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.TextBox textBoxUser;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.ComboBox comboBoxHost;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.ComboBox comboBoxDatabase;
            private System.Windows.Forms.Label label4;
            private System.Windows.Forms.CheckedListBox checkedListBoxPrivileges;
            private System.Windows.Forms.Button buttonGrant;
            private System.Windows.Forms.Button buttonRevoke;
            private System.Windows.Forms.Label label5;
            private System.Windows.Forms.ListBox listBoxGrants;
            private System.Windows.Forms.StatusBar statusBar1;

            /// <summary>Connection-Options node: children 0 to 3 hold host, port, user and encrypted password.</summary>
            private TreeNode ServerNode;
            /// <summary>
            /// Its Text is the user name used in the title, the mysql.user lookup and every account
            /// literal.
            /// </summary>
            private TreeNode UserNode;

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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUser = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxHost = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxDatabase = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkedListBoxPrivileges = new System.Windows.Forms.CheckedListBox();
            this.buttonGrant = new System.Windows.Forms.Button();
            this.buttonRevoke = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.listBoxGrants = new System.Windows.Forms.ListBox();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "Użytkownik";
            // 
            // textBoxUser
            // 
            this.textBoxUser.Location = new System.Drawing.Point(110, 12);
            this.textBoxUser.Name = "textBoxUser";
            this.textBoxUser.ReadOnly = true;
            this.textBoxUser.Size = new System.Drawing.Size(180, 20);
            this.textBoxUser.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "Host";
            // 
            // comboBoxHost
            // 
            this.comboBoxHost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHost.Location = new System.Drawing.Point(110, 39);
            this.comboBoxHost.Name = "comboBoxHost";
            this.comboBoxHost.Size = new System.Drawing.Size(180, 21);
            this.comboBoxHost.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 69);
            this.label3.Name = "label3";
            this.label3.TabIndex = 4;
            this.label3.Text = "Baza danych";
            // 
            // comboBoxDatabase
            // 
            this.comboBoxDatabase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDatabase.Location = new System.Drawing.Point(110, 66);
            this.comboBoxDatabase.Name = "comboBoxDatabase";
            this.comboBoxDatabase.Size = new System.Drawing.Size(180, 21);
            this.comboBoxDatabase.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.TabIndex = 6;
            this.label4.Text = "Uprawnienia";
            // 
            // checkedListBoxPrivileges
            // 
            this.checkedListBoxPrivileges.CheckOnClick = true;
            this.checkedListBoxPrivileges.Items.AddRange(new object[] {
            "ALL PRIVILEGES", "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "DROP", "ALTER", "INDEX",
            "CREATE VIEW", "SHOW VIEW", "CREATE ROUTINE", "ALTER ROUTINE", "EXECUTE", "TRIGGER", "EVENT",
            "LOCK TABLES", "CREATE TEMPORARY TABLES", "REFERENCES"});
            this.checkedListBoxPrivileges.Location = new System.Drawing.Point(110, 93);
            this.checkedListBoxPrivileges.Name = "checkedListBoxPrivileges";
            this.checkedListBoxPrivileges.Size = new System.Drawing.Size(180, 154);
            this.checkedListBoxPrivileges.TabIndex = 7;
            // 
            // buttonGrant
            // 
            this.buttonGrant.Location = new System.Drawing.Point(300, 93);
            this.buttonGrant.Name = "buttonGrant";
            this.buttonGrant.Size = new System.Drawing.Size(100, 23);
            this.buttonGrant.TabIndex = 8;
            this.buttonGrant.Text = "Nadaj";
            this.buttonGrant.UseVisualStyleBackColor = true;
            this.buttonGrant.Click += new System.EventHandler(this.buttonGrant_Click);
            // 
            // buttonRevoke
            // 
            this.buttonRevoke.Location = new System.Drawing.Point(300, 122);
            this.buttonRevoke.Name = "buttonRevoke";
            this.buttonRevoke.Size = new System.Drawing.Size(100, 23);
            this.buttonRevoke.TabIndex = 9;
            this.buttonRevoke.Text = "Odbierz";
            this.buttonRevoke.UseVisualStyleBackColor = true;
            this.buttonRevoke.Click += new System.EventHandler(this.buttonRevoke_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 255);
            this.label5.Name = "label5";
            this.label5.TabIndex = 10;
            this.label5.Text = "Bieżące uprawnienia";
            // 
            // listBoxGrants
            // 
            this.listBoxGrants.HorizontalScrollbar = true;
            this.listBoxGrants.Location = new System.Drawing.Point(12, 272);
            this.listBoxGrants.Name = "listBoxGrants";
            this.listBoxGrants.Size = new System.Drawing.Size(576, 134);
            this.listBoxGrants.TabIndex = 11;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 418);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(600, 22);
            this.statusBar1.TabIndex = 12;
            // 
            // UserPermissionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 440);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxHost);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBoxDatabase);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkedListBoxPrivileges);
            this.Controls.Add(this.buttonGrant);
            this.Controls.Add(this.buttonRevoke);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.listBoxGrants);
            this.Controls.Add(this.statusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "UserPermissionsForm";
            this.Text = "Uprawnienia użytkownika";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion InitializeComponent

        public UserPermissionsForm(System.Windows.Forms.TreeNode serverNode, System.Windows.Forms.TreeNode userNode, string language)
        {
            LANGUAGE = language;
            ServerNode = serverNode;
            UserNode = userNode;
            InitializeComponent();

            // Translate
                this.Text = "[" + UserNode.Text + "] " + Languages.Translate("menuS_user_permissions", LANGUAGE);
                label1.Text = Languages.Translate("userperm_user", LANGUAGE);
                label2.Text = Languages.Translate("userperm_host", LANGUAGE);
                label3.Text = Languages.Translate("userperm_database", LANGUAGE);
                label4.Text = Languages.Translate("userperm_privileges", LANGUAGE);
                label5.Text = Languages.Translate("userperm_grants", LANGUAGE);
                buttonGrant.Text = Languages.Translate("userperm_grant", LANGUAGE);
                buttonRevoke.Text = Languages.Translate("userperm_revoke", LANGUAGE);
                textBoxUser.Text = UserNode.Text;
                // Index 0 stands for all databases (*.*); the server's databases follow it.
                comboBoxDatabase.Items.Add(Languages.Translate("userperm_all", LANGUAGE));
                // Selected before anything is loaded, so the all-databases target stays chosen
                // even when the connection fails.
                comboBoxDatabase.SelectedIndex = 0;
            // Translate

            MySqlConnection con = Connect();
            // Without a connection the constructor stops here, leaving no hosts, only the
            // all-databases entry and no grants.
            if (con == null)
                return;
            try
            {
                MySqlCommand query = new MySqlCommand("SELECT Host FROM mysql.user WHERE User=@user;", con);
                // Here the user name can be passed as a parameter, because it is an ordinary WHERE
                // value.
                query.Parameters.AddWithValue("@user", UserNode.Text);
                using (MySqlDataReader reader = query.ExecuteReader())
                    while (reader.Read())
                        comboBoxHost.Items.Add(reader.GetValue(0).ToString());
                // The first host found becomes the one ChangePrivileges targets; if none is found,
                // nothing is selected.
                if (comboBoxHost.Items.Count > 0)
                    comboBoxHost.SelectedIndex = 0;

                using (MySqlDataReader reader = new MySqlCommand("SHOW DATABASES;", con).ExecuteReader())
                    while (reader.Read())
                        comboBoxDatabase.Items.Add(reader.GetValue(0).ToString());

                // Runs after the host list is filled, because it asks for grants only for the
                // hosts now in comboBoxHost.
                LoadGrants(con);
            }
            catch (Exception ex)
            {
                // Connected, but a statement was refused: shown in the form, as in ChangePrivileges.
                statusBar1.Text = ex.Message;
            }
            // Reached after success or after a caught statement error, so the connection from
            // Connect is closed either way.
            con.Close();
        }

        /// <summary>An open connection, or null after the error has been shown as the other forms show it.</summary>
        private MySqlConnection Connect()
        {
            // A new connection on each call, with the password child decrypted first.
            MySqlConnection con = new MySqlConnection(inc_additional.MYSQLConnectionString(ServerNode.Nodes[0].Name,
                ServerNode.Nodes[1].Name, ServerNode.Nodes[2].Name, inc_Security.DecryptString(ServerNode.Nodes[3].Name), "information_schema"));
            try
            {
                con.Open();
                return con;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
                return null;
            }
        }

        /// <summary>
        /// 'user'@'host' as two escaped string literals: SHOW GRANTS, GRANT and REVOKE take no
        /// MySqlParameter in the account position.
        /// </summary>
        private string Account(string host)
        {
            // Example: user bob and host localhost give 'bob'@'localhost'; quotes inside either
            // name are escaped by MySqlHelper.
            return "'" + MySqlHelper.EscapeString(UserNode.Text) + "'@'" + MySqlHelper.EscapeString(host) + "'";
        }

        /// <summary>Lists SHOW GRANTS of the user for every host it has.</summary>
        private void LoadGrants(MySqlConnection con)
        {
            // Cleared first, so reloading after a GRANT or REVOKE replaces the list instead of
            // adding to it.
            listBoxGrants.Items.Clear();
            // An error on any host ends the loop and reaches the caller's catch, and the grants of
            // earlier hosts stay listed.
            foreach (object host in comboBoxHost.Items)
                using (MySqlDataReader reader = new MySqlCommand("SHOW GRANTS FOR " + Account(host.ToString()) + ";", con).ExecuteReader())
                    while (reader.Read())
                        listBoxGrants.Items.Add(reader.GetValue(0).ToString());
        }

        /// <summary>
        /// Sends e.g. GRANT SELECT, INSERT ON `shop`.* TO 'bob'@'localhost' (or REVOKE … FROM …)
        /// and lists the grants again. With no privilege checked nothing is sent.
        /// </summary>
        private void ChangePrivileges(string verb, string toFrom)
        {
            if (checkedListBoxPrivileges.CheckedItems.Count == 0)
            {
                statusBar1.Text = Languages.Translate("userperm_err_nopriv", LANGUAGE);
                return;
            }
            string privileges = "";
            foreach (object privilege in checkedListBoxPrivileges.CheckedItems)
                privileges += (privileges.Length > 0 ? ", " : "") + privilege;
            // Index 0 maps to *.*; any other name is quoted in backticks with inner backticks
            // doubled, so my`db becomes `my``db`.*.
            string target = comboBoxDatabase.SelectedIndex > 0 ? "`" + comboBoxDatabase.Text.Replace("`", "``") + "`.*" : "*.*";

            // Connecting only after the privilege check means an empty selection never opens a
            // connection.
            MySqlConnection con = Connect();
            if (con == null)
                return;
            try
            {
                // Example: GRANT and TO with SELECT checked, all databases and host % give GRANT
                // SELECT ON *.* TO 'name'@'%';
                new MySqlCommand(verb + " " + privileges + " ON " + target + " " + toFrom + " " + Account(comboBoxHost.Text) + ";", con).ExecuteNonQuery();
                // Grants are reloaded before the done message, so a failed reload shows its error
                // instead of that message.
                LoadGrants(con);
                statusBar1.Text = Languages.Translate("userperm_info_done", LANGUAGE);
            }
            catch (Exception ex)
            {
                // A refused statement (e.g. revoking what was never granted) is shown in the form.
                statusBar1.Text = ex.Message;
            }
            // Closed whether the statement succeeded or was refused, since both paths leave the
            // try block normally.
            con.Close();
        }

        private void buttonGrant_Click(object sender, EventArgs e)
        {
            ChangePrivileges("GRANT", "TO");
        }

        private void buttonRevoke_Click(object sender, EventArgs e)
        {
            // REVOKE is paired with FROM; ChangePrivileges puts both words into the statement as
            // given.
            ChangePrivileges("REVOKE", "FROM");
        }
    }
}
