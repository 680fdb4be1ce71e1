/*
 * Form that takes a name, address, port, user and password for a new saved server. One button
 * tests a connection with the typed values. The other appends the server to the tree passed in,
 * then writes that tree to servers.xml and reads it back. Testing and adding are independent, so a
 * server can be added without a successful test.
 */
using System;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Adds a saved server: the new node gets its layout from CServers, by saving the tree with a
    /// node holding only the name and the four connection values, then loading the file back.
    /// </summary>
    public class AddServerForm : Form
    {
        string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonAddServer;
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
        string Version = "";
        /// <summary>
        /// Overwritten in the constructor with the caller's tree, which is the one edited and
        /// saved.
        /// </summary>
        TreeView ServerNodes = new TreeView();

        public AddServerForm(ref TreeView serverNodes, string version, string language)
        {
            this.LANGUAGE = language;
            this.InitializeComponent();
            this.Version = version;
            this.ServerNodes = serverNodes;

            //LANGUAGE
            this.Text = Languages.Translate("addserver", LANGUAGE);
            labelServerName.Text = Languages.Translate("editconn_name", LANGUAGE);
            labelServerAddress.Text = Languages.Translate("editconn_address", LANGUAGE);
            labelServerPort.Text = Languages.Translate("editconn_port", LANGUAGE);
            labelServerUser.Text = Languages.Translate("editconn_user", LANGUAGE);
            labelServerPassword.Text = Languages.Translate("editconn_pass", LANGUAGE);
            buttonAddServer.Text = Languages.Translate("addserver_add", LANGUAGE);
            buttonTestConnection.Text = Languages.Translate("editconn_test", LANGUAGE);
        }

        /// <summary>
        /// Server names are the root nodes' keys, so an empty or taken name is refused. The tree is
        /// reloaded from servers.xml, which collapses the other servers' fetched contents.
        /// </summary>
        private void buttonAddServer_Click(object sender, EventArgs e)
        {
            // The trimmed name is both key and text of the new root node, so " db1 " is checked
            // and stored as "db1".
            string name = textBoxServerName.Text.Trim();
            if (name.Length == 0 || ServerNodes.Nodes.ContainsKey(name))
            {
                statusBar1.Text = Languages.Translate(name.Length == 0 ? "addserver_err_name" : "addserver_err_exists", LANGUAGE);
                return;
            }
            // Only what SaveServersXML reads: the name and the four Connection-Options values by position.
            TreeNode options = ServerNodes.Nodes.Add(name, name).Nodes.Add("Connection-Options", "");
            // The four values are kept in node keys with empty text, and their order of address,
            // port, user, password is what gives each its meaning.
            options.Nodes.Add(textBoxServerAddress.Text, "");
            options.Nodes.Add(textBoxServerPort.Text, "");
            options.Nodes.Add(textBoxServerUser.Text, "");
            // Only the password is encrypted before it enters the tree. The other three values are
            // stored exactly as typed.
            options.Nodes.Add(inc_Security.EncryptString(textBoxServerPassword.Text), "");
            // Saving must come before loading. Loading first would rebuild the tree from a file
            // that lacks the new server, and the server would be lost.
            CServers.SaveServersXML("servers.xml", this.Version, ServerNodes);
            CServers.LoadServersXML("servers.xml", this.Version, ref ServerNodes);
            this.Close();
        }

        /// <summary>
        /// Opens a throwaway connection with the values typed in the boxes and shows the outcome
        /// and how long it took.
        /// </summary>
        private void buttonTestConnection_Click(object sender, EventArgs e)
        {
            double ms;
            // The password goes to TryConnect as typed, not encrypted. The elapsed time is
            // reported whether or not the connection succeeded, and a null error counts as
            // success.
            string error = TestAllServersForm.TryConnect(textBoxServerAddress.Text, textBoxServerPort.Text, textBoxServerUser.Text, textBoxServerPassword.Text, out ms);
            // For example, a failure with the message "Access denied" after 12.5 ms shows the
            // translated error label, then ": Access denied ", then "12.5 ms".
            statusBar1.Text = (error == null ? Languages.Translate("editconn_success", LANGUAGE) : Languages.Translate("error_connection", LANGUAGE) + ": " + error + " ") + ms + " ms";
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
            this.buttonAddServer = new System.Windows.Forms.Button();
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
            // buttonAddServer
            // 
            this.buttonAddServer.Location = new System.Drawing.Point(14, 155);
            this.buttonAddServer.Name = "buttonAddServer";
            this.buttonAddServer.Size = new System.Drawing.Size(85, 23);
            this.buttonAddServer.TabIndex = 28;
            this.buttonAddServer.Text = "Dodaj";
            this.buttonAddServer.UseVisualStyleBackColor = true;
            this.buttonAddServer.Click += new System.EventHandler(this.buttonAddServer_Click);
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
            this.textBoxServerPassword.Size = new System.Drawing.Size(206, 20);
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
            this.textBoxServerPort.Text = "3306";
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
            this.groupBox1.Controls.Add(this.buttonAddServer);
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
            // 
            // AddServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 242);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(345, 274);
            this.Name = "AddServerForm";
            this.Text = "AddServerForm";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
