/*
 * Main window of the program: an MDI container whose left panel holds a tree of saved MySQL
 * servers, and whose menus open child windows for queries, schema editing, import, export and
 * backup. On load it reads the tree and window settings from two XML files, takes the interface
 * language from the status label and translates every menu text; on close it writes both files
 * back and closes every child window. The tree fills lazily: a node holds a single "..."
 * placeholder child until BeforeExpand replaces it with rows fetched from the server. Node Name
 * values act as type tags ("__database", "__tables", "__table" and so on). Handlers find a
 * server's credentials by walking a fixed number of Parent steps up to the root and reading the
 * four children of its "Connection-Options" node, and a right-click picks the visible context-menu
 * items from the same tags.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MySql.Data;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
	/// <summary>
	/// Opis podsumowujący dla MainForm.
	/// </summary>
	public class MainMDIForm : System.Windows.Forms.Form
	{
		#region zmienne globalne
		/// <summary>
		/// Version string passed to the XML load and save calls and shown, after a translated
		/// prefix, in the status bar; the title bar shows the assembly version instead, so the two
		/// numbers can differ.
		/// </summary>
		private string version = "1.0";
		/// <summary>
		/// Current interface language code, handed to Languages.Translate and to every child form;
		/// it is set on load from the language status label and set again when the options dialog
		/// changes that label.
		/// </summary>
		public string LANGUAGE;
		/// <summary>
		/// File names for the application settings and the saved server list. Both are read in
		/// MainForm_Load and written in MainForm_FormClosed, and the server file is also rewritten
		/// as soon as a server is deleted from the context menu.
		/// </summary>
		public string applicationXMLfile = "application.xml";
		public string serversXMLfile = "servers.xml";
		/// <summary>
		/// Font given to every SQL editor window opened from this form; it starts as the generic
		/// monospace family at 9.75 points and is replaced by whatever the options dialog returns.
		/// </summary>
		public System.Drawing.Font sqleditorfont = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9.75F);
		#endregion
		#region zmienne komponentu
		/// <summary>
		/// Wymagana zmienna projektanta.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuStrip menuStripMainForm;
		private System.Windows.Forms.StatusStrip statusStripMainForm;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bazaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wyjścieToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ustawieniaToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStrip toolStrip1;
		/// <summary>
		/// Left-docked panel holding the server tree and the drag handle; it is public, so code
		/// outside this class can reach it.
		/// </summary>
		public System.Windows.Forms.Panel panelMDI;
		/// <summary>
		/// Thin strip docked at the right edge of panelMDI; dragging it with the left button
		/// changes the panel width.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxPanelResizer;
		/// <summary>
		/// Context menu of the server tree. Its items are shown or hidden on each right-click by
		/// treeViewServers_MouseUp, according to the kind of node clicked.
		/// </summary>
		private System.Windows.Forms.ContextMenuStrip contextMenuStripServers;
		private System.Windows.Forms.ToolStripMenuItem addServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editConnectionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteServerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem serweryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addServerMainToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteServerMainToolStripMenuItem;
		/// <summary>
		/// Icons for tree nodes. The indices used in the code follow the key order set in
		/// InitializeComponent, from 0 for a server to 9 for a single user.
		/// </summary>
		private System.Windows.Forms.ImageList imageListServers;
		private System.Windows.Forms.ToolStripMenuItem newDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem testAllServersToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dropDataBaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addUserToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteUserToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showVariablesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem databasePropertiesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem userPermissionsToolStripMenuItem;
		/// <summary>
		/// Tree of servers. Each root node is one server, and its children include
		/// "Connection-Options", "Databases", "Users" and "VarsStats". Under "Databases" sit
		/// "__database" nodes, each with "__tables", "__views", "__functions" and "__procedures",
		/// which in turn hold "__table", "__view" and "__function" leaves. This fixed depth lets
		/// handlers reach the server with a known count of Parent steps, for example four from a
		/// table.
		/// </summary>
		private System.Windows.Forms.TreeView treeViewServers;
		private System.Windows.Forms.ToolStripMenuItem addNewTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem selectFROMtableToolStripMenuItem;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelVersion;
		/// <summary>
		/// Its Text holds the language code itself, not just a display. LANGUAGE is copied from it,
		/// and the options dialog receives this label and may change it.
		/// </summary>
		public System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelLanguage;
		private System.Windows.Forms.ToolStripMenuItem edytorSQLToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newQueryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dropTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zPlikuExcelxlsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem zPlikuCSVToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem eksportToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scriptDBToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createTablesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createDatabaseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem backupDBToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem editFunctionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem newFunctionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteFunctionToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem focusOnServersTreeViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editTableContentToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createViewsToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem editViewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem createViewToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem tableTasksToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem checkTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem analyzeTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem repairTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem optimizeTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem flushTableToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem restoreBackupOfDabataseToolStripMenuItem;
		#endregion

		/// <summary>
		/// Builds the controls and gives focus to the server tree. The tree is still empty at this
		/// point, because servers are loaded only in the Load event.
		/// </summary>
		public MainMDIForm()
		{			
			//
			// Wymagane dla obsługi projektanta formularzy systemu Windows
			//
			InitializeComponent();
			this.treeViewServers.Focus();
		}

		/// <summary>
		/// Closing the window raises FormClosed, which saves the server list and settings, so
		/// leaving through this item stores them too.
		/// </summary>
		private void wyjścieToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// The order of steps matters. The tree is filled first; LANGUAGE is read from the status
		/// label only after CApplicationXML.LoadXML has had its chance to write to that label;
		/// LoadTranslation then needs LANGUAGE to be set.
		/// </summary>
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// The tree is passed by ref, so the loader can fill or replace the tree control from
			// the servers file.
			CServers.LoadServersXML(serversXMLfile, version, ref this.treeViewServers);
			CApplicationXML.LoadXML(applicationXMLfile, version, this);			
			this.LANGUAGE = this.toolStripStatusLabelLanguage.Text;
			LoadTranslation();
			// Starts Update.exe from the application folder with a fixed first argument and the
			// folder path ending in a directory separator (a trailing backslash is an unfinished
			// escape to Mono). Process.Start throws if the file is missing; the window then loads
			// without the updater.
			System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(Application.StartupPath + "\\Update.exe"," 0001 " + Application.StartupPath + System.IO.Path.DirectorySeparatorChar);
			try
			{
				System.Diagnostics.Process.Start(startInfo);
			}
			catch(Win32Exception)
			{
			}

		}

		/// <summary>
		/// Sets the title, the version label, every main-menu item and most context-menu items to
		/// the text for LANGUAGE. Called on load and again after the options dialog changes the
		/// language. Items without a line here keep their designer text:
		/// createViewToolStripMenuItem, createViewsToolStripMenuItem and
		/// restoreBackupOfDabataseToolStripMenuItem.
		/// </summary>
		private void LoadTranslation()
		{
			// The label is found by its Name in the status strip's item collection rather than
			// through the field; both refer to the same item.
			statusStripMainForm.Items["toolStripStatusLabelVersion"].Text = Languages.Translate("version",LANGUAGE) + " " + version;
			// The title uses the executing assembly's version, which can differ from the version
			// field shown in the status bar.
			this.Text = Languages.Translate("app_name",LANGUAGE) + " " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.fileToolStripMenuItem.Text = Languages.Translate("menu_file",LANGUAGE);
			this.serweryToolStripMenuItem.Text = Languages.Translate("menu_file_servers",LANGUAGE);
			this.wyjścieToolStripMenuItem.Text = Languages.Translate("menu_file_exit",LANGUAGE);
			this.addServerMainToolStripMenuItem.Text= Languages.Translate("menu_file_servers_add",LANGUAGE);
			this.deleteServerMainToolStripMenuItem.Text = Languages.Translate("menu_file_servers_delete",LANGUAGE);
			this.testAllServersToolStripMenuItem.Text = Languages.Translate("menu_file_servers_test",LANGUAGE);
			this.bazaToolStripMenuItem.Text = Languages.Translate("menu_db",LANGUAGE);
			this.edytorSQLToolStripMenuItem.Text = Languages.Translate("menu_db_editor",LANGUAGE);
			this.importToolStripMenuItem.Text = Languages.Translate("menu_db_import",LANGUAGE);
			this.eksportToolStripMenuItem.Text = Languages.Translate("menu_db_export",LANGUAGE);
			this.backupDBToolStripMenuItem1.Text = Languages.Translate("menu_db_backup",LANGUAGE);
			this.zPlikuExcelxlsToolStripMenuItem.Text = Languages.Translate("menu_db_import_xls",LANGUAGE);
			this.zPlikuCSVToolStripMenuItem.Text = Languages.Translate("menu_db_import_csv",LANGUAGE);
			this.ustawieniaToolStripMenuItem.Text = Languages.Translate("menu_properties",LANGUAGE);
			this.optionsToolStripMenuItem.Text = Languages.Translate("menu_properties_options",LANGUAGE);
			this.pomocToolStripMenuItem.Text = Languages.Translate("menu_help",LANGUAGE);
			this.aboutToolStripMenuItem.Text = Languages.Translate("menu_help_about",LANGUAGE);
			//context
			this.newQueryToolStripMenuItem.Text = Languages.Translate("menuS_new_query",LANGUAGE);			
			this.addServerToolStripMenuItem.Text = Languages.Translate("menuS_add_server",LANGUAGE);
			this.editConnectionToolStripMenuItem.Text = Languages.Translate("menuS_edit_connection",LANGUAGE);
			this.newDatabaseToolStripMenuItem.Text = Languages.Translate("menuS_new_db",LANGUAGE);			
			this.addUserToolStripMenuItem.Text = Languages.Translate("menuS_add_user",LANGUAGE);
			this.deleteUserToolStripMenuItem.Text = Languages.Translate("menuS_delete_user",LANGUAGE);
			this.showVariablesToolStripMenuItem.Text = Languages.Translate("menuS_show_vars",LANGUAGE);			
			this.userPermissionsToolStripMenuItem.Text = Languages.Translate("menuS_user_permissions",LANGUAGE);
			this.addNewTableToolStripMenuItem.Text = Languages.Translate("menuS_add_table",LANGUAGE);	
			this.scriptDBToolStripMenuItem.Text = Languages.Translate("menuS_script",LANGUAGE);
			this.createTablesToolStripMenuItem.Text = Languages.Translate("menuS_script_create_tables",LANGUAGE);
			this.createTableToolStripMenuItem.Text = Languages.Translate("menuS_script_create_table",LANGUAGE);
			this.createDatabaseToolStripMenuItem.Text = Languages.Translate("menuS_script_create_db",LANGUAGE);								
			this.refreshToolStripMenuItem.Text = Languages.Translate("menuS_refresh",LANGUAGE);
			this.databasePropertiesToolStripMenuItem.Text = Languages.Translate("menuS_db_properties",LANGUAGE);
			this.dropDataBaseToolStripMenuItem.Text = Languages.Translate("menuS_drop_db",LANGUAGE);
			this.selectFROMtableToolStripMenuItem.Text = Languages.Translate("menuS_select_from_table",LANGUAGE);
			this.editTableToolStripMenuItem.Text = Languages.Translate("menuS_edit_table",LANGUAGE);
			this.deleteServerToolStripMenuItem.Text = Languages.Translate("menuS_delete_server",LANGUAGE);
			this.dropTableToolStripMenuItem.Text = Languages.Translate("menuS_drop_table",LANGUAGE);
			this.editFunctionToolStripMenuItem.Text = Languages.Translate("menuS_edit_function",LANGUAGE);
			this.newFunctionToolStripMenuItem.Text = Languages.Translate("menuS_new_function",LANGUAGE);
			this.deleteFunctionToolStripMenuItem.Text = Languages.Translate("menuS_delete_function",LANGUAGE);
			this.editTableContentToolStripMenuItem.Text = Languages.Translate("menuS_edit_table_content",LANGUAGE);
			this.editViewToolStripMenuItem.Text = Languages.Translate("menuS_edit_view",LANGUAGE);
			this.createViewToolStripMenuItem1.Text = Languages.Translate("menuS_new_view",LANGUAGE);
			this.tableTasksToolStripMenuItem.Text = Languages.Translate("menus_tabletasks",LANGUAGE);
			this.checkTableToolStripMenuItem.Text = Languages.Translate("menus_tabletasks_check",LANGUAGE);
			this.analyzeTableToolStripMenuItem.Text = Languages.Translate("menus_tabletasks_analyze",LANGUAGE);
			this.repairTableToolStripMenuItem.Text = Languages.Translate("menus_tabletasks_repair",LANGUAGE);
			this.optimizeTableToolStripMenuItem.Text = Languages.Translate("menus_tabletasks_optimize",LANGUAGE);
			this.flushTableToolStripMenuItem.Text = Languages.Translate("menus_tabletasks_flush",LANGUAGE);
		}

		/// <summary>
		/// Saves the server tree and the settings before closing the child windows, so each child's
		/// own closing logic runs after the files are written.
		/// </summary>
		private void MainForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			CServers.SaveServersXML(serversXMLfile, version, this.treeViewServers);
			CApplicationXML.SaveXML(applicationXMLfile, version, this);			
			foreach(Form c in this.MdiChildren)
			{
				c.Close();
			}
		}

		/// <summary>
		/// Acts only while the left button is held. e.X is measured from the resizer's left edge,
		/// so the new width is the resizer's position inside the panel plus the pointer offset.
		/// With the resizer at 296 and the pointer 20 pixels into it, the panel becomes 316 wide; a
		/// pointer left of the strip gives a negative e.X and narrows the panel. The strip is
		/// docked right, so it moves with the new edge.
		/// </summary>
		private void pictureBoxPanelResizer_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{				
				this.panelMDI.Width = this.pictureBoxPanelResizer.Left + e.X;				
			}
		}

		/// <summary>
		/// Rebuilds the context menu for the node under the pointer. Every item is first reset to a
		/// default, with new query and add server shown and everything else hidden. The checks
		/// below then switch items back on by node Name. They are independent ifs, so a root node
		/// can also match a name check. On empty space no node is found and only the two default
		/// items stay.
		/// </summary>
		private void treeViewServers_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{				
				// GetNodeAt takes a point in tree coordinates, which is what the MouseEventArgs
				// location gives for this control.
				TreeNode selectedNode = this.treeViewServers.GetNodeAt(e.Location);	
				this.addServerToolStripMenuItem.Visible = true;
				this.newQueryToolStripMenuItem.Visible = true;
				this.deleteServerToolStripMenuItem.Visible = false;
				this.editConnectionToolStripMenuItem.Visible = false;
				this.newDatabaseToolStripMenuItem.Visible = false;	
				this.dropDataBaseToolStripMenuItem.Visible = false;
				this.addUserToolStripMenuItem.Visible = false;
				this.deleteUserToolStripMenuItem.Visible = false;
				this.showVariablesToolStripMenuItem.Visible = false;
				this.databasePropertiesToolStripMenuItem.Visible = false;
				this.userPermissionsToolStripMenuItem.Visible = false;
				this.addNewTableToolStripMenuItem.Visible = false;	
				this.editTableToolStripMenuItem.Visible = false;
				this.selectFROMtableToolStripMenuItem.Visible = false;
				this.dropTableToolStripMenuItem.Visible = false;
				// Submenu children are hidden together with their parent here, so a shown Script
				// or table-task submenu lists only the children that a node branch below turns
				// back on.
				this.scriptDBToolStripMenuItem.Visible = false;	
				this.createTablesToolStripMenuItem.Visible = false;
				this.createTableToolStripMenuItem.Visible = false;
				this.createDatabaseToolStripMenuItem.Visible = false;
				this.refreshToolStripMenuItem.Visible = false;
				this.editFunctionToolStripMenuItem.Visible = false;
				this.newFunctionToolStripMenuItem.Visible = false;
				this.deleteFunctionToolStripMenuItem.Visible = false;
				this.editTableContentToolStripMenuItem.Visible = false;
				this.createViewsToolStripMenuItem.Visible = false;
				this.createViewToolStripMenuItem.Visible = false;
				this.editViewToolStripMenuItem.Visible = false;
				this.createViewToolStripMenuItem1.Visible = false;
				this.tableTasksToolStripMenuItem.Visible = false;
				this.checkTableToolStripMenuItem.Visible = false;
				this.analyzeTableToolStripMenuItem.Visible = false;
				this.repairTableToolStripMenuItem.Visible = false;
				this.optimizeTableToolStripMenuItem.Visible = false;
				this.flushTableToolStripMenuItem.Visible = false;
				if(selectedNode != null)
				{
					// A right-click does not change the TreeView selection by itself, so the node
					// is selected here; every context handler works on SelectedNode.
					this.treeViewServers.SelectedNode = selectedNode;
					// A node without a parent is a server root: it can be deleted, and Add server
					// is hidden for it.
					if(selectedNode.Parent == null)
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.deleteServerToolStripMenuItem.Visible = true;
					}
					// Matches the options node and also its value children; both lead to the same
					// edit form.
					if(selectedNode.Name == "Connection-Options" || (selectedNode.Parent != null && selectedNode.Parent.Name == "Connection-Options"))
					{
						this.addServerToolStripMenuItem.Visible = false;	
						this.editConnectionToolStripMenuItem.Visible = true;			
					}
					if(selectedNode.Name == "Databases")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.newDatabaseToolStripMenuItem.Visible = true;
						this.refreshToolStripMenuItem.Visible = true;
					}
					// A database node gets properties, drop, refresh and a Script submenu that
					// holds only the create-database entry.
					if(selectedNode.Name == "__database")
					{
						this.addServerToolStripMenuItem.Visible = false;	
						this.databasePropertiesToolStripMenuItem.Visible = true;	
						this.dropDataBaseToolStripMenuItem.Visible = true;
						this.scriptDBToolStripMenuItem.Visible = true;
						this.createDatabaseToolStripMenuItem.Visible = true;	
						this.refreshToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__tables")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.addNewTableToolStripMenuItem.Visible = true;
						this.refreshToolStripMenuItem.Visible = true;
						this.scriptDBToolStripMenuItem.Visible = true;
						this.createTablesToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__views")
					{
						this.addServerToolStripMenuItem.Visible = false;						
						this.refreshToolStripMenuItem.Visible = true;
						this.scriptDBToolStripMenuItem.Visible = true;
						this.createViewsToolStripMenuItem.Visible = true;
						this.createViewToolStripMenuItem1.Visible = true;
					}
					if(selectedNode.Name == "__view")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.editViewToolStripMenuItem.Visible = true;
						this.selectFROMtableToolStripMenuItem.Visible = true;
						this.scriptDBToolStripMenuItem.Visible = true;
						this.createViewToolStripMenuItem.Visible = true;						
					}

					// Tables get the most actions, including the table-task submenu, whose five
					// children have to be made visible along with their parent.
					if(selectedNode.Name == "__table")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.editTableToolStripMenuItem.Visible = true;
						this.selectFROMtableToolStripMenuItem.Visible = true;
						this.dropTableToolStripMenuItem.Visible = true;	
						this.scriptDBToolStripMenuItem.Visible = true;
						this.createTableToolStripMenuItem.Visible = true;
						this.editTableContentToolStripMenuItem.Visible = true;	
						this.tableTasksToolStripMenuItem.Visible = true;
						this.checkTableToolStripMenuItem.Visible = true;
						this.analyzeTableToolStripMenuItem.Visible = true;
						this.repairTableToolStripMenuItem.Visible = true;
						this.optimizeTableToolStripMenuItem.Visible = true;
						this.flushTableToolStripMenuItem.Visible = true;
					}
					// VarsStats is a direct child of a server and offers only the variables
					// window.
					if(selectedNode.Name == "VarsStats")
					{
						this.addServerToolStripMenuItem.Visible = false;						
						this.showVariablesToolStripMenuItem.Visible = true;						
					}
					// The Users list offers adding a user and a refresh that reloads the names
					// from the server.
					if(selectedNode.Name == "Users")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.addUserToolStripMenuItem.Visible = true;
						this.refreshToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__user")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.deleteUserToolStripMenuItem.Visible = true;						
						this.userPermissionsToolStripMenuItem.Visible = true;						
					}
					if(selectedNode.Name == "__functions")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.refreshToolStripMenuItem.Visible = true;
						this.newFunctionToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__function")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.editFunctionToolStripMenuItem.Visible = true;
						this.deleteFunctionToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__procedures")
					{
						this.addServerToolStripMenuItem.Visible = false;
						this.refreshToolStripMenuItem.Visible = true;
					}
					if(selectedNode.Name == "__procedure")
					{
						this.addServerToolStripMenuItem.Visible = false;						
					}
				}
			}
		}

		/// <summary>
		/// Both branches pass the server root: one step up from the options node, or two steps up
		/// from one of its value children. The tree is passed by ref so the form can change it. A
		/// selection that matches neither opens nothing.
		/// </summary>
		private void editConnectionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(this.treeViewServers.SelectedNode.Name == "Connection-Options")
			{
				EditConnectionForm f = new EditConnectionForm(this.treeViewServers.SelectedNode.Parent,ref this.treeViewServers,version,LANGUAGE);
				f.MdiParent = this;			
				f.Show();
			}
			else if(this.treeViewServers.SelectedNode.Parent != null && this.treeViewServers.SelectedNode.Parent.Name == "Connection-Options")
			{
				EditConnectionForm f = new EditConnectionForm(this.treeViewServers.SelectedNode.Parent.Parent,ref this.treeViewServers,version,LANGUAGE);
				f.MdiParent = this;
				f.Show();
			}			
		}

		/// <summary>
		/// Shared by the context item and the File menu item; the form receives the tree that the
		/// new server is added to.
		/// </summary>
		private void addServerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AddServerForm f = new AddServerForm(ref this.treeViewServers,version,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Offered only on root nodes, so removing the node from the tree's top-level Nodes
		/// collection works. The server file is saved at once, so the deletion is on disk before
		/// the window closes.
		/// </summary>
		private void deleteServerToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Languages.Translate("question_delete_server",LANGUAGE) + "\n\n" + this.treeViewServers.SelectedNode.Text,Languages.Translate("question",LANGUAGE),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.treeViewServers.Nodes.Remove(this.treeViewServers.SelectedNode);
				CServers.SaveServersXML(serversXMLfile,version,this.treeViewServers);			
			}
		}

		/// <summary>
		/// Delegates to the context-menu handler so both entry points behave the same way.
		/// </summary>
		private void addServerMainToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			addServerToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Opens a form that receives the whole tree; unlike the context item, it does not depend
		/// on the current selection.
		/// </summary>
		private void deleteServerMainToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DeleteServerForm f = new DeleteServerForm(ref treeViewServers,version,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Builds the four category nodes placed under every database node. Each gets a "..."
		/// child, so the tree shows an expand sign and BeforeExpand knows to fetch its contents.
		/// New nodes are made on each call, because a TreeNode can belong to only one parent.
		/// </summary>
		private TreeNode[] MakeDBNode()
		{
			TreeNode[] dbNode = new TreeNode[4];
			dbNode[0] = new TreeNode();
			dbNode[0].Text = Languages.Translate("tree_tables",LANGUAGE);
			dbNode[0].Name = "__tables";
			// Index 6 is the tables icon and 8 the functions icon in imageListServers; views share
			// 6 and procedures share 8.
			dbNode[0].ImageIndex = 6;
			dbNode[0].Nodes.Add("...");
			dbNode[1] = new TreeNode();
			dbNode[1].Text = Languages.Translate("tree_views",LANGUAGE);
			dbNode[1].Name = "__views";
			dbNode[1].ImageIndex = 6;
			dbNode[1].Nodes.Add("...");
			dbNode[2] = new TreeNode();
			dbNode[2].Text = Languages.Translate("tree_functions",LANGUAGE);
			dbNode[2].Name = "__functions";
			dbNode[2].ImageIndex = 8;
			dbNode[2].Nodes.Add("...");
			dbNode[3] = new TreeNode();
			dbNode[3].Text = Languages.Translate("tree_procedures",LANGUAGE);
			dbNode[3].Name = "__procedures";
			dbNode[3].ImageIndex = 8;
			dbNode[3].Nodes.Add("...");

			return dbNode;


		}

		/// <summary>
		/// Runs before a node opens and replaces its single "..." placeholder with real children.
		/// Each branch checks both Count == 1 and the placeholder text, so a node that is already
		/// loaded is not queried again; refreshToolStripMenuItem_Click puts the placeholder back to
		/// force a reload. The queries run on the UI thread, so the window waits for the server.
		/// </summary>
		private void treeViewServers_BeforeExpand(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			#region Databases
			if(e.Node.Name == "Databases" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{				
				// Created empty before the try, so the finally block has an object to close even
				// when building or opening the real connection throws.
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					// The connection string is assembled from the server root's
					// "Connection-Options" children in index order: host, port, user and decrypted
					// password. Here the node is "Databases", one step below the server, and the
					// default database is information_schema.
					myConn = new MySqlConnection("Data Source=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema;User Id=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(e.Node.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					// Each row's first column is a database name. Each name becomes a "__database"
					// node that already holds its four category nodes, so opening a database needs
					// no query.
					MySqlCommand myCmd = new MySqlCommand("SHOW DATABASES;",myConn);
					MySqlDataReader rdr = myCmd.ExecuteReader();
					// The placeholder is removed here, and it is also removed in the catch on any
					// failure. A failed load therefore leaves the node empty until a refresh
					// restores the placeholder.
					e.Node.Nodes.Clear();
					while(rdr.Read())
					{
						TreeNode dbNode = new TreeNode();
						dbNode.Text = rdr.GetValue(0).ToString();
						dbNode.Name = "__database";
						dbNode.ImageIndex = 2;
						dbNode.Nodes.AddRange(this.MakeDBNode());
						e.Node.Nodes.Add(dbNode);
					}
					myConn.Close();
				}
				catch(Exception ex)
				{
					e.Node.Nodes.Clear();
					MessageBox.Show(ex.Message,Languages.Translate("error_connection",LANGUAGE));
				}
				finally
				{
					// A second Close on a closed connection has no effect, so this call covers the
					// exception path without disturbing the normal one.
					myConn.Close();
				}
			}
			#endregion
			// A database added by NewDataBaseForm holds only the placeholder; it gets its four category nodes.
			if(e.Node.Name == "__database" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{
				e.Node.Nodes.Clear();
				e.Node.Nodes.AddRange(this.MakeDBNode());
			}
			#region Tables
			// This branch changes only the icon of the parent list; table nodes get no children
			// here.
			if(e.Node.Parent != null && e.Node.Name == "__table" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{
				e.Node.Parent.ImageIndex = 6;
			}
			if(e.Node.Parent != null && e.Node.Name == "__tables" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{				
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					// A "__tables" node sits under its database node, which sits under
					// "Databases", which sits under the server, hence three Parent steps.
					// e.Node.Parent.Text is the database name used as the default database.
					myConn = new MySqlConnection("Data Source=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + e.Node.Parent.Text + ";User Id=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					// SHOW FULL TABLES returns a name column and a type column. Rows whose type
					// starts with "VIEW" are skipped here; the views branch below runs the same
					// query with the opposite test.
					MySqlCommand myCmd = new MySqlCommand("SHOW FULL TABLES;",myConn);
					MySqlDataReader rdr = myCmd.ExecuteReader();
					e.Node.Nodes.Clear();
					while(rdr.Read())
					{
						if(rdr.GetValue(1).ToString().StartsWith("VIEW") == false)
						{
							TreeNode tableNode = new TreeNode();
							tableNode.Text = rdr.GetValue(0).ToString();
							tableNode.Name = "__table";
							tableNode.ImageIndex = 3;
							// The category icon is set inside the loop, so it changes only when at
							// least one table is found.
							e.Node.ImageIndex = 6;
							e.Node.Nodes.Add(tableNode);
						}
					}
					myConn.Close();
				}
				catch(Exception ex)
				{					
					// Unlike the database and user branches, this one does not clear the nodes on
					// failure. If the error comes before Clear, the placeholder stays and the next
					// expand tries again.
					MessageBox.Show(ex.Message,Languages.Translate("error_connection",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
			#endregion
			#region Views
			// Uses the same connection and query as the tables branch, but keeps only rows typed
			// as views, each as a "__view" node with the table icon (3).
			if(e.Node.Parent != null && e.Node.Name == "__views" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{				
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					myConn = new MySqlConnection("Data Source=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + e.Node.Parent.Text + ";User Id=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					MySqlCommand myCmd = new MySqlCommand("SHOW FULL TABLES;",myConn);
					MySqlDataReader rdr = myCmd.ExecuteReader();
					e.Node.Nodes.Clear();
					while(rdr.Read())
					{
						if(rdr.GetValue(1).ToString().StartsWith("VIEW") == true)
						{
							TreeNode tableNode = new TreeNode();
							tableNode.Text = rdr.GetValue(0).ToString();
							tableNode.Name = "__view";
							tableNode.ImageIndex = 3;
							e.Node.ImageIndex = 6;
							e.Node.Nodes.Add(tableNode);
						}
					}
					myConn.Close();
				}
				catch(Exception ex)
				{					
					MessageBox.Show(ex.Message,Languages.Translate("error_connection",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
			#endregion
			#region Users
			if(e.Node.Name == "Users" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{				
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					// The user list is read from the mysql system database. DISTINCT merges
					// accounts that share a user name but differ in host, so each name appears
					// once as a "__user" node.
					myConn = new MySqlConnection("Data Source=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=mysql;User Id=" + e.Node.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(e.Node.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					MySqlCommand myCmd = new MySqlCommand("SELECT DISTINCT user FROM user;",myConn);
					MySqlDataReader rdr = myCmd.ExecuteReader();
					e.Node.Nodes.Clear();
					while(rdr.Read())
					{
						TreeNode dbNode = new TreeNode();
						dbNode.Text = rdr.GetValue(0).ToString();
						dbNode.Name = "__user";
						dbNode.ImageIndex = 9;
						e.Node.Nodes.Add(dbNode);
					}
					myConn.Close();
				}
				catch(Exception ex)
				{
					e.Node.Nodes.Clear();
					MessageBox.Show(ex.Message,Languages.Translate("error_connection",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
			#endregion
			#region Functions
			if(e.Node.Parent != null && e.Node.Name == "__functions" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{			
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					myConn = new MySqlConnection("Data Source=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + e.Node.Parent.Text + ";User Id=" + e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(e.Node.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					// SHOW FUNCTION STATUS lists the functions of every database, with the
					// database in column 0 and the name in column 1. The rows are therefore
					// filtered to the database this node belongs to.
					MySqlCommand myCmd = new MySqlCommand("SHOW FUNCTION STATUS;",myConn);
					MySqlDataReader rdr = myCmd.ExecuteReader();
					e.Node.Nodes.Clear();
					while(rdr.Read())
					{
						if(rdr.GetValue(0).ToString() == e.Node.Parent.Text)
						{
							TreeNode funNode = new TreeNode();
							funNode.Text = rdr.GetValue(1).ToString();
							funNode.Name = "__function";
							funNode.ImageIndex = 7;
							e.Node.ImageIndex = 8;
							e.Node.Nodes.Add(funNode);
						}
					}
					myConn.Close();
				}
				catch(Exception ex)
				{					
					MessageBox.Show(ex.Message,Languages.Translate("error_connection",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
			#endregion
			#region Procedures
			// No query is run: a message is shown and the placeholder is removed, so the node
			// opens empty. A refresh restores the placeholder, and the message appears again on
			// the next expand.
			if(e.Node.Parent != null && e.Node.Name == "__procedures" && e.Node.Nodes.Count == 1 && e.Node.Nodes[0].Text == "...")
			{
				MessageBox.Show("Not available in this version :(","Sorry",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				e.Node.Nodes.Clear();
			}
			#endregion
		}		

		/// <summary>
		/// Opens a child window that is given the whole server tree and the language.
		/// </summary>
		private void testAllServersToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			TestAllServersForm f = new TestAllServersForm(this.treeViewServers,LANGUAGE);
			f.MdiParent = this;			
			f.Show();
		}

		/// <summary>
		/// Shown only on a "Databases" node, whose parent is the server root passed to the form.
		/// The tree goes by ref so that the new database node can be added to it.
		/// </summary>
		private void newDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			NewDataBaseForm f = new NewDataBaseForm(this.treeViewServers.SelectedNode.Parent,ref this.treeViewServers,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__database" node: Parent is "Databases" and Parent.Parent is the
		/// server. The connection's default database is the one being dropped.
		/// </summary>
		private void dropDataBaseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Languages.Translate("question_delete_db",LANGUAGE) + "\n\n" + this.treeViewServers.SelectedNode.Text,Languages.Translate("question",LANGUAGE),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					myConn = new MySqlConnection("Data Source=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + this.treeViewServers.SelectedNode.Text + ";User Id=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					// Backticks inside the name are doubled so it stays one quoted identifier: a
					// name a`b becomes `a``b`.
					MySqlCommand myCmd = new MySqlCommand("DROP DATABASE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`",myConn);
					myCmd.ExecuteNonQuery();
					myConn.Close();
					// Reached only when DROP succeeded; an exception jumps to the catch and leaves
					// the node in the tree.
					this.treeViewServers.SelectedNode.Remove();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,Languages.Translate("error_delete_db",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
		}

		/// <summary>
		/// Passes the server's options node and the database name, two Parent steps up from a
		/// "__database" node.
		/// </summary>
		private void databasePropertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DataBasePropertiesForm f = new DataBasePropertiesForm(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"],this.treeViewServers.SelectedNode.Text,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// VarsStats is a direct child of the server, so one Parent step reaches the options node.
		/// </summary>
		private void showVariablesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ShowVariablesStausForm f = new ShowVariablesStausForm(this.treeViewServers.SelectedNode.Parent.Nodes["Connection-Options"],LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// From the "Users" node, Parent is the server root, which is handed to the form.
		/// </summary>
		private void addUserToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AddUserForm f = new AddUserForm(this.treeViewServers.SelectedNode.Parent,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selected node is a "__user" leaf, two steps below the server. The connection uses
		/// information_schema as its default database, and the user name is quoted with the same
		/// backtick doubling as database names.
		/// </summary>
		private void deleteUserToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Languages.Translate("question_delete_user",LANGUAGE) + "\n\n" + this.treeViewServers.SelectedNode.Text,Languages.Translate("question",LANGUAGE),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					myConn = new MySqlConnection("Data Source=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=information_schema" + ";User Id=" + this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					MySqlCommand myCmd = new MySqlCommand("DROP USER `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`",myConn);
					myCmd.ExecuteNonQuery();
					myConn.Close();
					// As with the other drops, the node leaves the tree only after the statement
					// succeeded.
					this.treeViewServers.SelectedNode.Remove();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,Languages.Translate("error_delete_user",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
		}

		/// <summary>
		/// Passes the options node two steps up and the "__user" node itself.
		/// </summary>
		private void userPermissionsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			UserPermissionsForm f = new UserPermissionsForm(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"],this.treeViewServers.SelectedNode,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is "__tables": Parent is the database node, and three steps reach the
		/// server. The form gets the database node, the options node and the trimmed database name.
		/// </summary>
		private void addNewTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CreateTableForm f = new CreateTableForm(this.treeViewServers.SelectedNode.Parent,this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"],this.treeViewServers.SelectedNode.Parent.Text.Trim(),LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__table" leaf: two steps reach its database node and four reach the
		/// server. The form gets the table node, the database node, the options node and the
		/// trimmed database name.
		/// </summary>
		private void editTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditTableForm f = new EditTableForm(this.treeViewServers.SelectedNode,this.treeViewServers.SelectedNode.Parent.Parent,this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"],this.treeViewServers.SelectedNode.Parent.Parent.Text.Trim(),LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Works from any node by climbing to the server root and opening an editor on that server.
		/// The default database is information_schema unless the climb passes a database node.
		/// Example: from table "orders" in database "shop", the loop goes table, "__tables",
		/// "__database" shop (database becomes "shop"), "Databases", then the server, where a
		/// "Connection-Options" child ends the loop.
		/// </summary>
		private void edytorSQLToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(this.treeViewServers.SelectedNode == null)
			{
				MessageBox.Show(Languages.Translate("info_select_server",LANGUAGE),"Stop!",MessageBoxButtons.OK,MessageBoxIcon.Hand);
				return;				
			}
			string database = "information_schema";
			if(this.treeViewServers.SelectedNode.Name.StartsWith("__database"))
			{
				database = this.treeViewServers.SelectedNode.Text;
			}
			while(this.treeViewServers.SelectedNode.Nodes["Connection-Options"] == null)
			{
				if(this.treeViewServers.SelectedNode.Name.StartsWith("__database"))
				{
					database = this.treeViewServers.SelectedNode.Text;
				}
				// The climb moves the tree's selection itself, so after this call the server root
				// is selected, not the node the user clicked.
				this.treeViewServers.SelectedNode = this.treeViewServers.SelectedNode.Parent;
			}
			// The editor opens with empty SQL and false for the flag that the SELECT preview
			// passes as true.
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Nodes["Connection-Options"].Nodes[0].Name,database,this.treeViewServers.SelectedNode.Nodes["Connection-Options"].Nodes[1].Name,this.treeViewServers.SelectedNode.Nodes["Connection-Options"].Nodes[2].Name,inc_Security.DecryptString(this.treeViewServers.SelectedNode.Nodes["Connection-Options"].Nodes[3].Name),"",false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Serves both tables and views, which are leaves four steps below the server. The query
		/// quotes the name with backticks doubled and limits it to 100 rows, for example SELECT *
		/// FROM `orders` LIMIT 100.
		/// </summary>
		private void selectFROMtableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,this.treeViewServers.SelectedNode.Parent.Parent.Text,this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),"SELECT * FROM `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "` LIMIT 100",true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The context item "new query" reuses the SQL editor handler, including its climb to the
		/// server root.
		/// </summary>
		private void noweZapytanieSQLToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			edytorSQLToolStripMenuItem_Click(sender, e);
		}

		/// <summary>
		/// Follows the same pattern as dropping a database, one level deeper: the database name
		/// comes from two steps up and the server from four.
		/// </summary>
		private void dropTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Languages.Translate("question_delete_table",LANGUAGE) + "\n\n" + this.treeViewServers.SelectedNode.Text,Languages.Translate("question",LANGUAGE),MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes)
			{
				MySqlConnection myConn = new MySqlConnection();
				try
				{				
					myConn = new MySqlConnection("Data Source=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + this.treeViewServers.SelectedNode.Parent.Parent.Text + ";User Id=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					MySqlCommand myCmd = new MySqlCommand("DROP TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",myConn);
					myCmd.ExecuteNonQuery();
					myConn.Close();
					this.treeViewServers.SelectedNode.Remove();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,Languages.Translate("error_delete_table",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
		}

		/// <summary>
		/// Shown modally, unlike the other windows, which open as MDI children.
		/// </summary>
		private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			AboutForm f = new AboutForm(version,LANGUAGE);
			f.ShowDialog();
		}

		/// <summary>
		/// The tree's default selected image is index 0, the server icon. Without copying
		/// ImageIndex into SelectedImageIndex, a selected node would switch to that icon.
		/// </summary>
		private void treeViewServers_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if(e.Node != null)
			{
				e.Node.SelectedImageIndex = e.Node.ImageIndex;
			}
		}

		/// <summary>
		/// The import, export, backup and restore forms receive the whole root collection and do
		/// not read the current selection.
		/// </summary>
		private void zPlikuExcelxlsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Import_FromXLSForm f = new Import_FromXLSForm(this.treeViewServers.Nodes,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void zPlikuCSVToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Import_FromCSVForm f = new Import_FromCSVForm(this.treeViewServers.Nodes,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void eksportToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			ExportForm f = new ExportForm(this.treeViewServers.Nodes,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is "__tables": the database is one step up and the server three.
		/// CScripts.Create_Tables builds the editor's initial text. It receives the stored Nodes[3]
		/// value as is, while the editor receives the decrypted password.
		/// </summary>
		private void createTablesToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			 SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				 this.treeViewServers.SelectedNode.Parent.Text,
				 this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				 this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				 inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				 CScripts.Create_Tables(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				 this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				 this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				 this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				 this.treeViewServers.SelectedNode.Parent.Text,
				 LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__table" leaf, so every step count is one more than for the table
		/// list; the table's own name is also passed to CScripts.Create_Table.
		/// </summary>
		private void createTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				CScripts.Create_Table(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Text,
				LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__database" node; its own Text is the database name, both for the
		/// editor and for the script.
		/// </summary>
		private void createDatabaseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				CScripts.Create_Database(this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				this.treeViewServers.SelectedNode.Text,
				LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Reloads by restoring the lazy-load state and letting BeforeExpand fetch again. The node
		/// is collapsed, its children are replaced by the "..." placeholder, and it is expanded
		/// again only if it was open before, which fires BeforeExpand at once; a closed node
		/// reloads on its next expand. A database node gets fresh category nodes instead, since its
		/// own children are not fetched from the server.
		/// </summary>
		private void refreshToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(this.treeViewServers.SelectedNode.Name=="__database")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.AddRange(MakeDBNode());
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

			// Each check reads the same unchanged Name, so at most one of these blocks runs.
			if(this.treeViewServers.SelectedNode.Name=="Databases")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

			if(this.treeViewServers.SelectedNode.Name=="Users")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

			if(this.treeViewServers.SelectedNode.Name=="__tables")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

			if(this.treeViewServers.SelectedNode.Name=="__views")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

			if(this.treeViewServers.SelectedNode.Name=="__functions")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}
			if(this.treeViewServers.SelectedNode.Name=="__procedures")
			{
				bool exp = this.treeViewServers.SelectedNode.IsExpanded;
				this.treeViewServers.SelectedNode.Collapse();
				this.treeViewServers.SelectedNode.Nodes.Clear();
				this.treeViewServers.SelectedNode.Nodes.Add("...");
				if(exp)
					this.treeViewServers.SelectedNode.Expand();
			}

		}

		private void backupDBToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Passes the root collection and two empty strings to the backup form.
		/// </summary>
		private void backupDBToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			BackupDataBaseForm f = new BackupDataBaseForm(this.treeViewServers.Nodes,"","",LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__function" leaf. The form gets the "__functions" list node, the
		/// function name, the database name two steps up, and the server's host, port, user and
		/// decrypted password from four steps up.
		/// </summary>
		private void editFunctionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditFunctionForm f = new EditFunctionForm(this.treeViewServers.SelectedNode.Parent,						
						this.treeViewServers.SelectedNode.Text,
						this.treeViewServers.SelectedNode.Parent.Parent.Text,	
						this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
						this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
						this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
						inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
						LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Opens the same form as editing, on the "__functions" node itself and with an empty
		/// function name; every step count is one less than in editFunctionToolStripMenuItem_Click.
		/// </summary>
		private void newFunctionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditFunctionForm f = new EditFunctionForm(this.treeViewServers.SelectedNode,						
				"",
				this.treeViewServers.SelectedNode.Parent.Text,	
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// IF EXISTS lets the drop succeed when the function is already gone, so the tree node is
		/// still removed in that case.
		/// </summary>
		private void deleteFunctionToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if(MessageBox.Show(Languages.Translate("question_delete_function",LANGUAGE) + "\n\n" + this.treeViewServers.SelectedNode.Text,Languages.Translate("question",LANGUAGE),MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				MySqlConnection myConn = new MySqlConnection();
				try
				{
					myConn = new MySqlConnection("Data Source=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name + ";Port=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name + ";database=" + this.treeViewServers.SelectedNode.Parent.Parent.Text + ";User Id=" + this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name + ";Password=" + inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name));
					myConn.Open();
					MySqlCommand myCmd = new MySqlCommand("DROP FUNCTION IF EXISTS `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",myConn);
					myCmd.ExecuteNonQuery();
					myConn.Close();
					this.treeViewServers.SelectedNode.Remove();
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message,Languages.Translate("error_delete_function",LANGUAGE));
				}
				finally
				{
					myConn.Close();
				}
			}
		}

		/// <summary>
		/// Double-click and Enter share one dispatcher that chooses an action from the selected
		/// node's Name.
		/// </summary>
		private void treeViewServers_NodeMouseDoubleClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
		{
			EnterServersNode();
		}
		/// <summary>
		/// A table opens for content editing, a view in a SELECT preview, a function in the
		/// function editor, VarsStats in the variables window, and a connection value child in the
		/// connection editor; other nodes do nothing. The checks are separate ifs, and the handlers
		/// get a new object and empty EventArgs, which they do not read.
		/// </summary>
		private void EnterServersNode()
		{
			if(this.treeViewServers.SelectedNode != null && this.treeViewServers.SelectedNode.Name == "__table")
			{
				editTableContentToolStripMenuItem_Click(new System.Object(), new System.EventArgs());
			}
			if(this.treeViewServers.SelectedNode != null && this.treeViewServers.SelectedNode.Name == "__view")
			{
				selectFROMtableToolStripMenuItem_Click(new System.Object(), new System.EventArgs());
			}
			if(this.treeViewServers.SelectedNode != null && this.treeViewServers.SelectedNode.Name == "__function")
			{
				editFunctionToolStripMenuItem_Click(new object(), new System.EventArgs());
			}
			if(this.treeViewServers.SelectedNode != null && this.treeViewServers.SelectedNode.Name == "VarsStats")
			{
				showVariablesToolStripMenuItem_Click(new System.Object(), new System.EventArgs());
			}
			if(this.treeViewServers.SelectedNode != null && this.treeViewServers.SelectedNode.Parent != null && this.treeViewServers.SelectedNode.Parent.Name == "Connection-Options")
			{
				editConnectionToolStripMenuItem_Click(new System.Object(), new System.EventArgs());
			}
		}

		/// <summary>
		/// Only Return is handled; other keys keep the tree's default behaviour.
		/// </summary>
		private void treeViewServers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Return)
			{
				EnterServersNode();
			}
		}

		/// <summary>
		/// Hidden item with the F12 shortcut; it moves keyboard focus to the server tree.
		/// </summary>
		private void focusOnServersTreeViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.treeViewServers.Select();
		}

		/// <summary>
		/// Wired to the Options item. The dialog receives the language label and the current font,
		/// and it is modal, so the comparison below runs after it closes. The font is always taken
		/// back, but LoadTranslation runs only if the label text changed, for example from one
		/// language code to another.
		/// </summary>
		private void languageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string old_lang = this.toolStripStatusLabelLanguage.Text;
			OptionsForm f = new OptionsForm(this.toolStripStatusLabelLanguage,this.sqleditorfont,LANGUAGE);
			f.ShowDialog();	
			this.sqleditorfont = f.sqlfont;
			if(old_lang != this.toolStripStatusLabelLanguage.Text)
			{
				LANGUAGE = this.toolStripStatusLabelLanguage.Text;
				LoadTranslation();				
			}		
		}

		/// <summary>
		/// Opens the row editor for a "__table" leaf, with the database two steps up and the server
		/// four.
		/// </summary>
		private void editTableContentToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EditTableContentForm f = new EditTableContentForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				this.treeViewServers.SelectedNode.Text,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is "__views": the database is one step up and the server three.
		/// CScripts.Create_Views supplies the editor's initial text.
		/// </summary>
		private void createViewsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				CScripts.Create_Views(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				this.treeViewServers.SelectedNode.Parent.Text,
				LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The selection is a "__view" leaf: the database is two steps up and the server four. The
		/// view name is passed to CScripts.Create_View.
		/// </summary>
		private void createViewToolStripMenuItem_Click_1(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				CScripts.Create_View(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Text,
				LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Same node path as the create-view script; CScripts.Edit_View builds the initial text
		/// that the editor shows for the selected view.
		/// </summary>
		private void editViewToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				CScripts.Edit_View(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Text,
				LANGUAGE), 
				false,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Asks for a name in a modal dialog, and an empty answer opens nothing. The template puts
		/// the name both as the view name and as a string literal, so v1 gives CREATE VIEW `v1` AS
		/// SELECT 'v1'. The selection is "__views", so the database is one step up and the server
		/// three.
		/// </summary>
		private void createViewToolStripMenuItem1_Click(object sender, System.EventArgs e)
		{
			InputStringForm f = new InputStringForm(Languages.Translate("create_view_name",LANGUAGE));
			f.ShowDialog();
			// ret_value is read after the modal dialog returns; a Length of 0 means no name was
			// entered.
			if(f.ret_value.Length > 0)
			{
				SQLEditorForm sql = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
					this.treeViewServers.SelectedNode.Parent.Text,
					this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
					this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
					inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
					"CREATE VIEW `" + f.ret_value + "` AS\nSELECT '" + f.ret_value + "'",
					false,this.sqleditorfont,LANGUAGE);
				sql.MdiParent = this;
				sql.Show();
			}
		}

		/// <summary>
		/// Each of the five table tasks opens an editor preloaded with one statement on the
		/// selected table. The name is quoted with backticks doubled, and true is passed for the
		/// flag, as in the SELECT preview. The node path is the same as for other table actions:
		/// database two steps up, server four.
		/// </summary>
		private void checkTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				"CHECK TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",
				true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void analyzeTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				"ANALYZE TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",
				true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void repairTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				"REPAIR TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",
				true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void optimizeTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				"OPTIMIZE TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",
				true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		private void flushTableToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SQLEditorForm f = new SQLEditorForm(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[0].Name,	
				this.treeViewServers.SelectedNode.Parent.Parent.Text,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[1].Name,
				this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[2].Name,
				inc_Security.DecryptString(this.treeViewServers.SelectedNode.Parent.Parent.Parent.Parent.Nodes["Connection-Options"].Nodes[3].Name),
				"FLUSH TABLE `" + this.treeViewServers.SelectedNode.Text.Replace("`","``") + "`;",
				true,this.sqleditorfont,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// Gives the restore form the root collection, like the backup form.
		/// </summary>
		private void restoreBackupOfDabataseToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RestoreBackupForm f = new RestoreBackupForm(this.treeViewServers.Nodes,LANGUAGE);
			f.MdiParent = this;
			f.Show();
		}

		/// <summary>
		/// The container holds the context menu and the image list, which were created with it, so
		/// they are disposed together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-built layout. Two handlers have names that differ from their items: the Options
		/// item calls languageToolStripMenuItem_Click, and the new-query item calls
		/// noweZapytanieSQLToolStripMenuItem_Click. The image list keys fix the icon indices used
		/// above: 0 server, 1 databases, 2 database, 3 table, 4 users, 5 connection, 6 tables, 7
		/// function, 8 functions, 9 user. The tool strip is hidden, and the create-view and
		/// create-views items sit inside the Script submenu.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMDIForm));
			this.menuStripMainForm = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.serweryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addServerMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteServerMainToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.testAllServersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.wyjścieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.bazaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.edytorSQLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zPlikuExcelxlsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zPlikuCSVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.eksportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backupDBToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.focusOnServersTreeViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStripMainForm = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelLanguage = new System.Windows.Forms.ToolStripStatusLabel();
			this.contextMenuStripServers = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.newQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.showVariablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.userPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addNewTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scriptDBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createTablesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createDatabaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createViewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.databasePropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropDataBaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editTableContentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.selectFROMtableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tableTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.checkTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.analyzeTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.repairTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.optimizeTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.flushTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.dropTableToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.deleteFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editViewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.createViewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.imageListServers = new System.Windows.Forms.ImageList(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.panelMDI = new System.Windows.Forms.Panel();
			this.treeViewServers = new System.Windows.Forms.TreeView();
			this.pictureBoxPanelResizer = new System.Windows.Forms.PictureBox();
			this.restoreBackupOfDabataseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripMainForm.SuspendLayout();
			this.statusStripMainForm.SuspendLayout();
			this.contextMenuStripServers.SuspendLayout();
			this.panelMDI.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPanelResizer)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStripMainForm
			// 
			this.menuStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.bazaToolStripMenuItem,
				this.ustawieniaToolStripMenuItem,
				this.pomocToolStripMenuItem});
			this.menuStripMainForm.Location = new System.Drawing.Point(0, 0);
			this.menuStripMainForm.Name = "menuStripMainForm";
			this.menuStripMainForm.Size = new System.Drawing.Size(754, 24);
			this.menuStripMainForm.TabIndex = 1;
			this.menuStripMainForm.Text = "menuStripMainForm";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.serweryToolStripMenuItem,
				this.toolStripSeparator1,
				this.wyjścieToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(34, 20);
			this.fileToolStripMenuItem.Text = "Plik";
			// 
			// serweryToolStripMenuItem
			// 
			this.serweryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addServerMainToolStripMenuItem,
				this.deleteServerMainToolStripMenuItem,
				this.testAllServersToolStripMenuItem});
			this.serweryToolStripMenuItem.Name = "serweryToolStripMenuItem";
			this.serweryToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.serweryToolStripMenuItem.Text = "Serwery";
			// 
			// addServerMainToolStripMenuItem
			// 
			this.addServerMainToolStripMenuItem.Name = "addServerMainToolStripMenuItem";
			this.addServerMainToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.addServerMainToolStripMenuItem.Text = "Dodaj serwer";
			this.addServerMainToolStripMenuItem.Click += new System.EventHandler(this.addServerMainToolStripMenuItem_Click);
			// 
			// deleteServerMainToolStripMenuItem
			// 
			this.deleteServerMainToolStripMenuItem.Name = "deleteServerMainToolStripMenuItem";
			this.deleteServerMainToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.deleteServerMainToolStripMenuItem.Text = "Usuń serwer...";
			this.deleteServerMainToolStripMenuItem.Click += new System.EventHandler(this.deleteServerMainToolStripMenuItem_Click);
			// 
			// testAllServersToolStripMenuItem
			// 
			this.testAllServersToolStripMenuItem.Name = "testAllServersToolStripMenuItem";
			this.testAllServersToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
			this.testAllServersToolStripMenuItem.Text = "Testuj wszystkie serwery...";
			this.testAllServersToolStripMenuItem.Click += new System.EventHandler(this.testAllServersToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(159, 6);
			// 
			// wyjścieToolStripMenuItem
			// 
			this.wyjścieToolStripMenuItem.Name = "wyjścieToolStripMenuItem";
			this.wyjścieToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
			this.wyjścieToolStripMenuItem.Size = new System.Drawing.Size(162, 22);
			this.wyjścieToolStripMenuItem.Text = "Wyjście";
			this.wyjścieToolStripMenuItem.Click += new System.EventHandler(this.wyjścieToolStripMenuItem_Click);
			// 
			// bazaToolStripMenuItem
			// 
			this.bazaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.edytorSQLToolStripMenuItem,
				this.importToolStripMenuItem,
				this.eksportToolStripMenuItem,
				this.backupDBToolStripMenuItem1,
				this.restoreBackupOfDabataseToolStripMenuItem});
			this.bazaToolStripMenuItem.Name = "bazaToolStripMenuItem";
			this.bazaToolStripMenuItem.Size = new System.Drawing.Size(80, 20);
			this.bazaToolStripMenuItem.Text = "Baza danych";
			// 
			// edytorSQLToolStripMenuItem
			// 
			this.edytorSQLToolStripMenuItem.Name = "edytorSQLToolStripMenuItem";
			this.edytorSQLToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.N;
			this.edytorSQLToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.edytorSQLToolStripMenuItem.Text = "Edytor SQL...";
			this.edytorSQLToolStripMenuItem.Click += new System.EventHandler(this.edytorSQLToolStripMenuItem_Click);
			// 
			// importToolStripMenuItem
			// 
			this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.zPlikuExcelxlsToolStripMenuItem,
				this.zPlikuCSVToolStripMenuItem});
			this.importToolStripMenuItem.Name = "importToolStripMenuItem";
			this.importToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.importToolStripMenuItem.Text = "Import";
			// 
			// zPlikuExcelxlsToolStripMenuItem
			// 
			this.zPlikuExcelxlsToolStripMenuItem.Name = "zPlikuExcelxlsToolStripMenuItem";
			this.zPlikuExcelxlsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.zPlikuExcelxlsToolStripMenuItem.Text = "Z pliku Excel (*.xls)...";
			this.zPlikuExcelxlsToolStripMenuItem.Click += new System.EventHandler(this.zPlikuExcelxlsToolStripMenuItem_Click);
			// 
			// zPlikuCSVToolStripMenuItem
			// 
			this.zPlikuCSVToolStripMenuItem.Name = "zPlikuCSVToolStripMenuItem";
			this.zPlikuCSVToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
			this.zPlikuCSVToolStripMenuItem.Text = "Z pliku CSV (*.csv)...";
			this.zPlikuCSVToolStripMenuItem.Click += new System.EventHandler(this.zPlikuCSVToolStripMenuItem_Click);
			// 
			// eksportToolStripMenuItem
			// 
			this.eksportToolStripMenuItem.Name = "eksportToolStripMenuItem";
			this.eksportToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.eksportToolStripMenuItem.Text = "Eksport...";
			this.eksportToolStripMenuItem.Click += new System.EventHandler(this.eksportToolStripMenuItem_Click);
			// 
			// backupDBToolStripMenuItem1
			// 
			this.backupDBToolStripMenuItem1.Name = "backupDBToolStripMenuItem1";
			this.backupDBToolStripMenuItem1.Size = new System.Drawing.Size(233, 22);
			this.backupDBToolStripMenuItem1.Text = "Zrób kopię bezpieczeństwa...";
			this.backupDBToolStripMenuItem1.Click += new System.EventHandler(this.backupDBToolStripMenuItem1_Click);
			// 
			// ustawieniaToolStripMenuItem
			// 
			this.ustawieniaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.optionsToolStripMenuItem});
			this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
			this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
			this.ustawieniaToolStripMenuItem.Text = "Ustawienia";
			// 
			// optionsToolStripMenuItem
			// 
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
			this.optionsToolStripMenuItem.Text = "Opcje";
			this.optionsToolStripMenuItem.Click += new System.EventHandler(this.languageToolStripMenuItem_Click);
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.aboutToolStripMenuItem,
				this.focusOnServersTreeViewToolStripMenuItem});
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.pomocToolStripMenuItem.Text = "Pomoc";
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.aboutToolStripMenuItem.Text = "O programie";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// focusOnServersTreeViewToolStripMenuItem
			// 
			this.focusOnServersTreeViewToolStripMenuItem.Name = "focusOnServersTreeViewToolStripMenuItem";
			this.focusOnServersTreeViewToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
			this.focusOnServersTreeViewToolStripMenuItem.Size = new System.Drawing.Size(231, 22);
			this.focusOnServersTreeViewToolStripMenuItem.Text = "focusOnServersTreeView";
			this.focusOnServersTreeViewToolStripMenuItem.Visible = false;
			this.focusOnServersTreeViewToolStripMenuItem.Click += new System.EventHandler(this.focusOnServersTreeViewToolStripMenuItem_Click);
			// 
			// statusStripMainForm
			// 
			this.statusStripMainForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripStatusLabelVersion,
				this.toolStripStatusLabelLanguage});
			this.statusStripMainForm.Location = new System.Drawing.Point(0, 403);
			this.statusStripMainForm.Name = "statusStripMainForm";
			this.statusStripMainForm.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
			this.statusStripMainForm.Size = new System.Drawing.Size(754, 22);
			this.statusStripMainForm.TabIndex = 2;
			this.statusStripMainForm.Text = "statusStrip1";
			// 
			// toolStripStatusLabelVersion
			// 
			this.toolStripStatusLabelVersion.AutoSize = false;
			this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
			this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(120, 17);
			this.toolStripStatusLabelVersion.Text = "Wersja <nrwersji>";
			this.toolStripStatusLabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabelLanguage
			// 
			this.toolStripStatusLabelLanguage.AutoSize = false;
			this.toolStripStatusLabelLanguage.Name = "toolStripStatusLabelLanguage";
			this.toolStripStatusLabelLanguage.Size = new System.Drawing.Size(120, 17);
			this.toolStripStatusLabelLanguage.Text = "Język";
			// 
			// contextMenuStripServers
			// 
			this.contextMenuStripServers.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.newQueryToolStripMenuItem,
				this.addServerToolStripMenuItem,
				this.editConnectionToolStripMenuItem,
				this.newDatabaseToolStripMenuItem,
				this.addUserToolStripMenuItem,
				this.deleteUserToolStripMenuItem,
				this.showVariablesToolStripMenuItem,
				this.userPermissionsToolStripMenuItem,
				this.addNewTableToolStripMenuItem,
				this.scriptDBToolStripMenuItem,
				this.refreshToolStripMenuItem,
				this.databasePropertiesToolStripMenuItem,
				this.dropDataBaseToolStripMenuItem,
				this.editTableContentToolStripMenuItem,
				this.selectFROMtableToolStripMenuItem,
				this.tableTasksToolStripMenuItem,
				this.editTableToolStripMenuItem,
				this.deleteServerToolStripMenuItem,
				this.dropTableToolStripMenuItem,
				this.editFunctionToolStripMenuItem,
				this.newFunctionToolStripMenuItem,
				this.deleteFunctionToolStripMenuItem,
				this.editViewToolStripMenuItem,
				this.createViewToolStripMenuItem1});
			this.contextMenuStripServers.Name = "contextMenuStripServers";
			this.contextMenuStripServers.Size = new System.Drawing.Size(239, 532);
			// 
			// newQueryToolStripMenuItem
			// 
			this.newQueryToolStripMenuItem.Name = "newQueryToolStripMenuItem";
			this.newQueryToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.newQueryToolStripMenuItem.Text = "Nowe zapytanie SQL";
			this.newQueryToolStripMenuItem.Click += new System.EventHandler(this.noweZapytanieSQLToolStripMenuItem_Click);
			// 
			// addServerToolStripMenuItem
			// 
			this.addServerToolStripMenuItem.Name = "addServerToolStripMenuItem";
			this.addServerToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.addServerToolStripMenuItem.Text = "Dodaj serwer";
			this.addServerToolStripMenuItem.Click += new System.EventHandler(this.addServerToolStripMenuItem_Click);
			// 
			// editConnectionToolStripMenuItem
			// 
			this.editConnectionToolStripMenuItem.Name = "editConnectionToolStripMenuItem";
			this.editConnectionToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editConnectionToolStripMenuItem.Text = "Edytuj połączenie";
			this.editConnectionToolStripMenuItem.Click += new System.EventHandler(this.editConnectionToolStripMenuItem_Click);
			// 
			// newDatabaseToolStripMenuItem
			// 
			this.newDatabaseToolStripMenuItem.Name = "newDatabaseToolStripMenuItem";
			this.newDatabaseToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.newDatabaseToolStripMenuItem.Text = "Nowa baza danych";
			this.newDatabaseToolStripMenuItem.Click += new System.EventHandler(this.newDatabaseToolStripMenuItem_Click);
			// 
			// addUserToolStripMenuItem
			// 
			this.addUserToolStripMenuItem.Name = "addUserToolStripMenuItem";
			this.addUserToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.addUserToolStripMenuItem.Text = "Dodaj użytkownika";
			this.addUserToolStripMenuItem.Click += new System.EventHandler(this.addUserToolStripMenuItem_Click);
			// 
			// deleteUserToolStripMenuItem
			// 
			this.deleteUserToolStripMenuItem.Name = "deleteUserToolStripMenuItem";
			this.deleteUserToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.deleteUserToolStripMenuItem.Text = "Usuń użytkownika";
			this.deleteUserToolStripMenuItem.Click += new System.EventHandler(this.deleteUserToolStripMenuItem_Click);
			// 
			// showVariablesToolStripMenuItem
			// 
			this.showVariablesToolStripMenuItem.Name = "showVariablesToolStripMenuItem";
			this.showVariablesToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.showVariablesToolStripMenuItem.Text = "Pokaż zmienne i status serwera ";
			this.showVariablesToolStripMenuItem.Click += new System.EventHandler(this.showVariablesToolStripMenuItem_Click);
			// 
			// userPermissionsToolStripMenuItem
			// 
			this.userPermissionsToolStripMenuItem.Name = "userPermissionsToolStripMenuItem";
			this.userPermissionsToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.userPermissionsToolStripMenuItem.Text = "Uprawnienia użytkownika";
			this.userPermissionsToolStripMenuItem.Click += new System.EventHandler(this.userPermissionsToolStripMenuItem_Click);
			// 
			// addNewTableToolStripMenuItem
			// 
			this.addNewTableToolStripMenuItem.Name = "addNewTableToolStripMenuItem";
			this.addNewTableToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.addNewTableToolStripMenuItem.Text = "Dodaj nową tabelę...";
			this.addNewTableToolStripMenuItem.Click += new System.EventHandler(this.addNewTableToolStripMenuItem_Click);
			// 
			// scriptDBToolStripMenuItem
			// 
			this.scriptDBToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.createTablesToolStripMenuItem,
				this.createTableToolStripMenuItem,
				this.createDatabaseToolStripMenuItem,
				this.createViewToolStripMenuItem,
				this.createViewsToolStripMenuItem});
			this.scriptDBToolStripMenuItem.Name = "scriptDBToolStripMenuItem";
			this.scriptDBToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.scriptDBToolStripMenuItem.Text = "Skryptuj";
			// 
			// createTablesToolStripMenuItem
			// 
			this.createTablesToolStripMenuItem.Name = "createTablesToolStripMenuItem";
			this.createTablesToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.createTablesToolStripMenuItem.Text = "Create tables...";
			this.createTablesToolStripMenuItem.Click += new System.EventHandler(this.createTablesToolStripMenuItem_Click);
			// 
			// createTableToolStripMenuItem
			// 
			this.createTableToolStripMenuItem.Name = "createTableToolStripMenuItem";
			this.createTableToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.createTableToolStripMenuItem.Text = "Create table...";
			this.createTableToolStripMenuItem.Click += new System.EventHandler(this.createTableToolStripMenuItem_Click);
			// 
			// createDatabaseToolStripMenuItem
			// 
			this.createDatabaseToolStripMenuItem.Name = "createDatabaseToolStripMenuItem";
			this.createDatabaseToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.createDatabaseToolStripMenuItem.Text = "Create database...";
			this.createDatabaseToolStripMenuItem.Click += new System.EventHandler(this.createDatabaseToolStripMenuItem_Click);
			// 
			// createViewToolStripMenuItem
			// 
			this.createViewToolStripMenuItem.Name = "createViewToolStripMenuItem";
			this.createViewToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.createViewToolStripMenuItem.Text = "Create view...";
			this.createViewToolStripMenuItem.Click += new System.EventHandler(this.createViewToolStripMenuItem_Click_1);
			// 
			// createViewsToolStripMenuItem
			// 
			this.createViewsToolStripMenuItem.Name = "createViewsToolStripMenuItem";
			this.createViewsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
			this.createViewsToolStripMenuItem.Text = "Create views...";
			this.createViewsToolStripMenuItem.Click += new System.EventHandler(this.createViewsToolStripMenuItem_Click);
			// 
			// refreshToolStripMenuItem
			// 
			this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
			this.refreshToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.refreshToolStripMenuItem.Text = "Odśwież";
			this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
			// 
			// databasePropertiesToolStripMenuItem
			// 
			this.databasePropertiesToolStripMenuItem.Name = "databasePropertiesToolStripMenuItem";
			this.databasePropertiesToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.databasePropertiesToolStripMenuItem.Text = "Właściwości bazy danych";
			this.databasePropertiesToolStripMenuItem.Click += new System.EventHandler(this.databasePropertiesToolStripMenuItem_Click);
			// 
			// dropDataBaseToolStripMenuItem
			// 
			this.dropDataBaseToolStripMenuItem.Name = "dropDataBaseToolStripMenuItem";
			this.dropDataBaseToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.dropDataBaseToolStripMenuItem.Text = "Usuń bazę danych";
			this.dropDataBaseToolStripMenuItem.Click += new System.EventHandler(this.dropDataBaseToolStripMenuItem_Click);
			// 
			// editTableContentToolStripMenuItem
			// 
			this.editTableContentToolStripMenuItem.Name = "editTableContentToolStripMenuItem";
			this.editTableContentToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editTableContentToolStripMenuItem.Text = "EditTableContent";
			this.editTableContentToolStripMenuItem.Click += new System.EventHandler(this.editTableContentToolStripMenuItem_Click);
			// 
			// selectFROMtableToolStripMenuItem
			// 
			this.selectFROMtableToolStripMenuItem.Name = "selectFROMtableToolStripMenuItem";
			this.selectFROMtableToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.selectFROMtableToolStripMenuItem.Text = "SELECT * FROM ... LIMIT 100";
			this.selectFROMtableToolStripMenuItem.Click += new System.EventHandler(this.selectFROMtableToolStripMenuItem_Click);
			// 
			// tableTasksToolStripMenuItem
			// 
			this.tableTasksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.checkTableToolStripMenuItem,
				this.analyzeTableToolStripMenuItem,
				this.repairTableToolStripMenuItem,
				this.optimizeTableToolStripMenuItem,
				this.flushTableToolStripMenuItem});
			this.tableTasksToolStripMenuItem.Name = "tableTasksToolStripMenuItem";
			this.tableTasksToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.tableTasksToolStripMenuItem.Text = "TableTasks";
			// 
			// checkTableToolStripMenuItem
			// 
			this.checkTableToolStripMenuItem.Name = "checkTableToolStripMenuItem";
			this.checkTableToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.checkTableToolStripMenuItem.Text = "CheckTable";
			this.checkTableToolStripMenuItem.Click += new System.EventHandler(this.checkTableToolStripMenuItem_Click);
			// 
			// analyzeTableToolStripMenuItem
			// 
			this.analyzeTableToolStripMenuItem.Name = "analyzeTableToolStripMenuItem";
			this.analyzeTableToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.analyzeTableToolStripMenuItem.Text = "AnalyzeTable";
			this.analyzeTableToolStripMenuItem.Click += new System.EventHandler(this.analyzeTableToolStripMenuItem_Click);
			// 
			// repairTableToolStripMenuItem
			// 
			this.repairTableToolStripMenuItem.Name = "repairTableToolStripMenuItem";
			this.repairTableToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.repairTableToolStripMenuItem.Text = "RepairTable";
			this.repairTableToolStripMenuItem.Click += new System.EventHandler(this.repairTableToolStripMenuItem_Click);
			// 
			// optimizeTableToolStripMenuItem
			// 
			this.optimizeTableToolStripMenuItem.Name = "optimizeTableToolStripMenuItem";
			this.optimizeTableToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.optimizeTableToolStripMenuItem.Text = "Optimize Table";
			this.optimizeTableToolStripMenuItem.Click += new System.EventHandler(this.optimizeTableToolStripMenuItem_Click);
			// 
			// flushTableToolStripMenuItem
			// 
			this.flushTableToolStripMenuItem.Name = "flushTableToolStripMenuItem";
			this.flushTableToolStripMenuItem.Size = new System.Drawing.Size(155, 22);
			this.flushTableToolStripMenuItem.Text = "FlushTable";
			this.flushTableToolStripMenuItem.Click += new System.EventHandler(this.flushTableToolStripMenuItem_Click);
			// 
			// editTableToolStripMenuItem
			// 
			this.editTableToolStripMenuItem.Name = "editTableToolStripMenuItem";
			this.editTableToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editTableToolStripMenuItem.Text = "Edytuj tabelę";
			this.editTableToolStripMenuItem.Click += new System.EventHandler(this.editTableToolStripMenuItem_Click);
			// 
			// deleteServerToolStripMenuItem
			// 
			this.deleteServerToolStripMenuItem.Name = "deleteServerToolStripMenuItem";
			this.deleteServerToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.deleteServerToolStripMenuItem.Text = "Usuń serwer";
			this.deleteServerToolStripMenuItem.Click += new System.EventHandler(this.deleteServerToolStripMenuItem_Click);
			// 
			// dropTableToolStripMenuItem
			// 
			this.dropTableToolStripMenuItem.Name = "dropTableToolStripMenuItem";
			this.dropTableToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.dropTableToolStripMenuItem.Text = "Usuń tabelę";
			this.dropTableToolStripMenuItem.Click += new System.EventHandler(this.dropTableToolStripMenuItem_Click);
			// 
			// editFunctionToolStripMenuItem
			// 
			this.editFunctionToolStripMenuItem.Name = "editFunctionToolStripMenuItem";
			this.editFunctionToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editFunctionToolStripMenuItem.Text = "Edytuj funkcję...";
			this.editFunctionToolStripMenuItem.Click += new System.EventHandler(this.editFunctionToolStripMenuItem_Click);
			// 
			// newFunctionToolStripMenuItem
			// 
			this.newFunctionToolStripMenuItem.Name = "newFunctionToolStripMenuItem";
			this.newFunctionToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.newFunctionToolStripMenuItem.Text = "Dodaj nową funkcję...";
			this.newFunctionToolStripMenuItem.Click += new System.EventHandler(this.newFunctionToolStripMenuItem_Click);
			// 
			// deleteFunctionToolStripMenuItem
			// 
			this.deleteFunctionToolStripMenuItem.Name = "deleteFunctionToolStripMenuItem";
			this.deleteFunctionToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.deleteFunctionToolStripMenuItem.Text = "Usuń funkcję";
			this.deleteFunctionToolStripMenuItem.Click += new System.EventHandler(this.deleteFunctionToolStripMenuItem_Click);
			// 
			// editViewToolStripMenuItem
			// 
			this.editViewToolStripMenuItem.Name = "editViewToolStripMenuItem";
			this.editViewToolStripMenuItem.Size = new System.Drawing.Size(238, 22);
			this.editViewToolStripMenuItem.Text = "EditView";
			this.editViewToolStripMenuItem.Click += new System.EventHandler(this.editViewToolStripMenuItem_Click);
			// 
			// createViewToolStripMenuItem1
			// 
			this.createViewToolStripMenuItem1.Name = "createViewToolStripMenuItem1";
			this.createViewToolStripMenuItem1.Size = new System.Drawing.Size(238, 22);
			this.createViewToolStripMenuItem1.Text = "CreateView";
			this.createViewToolStripMenuItem1.Click += new System.EventHandler(this.createViewToolStripMenuItem1_Click);
			// 
			// imageListServers
			// 
			this.imageListServers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListServers.ImageStream")));
			this.imageListServers.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListServers.Images.SetKeyName(0, "server.bmp");
			this.imageListServers.Images.SetKeyName(1, "databases.bmp");
			this.imageListServers.Images.SetKeyName(2, "database.bmp");
			this.imageListServers.Images.SetKeyName(3, "table.bmp");
			this.imageListServers.Images.SetKeyName(4, "users.bmp");
			this.imageListServers.Images.SetKeyName(5, "connection.bmp");
			this.imageListServers.Images.SetKeyName(6, "tables.bmp");
			this.imageListServers.Images.SetKeyName(7, "function.bmp");
			this.imageListServers.Images.SetKeyName(8, "functions.bmp");
			this.imageListServers.Images.SetKeyName(9, "user.bmp");
			// 
			// toolStrip1
			// 
			this.toolStrip1.Location = new System.Drawing.Point(0, 24);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(754, 25);
			this.toolStrip1.TabIndex = 6;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.Visible = false;
			// 
			// panelMDI
			// 
			this.panelMDI.Controls.Add(this.treeViewServers);
			this.panelMDI.Controls.Add(this.pictureBoxPanelResizer);
			this.panelMDI.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelMDI.Location = new System.Drawing.Point(0, 24);
			this.panelMDI.Name = "panelMDI";
			this.panelMDI.Size = new System.Drawing.Size(300, 379);
			this.panelMDI.TabIndex = 7;
			// 
			// treeViewServers
			// 
			this.treeViewServers.ContextMenuStrip = this.contextMenuStripServers;
			this.treeViewServers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeViewServers.ImageIndex = 0;
			this.treeViewServers.ImageList = this.imageListServers;
			this.treeViewServers.Location = new System.Drawing.Point(0, 0);
			this.treeViewServers.Name = "treeViewServers";
			this.treeViewServers.SelectedImageIndex = 0;
			this.treeViewServers.Size = new System.Drawing.Size(296, 379);
			this.treeViewServers.TabIndex = 0;
			this.treeViewServers.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewServers_NodeMouseDoubleClick);
			this.treeViewServers.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewServers_BeforeExpand);
			this.treeViewServers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeViewServers_MouseUp);
			this.treeViewServers.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeViewServers_BeforeSelect);
			this.treeViewServers.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewServers_KeyDown);
			// 
			// pictureBoxPanelResizer
			// 
			this.pictureBoxPanelResizer.BackColor = System.Drawing.Color.Transparent;
			this.pictureBoxPanelResizer.Cursor = System.Windows.Forms.Cursors.SizeWE;
			this.pictureBoxPanelResizer.Dock = System.Windows.Forms.DockStyle.Right;
			this.pictureBoxPanelResizer.Location = new System.Drawing.Point(296, 0);
			this.pictureBoxPanelResizer.Name = "pictureBoxPanelResizer";
			this.pictureBoxPanelResizer.Size = new System.Drawing.Size(4, 379);
			this.pictureBoxPanelResizer.TabIndex = 0;
			this.pictureBoxPanelResizer.TabStop = false;
			this.pictureBoxPanelResizer.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPanelResizer_MouseMove);
			// 
			// restoreBackupOfDabataseToolStripMenuItem
			// 
			this.restoreBackupOfDabataseToolStripMenuItem.Name = "restoreBackupOfDabataseToolStripMenuItem";
			this.restoreBackupOfDabataseToolStripMenuItem.Size = new System.Drawing.Size(233, 22);
			this.restoreBackupOfDabataseToolStripMenuItem.Text = "Restore backup of dabatase...";
			this.restoreBackupOfDabataseToolStripMenuItem.Click += new System.EventHandler(this.restoreBackupOfDabataseToolStripMenuItem_Click);
			// 
			// MainMDIForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.ClientSize = new System.Drawing.Size(754, 425);
			this.Controls.Add(this.panelMDI);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.statusStripMainForm);
			this.Controls.Add(this.menuStripMainForm);
			this.DoubleBuffered = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStripMainForm;
			this.Name = "MainMDIForm";
			this.Text = "MySQL_Manager";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.menuStripMainForm.ResumeLayout(false);
			this.menuStripMainForm.PerformLayout();
			this.statusStripMainForm.ResumeLayout(false);
			this.statusStripMainForm.PerformLayout();
			this.contextMenuStripServers.ResumeLayout(false);
			this.panelMDI.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxPanelResizer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
