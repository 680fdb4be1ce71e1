/*
 * Checks the server-variables form and the user-permissions form against a live server.
 * PermissionsForm adds a user node under the Users node of a freshly loaded tree and passes the
 * server's Connection-Options, as the main form does. Grants reads SHOW GRANTS straight from the
 * server, so each change made by the form's handlers is checked both on the server and in the
 * form's own grant list and status bar.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class ServerInfoTests
    {
        [Fact]
        public void VariablesAndStatusAreListedWhenTheFormOpens()
        {
            TreeNode server = TestServer.Server();
            using (ShowVariablesStausForm form = new ShowVariablesStausForm(server.Nodes["Connection-Options"], "English"))
            {
                // Single also fails if version is listed twice; its value column must equal what
                // the server reports.
                ListViewItem version = TestServer.Field<ListView>(form, "listViewVariables").Items.Cast<ListViewItem>().Single(i => i.Text == "version");
                Assert.Equal(TestServer.Scalar("SELECT @@version"), version.SubItems[1].Text);
                Assert.Contains(TestServer.Field<ListView>(form, "listViewStatus").Items.Cast<ListViewItem>(), i => i.Text == "Uptime");
            }
        }

        /// <summary>The user node as MainMDIForm passes it: Text is the user, two Parents up is the server.</summary>
        static UserPermissionsForm PermissionsForm(string user)
        {
            TreeNode users = TestServer.Server().Nodes["Users"];
            TreeNode node = users.Nodes.Add(user);
            node.Name = "__user";
            return new UserPermissionsForm(node.Parent.Parent.Nodes["Connection-Options"], node, "English");
        }

        static string Grants(string user, string host)
        {
            // Single quotes in the user are doubled so that a name like t_srvinfo_o'user fits
            // inside the quoted literal; the grant lines are joined with newlines.
            using (var conn = TestServer.Open())
            using (var r = new MySql.Data.MySqlClient.MySqlCommand("SHOW GRANTS FOR '" + user.Replace("'", "''") + "'@'" + host + "'", conn).ExecuteReader())
            {
                string all = "";
                while (r.Read()) all += r.GetString(0) + "\n";
                return all;
            }
        }

        [Fact]
        public void GrantThenRevokeSelectOnOneDatabaseForTheChosenHost()
        {
            // The apostrophe tests the quoting in the GRANT and REVOKE the form builds; the two
            // hosts check that only the chosen host is changed.
            const string user = "t_srvinfo_o'user", db = "t_srvinfo_db";
            TestServer.Database(db);
            TestServer.Exec("DROP USER IF EXISTS 't_srvinfo_o''user'@'localhost', 't_srvinfo_o''user'@'127.0.0.1';" +
                "CREATE USER 't_srvinfo_o''user'@'localhost'; CREATE USER 't_srvinfo_o''user'@'127.0.0.1'");
            string granted = "GRANT SELECT ON `" + db + "`.* TO `" + user + "`@`127.0.0.1`";
            using (UserPermissionsForm form = PermissionsForm(user))
            {
                ListBox list = TestServer.Field<ListBox>(form, "listBoxGrants");
                Assert.Contains(list.Items.Cast<string>(), g => g.Contains("@`localhost`"));
                TestServer.Field<ComboBox>(form, "comboBoxHost").SelectedItem = "127.0.0.1";
                TestServer.Field<ComboBox>(form, "comboBoxDatabase").SelectedItem = db;
                CheckedListBox privileges = TestServer.Field<CheckedListBox>(form, "checkedListBoxPrivileges");
                privileges.SetItemChecked(privileges.Items.IndexOf("SELECT"), true);

                TestServer.Click(form, "buttonGrant_Click");
                Assert.Contains(granted, Grants(user, "127.0.0.1"));
                // localhost gaining no SELECT shows that the grant went only to the host picked in
                // comboBoxHost.
                Assert.DoesNotContain("SELECT", Grants(user, "localhost"));
                Assert.Contains(granted, list.Items.Cast<string>());

                TestServer.Click(form, "buttonRevoke_Click");
                Assert.DoesNotContain("SELECT", Grants(user, "127.0.0.1"));
                Assert.DoesNotContain(list.Items.Cast<string>(), g => g.Contains("SELECT"));
                Assert.Equal("Privileges changed.", TestServer.Field<StatusBar>(form, "statusBar1").Text);
            }
            // A failed assert skips this cleanup; the DROP USER IF EXISTS and the Database call at
            // the start cover leftovers on the next run.
            TestServer.Exec("DROP USER 't_srvinfo_o''user'@'localhost', 't_srvinfo_o''user'@'127.0.0.1'; DROP DATABASE " + db);
        }

        [Fact]
        public void NoPrivilegeChosenSaysSoAndSendsNothing()
        {
            using (UserPermissionsForm form = PermissionsForm(TestServer.User))
            {
                TestServer.Click(form, "buttonGrant_Click");
                // A statement sent without privileges would fail and put the server's error here.
                Assert.Equal("Choose at least one privilege.", TestServer.Field<StatusBar>(form, "statusBar1").Text);
            }
        }
    }
}
