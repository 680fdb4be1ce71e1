namespace MySQL_Manager {
    
    
    public partial class EditTableContentForm {
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.StatusBar statusBarInfo;
        
        private System.Windows.Forms.SplitContainer splitContainer1;
        
        private System.Windows.Forms.DataGridView dgvEdit;
        
        private System.Windows.Forms.MenuStrip menuStrip1;
        
        private System.Windows.Forms.ToolStripMenuItem menuToolStripMenuItem;
        
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        
        private System.Windows.Forms.Button button2;
        
        private System.Windows.Forms.Button button1;
        
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        
        private System.Windows.Forms.Panel panel1;
        
        private System.Windows.Forms.Panel panel2;
        
        private System.Windows.Forms.ComboBox comboBoxOrder;
        
        private System.Windows.Forms.Label label1;
        
        private System.Windows.Forms.Panel panel3;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL1;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL1;
        
        private System.Windows.Forms.TextBox textBoxWHERE1;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED1;
        
        private System.Windows.Forms.TextBox textBoxWHERE8;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED8;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL8;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL8;
        
        private System.Windows.Forms.TextBox textBoxWHERE7;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED7;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL7;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL7;
        
        private System.Windows.Forms.TextBox textBoxWHERE6;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED6;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL6;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL6;
        
        private System.Windows.Forms.TextBox textBoxWHERE5;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED5;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL5;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL5;
        
        private System.Windows.Forms.TextBox textBoxWHERE4;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED4;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL4;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL4;
        
        private System.Windows.Forms.TextBox textBoxWHERE3;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED3;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL3;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL3;
        
        private System.Windows.Forms.TextBox textBoxWHERE2;
        
        private System.Windows.Forms.CheckBox checkBoxWHEREENABLED2;
        
        private System.Windows.Forms.ComboBox comboBoxWHERECOL2;
        
        private System.Windows.Forms.ComboBox comboBoxEQUAL2;
        
        private System.Windows.Forms.Button button3;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if ((disposing 
                        && (components != null))) {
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
            this.statusBarInfo = new System.Windows.Forms.StatusBar();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dgvEdit = new System.Windows.Forms.DataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.comboBoxOrder = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.comboBoxEQUAL1 = new System.Windows.Forms.ComboBox();
            this.comboBoxWHERECOL1 = new System.Windows.Forms.ComboBox();
            this.checkBoxWHEREENABLED1 = new System.Windows.Forms.CheckBox();
            this.textBoxWHERE1 = new System.Windows.Forms.TextBox();
            this.textBoxWHERE2 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED2 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL2 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL2 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE4 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED4 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL4 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL4 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE3 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED3 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL3 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL3 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE8 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED8 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL8 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL8 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE7 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED7 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL7 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL7 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE6 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED6 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL6 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL6 = new System.Windows.Forms.ComboBox();
            this.textBoxWHERE5 = new System.Windows.Forms.TextBox();
            this.checkBoxWHEREENABLED5 = new System.Windows.Forms.CheckBox();
            this.comboBoxWHERECOL5 = new System.Windows.Forms.ComboBox();
            this.comboBoxEQUAL5 = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBarInfo
            // 
            this.statusBarInfo.Location = new System.Drawing.Point(0, 460);
            this.statusBarInfo.Name = "statusBarInfo";
            this.statusBarInfo.Size = new System.Drawing.Size(692, 22);
            this.statusBarInfo.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dgvEdit);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.button3);
            this.splitContainer1.Panel2.Controls.Add(this.panel3);
            this.splitContainer1.Panel2.Controls.Add(this.panel2);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(692, 460);
            this.splitContainer1.SplitterDistance = 425;
            this.splitContainer1.TabIndex = 3;
            this.splitContainer1.TabStop = false;
            // 
            // dgvEdit
            // 
            this.dgvEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvEdit.Location = new System.Drawing.Point(0, 0);
            this.dgvEdit.Name = "dgvEdit";
            this.dgvEdit.Size = new System.Drawing.Size(692, 425);
            this.dgvEdit.TabIndex = 0;
            this.dgvEdit.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEdit_CellValueChanged);
            this.dgvEdit.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvEdit_UserDeletingRow);
            this.dgvEdit.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvEdit_CellBeginEdit);
            this.dgvEdit.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEdit_CellLeave);
            this.dgvEdit.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvEdit_UserAddedRow);
            this.dgvEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvEdit_KeyDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.menuToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(720, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.Visible = false;
            // 
            // menuToolStripMenuItem
            // 
            this.menuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.refreshToolStripMenuItem});
            this.menuToolStripMenuItem.Name = "menuToolStripMenuItem";
            this.menuToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.menuToolStripMenuItem.Text = "Menu";
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.comboBoxOrder);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(115, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(152, 27);
            this.panel2.TabIndex = 5;
            // 
            // comboBoxOrder
            // 
            this.comboBoxOrder.FormattingEnabled = true;
            this.comboBoxOrder.Location = new System.Drawing.Point(36, 2);
            this.comboBoxOrder.Name = "comboBoxOrder";
            this.comboBoxOrder.Size = new System.Drawing.Size(111, 21);
            this.comboBoxOrder.TabIndex = 1;
            this.comboBoxOrder.SelectedIndexChanged += new System.EventHandler(this.comboBoxOrder_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Order";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.numericUpDown1);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Location = new System.Drawing.Point(3, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(110, 27);
            this.panel1.TabIndex = 4;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(27, 3);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(54, 20);
            this.numericUpDown1.TabIndex = 3;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 20);
            this.button1.TabIndex = 1;
            this.button1.Text = "<";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Cursor = System.Windows.Forms.Cursors.Default;
            this.button2.Location = new System.Drawing.Point(81, 3);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 20);
            this.button2.TabIndex = 2;
            this.button2.Text = ">";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.textBoxWHERE8);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED8);
            this.panel3.Controls.Add(this.comboBoxWHERECOL8);
            this.panel3.Controls.Add(this.comboBoxEQUAL8);
            this.panel3.Controls.Add(this.textBoxWHERE7);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED7);
            this.panel3.Controls.Add(this.comboBoxWHERECOL7);
            this.panel3.Controls.Add(this.comboBoxEQUAL7);
            this.panel3.Controls.Add(this.textBoxWHERE6);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED6);
            this.panel3.Controls.Add(this.comboBoxWHERECOL6);
            this.panel3.Controls.Add(this.comboBoxEQUAL6);
            this.panel3.Controls.Add(this.textBoxWHERE5);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED5);
            this.panel3.Controls.Add(this.comboBoxWHERECOL5);
            this.panel3.Controls.Add(this.comboBoxEQUAL5);
            this.panel3.Controls.Add(this.textBoxWHERE4);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED4);
            this.panel3.Controls.Add(this.comboBoxWHERECOL4);
            this.panel3.Controls.Add(this.comboBoxEQUAL4);
            this.panel3.Controls.Add(this.textBoxWHERE3);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED3);
            this.panel3.Controls.Add(this.comboBoxWHERECOL3);
            this.panel3.Controls.Add(this.comboBoxEQUAL3);
            this.panel3.Controls.Add(this.textBoxWHERE2);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED2);
            this.panel3.Controls.Add(this.comboBoxWHERECOL2);
            this.panel3.Controls.Add(this.comboBoxEQUAL2);
            this.panel3.Controls.Add(this.textBoxWHERE1);
            this.panel3.Controls.Add(this.checkBoxWHEREENABLED1);
            this.panel3.Controls.Add(this.comboBoxWHERECOL1);
            this.panel3.Controls.Add(this.comboBoxEQUAL1);
            this.panel3.Location = new System.Drawing.Point(269, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(373, 27);
            this.panel3.TabIndex = 6;
            // 
            // comboBoxEQUAL1
            // 
            this.comboBoxEQUAL1.Enabled = false;
            this.comboBoxEQUAL1.FormattingEnabled = true;
            this.comboBoxEQUAL1.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL1.Location = new System.Drawing.Point(141, 2);
            this.comboBoxEQUAL1.Name = "comboBoxEQUAL1";
            this.comboBoxEQUAL1.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL1.TabIndex = 0;
            this.comboBoxEQUAL1.Text = "=";
            // 
            // comboBoxWHERECOL1
            // 
            this.comboBoxWHERECOL1.Enabled = false;
            this.comboBoxWHERECOL1.FormattingEnabled = true;
            this.comboBoxWHERECOL1.Location = new System.Drawing.Point(24, 2);
            this.comboBoxWHERECOL1.Name = "comboBoxWHERECOL1";
            this.comboBoxWHERECOL1.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL1.TabIndex = 2;
            // 
            // checkBoxWHEREENABLED1
            // 
            this.checkBoxWHEREENABLED1.AutoSize = true;
            this.checkBoxWHEREENABLED1.Location = new System.Drawing.Point(3, 6);
            this.checkBoxWHEREENABLED1.Name = "checkBoxWHEREENABLED1";
            this.checkBoxWHEREENABLED1.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED1.TabIndex = 3;
            this.checkBoxWHEREENABLED1.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED1.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED1_CheckedChanged);
            // 
            // textBoxWHERE1
            // 
            this.textBoxWHERE1.Enabled = false;
            this.textBoxWHERE1.Location = new System.Drawing.Point(206, 2);
            this.textBoxWHERE1.Name = "textBoxWHERE1";
            this.textBoxWHERE1.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE1.TabIndex = 4;
            // 
            // textBoxWHERE2
            // 
            this.textBoxWHERE2.Enabled = false;
            this.textBoxWHERE2.Location = new System.Drawing.Point(206, 25);
            this.textBoxWHERE2.Name = "textBoxWHERE2";
            this.textBoxWHERE2.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE2.TabIndex = 8;
            // 
            // checkBoxWHEREENABLED2
            // 
            this.checkBoxWHEREENABLED2.AutoSize = true;
            this.checkBoxWHEREENABLED2.Location = new System.Drawing.Point(3, 29);
            this.checkBoxWHEREENABLED2.Name = "checkBoxWHEREENABLED2";
            this.checkBoxWHEREENABLED2.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED2.TabIndex = 7;
            this.checkBoxWHEREENABLED2.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED2.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED2_CheckedChanged);
            // 
            // comboBoxWHERECOL2
            // 
            this.comboBoxWHERECOL2.Enabled = false;
            this.comboBoxWHERECOL2.FormattingEnabled = true;
            this.comboBoxWHERECOL2.Location = new System.Drawing.Point(24, 25);
            this.comboBoxWHERECOL2.Name = "comboBoxWHERECOL2";
            this.comboBoxWHERECOL2.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL2.TabIndex = 6;
            // 
            // comboBoxEQUAL2
            // 
            this.comboBoxEQUAL2.Enabled = false;
            this.comboBoxEQUAL2.FormattingEnabled = true;
            this.comboBoxEQUAL2.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL2.Location = new System.Drawing.Point(141, 25);
            this.comboBoxEQUAL2.Name = "comboBoxEQUAL2";
            this.comboBoxEQUAL2.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL2.TabIndex = 5;
            this.comboBoxEQUAL2.Text = "=";
            // 
            // textBoxWHERE4
            // 
            this.textBoxWHERE4.Enabled = false;
            this.textBoxWHERE4.Location = new System.Drawing.Point(206, 71);
            this.textBoxWHERE4.Name = "textBoxWHERE4";
            this.textBoxWHERE4.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE4.TabIndex = 16;
            // 
            // checkBoxWHEREENABLED4
            // 
            this.checkBoxWHEREENABLED4.AutoSize = true;
            this.checkBoxWHEREENABLED4.Location = new System.Drawing.Point(3, 75);
            this.checkBoxWHEREENABLED4.Name = "checkBoxWHEREENABLED4";
            this.checkBoxWHEREENABLED4.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED4.TabIndex = 15;
            this.checkBoxWHEREENABLED4.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED4.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED4_CheckedChanged);
            // 
            // comboBoxWHERECOL4
            // 
            this.comboBoxWHERECOL4.Enabled = false;
            this.comboBoxWHERECOL4.FormattingEnabled = true;
            this.comboBoxWHERECOL4.Location = new System.Drawing.Point(24, 71);
            this.comboBoxWHERECOL4.Name = "comboBoxWHERECOL4";
            this.comboBoxWHERECOL4.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL4.TabIndex = 14;
            // 
            // comboBoxEQUAL4
            // 
            this.comboBoxEQUAL4.Enabled = false;
            this.comboBoxEQUAL4.FormattingEnabled = true;
            this.comboBoxEQUAL4.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL4.Location = new System.Drawing.Point(141, 71);
            this.comboBoxEQUAL4.Name = "comboBoxEQUAL4";
            this.comboBoxEQUAL4.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL4.TabIndex = 13;
            this.comboBoxEQUAL4.Text = "=";
            // 
            // textBoxWHERE3
            // 
            this.textBoxWHERE3.Enabled = false;
            this.textBoxWHERE3.Location = new System.Drawing.Point(206, 48);
            this.textBoxWHERE3.Name = "textBoxWHERE3";
            this.textBoxWHERE3.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE3.TabIndex = 12;
            // 
            // checkBoxWHEREENABLED3
            // 
            this.checkBoxWHEREENABLED3.AutoSize = true;
            this.checkBoxWHEREENABLED3.Location = new System.Drawing.Point(3, 52);
            this.checkBoxWHEREENABLED3.Name = "checkBoxWHEREENABLED3";
            this.checkBoxWHEREENABLED3.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED3.TabIndex = 11;
            this.checkBoxWHEREENABLED3.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED3.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED3_CheckedChanged);
            // 
            // comboBoxWHERECOL3
            // 
            this.comboBoxWHERECOL3.Enabled = false;
            this.comboBoxWHERECOL3.FormattingEnabled = true;
            this.comboBoxWHERECOL3.Location = new System.Drawing.Point(24, 48);
            this.comboBoxWHERECOL3.Name = "comboBoxWHERECOL3";
            this.comboBoxWHERECOL3.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL3.TabIndex = 10;
            // 
            // comboBoxEQUAL3
            // 
            this.comboBoxEQUAL3.Enabled = false;
            this.comboBoxEQUAL3.FormattingEnabled = true;
            this.comboBoxEQUAL3.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL3.Location = new System.Drawing.Point(141, 48);
            this.comboBoxEQUAL3.Name = "comboBoxEQUAL3";
            this.comboBoxEQUAL3.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL3.TabIndex = 9;
            this.comboBoxEQUAL3.Text = "=";
            // 
            // textBoxWHERE8
            // 
            this.textBoxWHERE8.Enabled = false;
            this.textBoxWHERE8.Location = new System.Drawing.Point(206, 163);
            this.textBoxWHERE8.Name = "textBoxWHERE8";
            this.textBoxWHERE8.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE8.TabIndex = 32;
            // 
            // checkBoxWHEREENABLED8
            // 
            this.checkBoxWHEREENABLED8.AutoSize = true;
            this.checkBoxWHEREENABLED8.Location = new System.Drawing.Point(3, 167);
            this.checkBoxWHEREENABLED8.Name = "checkBoxWHEREENABLED8";
            this.checkBoxWHEREENABLED8.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED8.TabIndex = 31;
            this.checkBoxWHEREENABLED8.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED8.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED8_CheckedChanged);
            // 
            // comboBoxWHERECOL8
            // 
            this.comboBoxWHERECOL8.Enabled = false;
            this.comboBoxWHERECOL8.FormattingEnabled = true;
            this.comboBoxWHERECOL8.Location = new System.Drawing.Point(24, 163);
            this.comboBoxWHERECOL8.Name = "comboBoxWHERECOL8";
            this.comboBoxWHERECOL8.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL8.TabIndex = 30;
            // 
            // comboBoxEQUAL8
            // 
            this.comboBoxEQUAL8.Enabled = false;
            this.comboBoxEQUAL8.FormattingEnabled = true;
            this.comboBoxEQUAL8.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL8.Location = new System.Drawing.Point(141, 163);
            this.comboBoxEQUAL8.Name = "comboBoxEQUAL8";
            this.comboBoxEQUAL8.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL8.TabIndex = 29;
            this.comboBoxEQUAL8.Text = "=";
            // 
            // textBoxWHERE7
            // 
            this.textBoxWHERE7.Enabled = false;
            this.textBoxWHERE7.Location = new System.Drawing.Point(206, 140);
            this.textBoxWHERE7.Name = "textBoxWHERE7";
            this.textBoxWHERE7.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE7.TabIndex = 28;
            // 
            // checkBoxWHEREENABLED7
            // 
            this.checkBoxWHEREENABLED7.AutoSize = true;
            this.checkBoxWHEREENABLED7.Location = new System.Drawing.Point(3, 144);
            this.checkBoxWHEREENABLED7.Name = "checkBoxWHEREENABLED7";
            this.checkBoxWHEREENABLED7.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED7.TabIndex = 27;
            this.checkBoxWHEREENABLED7.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED7.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED7_CheckedChanged);
            // 
            // comboBoxWHERECOL7
            // 
            this.comboBoxWHERECOL7.Enabled = false;
            this.comboBoxWHERECOL7.FormattingEnabled = true;
            this.comboBoxWHERECOL7.Location = new System.Drawing.Point(24, 140);
            this.comboBoxWHERECOL7.Name = "comboBoxWHERECOL7";
            this.comboBoxWHERECOL7.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL7.TabIndex = 26;
            // 
            // comboBoxEQUAL7
            // 
            this.comboBoxEQUAL7.Enabled = false;
            this.comboBoxEQUAL7.FormattingEnabled = true;
            this.comboBoxEQUAL7.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL7.Location = new System.Drawing.Point(141, 140);
            this.comboBoxEQUAL7.Name = "comboBoxEQUAL7";
            this.comboBoxEQUAL7.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL7.TabIndex = 25;
            this.comboBoxEQUAL7.Text = "=";
            // 
            // textBoxWHERE6
            // 
            this.textBoxWHERE6.Enabled = false;
            this.textBoxWHERE6.Location = new System.Drawing.Point(206, 117);
            this.textBoxWHERE6.Name = "textBoxWHERE6";
            this.textBoxWHERE6.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE6.TabIndex = 24;
            // 
            // checkBoxWHEREENABLED6
            // 
            this.checkBoxWHEREENABLED6.AutoSize = true;
            this.checkBoxWHEREENABLED6.Location = new System.Drawing.Point(3, 121);
            this.checkBoxWHEREENABLED6.Name = "checkBoxWHEREENABLED6";
            this.checkBoxWHEREENABLED6.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED6.TabIndex = 23;
            this.checkBoxWHEREENABLED6.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED6.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED6_CheckedChanged);
            // 
            // comboBoxWHERECOL6
            // 
            this.comboBoxWHERECOL6.Enabled = false;
            this.comboBoxWHERECOL6.FormattingEnabled = true;
            this.comboBoxWHERECOL6.Location = new System.Drawing.Point(24, 117);
            this.comboBoxWHERECOL6.Name = "comboBoxWHERECOL6";
            this.comboBoxWHERECOL6.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL6.TabIndex = 22;
            // 
            // comboBoxEQUAL6
            // 
            this.comboBoxEQUAL6.Enabled = false;
            this.comboBoxEQUAL6.FormattingEnabled = true;
            this.comboBoxEQUAL6.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL6.Location = new System.Drawing.Point(141, 117);
            this.comboBoxEQUAL6.Name = "comboBoxEQUAL6";
            this.comboBoxEQUAL6.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL6.TabIndex = 21;
            this.comboBoxEQUAL6.Text = "=";
            // 
            // textBoxWHERE5
            // 
            this.textBoxWHERE5.Enabled = false;
            this.textBoxWHERE5.Location = new System.Drawing.Point(206, 94);
            this.textBoxWHERE5.Name = "textBoxWHERE5";
            this.textBoxWHERE5.Size = new System.Drawing.Size(147, 20);
            this.textBoxWHERE5.TabIndex = 20;
            // 
            // checkBoxWHEREENABLED5
            // 
            this.checkBoxWHEREENABLED5.AutoSize = true;
            this.checkBoxWHEREENABLED5.Location = new System.Drawing.Point(3, 98);
            this.checkBoxWHEREENABLED5.Name = "checkBoxWHEREENABLED5";
            this.checkBoxWHEREENABLED5.Size = new System.Drawing.Size(15, 14);
            this.checkBoxWHEREENABLED5.TabIndex = 19;
            this.checkBoxWHEREENABLED5.UseVisualStyleBackColor = true;
            this.checkBoxWHEREENABLED5.CheckedChanged += new System.EventHandler(this.checkBoxWHEREENABLED5_CheckedChanged);
            // 
            // comboBoxWHERECOL5
            // 
            this.comboBoxWHERECOL5.Enabled = false;
            this.comboBoxWHERECOL5.FormattingEnabled = true;
            this.comboBoxWHERECOL5.Location = new System.Drawing.Point(24, 94);
            this.comboBoxWHERECOL5.Name = "comboBoxWHERECOL5";
            this.comboBoxWHERECOL5.Size = new System.Drawing.Size(111, 21);
            this.comboBoxWHERECOL5.TabIndex = 18;
            // 
            // comboBoxEQUAL5
            // 
            this.comboBoxEQUAL5.Enabled = false;
            this.comboBoxEQUAL5.FormattingEnabled = true;
            this.comboBoxEQUAL5.Items.AddRange(new object[] {
                        "=",
                        "!=",
                        ">",
                        "<",
                        "LIKE",
                        "IS",
                        "IS NOT"});
            this.comboBoxEQUAL5.Location = new System.Drawing.Point(141, 94);
            this.comboBoxEQUAL5.Name = "comboBoxEQUAL5";
            this.comboBoxEQUAL5.Size = new System.Drawing.Size(59, 21);
            this.comboBoxEQUAL5.TabIndex = 17;
            this.comboBoxEQUAL5.Text = "=";
            // 
            // button3
            // 
            this.button3.FlatAppearance.BorderSize = 0;
            this.button3.Location = new System.Drawing.Point(644, 0);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(27, 27);
            this.button3.TabIndex = 7;
            this.button3.Text = "F5";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // EditTableContentForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 482);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusBarInfo);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(700, 200);
            this.Name = "EditTableContentForm";
            this.Text = "EditTableContentForm";
            this.Load += new System.EventHandler(this.EditTableContentForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvEdit)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
