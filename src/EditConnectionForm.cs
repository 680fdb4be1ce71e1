/*
 * Dialog for editing one saved server connection: its name, address, port, login and password. The
 * constructor fills the boxes from the server node's Connection-Options children, decrypting the
 * password, and keeps the shared tree and version string for saving. Saving finds the server in
 * that tree by its current name, writes the new values into the child nodes, renames the server
 * node and writes the whole tree to servers.xml before closing. Testing opens a connection
 * straight from the box contents and puts the outcome plus elapsed milliseconds in the status bar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Security.Cryptography;

namespace MySQL_Manager
{
    public class EditConnectionForm : Form
    {
        string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonSaveServer;
        private System.Windows.Forms.Button buttonTestConnection;
        private System.Windows.Forms.TextBox textBoxServerPassword;
        private System.Windows.Forms.Label labelServerPassword;
        private System.Windows.Forms.TextBox textBoxServerUser;
        private System.Windows.Forms.Label labelServerUser;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private System.Windows.Forms.Label labelServerPort;
        private System.Windows.Forms.TextBox textBoxServerAddress;
        private System.Windows.Forms.Label labelServerAddress;
        private System.Windows.Forms.TextBox textBoxServerName;
        private System.Windows.Forms.Label labelServerName;
        private System.Windows.Forms.StatusBar statusBar1;
        private GroupBox groupBox1;
        /// <summary>
        /// Node being edited; the test handler writes a changed password into it in memory.
        /// </summary>
        public TreeNode ServerNode = new TreeNode();
        /// <summary>
        /// Passed unchanged to CServers.SaveServersXML.
        /// </summary>
        string Version = "";
        /// <summary>
        /// Tree searched by server name on save and then written out whole.
        /// </summary>
        TreeView ServerNodes = new TreeView();

        public EditConnectionForm(TreeNode serverNode, ref TreeView serverNodes, string version, string language)
        {
            this.LANGUAGE = language;
            this.InitializeComponent();
            this.ServerNode = serverNode;
            this.Version = version;
            this.ServerNodes = serverNodes;

        // OPCJE
            groupBox1.Text = serverNode.Name;
            // groupBox1.Text, set just above to the original name, is the key the save handler
            // uses to find this server, so it must match the node's Name until a save completes.
            textBoxServerName.Text = serverNode.Name;
            textBoxServerAddress.Text = serverNode.Nodes["Connection-Options"].Nodes[0].Name;
            textBoxServerPort.Text = serverNode.Nodes["Connection-Options"].Nodes[1].Name;
            textBoxServerUser.Text = serverNode.Nodes["Connection-Options"].Nodes[2].Name;
            // The password is stored encrypted in the fourth child's Name; the box shows the
            // decrypted text.
            textBoxServerPassword.Text = inc_Security.DecryptString(serverNode.Nodes["Connection-Options"].Nodes[3].Name);


            //LANGUAGE
            this.Text = groupBox1.Text + " - " + Languages.Translate("editconn", LANGUAGE);
            labelServerName.Text = Languages.Translate("editconn_name", LANGUAGE);
            labelServerAddress.Text = Languages.Translate("editconn_address", LANGUAGE);
            labelServerPort.Text = Languages.Translate("editconn_port", LANGUAGE);
            labelServerUser.Text = Languages.Translate("editconn_user", LANGUAGE);
            labelServerPassword.Text = Languages.Translate("editconn_pass", LANGUAGE);
            buttonSaveServer.Text = Languages.Translate("editconn_save", LANGUAGE);
            buttonTestConnection.Text = Languages.Translate("editconn_test", LANGUAGE);

        }







        #region BUTTONS_SERVER

        /// <summary>
        /// Every lookup goes through ServerNodes by name; if no node has that name, the string
        /// indexer yields null and the resulting exception is shown by the catch block.
        /// </summary>
        private void buttonSaveServer_Click(object sender, EventArgs e)
        {
            try
            {
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[0].Name = textBoxServerAddress.Text;
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[0].Text = Languages.Translate("connoption_address", LANGUAGE) + ": " + ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[0].Name;
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[1].Name = textBoxServerPort.Text;
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[1].Text = Languages.Translate("connoption_port", LANGUAGE) + ": " + ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[1].Name;
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[2].Name = textBoxServerUser.Text;
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[2].Text = Languages.Translate("connoption_user", LANGUAGE) + ": " + ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[2].Name;
                // The Text label is built from Name after encryption, so it shows the stored form,
                // not the typed password.
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[3].Name = inc_Security.EncryptString(textBoxServerPassword.Text);
                ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[3].Text = Languages.Translate("connoption_pass", LANGUAGE) + ": " + ServerNodes.Nodes[this.groupBox1.Text].Nodes["Connection-Options"].Nodes[3].Name;
                ServerNodes.Nodes[this.groupBox1.Text].Name = textBoxServerName.Text;
                ServerNodes.Nodes[this.textBoxServerName.Text].Text = ServerNodes.Nodes[this.textBoxServerName.Text].Name + " [" + textBoxServerAddress.Text + ":" + textBoxServerPort.Text + "]";
                // Keeps the lookup key in step with the renamed node so a later save still finds
                // it.
                groupBox1.Text = textBoxServerName.Text;
                // servers.xml is written only after all tree edits; if an earlier step throws,
                // edits already made stay in the tree but are not saved and the form stays open.
                CServers.SaveServersXML("servers.xml", this.Version, ServerNodes);  //Apply changes to xml
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString(), ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Measures how long opening a connection takes and reports success or failure in the
        /// status bar.
        /// </summary>
        private void buttonTestConnection_Click(object sender, EventArgs e)
        {
            MySqlConnection myConnection = new MySqlConnection();
            DateTime time = DateTime.Now;
            DateTime timeEnd = DateTime.Now;
            try
            {
                // A changed password is encrypted into ServerNode only in memory; nothing is
                // written to servers.xml here.
                if (this.textBoxServerPassword.Text != inc_Security.DecryptString(this.ServerNode.Nodes["Connection-Options"].Nodes[3].Name))
                {
                    ServerNode.Nodes["Connection-Options"].Nodes[3].Name = inc_Security.EncryptString(textBoxServerPassword.Text);
                    ServerNode.Nodes["Connection-Options"].Nodes[3].Text = Languages.Translate("connoption_pass", LANGUAGE) + ": " + ServerNode.Nodes["Connection-Options"].Nodes[3].Name;
                    textBoxServerPassword.Refresh();
                }
                // Timing restarts here, so the figure covers building and opening the connection
                // but not the password comparison above.
                time = DateTime.Now;
                myConnection = new MySqlConnection("Data Source=" + textBoxServerAddress.Text + ";Port=" + textBoxServerPort.Text + ";database=information_schema;User Id=" + textBoxServerUser.Text + ";Password=" + textBoxServerPassword.Text);
                    myConnection.Open();
                timeEnd = DateTime.Now;                    
                    myConnection.Close();
                statusBar1.Text = Languages.Translate("editconn_success", LANGUAGE);
            }
            catch (Exception ex)
            {
                // On failure the end time is taken here, so the figure includes the time until the
                // error.
                timeEnd = DateTime.Now;
                statusBar1.Text = Languages.Translate("error_connection", LANGUAGE);
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                // Runs on both paths and appends the inc_additional.DTresult value, e.g. the
                // success text followed by "42 ms".
                statusBar1.Text = statusBar1.Text + inc_additional.DTresult(time, timeEnd).ToString() + " ms";
            }
        }


        /// <summary>
        /// Same scheme as the add-user generator: 15 characters, each chosen by a 4-byte random
        /// uint modulo 76, the length of the set.
        /// </summary>
        private void buttonGeneratePass_Click(object sender, EventArgs e)
        {
            string characters = "1234567890!@#$%^&*()-_=+qwertyuiopQWERTYUIOPasdfghjklASDFGHJKLzxcvbnmZXCVBNM";
            textBoxServerPassword.Text = "";
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                for (int i = 0; i < 15; i++)
                {
                    random.GetBytes(bytes);
                    textBoxServerPassword.Text += characters[(int)(BitConverter.ToUInt32(bytes, 0) % (uint)characters.Length)];
                }
            }
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditConnectionForm));
            this.buttonSaveServer = new System.Windows.Forms.Button();
            this.buttonTestConnection = new System.Windows.Forms.Button();
            this.textBoxServerPassword = new System.Windows.Forms.TextBox();
            this.labelServerPassword = new System.Windows.Forms.Label();
            this.textBoxServerUser = new System.Windows.Forms.TextBox();
            this.labelServerUser = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.labelServerPort = new System.Windows.Forms.Label();
            this.textBoxServerAddress = new System.Windows.Forms.TextBox();
            this.labelServerAddress = new System.Windows.Forms.Label();
            this.textBoxServerName = new System.Windows.Forms.TextBox();
            this.labelServerName = new System.Windows.Forms.Label();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonSaveServer
            // 
            this.buttonSaveServer.Location = new System.Drawing.Point(14, 155);
            this.buttonSaveServer.Name = "buttonSaveServer";
            this.buttonSaveServer.Size = new System.Drawing.Size(85, 23);
            this.buttonSaveServer.TabIndex = 28;
            this.buttonSaveServer.Text = "Zapisz";
            this.buttonSaveServer.UseVisualStyleBackColor = true;
            this.buttonSaveServer.Click += new System.EventHandler(this.buttonSaveServer_Click);
            // 
            // buttonTestConnection
            // 
            this.buttonTestConnection.Location = new System.Drawing.Point(125, 155);
            this.buttonTestConnection.Name = "buttonTestConnection";
            this.buttonTestConnection.Size = new System.Drawing.Size(130, 23);
            this.buttonTestConnection.TabIndex = 27;
            this.buttonTestConnection.Text = "Testuj połączenie";
            this.buttonTestConnection.UseVisualStyleBackColor = true;
            this.buttonTestConnection.Click += new System.EventHandler(this.buttonTestConnection_Click);
            // 
            // textBoxServerPassword
            // 
            this.textBoxServerPassword.Location = new System.Drawing.Point(98, 129);
            this.textBoxServerPassword.Name = "textBoxServerPassword";
            this.textBoxServerPassword.Size = new System.Drawing.Size(157, 20);
            this.textBoxServerPassword.TabIndex = 26;
            // 
            // labelServerPassword
            // 
            this.labelServerPassword.AutoSize = true;
            this.labelServerPassword.Location = new System.Drawing.Point(11, 132);
            this.labelServerPassword.Name = "labelServerPassword";
            this.labelServerPassword.Size = new System.Drawing.Size(36, 13);
            this.labelServerPassword.TabIndex = 25;
            this.labelServerPassword.Text = "Hasło";
            // 
            // textBoxServerUser
            // 
            this.textBoxServerUser.Location = new System.Drawing.Point(98, 103);
            this.textBoxServerUser.Name = "textBoxServerUser";
            this.textBoxServerUser.Size = new System.Drawing.Size(206, 20);
            this.textBoxServerUser.TabIndex = 24;
            // 
            // labelServerUser
            // 
            this.labelServerUser.AutoSize = true;
            this.labelServerUser.Location = new System.Drawing.Point(11, 106);
            this.labelServerUser.Name = "labelServerUser";
            this.labelServerUser.Size = new System.Drawing.Size(62, 13);
            this.labelServerUser.TabIndex = 23;
            this.labelServerUser.Text = "Użytkownik";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Location = new System.Drawing.Point(98, 77);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(206, 20);
            this.textBoxServerPort.TabIndex = 22;
            // 
            // labelServerPort
            // 
            this.labelServerPort.AutoSize = true;
            this.labelServerPort.Location = new System.Drawing.Point(11, 80);
            this.labelServerPort.Name = "labelServerPort";
            this.labelServerPort.Size = new System.Drawing.Size(26, 13);
            this.labelServerPort.TabIndex = 21;
            this.labelServerPort.Text = "Port";
            // 
            // textBoxServerAddress
            // 
            this.textBoxServerAddress.Location = new System.Drawing.Point(98, 51);
            this.textBoxServerAddress.Name = "textBoxServerAddress";
            this.textBoxServerAddress.Size = new System.Drawing.Size(206, 20);
            this.textBoxServerAddress.TabIndex = 20;
            // 
            // labelServerAddress
            // 
            this.labelServerAddress.AutoSize = true;
            this.labelServerAddress.Location = new System.Drawing.Point(11, 54);
            this.labelServerAddress.Name = "labelServerAddress";
            this.labelServerAddress.Size = new System.Drawing.Size(74, 13);
            this.labelServerAddress.TabIndex = 19;
            this.labelServerAddress.Text = "Adres serwera";
            // 
            // textBoxServerName
            // 
            this.textBoxServerName.Location = new System.Drawing.Point(98, 25);
            this.textBoxServerName.Name = "textBoxServerName";
            this.textBoxServerName.Size = new System.Drawing.Size(206, 20);
            this.textBoxServerName.TabIndex = 18;
            // 
            // labelServerName
            // 
            this.labelServerName.AutoSize = true;
            this.labelServerName.Location = new System.Drawing.Point(11, 28);
            this.labelServerName.Name = "labelServerName";
            this.labelServerName.Size = new System.Drawing.Size(40, 13);
            this.labelServerName.TabIndex = 17;
            this.labelServerName.Text = "Nazwa";
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 220);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(339, 22);
            this.statusBar1.TabIndex = 30;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonSaveServer);
            this.groupBox1.Controls.Add(this.buttonTestConnection);
            this.groupBox1.Controls.Add(this.textBoxServerPassword);
            this.groupBox1.Controls.Add(this.labelServerPassword);
            this.groupBox1.Controls.Add(this.textBoxServerUser);
            this.groupBox1.Controls.Add(this.labelServerUser);
            this.groupBox1.Controls.Add(this.textBoxServerPort);
            this.groupBox1.Controls.Add(this.labelServerPort);
            this.groupBox1.Controls.Add(this.textBoxServerAddress);
            this.groupBox1.Controls.Add(this.labelServerAddress);
            this.groupBox1.Controls.Add(this.textBoxServerName);
            this.groupBox1.Controls.Add(this.labelServerName);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(315, 202);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // EditConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 242);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(345, 274);
            this.Name = "EditConnectionForm";
            this.Text = "EditConnectionForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
