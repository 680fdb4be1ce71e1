namespace MySQL_Manager
{
    partial class CreateTableForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateTableForm));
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
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.comboBoxCollate = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxEngine = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxTableComment = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxTableName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.buttonCreateTableSQL = new System.Windows.Forms.Button();
            this.richTextBoxSQL = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTable)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewTable
            // 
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
            this.dataGridViewTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTable.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTable.MultiSelect = false;
            this.dataGridViewTable.Name = "dataGridViewTable";
            this.dataGridViewTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewTable.Size = new System.Drawing.Size(601, 247);
            this.dataGridViewTable.TabIndex = 5;
            this.dataGridViewTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewTable_RowsAdded);
            this.dataGridViewTable.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTable_CellClick);
            this.dataGridViewTable.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridViewTable_DefaultValuesNeeded);
            this.dataGridViewTable.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridViewTable_KeyDown);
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
            "PRI",
            "UNI",
            "IND"});
            this.ColumnKey.Name = "ColumnKey";
            this.ColumnKey.Width = 50;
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
            this.ColumnComment.Width = 60;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.buttonCreate);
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
            this.splitContainer1.Size = new System.Drawing.Size(601, 301);
            this.splitContainer1.TabIndex = 1;
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(478, 1);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(123, 23);
            this.buttonCreate.TabIndex = 9;
            this.buttonCreate.Text = "Utwórz tabelę";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // comboBoxCollate
            // 
            this.comboBoxCollate.FormattingEnabled = true;
            this.comboBoxCollate.Location = new System.Drawing.Point(400, 26);
            this.comboBoxCollate.Name = "comboBoxCollate";
            this.comboBoxCollate.Size = new System.Drawing.Size(121, 21);
            this.comboBoxCollate.TabIndex = 4;
            this.comboBoxCollate.SelectedIndexChanged += new System.EventHandler(this.comboBoxCollate_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(355, 30);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(39, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Napisy";
            // 
            // comboBoxEngine
            // 
            this.comboBoxEngine.FormattingEnabled = true;
            this.comboBoxEngine.Location = new System.Drawing.Point(260, 26);
            this.comboBoxEngine.Name = "comboBoxEngine";
            this.comboBoxEngine.Size = new System.Drawing.Size(89, 21);
            this.comboBoxEngine.TabIndex = 3;
            this.comboBoxEngine.SelectedIndexChanged += new System.EventHandler(this.comboBoxEngine_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(222, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(32, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Silnik";
            // 
            // textBoxTableComment
            // 
            this.textBoxTableComment.Location = new System.Drawing.Point(75, 27);
            this.textBoxTableComment.Name = "textBoxTableComment";
            this.textBoxTableComment.Size = new System.Drawing.Size(141, 20);
            this.textBoxTableComment.TabIndex = 2;
            this.textBoxTableComment.TextChanged += new System.EventHandler(this.textBoxTableComment_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Komentarz";
            // 
            // textBoxTableName
            // 
            this.textBoxTableName.Location = new System.Drawing.Point(58, 1);
            this.textBoxTableName.Name = "textBoxTableName";
            this.textBoxTableName.Size = new System.Drawing.Size(158, 20);
            this.textBoxTableName.TabIndex = 1;
            this.textBoxTableName.TextChanged += new System.EventHandler(this.textBoxTableName_TextChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(615, 333);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(607, 307);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Projektant";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.splitContainer2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(607, 307);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "SQL Edytor";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.textBoxResult);
            this.splitContainer2.Panel1.Controls.Add(this.buttonCreateTableSQL);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.richTextBoxSQL);
            this.splitContainer2.Size = new System.Drawing.Size(601, 301);
            this.splitContainer2.SplitterDistance = 25;
            this.splitContainer2.TabIndex = 0;
            // 
            // textBoxResult
            // 
            this.textBoxResult.Location = new System.Drawing.Point(5, 2);
            this.textBoxResult.Name = "textBoxResult";
            this.textBoxResult.ReadOnly = true;
            this.textBoxResult.Size = new System.Drawing.Size(457, 20);
            this.textBoxResult.TabIndex = 5;
            // 
            // buttonCreateTableSQL
            // 
            this.buttonCreateTableSQL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreateTableSQL.Location = new System.Drawing.Point(468, 0);
            this.buttonCreateTableSQL.Name = "buttonCreateTableSQL";
            this.buttonCreateTableSQL.Size = new System.Drawing.Size(133, 23);
            this.buttonCreateTableSQL.TabIndex = 3;
            this.buttonCreateTableSQL.Text = "Utwórz tabelę";
            this.buttonCreateTableSQL.UseVisualStyleBackColor = true;
            this.buttonCreateTableSQL.Click += new System.EventHandler(this.buttonCreateTableSQL_Click);
            // 
            // richTextBoxSQL
            // 
            this.richTextBoxSQL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBoxSQL.DetectUrls = false;
            this.richTextBoxSQL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxSQL.Font = new System.Drawing.Font("Courier New", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.richTextBoxSQL.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxSQL.Name = "richTextBoxSQL";
            this.richTextBoxSQL.Size = new System.Drawing.Size(601, 272);
            this.richTextBoxSQL.TabIndex = 0;
            this.richTextBoxSQL.Text = "";
            this.richTextBoxSQL.WordWrap = false;
            // 
            // CreateTableForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 333);
            this.Controls.Add(this.tabControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(623, 367);
            this.Name = "CreateTableForm";
            this.Text = "Tworzenie nowej tabeli";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTable)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewTable;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBoxTableName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button buttonCreateTableSQL;
        private System.Windows.Forms.RichTextBox richTextBoxSQL;
        private System.Windows.Forms.ComboBox comboBoxEngine;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxTableComment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxCollate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnField;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnLength;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnNull;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnKey;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnDefault;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnExtra;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnCollate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnComment;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.TextBox textBoxResult;
    }
}
