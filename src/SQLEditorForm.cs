/*
 * Keyword colouring is set up once per process: the static constructor fills a shared list and
 * builds one case-insensitive whole-word regex from it. Each text change, and the form's load,
 * runs Highlight, which recolours the whole text and puts the selection back. Execute opens a new
 * connection from the stored string on each run and binds the last result set to the grid. It then
 * writes a row or change count with the elapsed time to the status label, or the error message in
 * red.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// SQL editor on one database: the text above runs as one script (button or F5), the last
    /// result set shows in the grid below and the outcome in the status line.
    /// </summary>
    public class SQLEditorForm : Form
    {
        private string LANGUAGE;
        private string ConnectionString;
        private bool highlighting = false;
        /// <summary>
        /// The list is shared by every editor and filled once in the static constructor; only its
        /// word list and colour are read here.
        /// </summary>
        private static SyntaxHighlighter.SyntaxList Keywords = new SyntaxHighlighter.SyntaxList();
        private static Regex KeywordRegex;
        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonExecute;
        private SplitContainer splitContainer1;
        private FixedRichTextBox richTextBoxSQL;
        private DataGridView dataGridViewResult;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;

        static SQLEditorForm()
        {
            Keywords.m_rgList.AddRange(("SELECT FROM WHERE INSERT INTO VALUES UPDATE SET DELETE CREATE ALTER DROP TABLE VIEW DATABASE " +
                "USE AS AND OR NOT NULL IS IN LIKE BETWEEN JOIN LEFT RIGHT INNER OUTER ON ORDER GROUP BY HAVING LIMIT DISTINCT UNION " +
                "DEFAULT PRIMARY KEY INDEX UNIQUE ENGINE CHARSET CHARACTER COLLATE IF EXISTS SHOW CHECK ANALYZE REPAIR OPTIMIZE " +
                "FLUSH CASE WHEN THEN ELSE END AUTO_INCREMENT COMMENT ADD COLUMN ASC DESC").Split(' '));
            Keywords.m_color = Color.Blue;
            // The words are all letters and underscores, so they join unescaped into one pattern.
            // With \b on each side, "select" and "AUTO_INCREMENT" match, while "selected" and
            // "my_select" don't.
            KeywordRegex = new Regex(@"\b(" + string.Join("|", Keywords.m_rgList.ToArray()) + @")\b", RegexOptions.IgnoreCase);
        }

        /// <summary>password is the plain one; execute runs sql once as the form opens.</summary>
        public SQLEditorForm(string server, string database, string port, string user, string password, string sql, bool execute, Font font, string language)
        {
            LANGUAGE = language;
            InitializeComponent();
            // The password goes in as given, and each Execute opens a new connection from this
            // string.
            ConnectionString = inc_additional.MYSQLConnectionString(server, port, user, password, database);
            this.Text = Languages.Translate("sqleditor_title", LANGUAGE) + " - " + server + " / " + database;
            toolStripButtonExecute.Text = Languages.Translate("sqleditor_execute", LANGUAGE);
            toolStripStatusLabel.Text = "";
            richTextBoxSQL.Font = font;
            richTextBoxSQL.Text = sql;
            // This runs before the form is shown, so the result is already in the grid or status
            // line when the form appears.
            if (execute)
                Execute();
        }

        /// <summary>
        /// Runs the whole text as one command; a result set replaces the grid's contents (the last
        /// one if there are several), otherwise the grid is emptied and the changed rows counted.
        /// </summary>
        private void Execute()
        {
            // Resets the red left by an earlier failed run.
            toolStripStatusLabel.ForeColor = SystemColors.ControlText;
            try
            {
                using (MySqlConnection conn = new MySqlConnection(ConnectionString))
                {
                    conn.Open();
                    // Timing starts after Open, so it covers the query and the reading of all rows
                    // but not connecting.
                    DateTime start = DateTime.Now;
                    DataTable table = null;
                    int changed;
                    using (MySqlDataReader reader = new MySqlCommand(richTextBoxSQL.Text, conn).ExecuteReader())
                    {
                        do
                        {
                            // A statement without a result set, such as USE or INSERT, has no
                            // fields, and continue goes straight to NextResult.
                            if (reader.FieldCount == 0)
                                continue;
                            // Each result set gets a new table, so "SELECT 1; SELECT 2" ends up
                            // showing only the second. In a join with id at positions 1 and 3, the
                            // columns become "id" and "id (3)".
                            table = new DataTable();
                            // Columns hold plain objects so blobs show as text, and a repeated
                            // name (a join) gets its position added.
                            for (int i = 0; i < reader.FieldCount; i++)
                                table.Columns.Add(table.Columns.Contains(reader.GetName(i)) ? reader.GetName(i) + " (" + (i + 1) + ")" : reader.GetName(i), typeof(object));
                            // One buffer serves every row, because Rows.Add copies its values into
                            // the new row.
                            object[] values = new object[reader.FieldCount];
                            while (reader.Read())
                            {
                                reader.GetValues(values);
                                table.Rows.Add(values);
                            }
                        } while (reader.NextResult());
                        reader.Close();
                        // The count is read after Close, once all results are consumed; Math.Max
                        // below turns a negative count into 0.
                        changed = reader.RecordsAffected;
                    }
                    string time = inc_additional.DTresult(start, DateTime.Now).ToString() + " ms";
                    dataGridViewResult.DataSource = table;
                    if (table != null)
                        toolStripStatusLabel.Text = string.Format(Languages.Translate("sqleditor_rows", LANGUAGE), table.Rows.Count, time);
                    else
                        toolStripStatusLabel.Text = string.Format(Languages.Translate("sqleditor_changed", LANGUAGE), Math.Max(changed, 0), time);
                }
            }
            catch (Exception E)
            {
                // Any failure lands here, including one while connecting. The grid keeps the
                // previous run's result, because the DataSource assignment was never reached.
                toolStripStatusLabel.ForeColor = Color.Red;
                toolStripStatusLabel.Text = E.Message;
            }
        }

        /// <summary>
        /// Colours the keyword list's words (whole words, any case) and keeps the caret and
        /// selection where they were.
        /// </summary>
        private void Highlight()
        {
            // Guards against a nested call from TextChanged while the colours are being changed.
            if (highlighting)
                return;
            highlighting = true;
            int start = richTextBoxSQL.SelectionStart, length = richTextBoxSQL.SelectionLength;
            richTextBoxSQL.SelectAll();
            // Resetting everything first drops the blue from a word that stopped being a keyword,
            // for example SELECT becoming SELECTS.
            richTextBoxSQL.SelectionColor = richTextBoxSQL.ForeColor;
            foreach (Match m in KeywordRegex.Matches(richTextBoxSQL.Text))
            {
                richTextBoxSQL.Select(m.Index, m.Length);
                richTextBoxSQL.SelectionColor = Keywords.m_color;
            }
            // Restores the caret and selection saved above, undoing the moves the recolouring
            // made.
            richTextBoxSQL.Select(start, length);
            highlighting = false;
        }

        private void richTextBoxSQL_TextChanged(object sender, EventArgs e)
        {
            Highlight();
        }

        private void SQLEditorForm_Load(object sender, EventArgs e)
        {
            Highlight();
        }

        private void toolStripButtonExecute_Click(object sender, EventArgs e)
        {
            Execute();
        }

        private void SQLEditorForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so F5 reaches the form even while the editor has focus.
            if (e.KeyCode == Keys.F5)
            {
                // Marks the key as handled so the focused control doesn't act on it too.
                e.Handled = true;
                Execute();
            }
        }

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
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonExecute = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.richTextBoxSQL = new FixedRichTextBox();
            this.dataGridViewResult = new DataGridView();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButtonExecute });
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(684, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonExecute
            // 
            this.toolStripButtonExecute.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.toolStripButtonExecute.Name = "toolStripButtonExecute";
            this.toolStripButtonExecute.Size = new Size(80, 22);
            this.toolStripButtonExecute.Text = "Wykonaj (F5)";
            this.toolStripButtonExecute.Click += new EventHandler(this.toolStripButtonExecute_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.richTextBoxSQL);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewResult);
            this.splitContainer1.Size = new Size(684, 415);
            this.splitContainer1.SplitterDistance = 180;
            this.splitContainer1.TabIndex = 1;
            // 
            // richTextBoxSQL
            // 
            this.richTextBoxSQL.AcceptsTab = true;
            this.richTextBoxSQL.DetectUrls = false;
            this.richTextBoxSQL.Dock = DockStyle.Fill;
            this.richTextBoxSQL.Location = new Point(0, 0);
            this.richTextBoxSQL.Name = "richTextBoxSQL";
            this.richTextBoxSQL.Size = new Size(684, 180);
            this.richTextBoxSQL.TabIndex = 0;
            this.richTextBoxSQL.Text = "";
            this.richTextBoxSQL.WordWrap = false;
            this.richTextBoxSQL.TextChanged += new EventHandler(this.richTextBoxSQL_TextChanged);
            // 
            // dataGridViewResult
            // 
            this.dataGridViewResult.AllowUserToAddRows = false;
            this.dataGridViewResult.AllowUserToDeleteRows = false;
            this.dataGridViewResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewResult.Dock = DockStyle.Fill;
            this.dataGridViewResult.Location = new Point(0, 0);
            this.dataGridViewResult.Name = "dataGridViewResult";
            this.dataGridViewResult.ReadOnly = true;
            this.dataGridViewResult.Size = new Size(684, 231);
            this.dataGridViewResult.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip1.Location = new Point(0, 440);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(684, 22);
            this.statusStrip1.TabIndex = 2;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(669, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SQLEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(684, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "SQLEditorForm";
            this.Text = "Edytor SQL";
            this.Load += new EventHandler(this.SQLEditorForm_Load);
            this.KeyDown += new KeyEventHandler(this.SQLEditorForm_KeyDown);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewResult)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
