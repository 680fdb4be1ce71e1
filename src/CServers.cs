/*
 * Saves the server list shown in a tree view to an XML file in the application's startup folder,
 * and rebuilds that tree from the file. Saving reads each top-level node's Name and the four
 * children of its "Connection-Options" child by position: address, port, user, then password.
 * Loading creates exactly that layout, so both methods depend on the same child key and order.
 * Loading also adds database, user and variables nodes under each server. Both methods catch any
 * exception and show it in a message box instead of throwing.
 */
using System;
using System.Text;
using System.Xml;
using System.Windows.Forms;

namespace MySQL_Manager
{
    class CServers
    {
        public static void SaveServersXML(string pathtofile, string version, TreeView treeViewServers)
        {
            try
            {
                // The path is relative to the startup folder, and the file is written in the
                // system's default ANSI code page.
                XmlTextWriter writer = new XmlTextWriter(Application.StartupPath + "\\" + pathtofile, System.Text.Encoding.Default);
                writer.WriteStartDocument();
                writer.Formatting = Formatting.Indented;
                writer.WriteStartElement("servers");
                // The version is written first so that LoadServersXML can refuse a file whose
                // version differs.
                writer.WriteElementString("application_version", version);
                //Pobieranie danych serwerów z listy
                foreach (TreeNode node in treeViewServers.Nodes)
                {
                    writer.WriteStartElement("server");
                    writer.WriteElementString("name", node.Name);
                    // Indices 0 to 3 match the order LoadServersXML adds the option children. A
                    // server node without a "Connection-Options" child makes the indexer return
                    // null, and the resulting exception goes to the catch below.
                    writer.WriteElementString("serverAddress", node.Nodes["Connection-Options"].Nodes[0].Name);
                    writer.WriteElementString("port", node.Nodes["Connection-Options"].Nodes[1].Name);
                    writer.WriteElementString("uid", node.Nodes["Connection-Options"].Nodes[2].Name);
                    writer.WriteElementString("pwd", node.Nodes["Connection-Options"].Nodes[3].Name);
                    writer.WriteEndElement();
                }
                //Zapisywanie serwerów do pliku XML
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Closing flushes the buffered XML to the file.
                writer.Close();

            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString(), E.Message);
            }
        }
        public static void LoadServersXML(string pathtofile, string version, ref TreeView treeViewServers)
        {
            try
            {
                XmlDocument loadDoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                loadDoc.XmlResolver = null;
                loadDoc.Load(Application.StartupPath + "\\" + pathtofile); //Ustaw plik z konfiguracją
                // The tree is cleared before the version check, so a file with another version
                // leaves the tree empty.
                treeViewServers.Nodes.Clear();

                //Odczytywanie danych z pliku
                XmlNode root = loadDoc.DocumentElement;
                // If the file has no application_version element, the indexer returns null and
                // reading InnerText throws. The catch then reports it with the "INIT:" title.
                if (root["application_version"].InnerText != version)
                    return;
                // The application_version element is also a child of the root, but it fails the
                // "server" name test and is skipped.
                foreach (XmlNode FolderNode in root)
                {
                    if (FolderNode.Name == "server")
                    {

                        TreeNode tn = new TreeNode();
                        TreeNode ConnOpt = new TreeNode();
                        TreeNode serverAddress = new TreeNode();
                        TreeNode port = new TreeNode();
                        TreeNode uid = new TreeNode();
                        TreeNode pwd = new TreeNode();
                        // The display text combines name, address and port. For example, name
                        // "Test", address "srv" and port "3306" give "Test [srv:3306]".
                        tn.Text = FolderNode["name"].InnerText + " [" + FolderNode["serverAddress"].InnerText + ":" + FolderNode["port"].InnerText + "]";
                        // Name keeps the bare server name, so SaveServersXML writes back "Test"
                        // rather than the decorated display text.
                        tn.Name = FolderNode["name"].InnerText;

                        //Options
                        ConnOpt.Text = "Połączenie";
                        ConnOpt.Name = "Connection-Options";
                        ConnOpt.ImageIndex = 5;
                        // Each option node keeps its raw value in Name, which is what
                        // SaveServersXML and the connection strings read. Text is only the
                        // labelled display form.
                        serverAddress.Name = FolderNode["serverAddress"].InnerText;
                        serverAddress.Text = "Adres: " + serverAddress.Name;
                        serverAddress.ImageIndex = 5;
                        port.Name = FolderNode["port"].InnerText;
                        port.Text = "Port: " + port.Name;
                        port.ImageIndex = 5;
                        uid.Name = FolderNode["uid"].InnerText;
                        uid.Text = "User: " + uid.Name;
                        uid.ImageIndex = 5;
                        pwd.Name = FolderNode["pwd"].InnerText;
                        pwd.Text = "Pwd: " + pwd.Name;
                        pwd.ImageIndex = 5;
                        // The order of these Adds fixes the positions 0 to 3 that the readers use.
                        ConnOpt.Nodes.Add(serverAddress);
                        ConnOpt.Nodes.Add(port);
                        ConnOpt.Nodes.Add(uid);
                        ConnOpt.Nodes.Add(pwd);

                        TreeNode dbs = new TreeNode();
                        TreeNode users = new TreeNode();
                        TreeNode varsstats = new TreeNode();

                        dbs.Text = "Bazy danych";
                        dbs.Name = "Databases";
                        dbs.ImageIndex = 1;

                        users.Text = "Użytkownicy";
                        users.Name = "Users";
                        users.ImageIndex = 4;

                        varsstats.Text = "Zmienne i status";
                        varsstats.Name = "VarsStats";
                        varsstats.ImageIndex = 3;

                        // The "..." child makes the node expandable before its contents are
                        // loaded. NewDataBaseForm treats a lone "..." as "not yet loaded".
                        dbs.Nodes.Add("...");
                        users.Nodes.Add("...");

                        tn.Nodes.Add(dbs);
                        tn.Nodes.Add(users);
                        tn.Nodes.Add(varsstats);
                        tn.Nodes.Add(ConnOpt);
                        treeViewServers.Nodes.Add(tn);
                    }
                }
            }
            catch (Exception E)
            {
                MessageBox.Show(E.ToString(), "INIT: " + E.Message);
            }
        }
    }
}
