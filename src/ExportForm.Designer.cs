namespace MySQL_Manager
{
    partial class ExportForm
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.labelStep4 = new System.Windows.Forms.Label();
            this.labelStep3 = new System.Windows.Forms.Label();
            this.labelStep2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelStep1 = new System.Windows.Forms.Label();
            this.panelSTEP3 = new System.Windows.Forms.Panel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.listViewLog = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.labelAll = new System.Windows.Forms.Label();
            this.labelExported = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.labelProgress = new System.Windows.Forms.Label();
            this.progressBarExport = new System.Windows.Forms.ProgressBar();
            this.buttonDOexport = new System.Windows.Forms.Button();
            this.buttonPREV4 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.panelSTEP1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox2TABLE = new System.Windows.Forms.ComboBox();
            this.comboBox2DB = new System.Windows.Forms.ComboBox();
            this.comboBox2SERVER = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonNEXT2 = new System.Windows.Forms.Button();
            this.panelSTEP2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButtonSQL = new System.Windows.Forms.RadioButton();
            this.radioButtonHTML = new System.Windows.Forms.RadioButton();
            this.radioButtonCSV = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxFile = new System.Windows.Forms.TextBox();
            this.buttonPREV3 = new System.Windows.Forms.Button();
            this.buttonNEXT3 = new System.Windows.Forms.Button();
            this.saveFileDialogCSV = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogHTML = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialogSQL = new System.Windows.Forms.SaveFileDialog();
            this.backgroundWorkerExportSQL = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportCSV = new System.ComponentModel.BackgroundWorker();
            this.backgroundWorkerExportHTML = new System.ComponentModel.BackgroundWorker();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panelSTEP3.SuspendLayout();
            this.panelSTEP1.SuspendLayout();
            this.panelSTEP2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(192, 192, 255);
            this.splitContainer1.Panel1.Controls.Add(this.pictureBox1);
            this.splitContainer1.Panel1.Controls.Add(this.labelStep4);
            this.splitContainer1.Panel1.Controls.Add(this.labelStep3);
            this.splitContainer1.Panel1.Controls.Add(this.labelStep2);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel1.Controls.Add(this.labelStep1);
            this.splitContainer1.Panel2.Controls.Add(this.panelSTEP3);
            this.splitContainer1.Panel2.Controls.Add(this.panelSTEP1);
            this.splitContainer1.Panel2.Controls.Add(this.panelSTEP2);
            this.splitContainer1.Size = new System.Drawing.Size(630, 395);
            this.splitContainer1.SplitterDistance = 175;
            this.splitContainer1.TabIndex = 100;
            this.splitContainer1.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MySQL_Manager.Properties.Resources.sqlexport;
            this.pictureBox1.Location = new System.Drawing.Point(39, 54);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(96, 36);
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // labelStep4
            // 
            this.labelStep4.AutoSize = true;
            this.labelStep4.Location = new System.Drawing.Point(3, 183);
            this.labelStep4.Name = "labelStep4";
            this.labelStep4.Size = new System.Drawing.Size(35, 13);
            this.labelStep4.TabIndex = 3;
            this.labelStep4.Text = "label1";
            // 
            // labelStep3
            // 
            this.labelStep3.AutoSize = true;
            this.labelStep3.Location = new System.Drawing.Point(3, 160);
            this.labelStep3.Name = "labelStep3";
            this.labelStep3.Size = new System.Drawing.Size(35, 13);
            this.labelStep3.TabIndex = 2;
            this.labelStep3.Text = "label1";
            // 
            // labelStep2
            // 
            this.labelStep2.AutoSize = true;
            this.labelStep2.Location = new System.Drawing.Point(3, 137);
            this.labelStep2.Name = "labelStep2";
            this.labelStep2.Size = new System.Drawing.Size(35, 13);
            this.labelStep2.TabIndex = 1;
            this.labelStep2.Text = "label1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(7, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(161, 25);
            this.label1.TabIndex = 1;
            this.label1.Text = "Eksport danych";
            // 
            // labelStep1
            // 
            this.labelStep1.AutoSize = true;
            this.labelStep1.Location = new System.Drawing.Point(3, 114);
            this.labelStep1.Name = "labelStep1";
            this.labelStep1.Size = new System.Drawing.Size(35, 13);
            this.labelStep1.TabIndex = 0;
            this.labelStep1.Text = "label1";
            // 
            // panelSTEP3
            // 
            this.panelSTEP3.Controls.Add(this.buttonCancel);
            this.panelSTEP3.Controls.Add(this.label11);
            this.panelSTEP3.Controls.Add(this.listViewLog);
            this.panelSTEP3.Controls.Add(this.labelAll);
            this.panelSTEP3.Controls.Add(this.labelExported);
            this.panelSTEP3.Controls.Add(this.label9);
            this.panelSTEP3.Controls.Add(this.label8);
            this.panelSTEP3.Controls.Add(this.labelProgress);
            this.panelSTEP3.Controls.Add(this.progressBarExport);
            this.panelSTEP3.Controls.Add(this.buttonDOexport);
            this.panelSTEP3.Controls.Add(this.buttonPREV4);
            this.panelSTEP3.Controls.Add(this.button2);
            this.panelSTEP3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSTEP3.Location = new System.Drawing.Point(0, 0);
            this.panelSTEP3.Name = "panelSTEP3";
            this.panelSTEP3.Size = new System.Drawing.Size(451, 395);
            this.panelSTEP3.TabIndex = 3;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(153, 96);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(145, 20);
            this.buttonCancel.TabIndex = 17;
            this.buttonCancel.Text = "Przerwij";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(3, 158);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(95, 13);
            this.label11.TabIndex = 16;
            this.label11.Text = "Informacje / Błędy";
            // 
            // listViewLog
            // 
            this.listViewLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewLog.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader3,
            this.columnHeader2});
            this.listViewLog.FullRowSelect = true;
            this.listViewLog.GridLines = true;
            this.listViewLog.Location = new System.Drawing.Point(3, 175);
            this.listViewLog.MultiSelect = false;
            this.listViewLog.Name = "listViewLog";
            this.listViewLog.Size = new System.Drawing.Size(445, 179);
            this.listViewLog.TabIndex = 15;
            this.listViewLog.UseCompatibleStateImageBehavior = false;
            this.listViewLog.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Typ";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Godzina";
            this.columnHeader3.Width = 65;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Treść";
            this.columnHeader2.Width = 305;
            // 
            // labelAll
            // 
            this.labelAll.AutoSize = true;
            this.labelAll.Location = new System.Drawing.Point(251, 80);
            this.labelAll.Name = "labelAll";
            this.labelAll.Size = new System.Drawing.Size(48, 13);
            this.labelAll.TabIndex = 13;
            this.labelAll.Text = "Progress";
            // 
            // labelExported
            // 
            this.labelExported.AutoSize = true;
            this.labelExported.Location = new System.Drawing.Point(251, 65);
            this.labelExported.Name = "labelExported";
            this.labelExported.Size = new System.Drawing.Size(13, 13);
            this.labelExported.TabIndex = 12;
            this.labelExported.Text = "0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(151, 80);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Wszystkich";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(151, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 13);
            this.label8.TabIndex = 10;
            this.label8.Text = "Eksportowano";
            // 
            // labelProgress
            // 
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new System.Drawing.Point(26, 103);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(48, 13);
            this.labelProgress.TabIndex = 9;
            this.labelProgress.Text = "Progress";
            // 
            // progressBarExport
            // 
            this.progressBarExport.Location = new System.Drawing.Point(29, 119);
            this.progressBarExport.Name = "progressBarExport";
            this.progressBarExport.Size = new System.Drawing.Size(395, 23);
            this.progressBarExport.TabIndex = 8;
            // 
            // buttonDOexport
            // 
            this.buttonDOexport.Location = new System.Drawing.Point(166, 12);
            this.buttonDOexport.Name = "buttonDOexport";
            this.buttonDOexport.Size = new System.Drawing.Size(119, 45);
            this.buttonDOexport.TabIndex = 0;
            this.buttonDOexport.Text = "Eksportuj";
            this.buttonDOexport.UseVisualStyleBackColor = true;
            this.buttonDOexport.Click += new System.EventHandler(this.buttonDOexport_Click);
            // 
            // buttonPREV4
            // 
            this.buttonPREV4.Location = new System.Drawing.Point(255, 360);
            this.buttonPREV4.Name = "buttonPREV4";
            this.buttonPREV4.Size = new System.Drawing.Size(89, 23);
            this.buttonPREV4.TabIndex = 2;
            this.buttonPREV4.Text = "< Cofnij";
            this.buttonPREV4.UseVisualStyleBackColor = true;
            this.buttonPREV4.Click += new System.EventHandler(this.buttonPREV4_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(350, 360);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(89, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "Zakończ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // panelSTEP1
            // 
            this.panelSTEP1.Controls.Add(this.label6);
            this.panelSTEP1.Controls.Add(this.comboBox2TABLE);
            this.panelSTEP1.Controls.Add(this.comboBox2DB);
            this.panelSTEP1.Controls.Add(this.comboBox2SERVER);
            this.panelSTEP1.Controls.Add(this.label5);
            this.panelSTEP1.Controls.Add(this.label4);
            this.panelSTEP1.Controls.Add(this.buttonNEXT2);
            this.panelSTEP1.Location = new System.Drawing.Point(17, 21);
            this.panelSTEP1.Name = "panelSTEP1";
            this.panelSTEP1.Size = new System.Drawing.Size(118, 92);
            this.panelSTEP1.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 147);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 13);
            this.label6.TabIndex = 8;
            this.label6.Text = "Tabela";
            // 
            // comboBox2TABLE
            // 
            this.comboBox2TABLE.FormattingEnabled = true;
            this.comboBox2TABLE.Location = new System.Drawing.Point(124, 144);
            this.comboBox2TABLE.Name = "comboBox2TABLE";
            this.comboBox2TABLE.Size = new System.Drawing.Size(315, 21);
            this.comboBox2TABLE.TabIndex = 2;
            // 
            // comboBox2DB
            // 
            this.comboBox2DB.FormattingEnabled = true;
            this.comboBox2DB.Location = new System.Drawing.Point(124, 117);
            this.comboBox2DB.Name = "comboBox2DB";
            this.comboBox2DB.Size = new System.Drawing.Size(315, 21);
            this.comboBox2DB.TabIndex = 1;
            this.comboBox2DB.SelectedIndexChanged += new System.EventHandler(this.comboBox2DB_SelectedIndexChanged);
            // 
            // comboBox2SERVER
            // 
            this.comboBox2SERVER.FormattingEnabled = true;
            this.comboBox2SERVER.Location = new System.Drawing.Point(124, 90);
            this.comboBox2SERVER.Name = "comboBox2SERVER";
            this.comboBox2SERVER.Size = new System.Drawing.Size(315, 21);
            this.comboBox2SERVER.TabIndex = 0;
            this.comboBox2SERVER.SelectedIndexChanged += new System.EventHandler(this.comboBox2SERVER_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Baza danych";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Serwer";
            // 
            // buttonNEXT2
            // 
            this.buttonNEXT2.Location = new System.Drawing.Point(350, 360);
            this.buttonNEXT2.Name = "buttonNEXT2";
            this.buttonNEXT2.Size = new System.Drawing.Size(89, 23);
            this.buttonNEXT2.TabIndex = 3;
            this.buttonNEXT2.Text = "Dalej >";
            this.buttonNEXT2.UseVisualStyleBackColor = true;
            this.buttonNEXT2.Click += new System.EventHandler(this.buttonNEXT2_Click);
            // 
            // panelSTEP2
            // 
            this.panelSTEP2.Controls.Add(this.label10);
            this.panelSTEP2.Controls.Add(this.comboBoxEncoding);
            this.panelSTEP2.Controls.Add(this.groupBox1);
            this.panelSTEP2.Controls.Add(this.label2);
            this.panelSTEP2.Controls.Add(this.buttonSave);
            this.panelSTEP2.Controls.Add(this.textBoxFile);
            this.panelSTEP2.Controls.Add(this.buttonPREV3);
            this.panelSTEP2.Controls.Add(this.buttonNEXT3);
            this.panelSTEP2.Location = new System.Drawing.Point(222, 21);
            this.panelSTEP2.Name = "panelSTEP2";
            this.panelSTEP2.Size = new System.Drawing.Size(129, 92);
            this.panelSTEP2.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(14, 165);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 13);
            this.label10.TabIndex = 10;
            this.label10.Text = "Kodowanie";
            // 
            // comboBoxEncoding
            // 
            this.comboBoxEncoding.FormattingEnabled = true;
            this.comboBoxEncoding.Location = new System.Drawing.Point(79, 162);
            this.comboBoxEncoding.Name = "comboBoxEncoding";
            this.comboBoxEncoding.Size = new System.Drawing.Size(206, 21);
            this.comboBoxEncoding.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButtonSQL);
            this.groupBox1.Controls.Add(this.radioButtonHTML);
            this.groupBox1.Controls.Add(this.radioButtonCSV);
            this.groupBox1.Location = new System.Drawing.Point(109, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 55);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Typ pliku do eksportu";
            // 
            // radioButtonSQL
            // 
            this.radioButtonSQL.AutoSize = true;
            this.radioButtonSQL.Checked = true;
            this.radioButtonSQL.Location = new System.Drawing.Point(163, 19);
            this.radioButtonSQL.Name = "radioButtonSQL";
            this.radioButtonSQL.Size = new System.Drawing.Size(46, 17);
            this.radioButtonSQL.TabIndex = 4;
            this.radioButtonSQL.TabStop = true;
            this.radioButtonSQL.Text = "SQL";
            this.radioButtonSQL.UseVisualStyleBackColor = true;
            // 
            // radioButtonHTML
            // 
            this.radioButtonHTML.AutoSize = true;
            this.radioButtonHTML.Location = new System.Drawing.Point(79, 20);
            this.radioButtonHTML.Name = "radioButtonHTML";
            this.radioButtonHTML.Size = new System.Drawing.Size(55, 17);
            this.radioButtonHTML.TabIndex = 3;
            this.radioButtonHTML.Text = "HTML";
            this.radioButtonHTML.UseVisualStyleBackColor = true;
            // 
            // radioButtonCSV
            // 
            this.radioButtonCSV.AutoSize = true;
            this.radioButtonCSV.Location = new System.Drawing.Point(6, 20);
            this.radioButtonCSV.Name = "radioButtonCSV";
            this.radioButtonCSV.Size = new System.Drawing.Size(46, 17);
            this.radioButtonCSV.TabIndex = 2;
            this.radioButtonCSV.Text = "CSV";
            this.radioButtonCSV.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(191, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Wskaż ścieżkę i nazwę pliku do zapisu";
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(361, 135);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Zapisz";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxFile
            // 
            this.textBoxFile.Location = new System.Drawing.Point(14, 137);
            this.textBoxFile.Name = "textBoxFile";
            this.textBoxFile.Size = new System.Drawing.Size(341, 20);
            this.textBoxFile.TabIndex = 0;
            // 
            // buttonPREV3
            // 
            this.buttonPREV3.Location = new System.Drawing.Point(255, 360);
            this.buttonPREV3.Name = "buttonPREV3";
            this.buttonPREV3.Size = new System.Drawing.Size(89, 23);
            this.buttonPREV3.TabIndex = 6;
            this.buttonPREV3.Text = "< Cofnij";
            this.buttonPREV3.UseVisualStyleBackColor = true;
            this.buttonPREV3.Click += new System.EventHandler(this.buttonPREV3_Click);
            // 
            // buttonNEXT3
            // 
            this.buttonNEXT3.Location = new System.Drawing.Point(350, 360);
            this.buttonNEXT3.Name = "buttonNEXT3";
            this.buttonNEXT3.Size = new System.Drawing.Size(89, 23);
            this.buttonNEXT3.TabIndex = 5;
            this.buttonNEXT3.Text = "Dalej >";
            this.buttonNEXT3.UseVisualStyleBackColor = true;
            this.buttonNEXT3.Click += new System.EventHandler(this.buttonNEXT3_Click);
            // 
            // saveFileDialogCSV
            // 
            this.saveFileDialogCSV.DefaultExt = "csv";
            this.saveFileDialogCSV.Filter = "Pliki CSV|*.csv";
            // 
            // saveFileDialogHTML
            // 
            this.saveFileDialogHTML.DefaultExt = "html";
            this.saveFileDialogHTML.Filter = "Pliki HTML|*.html";
            // 
            // saveFileDialogSQL
            // 
            this.saveFileDialogSQL.DefaultExt = "sql";
            this.saveFileDialogSQL.Filter = "Pliki SQL|*.sql";
            // 
            // backgroundWorkerExportSQL
            // 
            this.backgroundWorkerExportSQL.WorkerReportsProgress = true;
            this.backgroundWorkerExportSQL.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportSQL.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportSQL_DoWork);
            this.backgroundWorkerExportSQL.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportSQL_RunWorkerCompleted);
            this.backgroundWorkerExportSQL.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportSQL_ProgressChanged);
            // 
            // backgroundWorkerExportCSV
            // 
            this.backgroundWorkerExportCSV.WorkerReportsProgress = true;
            this.backgroundWorkerExportCSV.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportCSV.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportCSV_DoWork);
            this.backgroundWorkerExportCSV.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportCSV_RunWorkerCompleted);
            this.backgroundWorkerExportCSV.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportCSV_ProgressChanged);
            // 
            // backgroundWorkerExportHTML
            // 
            this.backgroundWorkerExportHTML.WorkerReportsProgress = true;
            this.backgroundWorkerExportHTML.WorkerSupportsCancellation = true;
            this.backgroundWorkerExportHTML.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerExportHTML_DoWork);
            this.backgroundWorkerExportHTML.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerExportHTML_RunWorkerCompleted);
            this.backgroundWorkerExportHTML.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerExportHTML_ProgressChanged);
            // 
            // ExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(630, 395);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ExportForm";
            this.Text = "Eksport danych do pliku";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ExportForm_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panelSTEP3.ResumeLayout(false);
            this.panelSTEP3.PerformLayout();
            this.panelSTEP1.ResumeLayout(false);
            this.panelSTEP1.PerformLayout();
            this.panelSTEP2.ResumeLayout(false);
            this.panelSTEP2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label labelStep3;
        private System.Windows.Forms.Label labelStep2;
        private System.Windows.Forms.Label labelStep1;
        private System.Windows.Forms.Label labelStep4;
        private System.Windows.Forms.Panel panelSTEP1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonNEXT2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox2TABLE;
        private System.Windows.Forms.ComboBox comboBox2DB;
        private System.Windows.Forms.ComboBox comboBox2SERVER;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelSTEP2;
        private System.Windows.Forms.Button buttonPREV3;
        private System.Windows.Forms.Button buttonNEXT3;
        private System.Windows.Forms.Panel panelSTEP3;
        private System.Windows.Forms.Button buttonPREV4;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ProgressBar progressBarExport;
        private System.Windows.Forms.Button buttonDOexport;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.Label labelAll;
        private System.Windows.Forms.Label labelExported;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox textBoxFile;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButtonSQL;
        private System.Windows.Forms.RadioButton radioButtonHTML;
        private System.Windows.Forms.RadioButton radioButtonCSV;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.SaveFileDialog saveFileDialogCSV;
        private System.Windows.Forms.SaveFileDialog saveFileDialogHTML;
        private System.Windows.Forms.SaveFileDialog saveFileDialogSQL;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExportSQL;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExportCSV;
        private System.ComponentModel.BackgroundWorker backgroundWorkerExportHTML;
        private System.Windows.Forms.ListView listViewLog;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBoxEncoding;
    }
}
