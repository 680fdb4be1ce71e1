namespace MySQL_Manager
{
    partial class BackupDataBaseForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupDataBaseForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.comboBoxDB = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxServer = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.checkedListBoxTables = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxCREATETABLES = new System.Windows.Forms.CheckBox();
            this.checkBoxCREATEDATABASE = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBoxEncoding = new System.Windows.Forms.ComboBox();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.saveFileDialogBACKUP = new System.Windows.Forms.SaveFileDialog();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.progressBarAll = new System.Windows.Forms.ProgressBar();
            this.progressBarWork = new System.Windows.Forms.ProgressBar();
            this.buttonDOBACKUP = new System.Windows.Forms.Button();
            this.backgroundWorkerALL = new System.ComponentModel.BackgroundWorker();
            this.buttonSTOP = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.comboBoxDB);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBoxServer);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(458, 79);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Baza danych";
            // 
            // comboBoxDB
            // 
            this.comboBoxDB.FormattingEnabled = true;
            this.comboBoxDB.Location = new System.Drawing.Point(88, 46);
            this.comboBoxDB.Name = "comboBoxDB";
            this.comboBoxDB.Size = new System.Drawing.Size(364, 21);
            this.comboBoxDB.TabIndex = 3;
            this.comboBoxDB.SelectedIndexChanged += new System.EventHandler(this.comboBoxDB_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Baza danych";
            // 
            // comboBoxServer
            // 
            this.comboBoxServer.FormattingEnabled = true;
            this.comboBoxServer.Location = new System.Drawing.Point(88, 19);
            this.comboBoxServer.Name = "comboBoxServer";
            this.comboBoxServer.Size = new System.Drawing.Size(364, 21);
            this.comboBoxServer.TabIndex = 1;
            this.comboBoxServer.SelectedIndexChanged += new System.EventHandler(this.comboBoxServer_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Serwer";
            // 
            // checkedListBoxTables
            // 
            this.checkedListBoxTables.CheckOnClick = true;
            this.checkedListBoxTables.FormattingEnabled = true;
            this.checkedListBoxTables.Location = new System.Drawing.Point(9, 19);
            this.checkedListBoxTables.Name = "checkedListBoxTables";
            this.checkedListBoxTables.Size = new System.Drawing.Size(217, 199);
            this.checkedListBoxTables.TabIndex = 1;
            this.checkedListBoxTables.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxTables_ItemCheck);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxCREATETABLES);
            this.groupBox2.Controls.Add(this.checkBoxCREATEDATABASE);
            this.groupBox2.Controls.Add(this.checkedListBoxTables);
            this.groupBox2.Location = new System.Drawing.Point(12, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(458, 228);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Dane";
            // 
            // checkBoxCREATETABLES
            // 
            this.checkBoxCREATETABLES.AutoSize = true;
            this.checkBoxCREATETABLES.Checked = true;
            this.checkBoxCREATETABLES.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCREATETABLES.Location = new System.Drawing.Point(232, 42);
            this.checkBoxCREATETABLES.Name = "checkBoxCREATETABLES";
            this.checkBoxCREATETABLES.Size = new System.Drawing.Size(113, 17);
            this.checkBoxCREATETABLES.TabIndex = 3;
            this.checkBoxCREATETABLES.Text = "CREATE TABLES";
            this.checkBoxCREATETABLES.UseVisualStyleBackColor = true;
            // 
            // checkBoxCREATEDATABASE
            // 
            this.checkBoxCREATEDATABASE.AutoSize = true;
            this.checkBoxCREATEDATABASE.Checked = true;
            this.checkBoxCREATEDATABASE.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCREATEDATABASE.Location = new System.Drawing.Point(232, 19);
            this.checkBoxCREATEDATABASE.Name = "checkBoxCREATEDATABASE";
            this.checkBoxCREATEDATABASE.Size = new System.Drawing.Size(129, 17);
            this.checkBoxCREATEDATABASE.TabIndex = 2;
            this.checkBoxCREATEDATABASE.Text = "CREATE DATABASE";
            this.checkBoxCREATEDATABASE.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBoxEncoding);
            this.groupBox3.Controls.Add(this.buttonSaveFile);
            this.groupBox3.Controls.Add(this.textBoxFileName);
            this.groupBox3.Location = new System.Drawing.Point(12, 97);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(458, 50);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Plik";
            // 
            // comboBoxEncoding
            // 
            this.comboBoxEncoding.FormattingEnabled = true;
            this.comboBoxEncoding.Location = new System.Drawing.Point(250, 19);
            this.comboBoxEncoding.Name = "comboBoxEncoding";
            this.comboBoxEncoding.Size = new System.Drawing.Size(121, 21);
            this.comboBoxEncoding.TabIndex = 2;
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(377, 17);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveFile.TabIndex = 1;
            this.buttonSaveFile.Text = "Zapisz...";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Location = new System.Drawing.Point(9, 19);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(235, 20);
            this.textBoxFileName.TabIndex = 0;
            // 
            // saveFileDialogBACKUP
            // 
            this.saveFileDialogBACKUP.DefaultExt = "sql";
            this.saveFileDialogBACKUP.Filter = "Plik Kopii bezpieczeństwa|*.sql|Wszystkie pliki|*.*";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.progressBarAll);
            this.groupBox4.Controls.Add(this.progressBarWork);
            this.groupBox4.Location = new System.Drawing.Point(12, 387);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(345, 74);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Postęp";
            // 
            // progressBarAll
            // 
            this.progressBarAll.Location = new System.Drawing.Point(9, 45);
            this.progressBarAll.Name = "progressBarAll";
            this.progressBarAll.Size = new System.Drawing.Size(330, 23);
            this.progressBarAll.TabIndex = 1;
            // 
            // progressBarWork
            // 
            this.progressBarWork.Location = new System.Drawing.Point(9, 19);
            this.progressBarWork.Name = "progressBarWork";
            this.progressBarWork.Size = new System.Drawing.Size(330, 23);
            this.progressBarWork.TabIndex = 0;
            // 
            // buttonDOBACKUP
            // 
            this.buttonDOBACKUP.Location = new System.Drawing.Point(363, 387);
            this.buttonDOBACKUP.Name = "buttonDOBACKUP";
            this.buttonDOBACKUP.Size = new System.Drawing.Size(107, 52);
            this.buttonDOBACKUP.TabIndex = 5;
            this.buttonDOBACKUP.Text = "Wykonaj kopię bezpieczeństwa";
            this.buttonDOBACKUP.UseVisualStyleBackColor = true;
            this.buttonDOBACKUP.Click += new System.EventHandler(this.buttonDOBACKUP_Click);
            // 
            // backgroundWorkerALL
            // 
            this.backgroundWorkerALL.WorkerReportsProgress = true;
            this.backgroundWorkerALL.WorkerSupportsCancellation = true;
            this.backgroundWorkerALL.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerALL_DoWork);
            this.backgroundWorkerALL.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerALL_RunWorkerCompleted);
            this.backgroundWorkerALL.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerALL_ProgressChanged);
            // 
            // buttonSTOP
            // 
            this.buttonSTOP.Enabled = false;
            this.buttonSTOP.Location = new System.Drawing.Point(363, 441);
            this.buttonSTOP.Name = "buttonSTOP";
            this.buttonSTOP.Size = new System.Drawing.Size(107, 20);
            this.buttonSTOP.TabIndex = 6;
            this.buttonSTOP.Text = "Anuluj";
            this.buttonSTOP.UseVisualStyleBackColor = true;
            this.buttonSTOP.Click += new System.EventHandler(this.buttonSTOP_Click);
            // 
            // BackupDataBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 473);
            this.Controls.Add(this.buttonSTOP);
            this.Controls.Add(this.buttonDOBACKUP);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "BackupDataBaseForm";
            this.Text = "Kopia bezpieczeństwa bazy danych";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox comboBoxDB;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxServer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckedListBox checkedListBoxTables;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxCREATETABLES;
        private System.Windows.Forms.CheckBox checkBoxCREATEDATABASE;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button buttonSaveFile;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.SaveFileDialog saveFileDialogBACKUP;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonDOBACKUP;
        private System.Windows.Forms.ProgressBar progressBarAll;
        private System.Windows.Forms.ProgressBar progressBarWork;
        private System.ComponentModel.BackgroundWorker backgroundWorkerALL;
        private System.Windows.Forms.Button buttonSTOP;
        private System.Windows.Forms.ComboBox comboBoxEncoding;
    }
}
