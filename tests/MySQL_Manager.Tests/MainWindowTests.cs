/*
 * Starts the real main window from servers.xml and application.xml, written fresh by Start, then
 * drives its server tree, menu handlers and closing through reflection on private members. Browse
 * adds a database holding a table, a view and a function and expands it in the tree. Expand is
 * what fills a node's children, so tests expand each level before reading it. They then compare
 * the nodes with what the server holds after creates, refreshes and confirmed drops.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MySQL_Manager.Tests
{
    public class MainWindowTests
    {
        /// <summary>The main window as the program starts it, on servers.xml and application.xml written here.</summary>
        static MainMDIForm Start(string language)
        {
            // The tree saved holds only the server named "main", so the window loads exactly that
            // one node.
            CServers.SaveServersXML("servers.xml", "1.0", TestServer.Tree("main"));
            // The version 1.0 written here is the one passed back to LoadXML later. The language
            // element decides the menu texts.
            File.WriteAllText(Path.Combine(Application.StartupPath, "application.xml"),
                "<application><application_version>1.0</application_version><xpos>10</xpos><ypos>10</ypos><width>800</width>" +
                "<height>600</height><split_distance>250</split_distance><language>" + language + "</language></application>");
            MainMDIForm form = new MainMDIForm();
            form.Show();
            // Lets the shown window handle its pending messages before tests read its controls.
            Application.DoEvents();
            return form;
        }

        static TreeNode Expand(TreeNode parent, string name, string text = null)
        {
            // Matches on the node's Name and, when given, its Text, since every database node
            // shares the Name "__database". First throws if nothing matches.
            TreeNode node = parent.Nodes.Cast<TreeNode>().First(n => n.Name == name && (text == null || n.Text == text));
            node.Expand();
            return node;
        }

        static string[] Texts(TreeNode node)
        {
            return node.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void StartLoadsServersAndTheLanguageOfTheSettings()
        {
            // Two consecutive starts differ only in the language written to application.xml.
            using (MainMDIForm form = Start("English"))
            {
                Assert.Equal("main", Assert.Single(TestServer.Field<TreeView>(form, "treeViewServers").Nodes.Cast<TreeNode>()).Name);
                Assert.Equal("File", TestServer.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
            }
            using (MainMDIForm form = Start("Polski"))
            {
                Assert.Equal("Plik", TestServer.Field<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
                Assert.Equal(new[] { "Utwórz bazę danych...", "Utwórz tabelę...", "Utwórz tabele..." },
                    new[] { "createDatabase", "createTable", "createTables" }.Select(m => TestServer.Field<ToolStripMenuItem>(form, m + "ToolStripMenuItem").Text));
            }
        }

        [Fact]
        public void StartWithoutTheUpdaterLoadsTheWindow()
        {
            string updater = Path.Combine(Application.StartupPath, "Update.exe");
            // File.Move throws if Update.exe is absent, so the updater must be in the output
            // folder. The finally block puts it back for the other tests.
            File.Move(updater, updater + ".away");
            try
            {
                using (MainMDIForm form = Start("English"))
                    Assert.True(form.Visible);
            }
            finally { File.Move(updater + ".away", updater); }
        }

        [Fact]
        public void ClosingSavesServersAndSettings()
        {
            MainMDIForm form = Start("English");
            form.Size = new System.Drawing.Size(777, 555);
            form.sqleditorfont = new System.Drawing.Font("Courier New", 12.5F);
            form.toolStripStatusLabelLanguage.Text = "Polski";
            // Deleting the file means its presence after Close can only come from the window
            // saving it.
            File.Delete(Path.Combine(Application.StartupPath, "servers.xml"));
            form.Close();

            Assert.Contains("<name>main</name>", File.ReadAllText(Path.Combine(Application.StartupPath, "servers.xml")));
            // A window that is never shown, filled only by LoadXML, so the asserted size, language
            // and font size come from the file that Close wrote.
            MainMDIForm read = new MainMDIForm();
            CApplicationXML.LoadXML("application.xml", "1.0", read);
            Assert.Equal(new System.Drawing.Size(777, 555), read.Size);
            Assert.Equal("Polski", read.toolStripStatusLabelLanguage.Text);
            Assert.Equal(12.5F, read.sqleditorfont.Size);
        }

        /// <summary>The main window with database db (table t1, view v1, function f1) expanded in its tree.</summary>
        static MainMDIForm Browse(string db, out TreeView tree, out TreeNode dbNode)
        {
            TestServer.Database(db, "CREATE TABLE t1 (id INT); CREATE VIEW v1 AS SELECT 1 AS a; CREATE FUNCTION f1() RETURNS INT RETURN 1;");
            MainMDIForm form = Start("English");
            tree = TestServer.Field<TreeView>(form, "treeViewServers");
            // Expands the Databases node, then picks this test's database by its text.
            dbNode = Expand(Expand(tree.Nodes[0], "Databases"), "__database", db);
            return form;
        }

        [Fact]
        public void ExpandingListsTheServersObjectsAndRefreshShowsChanges()
        {
            TreeView tree;
            TreeNode db;
            using (MainMDIForm form = Browse("t_main_browse", out tree, out db))
            {
                TreeNode server = tree.Nodes[0];
                Assert.Contains(TestServer.User, Texts(Expand(server, "Users")));
                TreeNode tables = Expand(db, "__tables");
                Assert.Equal(new[] { "t1" }, Texts(tables));
                Assert.Equal(new[] { "v1" }, Texts(Expand(db, "__views")));
                Assert.Equal(new[] { "f1" }, Texts(Expand(db, "__functions")));

                // The table is created outside the window, so it shows up only after Refresh on
                // the selected Tables node.
                TestServer.Exec("CREATE TABLE t2 (id INT)", "t_main_browse");
                tree.SelectedNode = tables;
                TestServer.Click(form, "refreshToolStripMenuItem_Click");
                Assert.Equal(new[] { "t1", "t2" }, Texts(tables));

                // "New database" on a Databases node never expanded (a collapsed one refreshed holds
                // only "...") and on an expanded one: expanding lists every database, the new one
                // once; a new database expands into its categories and lists its tables.
                TestServer.Exec("DROP DATABASE IF EXISTS t_main_newdb; DROP DATABASE IF EXISTS t_main_newdb2");
                TreeNode dbs = db.Parent;
                // Collapsing and refreshing leaves the Databases node holding only its
                // placeholder. The first database is therefore created on a never-expanded node,
                // and the second on the node the first pass expanded.
                dbs.Collapse();
                tree.SelectedNode = dbs;
                TestServer.Click(form, "refreshToolStripMenuItem_Click");
                foreach (string name in new[] { "t_main_newdb", "t_main_newdb2" })
                {
                    TestServer.Click(form, "newDatabaseToolStripMenuItem_Click");
                    NewDataBaseForm create = (NewDataBaseForm)form.MdiChildren.First(child => child is NewDataBaseForm);
                    TestServer.Field<TextBox>(create, "textBoxDBName").Text = name;
                    TestServer.Field<ComboBox>(create, "comboBoxCharacterSets").Text = "utf8mb4";
                    TestServer.Field<ComboBox>(create, "comboBoxCollations").Text = "utf8mb4_general_ci";
                    TestServer.Click(create, "button1_Click");
                    dbs.Expand();
                    Assert.Contains("t_main_browse", Texts(dbs));
                    // Exactly one match catches the new database being listed twice, once by the
                    // create and once by the expansion.
                    Assert.Single(Texts(dbs), name);
                }
                TestServer.Exec("CREATE TABLE n1 (id INT)", "t_main_newdb");
                // The new database expands into its categories, and a table created after its node
                // exists is listed.
                Assert.Equal(new[] { "n1" }, Texts(Expand(Expand(dbs, "__database", "t_main_newdb"), "__tables")));
            }
        }

        [Fact]
        public void EnterOnANodeOpensItsForm()
        {
            TreeView tree;
            TreeNode db;
            using (MainMDIForm form = Browse("t_main_enter", out tree, out db))
            {
                TreeNode server = tree.Nodes[0];
                // Pairs each kind of node with the MDI child type that Return should open. A view
                // opens in the SQL editor.
                var opens = new[] {
                    new { node = Expand(db, "__tables").Nodes[0], form = typeof(EditTableContentForm) },
                    new { node = Expand(db, "__views").Nodes[0], form = typeof(SQLEditorForm) },
                    new { node = Expand(db, "__functions").Nodes[0], form = typeof(EditFunctionForm) },
                    new { node = server.Nodes["VarsStats"], form = typeof(ShowVariablesStausForm) },
                    new { node = server.Nodes["Connection-Options"].Nodes[0], form = typeof(EditConnectionForm) } };
                foreach (var open in opens)
                {
                    tree.SelectedNode = open.node;
                    TestServer.Call(form, "treeViewServers_KeyDown", tree, new KeyEventArgs(Keys.Return));
                    // Checks by type only, so a child left open by an earlier pair would also
                    // satisfy the check.
                    Assert.Contains(form.MdiChildren, child => child.GetType() == open.form);
                }
            }
        }

        [Fact]
        public void ConfirmedDropsRemoveObjectAndNode()
        {
            // Drops any user left by an earlier run so that CREATE USER does not fail.
            TestServer.Exec("DROP USER IF EXISTS t_main_user; CREATE USER t_main_user");
            TestServer.Database("t_main_drop", "CREATE TABLE t1 (id INT); CREATE FUNCTION f1() RETURNS INT RETURN 1;");
            using (MainMDIForm form = Start("English"))
            {
                TreeView tree = TestServer.Field<TreeView>(form, "treeViewServers");
                TreeNode server = tree.Nodes[0];
                TreeNode users = Expand(server, "Users");
                TreeNode db = Expand(Expand(server, "Databases"), "__database", "t_main_drop");
                TreeNode table = Expand(db, "__tables").Nodes[0];
                TreeNode function = Expand(db, "__functions").Nodes[0];
                TreeNode user = users.Nodes.Cast<TreeNode>().First(n => n.Text == "t_main_user");

                // The table and function are dropped before their database, while their nodes are
                // still in the tree.
                foreach (var drop in new[] { new { node = table, handler = "dropTableToolStripMenuItem_Click" },
                    new { node = function, handler = "deleteFunctionToolStripMenuItem_Click" },
                    new { node = user, handler = "deleteUserToolStripMenuItem_Click" },
                    new { node = db, handler = "dropDataBaseToolStripMenuItem_Click" } })
                {
                    tree.SelectedNode = drop.node;
                    // Answers the confirmation box with Yes.
                    TestServer.AnswerMessageBox(() => TestServer.Click(form, drop.handler), DialogResult.Yes);
                    // A node removed from its tree has a null TreeView.
                    Assert.Null(drop.node.TreeView);
                }
                Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM mysql.user WHERE user = 't_main_user'"));
                Assert.Equal(0L, TestServer.Scalar("SELECT COUNT(*) FROM SCHEMATA WHERE SCHEMA_NAME = 't_main_drop'"));
            }
        }
    }
}
