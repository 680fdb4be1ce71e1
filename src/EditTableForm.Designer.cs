namespace MySQL_Manager {
	partial class EditTableForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditTableForm));
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.buttonAddNewColumn = new System.Windows.Forms.Button();
			this.buttonSaveCollate = new System.Windows.Forms.Button();
			this.buttonSaveEngine = new System.Windows.Forms.Button();
			this.textBoxCREATE_TIME = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonSaveComment = new System.Windows.Forms.Button();
			this.buttonSaveName = new System.Windows.Forms.Button();
			this.comboBoxCollate = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxEngine = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.textBoxTableComment = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxTableName = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.dataGridViewTable = new System.Windows.Forms.DataGridView();
			this.ColumnField = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnNull = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnKey = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnDefault = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.ColumnExtra = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.ColumnCollate = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.ColumnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.contextMenuStripAddNewColumn = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addNewColumnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.usuńKolumnęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTable)).BeginInit();
			this.contextMenuStripAddNewColumn.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.textBoxStatus);
			this.splitContainer1.Panel1.Controls.Add(this.buttonAddNewColumn);
			this.splitContainer1.Panel1.Controls.Add(this.buttonSaveCollate);
			this.splitContainer1.Panel1.Controls.Add(this.buttonSaveEngine);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxCREATE_TIME);
			this.splitContainer1.Panel1.Controls.Add(this.label5);
			this.splitContainer1.Panel1.Controls.Add(this.buttonSaveComment);
			this.splitContainer1.Panel1.Controls.Add(this.buttonSaveName);
			this.splitContainer1.Panel1.Controls.Add(this.comboBoxCollate);
			this.splitContainer1.Panel1.Controls.Add(this.label4);
			this.splitContainer1.Panel1.Controls.Add(this.comboBoxEngine);
			this.splitContainer1.Panel1.Controls.Add(this.label3);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxTableComment);
			this.splitContainer1.Panel1.Controls.Add(this.label2);
			this.splitContainer1.Panel1.Controls.Add(this.textBoxTableName);
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.dataGridViewTable);
			this.splitContainer1.Size = new System.Drawing.Size(614, 368);
			this.splitContainer1.SplitterDistance = 110;
			this.splitContainer1.TabIndex = 0;
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.Location = new System.Drawing.Point(15, 85);
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.ReadOnly = true;
			this.textBoxStatus.Size = new System.Drawing.Size(587, 20);
			this.textBoxStatus.TabIndex = 22;
			// 
			// buttonAddNewColumn
			// 
			this.buttonAddNewColumn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonAddNewColumn.Location = new System.Drawing.Point(452, 32);
			this.buttonAddNewColumn.Name = "buttonAddNewColumn";
			this.buttonAddNewColumn.Size = new System.Drawing.Size(150, 23);
			this.buttonAddNewColumn.TabIndex = 21;
			this.buttonAddNewColumn.Text = "Dodaj nową kolumnę";
			this.buttonAddNewColumn.UseVisualStyleBackColor = true;
			this.buttonAddNewColumn.Click += new System.EventHandler(this.buttonAddNewColumn_Click);
			// 
			// buttonSaveCollate
			// 
			this.buttonSaveCollate.Location = new System.Drawing.Point(371, 56);
			this.buttonSaveCollate.Name = "buttonSaveCollate";
			this.buttonSaveCollate.Size = new System.Drawing.Size(46, 23);
			this.buttonSaveCollate.TabIndex = 18;
			this.buttonSaveCollate.Text = "Zapisz";
			this.buttonSaveCollate.UseVisualStyleBackColor = true;
			this.buttonSaveCollate.Click += new System.EventHandler(this.buttonSaveCollate_Click);
			// 
			// buttonSaveEngine
			// 
			this.buttonSaveEngine.Location = new System.Drawing.Point(145, 56);
			this.buttonSaveEngine.Name = "buttonSaveEngine";
			this.buttonSaveEngine.Size = new System.Drawing.Size(46, 23);
			this.buttonSaveEngine.TabIndex = 17;
			this.buttonSaveEngine.Text = "Zapisz";
			this.buttonSaveEngine.UseVisualStyleBackColor = true;
			this.buttonSaveEngine.Click += new System.EventHandler(this.buttonSaveEngine_Click);
			// 
			// textBoxCREATE_TIME
			// 
			this.textBoxCREATE_TIME.Location = new System.Drawing.Point(452, 6);
			this.textBoxCREATE_TIME.Name = "textBoxCREATE_TIME";
			this.textBoxCREATE_TIME.ReadOnly = true;
			this.textBoxCREATE_TIME.Size = new System.Drawing.Size(150, 20);
			this.textBoxCREATE_TIME.TabIndex = 16;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(388, 9);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 15;
			this.label5.Text = "Utworzono";
			// 
			// buttonSaveComment
			// 
			this.buttonSaveComment.Location = new System.Drawing.Point(222, 30);
			this.buttonSaveComment.Name = "buttonSaveComment";
			this.buttonSaveComment.Size = new System.Drawing.Size(46, 23);
			this.buttonSaveComment.TabIndex = 14;
			this.buttonSaveComment.Text = "Zapisz";
			this.buttonSaveComment.UseVisualStyleBackColor = true;
			this.buttonSaveComment.Click += new System.EventHandler(this.buttonSaveComment_Click);
			// 
			// buttonSaveName
			// 
			this.buttonSaveName.Location = new System.Drawing.Point(222, 4);
			this.buttonSaveName.Name = "buttonSaveName";
			this.buttonSaveName.Size = new System.Drawing.Size(46, 23);
			this.buttonSaveName.TabIndex = 13;
			this.buttonSaveName.Text = "Zapisz";
			this.buttonSaveName.UseVisualStyleBackColor = true;
			this.buttonSaveName.Click += new System.EventHandler(this.buttonSaveName_Click);
			// 
			// comboBoxCollate
			// 
			this.comboBoxCollate.FormattingEnabled = true;
			this.comboBoxCollate.Location = new System.Drawing.Point(244, 58);
			this.comboBoxCollate.Name = "comboBoxCollate";
			this.comboBoxCollate.Size = new System.Drawing.Size(121, 21);
			this.comboBoxCollate.TabIndex = 9;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(199, 62);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 13);
			this.label4.TabIndex = 11;
			this.label4.Text = "Napisy";
			// 
			// comboBoxEngine
			// 
			this.comboBoxEngine.FormattingEnabled = true;
			this.comboBoxEngine.Location = new System.Drawing.Point(50, 58);
			this.comboBoxEngine.Name = "comboBoxEngine";
			this.comboBoxEngine.Size = new System.Drawing.Size(89, 21);
			this.comboBoxEngine.TabIndex = 8;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 61);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Silnik";
			// 
			// textBoxTableComment
			// 
			this.textBoxTableComment.Location = new System.Drawing.Point(75, 32);
			this.textBoxTableComment.Name = "textBoxTableComment";
			this.textBoxTableComment.Size = new System.Drawing.Size(141, 20);
			this.textBoxTableComment.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 13);
			this.label2.TabIndex = 7;
			this.label2.Text = "Komentarz";
			// 
			// textBoxTableName
			// 
			this.textBoxTableName.Location = new System.Drawing.Point(58, 6);
			this.textBoxTableName.Name = "textBoxTableName";
			this.textBoxTableName.Size = new System.Drawing.Size(158, 20);
			this.textBoxTableName.TabIndex = 5;
			this.textBoxTableName.TextChanged += new System.EventHandler(this.textBoxTableName_TextChanged);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Nazwa";
			// 
			// dataGridViewTable
			// 
			this.dataGridViewTable.AllowUserToAddRows = false;
			this.dataGridViewTable.AllowUserToDeleteRows = false;
			this.dataGridViewTable.AllowUserToResizeRows = false;
			this.dataGridViewTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.dataGridViewTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnField,
            this.ColumnType,
            this.ColumnLength,
            this.ColumnNull,
            this.ColumnKey,
            this.ColumnDefault,
            this.ColumnExtra,
            this.ColumnCollate,
            this.ColumnComment});
			this.dataGridViewTable.ContextMenuStrip = this.contextMenuStripAddNewColumn;
			this.dataGridViewTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridViewTable.Location = new System.Drawing.Point(0, 0);
			this.dataGridViewTable.MultiSelect = false;
			this.dataGridViewTable.Name = "dataGridViewTable";
			this.dataGridViewTable.RowHeadersVisible = false;
			this.dataGridViewTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dataGridViewTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dataGridViewTable.Size = new System.Drawing.Size(614, 254);
			this.dataGridViewTable.TabIndex = 6;
			this.dataGridViewTable.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTable_CellValueChanged);
			this.dataGridViewTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTable_CellClick);
			this.dataGridViewTable.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTable_CellContentClick);
			// 
			// ColumnField
			// 
			this.ColumnField.HeaderText = "Nazwa pola";
			this.ColumnField.Name = "ColumnField";
			this.ColumnField.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// ColumnType
			// 
			this.ColumnType.HeaderText = "Typ danych";
			this.ColumnType.Items.AddRange(new object[] {
            "TINYINT",
            "SMALLINT",
            "MEDIUMINT",
            "INT",
            "BIGINT",
            "FLOAT",
            "DOUBLE",
            "DOUBLE PRECISION",
            "REAL",
            "DECIMAL",
            "NUMERIC",
            "DATE",
            "DATETIME",
            "TIMESTAMP",
            "TIME",
            "YEAR",
            "CHAR",
            "VARCHAR",
            "TINYBLOB",
            "TINYTEXT",
            "BLOB",
            "TEXT",
            "MEDIUMBLOB",
            "MEDIUMTEXT",
            "LONGBLOB",
            "LONGTEXT",
            "ENUM",
            "SET"});
			this.ColumnType.Name = "ColumnType";
			this.ColumnType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// ColumnLength
			// 
			this.ColumnLength.HeaderText = "Długość";
			this.ColumnLength.Name = "ColumnLength";
			this.ColumnLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnLength.Width = 50;
			// 
			// ColumnNull
			// 
			this.ColumnNull.HeaderText = "Null";
			this.ColumnNull.Name = "ColumnNull";
			this.ColumnNull.Width = 30;
			// 
			// ColumnKey
			// 
			this.ColumnKey.HeaderText = "Klucz";
			this.ColumnKey.Items.AddRange(new object[] {
            "<brak>",
            "PRI",
            "UNI",
            "IND"});
			this.ColumnKey.Name = "ColumnKey";
			this.ColumnKey.Width = 62;
			// 
			// ColumnDefault
			// 
			this.ColumnDefault.HeaderText = "Domyślnie";
			this.ColumnDefault.Name = "ColumnDefault";
			this.ColumnDefault.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnDefault.Width = 60;
			// 
			// ColumnExtra
			// 
			this.ColumnExtra.HeaderText = "AI";
			this.ColumnExtra.Name = "ColumnExtra";
			this.ColumnExtra.Width = 30;
			// 
			// ColumnCollate
			// 
			this.ColumnCollate.HeaderText = "Napisy";
			this.ColumnCollate.Name = "ColumnCollate";
			this.ColumnCollate.Width = 80;
			// 
			// ColumnComment
			// 
			this.ColumnComment.HeaderText = "Komentarz";
			this.ColumnComment.Name = "ColumnComment";
			this.ColumnComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.ColumnComment.Width = 95;
			// 
			// contextMenuStripAddNewColumn
			// 
			this.contextMenuStripAddNewColumn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewColumnToolStripMenuItem,
            this.usuńKolumnęToolStripMenuItem});
			this.contextMenuStripAddNewColumn.Name = "contextMenuStripAddNewColumn";
			this.contextMenuStripAddNewColumn.Size = new System.Drawing.Size(197, 48);
			// 
			// addNewColumnToolStripMenuItem
			// 
			this.addNewColumnToolStripMenuItem.Name = "addNewColumnToolStripMenuItem";
			this.addNewColumnToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.addNewColumnToolStripMenuItem.Text = "Dodaj nową kolumnę...";
			this.addNewColumnToolStripMenuItem.Click += new System.EventHandler(this.addNewColumnToolStripMenuItem_Click);
			// 
			// usuńKolumnęToolStripMenuItem
			// 
			this.usuńKolumnęToolStripMenuItem.Name = "usuńKolumnęToolStripMenuItem";
			this.usuńKolumnęToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
			this.usuńKolumnęToolStripMenuItem.Text = "Usuń kolumnę";
			this.usuńKolumnęToolStripMenuItem.Click += new System.EventHandler(this.usuńKolumnęToolStripMenuItem_Click);
			// 
			// EditTableForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(614, 368);
			this.Controls.Add(this.splitContainer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(622, 402);
			this.Name = "EditTableForm";
			this.Text = "Edycja tabeli";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewTable)).EndInit();
			this.contextMenuStripAddNewColumn.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.DataGridView dataGridViewTable;
        private System.Windows.Forms.TextBox textBoxTableComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxTableName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxCollate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxEngine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSaveName;
        private System.Windows.Forms.Button buttonSaveComment;
        private System.Windows.Forms.TextBox textBoxCREATE_TIME;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button buttonSaveCollate;
        private System.Windows.Forms.Button buttonSaveEngine;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnField;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLength;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnNull;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDefault;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnExtra;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCollate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComment;
        private System.Windows.Forms.Button buttonAddNewColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAddNewColumn;
        private System.Windows.Forms.ToolStripMenuItem addNewColumnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem usuńKolumnęToolStripMenuItem;
        private System.Windows.Forms.TextBox textBoxStatus;
	}
}
