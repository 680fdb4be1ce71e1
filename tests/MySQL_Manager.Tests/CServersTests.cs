/*
 * Checks that CServers writes a server tree to an XML file and reads it back into the node layout
 * the forms use. It also checks that a file saved under another version string loads nothing.
 * Finally it checks that inc_Security turns any password into Base64 text that decrypts back to
 * it. The two file tests use different file names, so they do not read each other's output.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class CServersTests
    {
        [Fact]
        public void SaveThenLoadGivesBackServerInTheLayoutTheFormsRead()
        {
            TreeView saved = TestServer.Tree("alpha", "p@ss;word");
            CServers.SaveServersXML("roundtrip.xml", "1.0", saved);

            TreeView tree = new TreeView();
            CServers.LoadServersXML("roundtrip.xml", "1.0", ref tree);

            // Assert.Single fails unless exactly one server node came back, so the load adds no
            // stray nodes.
            TreeNode server = Assert.Single(tree.Nodes.Cast<TreeNode>());
            Assert.Equal("alpha", server.Name);
            TreeNode options = server.Nodes["Connection-Options"];
            // The Connection-Options children are positional: host, port, user, then the still
            // encrypted password, each held in Name rather than Text.
            Assert.Equal(TestServer.Host, options.Nodes[0].Name);
            Assert.Equal(TestServer.Port, options.Nodes[1].Name);
            Assert.Equal(TestServer.User, options.Nodes[2].Name);
            Assert.Equal("p@ss;word", inc_Security.DecryptString(options.Nodes[3].Name));
            Assert.NotNull(server.Nodes["Databases"]);
            Assert.NotNull(server.Nodes["Users"]);
            Assert.NotNull(server.Nodes["VarsStats"]);
        }

        [Fact]
        public void FileOfAnotherVersionLeavesTreeEmpty()
        {
            CServers.SaveServersXML("otherversion.xml", "0.9", TestServer.Tree());
            // The tree starts filled, so an empty result shows that the load emptied it rather
            // than merely adding nothing.
            TreeView tree = TestServer.Tree();

            CServers.LoadServersXML("otherversion.xml", "1.0", ref tree);

            Assert.Empty(tree.Nodes);
        }

        [Fact]
        public void SecurityRoundTripsAnyPasswordAsAsciiThatIsNotThePassword()
        {
            // The cases are an empty string, plain ASCII, and non-ASCII text with quote and
            // separator characters. Even the empty password gives a non-empty result, because the
            // IV is always written first, so the + in the pattern holds.
            foreach (string password in new[] { "", "secret", "zażółć ;='\"" })
            {
                string stored = inc_Security.EncryptString(password);
                Assert.NotEqual(password, stored);
                Assert.Matches("^[A-Za-z0-9+/=]+$", stored);
                Assert.Equal(password, inc_Security.DecryptString(stored));
            }
        }
    }
}
