/*
 * Tests adding, refusing, deleting and connection-testing servers through the server-management
 * forms, checking both the TreeView they change and the servers.xml they save. Each tree comes
 * from TestServer.Tree, which loads one server from a file it writes. TwoServers joins two such
 * trees so that delete and test-all have two servers to work on, and the second one can carry a
 * wrong password.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class ServersTests
    {
        static string ServersXml() { return File.ReadAllText(Path.Combine(Application.StartupPath, "servers.xml")); }

        static TreeView TwoServers(string first, string second, string secondPassword = null)
        {
            TreeView tree = TestServer.Tree(first);
            TreeNode node = TestServer.Tree(second, secondPassword).Nodes[0];
            // A TreeNode can sit in only one tree, so it is detached from its own tree before it
            // is added to the first one.
            node.Remove();
            tree.Nodes.Add(node);
            return tree;
        }

        [Fact]
        public void AddedServerHasFullLayoutIsSavedAndConnects()
        {
            TreeView tree = TestServer.Tree("t_servers_old");
            AddServerForm form = new AddServerForm(ref tree, "1.0", "English");
            TestServer.Field<TextBox>(form, "textBoxServerName").Text = "t_servers_new";
            TestServer.Field<TextBox>(form, "textBoxServerAddress").Text = TestServer.Host;
            TestServer.Field<TextBox>(form, "textBoxServerPort").Text = TestServer.Port;
            TestServer.Field<TextBox>(form, "textBoxServerUser").Text = TestServer.User;
            TestServer.Field<TextBox>(form, "textBoxServerPassword").Text = TestServer.Password;
            TestServer.Click(form, "buttonAddServer_Click");

            Assert.Equal(2, tree.Nodes.Count);
            Assert.NotNull(tree.Nodes["t_servers_old"]);
            TreeNode server = tree.Nodes["t_servers_new"];
            Assert.Equal("t_servers_new [" + TestServer.Host + ":" + TestServer.Port + "]", server.Text);
            foreach (string child in new[] { "Databases", "Users", "VarsStats" })
                Assert.NotNull(server.Nodes[child]);
            TreeNodeCollection options = server.Nodes["Connection-Options"].Nodes;
            Assert.Equal(4, options.Count);
            Assert.Equal(TestServer.User, options[2].Name);
            // A null result from TryConnect is taken as a successful connection with the saved,
            // decrypted password.
            Assert.Null(TestAllServersForm.TryConnect(options[0].Name, options[1].Name, options[2].Name, inc_Security.DecryptString(options[3].Name), out _));
            Assert.Contains("<name>t_servers_new</name>", ServersXml());
            Assert.Contains("<name>t_servers_old</name>", ServersXml());
        }

        [Fact]
        public void ServerOfATakenNameIsRefused()
        {
            TreeView tree = TestServer.Tree("t_servers_same");
            AddServerForm form = new AddServerForm(ref tree, "1.0", "English");
            // The name is padded with spaces, so the refusal shows it is trimmed before it is
            // compared with existing servers.
            TestServer.Field<TextBox>(form, "textBoxServerName").Text = " t_servers_same ";
            TestServer.Click(form, "buttonAddServer_Click");

            Assert.Single(tree.Nodes);
            Assert.Equal(Languages.Translate("addserver_err_exists", "English"), TestServer.Field<StatusBar>(form, "statusBar1").Text);
        }

        [Fact]
        public void DeleteRemovesChosenServerFromTreeAndFile()
        {
            TreeView tree = TwoServers("t_servers_keep", "t_servers_del");
            DeleteServerForm form = new DeleteServerForm(ref tree, "1.0", "English");
            ListBox list = TestServer.Field<ListBox>(form, "listBoxServers");
            list.SelectedItem = "t_servers_del";
            TestServer.Call(form, "DeleteSelected");

            Assert.Null(tree.Nodes["t_servers_del"]);
            Assert.NotNull(tree.Nodes["t_servers_keep"]);
            // The bare name is searched across the whole file, so it must be gone from every
            // element, not only from the name tags.
            Assert.DoesNotContain("t_servers_del", ServersXml());
            Assert.Contains("<name>t_servers_keep</name>", ServersXml());
            Assert.Equal(new object[] { "t_servers_keep" }, list.Items.Cast<object>());
        }

        [Fact]
        public void TestAllListsReachableServerOkAndWrongPasswordWithItsError()
        {
            TestAllServersForm form = new TestAllServersForm(TwoServers("t_servers_ok", "t_servers_bad", "wrong"), "English");
            ListView.ListViewItemCollection items = TestServer.Field<ListView>(form, "listViewServers").Items;

            Assert.Equal(2, items.Count);
            Assert.Equal("t_servers_ok", items[0].SubItems[0].Text);
            Assert.Equal("OK", items[0].SubItems[1].Text);
            Assert.Equal("t_servers_bad", items[1].SubItems[0].Text);
            Assert.Contains("Access denied", items[1].SubItems[1].Text);
            // Even for the failing server the third column must parse as a number of zero or more.
            Assert.True(double.Parse(items[1].SubItems[2].Text) >= 0);
        }
    }
}
