/*
 * Form whose list holds the keys of the root nodes of the server tree passed in. The list is
 * rebuilt from the tree at start and after each deletion, so it follows the tree. A deletion needs
 * a Yes answer and does nothing when no entry is selected.
 */
using System;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// Picks a saved server from a list and deletes it from the tree and servers.xml, so it works
    /// with nothing selected in the tree.
    /// </summary>
    public class DeleteServerForm : Form
    {
        string LANGUAGE;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox listBoxServers;
        private System.Windows.Forms.Button buttonDeleteServer;
        string Version = "";
        TreeView ServerNodes = new TreeView();

        public DeleteServerForm(ref TreeView serverNodes, string version, string language)
        {
            this.LANGUAGE = language;
            this.InitializeComponent();
            this.Version = version;
            this.ServerNodes = serverNodes;
            FillList();

            //LANGUAGE
            this.Text = Languages.Translate("delserver", LANGUAGE);
            buttonDeleteServer.Text = Languages.Translate("delserver_delete", LANGUAGE);
        }

        /// <summary>
        /// Lists node keys rather than display text because DeleteSelected removes by key. For
        /// servers added by AddServerForm, the key and text are the same.
        /// </summary>
        private void FillList()
        {
            listBoxServers.Items.Clear();
            foreach (TreeNode server in ServerNodes.Nodes)
                listBoxServers.Items.Add(server.Name);
        }

        private void buttonDeleteServer_Click(object sender, EventArgs e)
        {
            // The && short-circuits, so with nothing selected no question is asked. The chosen
            // name appears below a blank line in the message.
            if (listBoxServers.SelectedItem != null && MessageBox.Show(Languages.Translate("question_delete_server", LANGUAGE) + "\n\n" + listBoxServers.SelectedItem, Languages.Translate("question", LANGUAGE), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                DeleteSelected();
        }

        /// <summary>Removes the chosen server (a root node's key) from the tree, saves servers.xml and refills the list.</summary>
        private void DeleteSelected()
        {
            // RemoveByKey removes the first node with that key, and a key that is not found leaves
            // the tree unchanged. The file is then written from the tree as it is, with no reload.
            ServerNodes.Nodes.RemoveByKey((string)listBoxServers.SelectedItem);
            CServers.SaveServersXML("servers.xml", this.Version, ServerNodes);
            // Refilling clears the selection, so a second click without a new choice does nothing.
            FillList();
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
            this.listBoxServers = new System.Windows.Forms.ListBox();
            this.buttonDeleteServer = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxServers
            // 
            this.listBoxServers.Location = new System.Drawing.Point(12, 12);
            this.listBoxServers.Name = "listBoxServers";
            this.listBoxServers.Size = new System.Drawing.Size(250, 173);
            this.listBoxServers.TabIndex = 0;
            // 
            // buttonDeleteServer
            // 
            this.buttonDeleteServer.Location = new System.Drawing.Point(12, 193);
            this.buttonDeleteServer.Name = "buttonDeleteServer";
            this.buttonDeleteServer.Size = new System.Drawing.Size(85, 23);
            this.buttonDeleteServer.TabIndex = 1;
            this.buttonDeleteServer.Text = "Usuń";
            this.buttonDeleteServer.UseVisualStyleBackColor = true;
            this.buttonDeleteServer.Click += new System.EventHandler(this.buttonDeleteServer_Click);
            // 
            // DeleteServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 228);
            this.Controls.Add(this.listBoxServers);
            this.Controls.Add(this.buttonDeleteServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DeleteServerForm";
            this.Text = "DeleteServerForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
