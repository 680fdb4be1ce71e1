/*
 * Dialog that creates a MySQL account on the server behind a tree node and adds that account to
 * the node's user list. The constructor stores the node and language key, builds the controls,
 * then replaces their captions with translated text. The create handler reads host, port, login
 * and stored password from the node's Connection-Options children and checks mysql.user for the
 * trimmed name. Only when that name is absent does it run CREATE USER and add a child under the
 * node's Users branch. The generate button fills the password box with 15 random characters.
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
    public class AddUserForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.TextBox textBoxUserPass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label labelUserNameError;
        private System.Windows.Forms.Button buttonCreateUser;
        private System.Windows.Forms.Button buttonGenerate;
        private GroupBox groupBox1;

        /// <summary>
        /// Server node from the tree: its Connection-Options children hold address, port, user and
        /// stored password in that order in their Name fields, and its Users child receives the new
        /// account node.
        /// </summary>
        TreeNode ServerNode;
        /// <summary>
        /// Language key passed to every Languages.Translate call.
        /// </summary>
        string LANGUAGE;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddUserForm));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxUserName = new System.Windows.Forms.TextBox();
            this.textBoxUserPass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.labelUserNameError = new System.Windows.Forms.Label();
            this.buttonCreateUser = new System.Windows.Forms.Button();
            this.buttonGenerate = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa użytkownika";
            // 
            // textBoxUserName
            // 
            this.textBoxUserName.Location = new System.Drawing.Point(120, 25);
            this.textBoxUserName.Name = "textBoxUserName";
            this.textBoxUserName.Size = new System.Drawing.Size(146, 20);
            this.textBoxUserName.TabIndex = 1;
            // 
            // textBoxUserPass
            // 
            this.textBoxUserPass.Location = new System.Drawing.Point(120, 64);
            this.textBoxUserPass.Name = "textBoxUserPass";
            this.textBoxUserPass.Size = new System.Drawing.Size(146, 20);
            this.textBoxUserPass.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Hasło";
            // 
            // labelUserNameError
            // 
            this.labelUserNameError.AutoSize = true;
            this.labelUserNameError.ForeColor = System.Drawing.Color.Red;
            this.labelUserNameError.Location = new System.Drawing.Point(117, 48);
            this.labelUserNameError.Name = "labelUserNameError";
            this.labelUserNameError.Size = new System.Drawing.Size(85, 13);
            this.labelUserNameError.TabIndex = 4;
            this.labelUserNameError.Text = "User Name Error";
            // 
            // buttonCreateUser
            // 
            this.buttonCreateUser.Location = new System.Drawing.Point(120, 104);
            this.buttonCreateUser.Name = "buttonCreateUser";
            this.buttonCreateUser.Size = new System.Drawing.Size(146, 23);
            this.buttonCreateUser.TabIndex = 5;
            this.buttonCreateUser.Text = "Dodaj użytkownika";
            this.buttonCreateUser.UseVisualStyleBackColor = true;
            this.buttonCreateUser.Click += new System.EventHandler(this.buttonCreateUser_Click);
            // 
            // buttonGenerate
            // 
            this.buttonGenerate.Location = new System.Drawing.Point(272, 62);
            this.buttonGenerate.Name = "buttonGenerate";
            this.buttonGenerate.Size = new System.Drawing.Size(75, 23);
            this.buttonGenerate.TabIndex = 6;
            this.buttonGenerate.Text = "Generuj";
            this.buttonGenerate.UseVisualStyleBackColor = true;
            this.buttonGenerate.Click += new System.EventHandler(this.buttonGenerate_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonGenerate);
            this.groupBox1.Controls.Add(this.buttonCreateUser);
            this.groupBox1.Controls.Add(this.labelUserNameError);
            this.groupBox1.Controls.Add(this.textBoxUserPass);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxUserName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(397, 133);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // AddUserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 157);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AddUserForm";
            this.Text = "Dodaj użytkownika";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        public AddUserForm(TreeNode serverNode, string language)
        {
            this.LANGUAGE = language;
            this.ServerNode = serverNode;
            // Controls exist only after InitializeComponent, so every caption assignment below
            // must come after it.
            this.InitializeComponent();
            // Clears the designer's placeholder text so the error label starts empty.
            this.labelUserNameError.Text = "";
            this.Text = Languages.Translate("adduser", LANGUAGE);
            this.groupBox1.Text = Languages.Translate("adduser", LANGUAGE);
            this.label1.Text = Languages.Translate("adduser_username", LANGUAGE);
            this.label2.Text = Languages.Translate("adduser_password", LANGUAGE);
            this.buttonGenerate.Text = Languages.Translate("adduser_generate", LANGUAGE);
            this.buttonCreateUser.Text = Languages.Translate("adduser_add", LANGUAGE);
        }

        #region ActionsUsers

        private void buttonCreateUser_Click(object sender, EventArgs e)
        {
            labelUserNameError.Text = "";
            // A name of only spaces counts as empty; the trimmed name is what both queries use.
            if (textBoxUserName.Text.Trim().Length == 0)
            {
                labelUserNameError.Text = Languages.Translate("adduser_no_user_name", LANGUAGE);
                textBoxUserName.Focus();            
            }
            else
            {
                // Placeholder instance so the finally block has an object to close even if
                // building the real connection throws.
                MySqlConnection myConnection = new MySqlConnection();
                try {
                    // The stored password goes through inc_Security.DecryptString before it is put
                    // into the connection string.
                    myConnection = new MySqlConnection("Data Source=" + ServerNode.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + ServerNode.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema;User Id=" + ServerNode.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(ServerNode.Nodes["Connection-Options"].Nodes[3].Name));
                    myConnection.Open();
                    MySqlCommand command = new MySqlCommand("SELECT count(*) FROM mysql.user WHERE user=@user;", myConnection);
                    command.Parameters.AddWithValue("@user", textBoxUserName.Text.Trim());
                    MySqlDataReader reader = command.ExecuteReader();
                    reader.Read();
                    // The count is the number of mysql.user rows with this name; any match stops
                    // creation and shows the error.
                    if (Convert.ToInt16(reader.GetValue(0)) > 0)
                    {
                        labelUserNameError.Text = Languages.Translate("adduser_user_exists", LANGUAGE);
                        reader.Close();
                        myConnection.Close();
                    }
                    else
                    {
                        reader.Close();
                        command = new MySqlCommand("CREATE USER @user IDENTIFIED BY @pass;", myConnection);
                        command.Parameters.AddWithValue("@user", textBoxUserName.Text.Trim());
                        // The password is trimmed too, so leading or trailing spaces typed in the
                        // box are dropped.
                        command.Parameters.AddWithValue("@pass", textBoxUserPass.Text.Trim());
                        command.ExecuteNonQuery();
                        myConnection.Close();
                        // The tree gains the user only after CREATE USER succeeded, so a failure
                        // leaves the Users branch unchanged.
                        TreeNode user = new TreeNode();
                        user.Text = textBoxUserName.Text.Trim();
                        user.Name = "__user";
                        user.ImageIndex = 9;
                        ServerNode.Nodes["Users"].Nodes.Add(user);
                    }
                } catch (Exception ex) {
                    // Connection, query and CREATE failures all end here with just a message box.
                    MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
                } finally {
                    myConnection.Close();
                }
            }
        }
        #endregion

        /// <summary>
        /// Builds a 15-character password; each character comes from 4 random bytes read as a uint,
        /// taken modulo the 76-character set length. Example: 1000 % 76 = 12, which picks '#'.
        /// </summary>
        private void buttonGenerate_Click(object sender, EventArgs e)
        {
            string characters = "1234567890!@#$%^&*()-_=+qwertyuiopQWERTYUIOPasdfghjklASDFGHJKLzxcvbnmZXCVBNM";
            textBoxUserPass.Text = "";
            using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
            {
                byte[] bytes = new byte[4];
                for (int i = 0; i < 15; i++)
                {
                    random.GetBytes(bytes);
                    textBoxUserPass.Text += characters[(int)(BitConverter.ToUInt32(bytes, 0) % (uint)characters.Length)];
                }
            }
        }
    }
}
