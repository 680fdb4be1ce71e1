/*
 * Shows one MySQL table in a grid, one page of 50 rows at a time, and writes the user's edits
 * straight back to the server. LoadTableIntoView reads the column list with SHOW COLUMNS, rebuilds
 * the grid columns and fills the order and filter pickers. It then calls LoadDataIntoDGV, which
 * runs a filtered, ordered SELECT with LIMIT, and UpdateMax, which sets the spinner's range. An
 * edited cell becomes an UPDATE in dgvEdit_CellValueChanged, and a deleted row becomes a DELETE in
 * dgvEdit_UserDeletingRow. A typed new row is gathered into an INSERT that dgvEdit_KeyDown sends
 * on Return or drops on Escape. The fields key_column, old_cell_value and new_row carry state
 * between these grid events, and a Mono check changes several steps to suit that runtime's event
 * order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    public partial class EditTableContentForm : Form
    {
        /// <summary>
        /// Name of the edited table, written between backticks into every query this form sends.
        /// </summary>
        private string TABLE;
        /// <summary>
        /// Language key passed to every Languages.Translate call for titles and status texts.
        /// </summary>
        private string LANGUAGE;
        /// <summary>
        /// Each operation opens its own connection from this string and closes it when done; no
        /// connection stays open between events.
        /// </summary>
        private string connectionstring;
        /// <summary>
        /// Column names in SHOW COLUMNS order. Index i here is also grid column i and reader field
        /// i in LoadDataIntoDGV.
        /// </summary>
        private ArrayList columns;
        /// <summary>
        /// Index of the first PRI or UNI column, or -1 if there is none. It is set only while still
        /// -1, so once found it stays across reloads. It decides whether UPDATE and DELETE find
        /// their row by key or by every cell value.
        /// </summary>
        private int key_column = -1;
        /// <summary>
        /// True when the key column's Extra field contains auto_increment; Return then shows the
        /// server-given id in a blank key cell.
        /// </summary>
        private bool key_auto_increment;
        /// <summary>
        /// Cell text from before the current edit, set in dgvEdit_CellBeginEdit. It is used to find
        /// the row in the UPDATE and to put the cell back when the update fails.
        /// </summary>
        private string old_cell_value = "";
        /// <summary>
        /// False until the first load has finished. Handlers that would query the server return
        /// early while it is false, and dgvEdit_CellValueChanged clears it briefly while restoring
        /// a value.
        /// </summary>
        private bool formloaded;
        /// <summary>
        /// True while a new row is being typed. Other rows are then locked, reloads are skipped,
        /// and dgvEdit_CellValueChanged builds the INSERT instead of sending an UPDATE.
        /// </summary>
        private bool new_row;
        /// <summary>
        /// Grid index of the row being typed.
        /// </summary>
        private int new_row_index;
        /// <summary>
        /// One-based position of the first row on the current page; each page loads from here up to
        /// 50 rows.
        /// </summary>
        private int pos_in_table = 1;
        /// <summary>
        /// Column widths kept across reloads. LoadTableIntoView replaces this starting array before
        /// use. An empty array marks the first load, on which the columns are auto-sized.
        /// </summary>
        private int[] col_widths = new int[1];
        /// <summary>
        /// INSERT text for the pending new row, rebuilt on each cell change and sent on Return.
        /// </summary>
        private string new_row_query="";
        private Dictionary<string, object> new_row_values = new Dictionary<string, object>();
        
        /// <summary>
        /// Column and row of the selected cell, taken before a reload and restored afterwards when
        /// both still exist.
        /// </summary>
        private int actualX = -1;
        private int actualY = -1;
        // Mono's DataGridView raises UserAddedRow and UserDeletingRow at other times than Windows'
        // (see dgvEdit_UserAddedRow and dgvEdit_KeyDown).
        private static readonly bool MONO = Type.GetType("Mono.Runtime") != null;
        

        /// <summary>
        /// Only builds the connection string and the translated title; nothing is read from the
        /// server until the form's Load event.
        /// </summary>
        public EditTableContentForm(string server, string database, string port, string username, string userpass, string table, string language)
        {
            InitializeComponent();
            TABLE = table;
            LANGUAGE = language;
            connectionstring = inc_additional.MYSQLConnectionString(server, port, username, userpass, database);
            this.Text = Languages.Translate("edit_tablecon", LANGUAGE);
        }

        /// <summary>
        /// The grid is loaded before formloaded is set, so the order combo's selection made during
        /// that load does not start a second reload.
        /// </summary>
        private void EditTableContentForm_Load(object sender, EventArgs e)
        {
            LoadTableIntoView();
            formloaded = true;
            numericUpDown1.Minimum = 1;
            numericUpDown1.Value = pos_in_table;
        }

        private void LoadTableIntoView()
        {
            try
            {
                // Reset first so that, when no cell is selected, no old position is restored after
                // the reload.
                actualX = -1;
                actualY = -1;
                if (dgvEdit.SelectedCells.Count > 0)
                {
                    actualX = dgvEdit.SelectedCells[0].ColumnIndex;
                    actualY = dgvEdit.SelectedCells[0].RowIndex;
                }

                // Widths are saved before the columns are cleared, so a reload keeps the user's
                // widths. On the first load there are no columns, so the array is empty, which
                // LoadTableIntoView and LoadDataIntoDGV both read as "auto-size".
                col_widths = new int[dgvEdit.Columns.Count];
                for (int i = 0; i < dgvEdit.Columns.Count; i++)
                {
                    col_widths[i] = dgvEdit.Columns[i].Width;
                }

                MySqlConnection connection = new MySqlConnection(connectionstring);
                connection.Open();
                // SHOW COLUMNS returns one row per column with Field, Type, Null, Key, Default and
                // Extra; the loop reads fields 0, 1, 3 and 5.
                MySqlCommand cmd = new MySqlCommand("SHOW COLUMNS FROM `" + TABLE + "`;", connection);
                MySqlDataReader dataReader = cmd.ExecuteReader();
                columns = new ArrayList();
                int column_index = 0;
                // Mono: cleared while its current cell is in the placeholder row, the grid then adds
                // the rows out of order.
                if (MONO)
                {
                    dgvEdit.CurrentCell = null;
                }
                dgvEdit.Columns.Clear();
                while (dataReader.Read())
                {
                    columns.Add(dataReader.GetValue(0).ToString());
                    DataGridViewColumn c = new DataGridViewColumn();
                    // The header shows name and type, for example "price [decimal(10,2)]", while
                    // Name keeps the bare column name that the queries use.
                    c.HeaderText = dataReader.GetValue(0).ToString() + " [" + dataReader.GetValue(1).ToString() + "]";
                    c.CellTemplate = new DataGridViewTextBoxCell();
                    c.Name = dataReader.GetValue(0).ToString();
                    // Sorting is left to the server's ORDER BY; a grid sort would only reorder the
                    // 50 rows on screen.
                    c.SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Mono sizes an auto-sized column as it is added, before the placeholder row has
                    // its cell, and throws; there the column is added before its size mode is set.
                    if (MONO) dgvEdit.Columns.Add(c);
                    // Only on the first load; on later loads the saved widths are applied in
                    // LoadDataIntoDGV instead.
                    if (col_widths.Length==0)
                    {
                        string datatype = dataReader.GetValue(1).ToString();
                        if (datatype.ToUpper().StartsWith("VARCHAR") || datatype.ToUpper().StartsWith("CHAR") || datatype.ToUpper().StartsWith("TEXT"))
                        {
                            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                        }
                        else
                        {
                            c.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader;
                        }
                    }
                    if (!MONO) dgvEdit.Columns.Add(c);
                    // A column counts as key when its Key field begins with PRI or UNI. Only the
                    // first such column is used.
                    if (dataReader.GetValue(3).ToString().StartsWith("PRI")
                        || dataReader.GetValue(3).ToString().StartsWith("UNI"))
                    {
                        if (key_column == -1)
                        {
                            key_column = column_index;
                            key_auto_increment = dataReader.GetValue(5).ToString().Contains("auto_increment");
                        }
                    }

                    column_index++;
                }
                dataReader.Close();
                connection.Close();

                // The picker is refilled only when its item count differs from the column count,
                // so a user's choice survives reloads of the same table. On refill the key column,
                // or else the first column, is selected; the SelectedIndexChanged this raises on
                // the first load returns at once because formloaded is still false.
                if (comboBoxOrder.Items.Count != columns.Count)
                {
                    comboBoxOrder.Items.Clear();
                    foreach (string s in columns)
                    {
                        comboBoxOrder.Items.Add(s);
                    }
                    if (key_column == -1)
                    {
                        comboBoxOrder.SelectedIndex = comboBoxOrder.Items.IndexOf(columns[0].ToString());
                    }
                    else
                    {
                        comboBoxOrder.SelectedIndex = comboBoxOrder.Items.IndexOf(dgvEdit.Columns[key_column].Name);
                    }
                }

                // The eight filter column pickers follow the same refill rule. Filter row n
                // preselects column n, so with three columns rows 4 to 8 start with no column
                // chosen.
                if (comboBoxWHERECOL1.Items.Count != columns.Count)
                {
                    comboBoxWHERECOL1.Items.Clear();
                    comboBoxWHERECOL2.Items.Clear();
                    comboBoxWHERECOL3.Items.Clear();
                    comboBoxWHERECOL4.Items.Clear();
                    comboBoxWHERECOL5.Items.Clear();
                    comboBoxWHERECOL6.Items.Clear();
                    comboBoxWHERECOL7.Items.Clear();
                    comboBoxWHERECOL8.Items.Clear();
                    foreach (string s in columns)
                    {
                        comboBoxWHERECOL1.Items.Add(s);
                        comboBoxWHERECOL2.Items.Add(s);
                        comboBoxWHERECOL3.Items.Add(s);
                        comboBoxWHERECOL4.Items.Add(s);
                        comboBoxWHERECOL5.Items.Add(s);
                        comboBoxWHERECOL6.Items.Add(s);
                        comboBoxWHERECOL7.Items.Add(s);
                        comboBoxWHERECOL8.Items.Add(s);
                    }
                    if (columns.Count > 0)
                    {
                        comboBoxWHERECOL1.SelectedIndex = 0;
                    }
                    if (columns.Count > 1)
                    {
                        comboBoxWHERECOL2.SelectedIndex = 1;
                    }
                    if (columns.Count > 2)
                    {
                        comboBoxWHERECOL3.SelectedIndex = 2;
                    }
                    if (columns.Count > 3)
                    {
                        comboBoxWHERECOL4.SelectedIndex = 3;
                    }
                    if (columns.Count > 4)
                    {
                        comboBoxWHERECOL5.SelectedIndex = 4;
                    }
                    if (columns.Count > 5)
                    {
                        comboBoxWHERECOL6.SelectedIndex = 5;
                    }
                    if (columns.Count > 6)
                    {
                        comboBoxWHERECOL7.SelectedIndex = 6;
                    }
                    if (columns.Count > 7)
                    {
                        comboBoxWHERECOL8.SelectedIndex = 7;
                    }
                }

                // With pos_in_table 1 this loads rows 1 to 50 of the ordered, filtered result.
                LoadDataIntoDGV(pos_in_table, pos_in_table+50);
                // The count is taken after the data, so the spinner's range matches the table as
                // it is now.
                UpdateMax();
            }
            catch (Exception ex)
            {
                // Any failure, such as a dropped table or a lost connection, is shown only in the
                // status bar; the grid keeps whatever was built so far.
                statusBarInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Loads stop - start rows starting at one-based row start. For example, start 51 and stop
        /// 101 give LIMIT 50,50, the second page. It needs columns and comboBoxOrder filled by
        /// LoadTableIntoView; without a selected order column the ORDER BY step throws into the
        /// catch.
        /// </summary>
        private void LoadDataIntoDGV(int start, int stop)
        {
            try
            {
                // query_parts and query_values always grow together, one entry each per filter, so
                // index i in one belongs to index i in the other. The IS loop below relies on
                // this.
                ArrayList query_parts = new ArrayList();
                List<MySqlParameter> query_values = new List<MySqlParameter>();
                
                // A filter counts only when it is ticked and has a column, an operator and
                // non-empty text. The text is sent as a parameter, while the column and operator
                // are written into the SQL itself; after IS and IS NOT see below.
                if (checkBoxWHEREENABLED1.Checked && comboBoxWHERECOL1.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL1.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE1.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL1.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL1.SelectedItem.ToString().Trim() + " @where1");
                    query_values.Add(new MySqlParameter("@where1", textBoxWHERE1.Text));
                }
                if (checkBoxWHEREENABLED2.Checked && comboBoxWHERECOL2.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL2.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE2.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL2.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL2.SelectedItem.ToString().Trim() + " @where2");
                    query_values.Add(new MySqlParameter("@where2", textBoxWHERE2.Text));
                }
                if (checkBoxWHEREENABLED3.Checked && comboBoxWHERECOL3.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL3.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE3.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL3.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL3.SelectedItem.ToString().Trim() + " @where3");
                    query_values.Add(new MySqlParameter("@where3", textBoxWHERE3.Text));
                }
                if (checkBoxWHEREENABLED4.Checked && comboBoxWHERECOL4.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL4.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE4.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL4.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL4.SelectedItem.ToString().Trim() + " @where4");
                    query_values.Add(new MySqlParameter("@where4", textBoxWHERE4.Text));
                }
                if (checkBoxWHEREENABLED5.Checked && comboBoxWHERECOL5.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL5.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE5.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL5.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL5.SelectedItem.ToString().Trim() + " @where5");
                    query_values.Add(new MySqlParameter("@where5", textBoxWHERE5.Text));
                }
                if (checkBoxWHEREENABLED6.Checked && comboBoxWHERECOL6.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL6.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE6.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL6.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL6.SelectedItem.ToString().Trim() + " @where6");
                    query_values.Add(new MySqlParameter("@where6", textBoxWHERE6.Text));
                }
                if (checkBoxWHEREENABLED7.Checked && comboBoxWHERECOL7.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL7.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE7.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL7.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL7.SelectedItem.ToString().Trim() + " @where7");
                    query_values.Add(new MySqlParameter("@where7", textBoxWHERE7.Text));
                }
                if (checkBoxWHEREENABLED8.Checked && comboBoxWHERECOL8.SelectedItem?.ToString().Trim().Length > 0 
                    && comboBoxEQUAL8.SelectedItem?.ToString().Trim().Length > 0 && textBoxWHERE8.Text.Length > 0)
                {
                    query_parts.Add("`" + comboBoxWHERECOL8.SelectedItem.ToString().Trim() + "` " + comboBoxEQUAL8.SelectedItem.ToString().Trim() + " @where8");
                    query_values.Add(new MySqlParameter("@where8", textBoxWHERE8.Text));
                }
                
                

                // After IS and IS NOT the server takes only the words NULL, TRUE, FALSE and
                // UNKNOWN, never a value, so such a word is written in place of its parameter.
                for (int i = 0; i < query_parts.Count; i++)
                {
                    // For example, a filter on `deleted` with IS and the text "null" becomes
                    // "`deleted` IS NULL"; text "5" with IS stays a parameter.
                    string part = query_parts[i].ToString();
                    string word = query_values[i].Value.ToString().ToUpper();
                    if ((part.EndsWith(" IS " + query_values[i].ParameterName) || part.EndsWith(" IS NOT " + query_values[i].ParameterName))
                        && Array.IndexOf(new string[] { "NULL", "TRUE", "FALSE", "UNKNOWN" }, word) >= 0)
                    {
                        query_parts[i] = part.Replace(query_values[i].ParameterName, word);
                    }
                }

                // With filters 1 and 3 set, the result reads, for example, SELECT * FROM `t` WHERE
                // `a` = @where1 AND `c` LIKE @where3 ORDER BY `id` LIMIT 0,50;
                string query_limit = "SELECT * FROM `" + TABLE + "`";
                if (query_parts.Count > 0)
                {
                    query_limit += " WHERE ";
                }
                for (int i = 0; i < query_parts.Count; i++)
                {
                    if (i > 0)
                    {
                        query_limit += " AND ";
                    }
                    query_limit += query_parts[i].ToString();
                }
                              
                
                // The order column comes from the picker's list of real column names and is
                // written into the SQL, like the filter columns.
                query_limit = query_limit + " ORDER BY `" + comboBoxOrder.SelectedItem.ToString() + "` " ;
                // pos_in_table is one-based while the LIMIT offset is zero-based, hence start - 1.
                query_limit += " LIMIT " + (start - 1).ToString() + "," + (stop - start).ToString() + ";" ;

                MySqlConnection connection = new MySqlConnection(connectionstring);
                connection.Open();
                MySqlCommand cmd = new MySqlCommand(query_limit, connection);
                foreach (MySqlParameter p in query_values)
                {
                    cmd.Parameters.Add(p);
                }
                MySqlDataReader dataReader = cmd.ExecuteReader();
                // The rows are cleared only after the query has run, so a failing query leaves the
                // previous page on screen.
                dgvEdit.Rows.Clear();
                while (dataReader.Read())
                {
                    DataGridViewRow row = new DataGridViewRow();
                    for (int i = 0; i < columns.Count; i++)
                    {
                        DataGridViewTextBoxCell text = new DataGridViewTextBoxCell();
                        // Every value becomes text. A NULL reads as DBNull, whose text is empty,
                        // so NULL and an empty string look alike in the grid; the UPDATE and
                        // DELETE queries allow for this.
                        text.Value = dataReader.GetValue(i).ToString();
                        row.Cells.Add(text);
                    }

                    dgvEdit.Rows.Add(row);
                }
                dataReader.Close();
                connection.Close();

                // Rows.Count includes the placeholder row, so a saved position in that row can
                // also be restored.
                if (actualX > -1 && actualY > -1 
                    && dgvEdit.Rows.Count > actualY && dgvEdit.Rows.Count > 0 
                    && dgvEdit.Rows[0].Cells.Count > actualX)
                {
                    dgvEdit.CurrentCell = dgvEdit.Rows[actualY].Cells[actualX];
                }
                // First load only: the auto-sized widths are captured, the auto-sizing is switched
                // off, and spare space is shared out.
                if (col_widths.Length == 0)
                {
                    col_widths = new int[dgvEdit.Columns.Count];
                    for (int i = 0; i < dgvEdit.Columns.Count; i++)
                    {
                        col_widths[i] = dgvEdit.Columns[i].Width;
                        // With AutoSizeMode None the widths stay fixed when later pages hold
                        // longer or shorter values.
                        dgvEdit.Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }

                    int cols = 0;
                    for (int i = 0; i < col_widths.Length; i++)
                    {
                        cols += col_widths[i];
                    }
                    // The space that remains after a 60-pixel margin is spread evenly over all
                    // columns.
                    if (dgvEdit.Width - 60 > cols)
                    {
                        // For example, a grid 692 wide with columns totalling 400: (692 - 60 -
                        // 400) / 4 columns = 58 pixels added to each. Integer division drops any
                        // remainder.
                        int diff = (dgvEdit.Width - 60 - cols) / dgvEdit.Columns.Count;
                        for (int i = 0; i < dgvEdit.Columns.Count; i++)
                        {
                            col_widths[i] += diff;
                            
                        }
                    }
                }


                // The saved or newly computed widths are applied by column index on every load.
                for (int i = 0; i < col_widths.Length; i++)
                {
                    if (dgvEdit.Columns.Count >= i)
                    { 
                        dgvEdit.Columns[i].Width = col_widths[i];
                    }
                }
            }
            catch (Exception ex)
            {
                statusBarInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// Sets the spinner's upper bound from the row count of the whole table. Active filters are
        /// not applied here.
        /// </summary>
        private void UpdateMax()
        {
            try
            {
                MySqlConnection connection = new MySqlConnection(connectionstring);
                connection.Open();
                MySqlCommand cmd = new MySqlCommand("SELECT count(*) FROM `" + TABLE + "`;", connection);
                // COUNT(*) returns a long, so Convert is needed to get an int. An empty table
                // still has position 1, the spinner's minimum.
                numericUpDown1.Maximum = Math.Max(1, Convert.ToInt32(cmd.ExecuteScalar()));
                connection.Close();
            }
            catch (Exception ex)
            {
                statusBarInfo.Text = ex.Message;
            }
        }

        /// <summary>
        /// The grid raises this when the user starts typing into its placeholder row. The row that
        /// holds the typed data is e.Row.Index - 1, because e.Row is the new placeholder that
        /// appears below it. Mono raises it already when the current cell enters the placeholder
        /// row (e.Row is that row, nothing typed yet: ignored), and again once the first value typed
        /// there is committed (dgvEdit_CellValueChanged has set new_row), with the current cell moved
        /// into the new placeholder e.Row. Removing that row then throws, and removing it later leaves
        /// Mono's grid taking the saved row for its placeholder, so under Mono it stays, greyed.
        /// </summary>
        private void dgvEdit_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Before the first load has finished the handler does nothing.
            if (!formloaded || (MONO && !new_row))
            {
                return;
            }
            // Cleared first, so new_row ends up true only when the check below finds a fresh
            // placeholder.
            new_row = false;
            int null_cells = 0;
            for (int i = 0; i < e.Row.Cells.Count; i++)
            {
                if (e.Row.Cells[i].Value == null)
                {
                    null_cells++;
                }
            }
            // All cells null means e.Row is a freshly made placeholder. For example, with rows 0
            // to 49 and the placeholder at 50, typing in it makes it row 50 and adds a new
            // placeholder at 51, so new_row_index is 50.
            if (null_cells == e.Row.Cells.Count)
            {
                new_row = true;
                new_row_index = e.Row.Index-1;
                // Every row except the pending one, including the new placeholder, becomes
                // read-only and grey. This lasts until Return or Escape in dgvEdit_KeyDown.
                for (int i = 0; i < dgvEdit.Columns.Count; i++)
                {
                    for (int j = 0; j < dgvEdit.Rows.Count; j++)
                    {
                        if (j != e.Row.Index-1)
                        {
                            dgvEdit.Rows[j].Cells[i].ReadOnly = true;
                            dgvEdit.Rows[j].Cells[i].Style.ForeColor = Color.Gray;
                        }
                    }
                }
                if (MONO)
                {
                    // That first value read as null while its row was the placeholder.
                    dgvEdit_CellValueChanged(dgvEdit, new DataGridViewCellEventArgs(0, new_row_index));
                }
                else
                {
                    // On Windows, turning off AllowUserToAddRows removes the placeholder, so a
                    // second new row cannot be started.
                    dgvEdit.AllowUserToAddRows = false;
                }
                // Deleting is blocked as well while the new row is pending.
                dgvEdit.AllowUserToDeleteRows = false;
            }
        }

        /// <summary>
        /// Each committed cell change ends here. Without a pending new row it sends a one-row
        /// UPDATE; with one, it rebuilds the INSERT that dgvEdit_KeyDown sends later.
        /// </summary>
        private void dgvEdit_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!formloaded)
            {
                return;
            }
            // Mono: the first value typed into the placeholder row arrives while it is still the
            // placeholder, before UserAddedRow; it starts the insert.
            new_row = new_row || (MONO && e.RowIndex == dgvEdit.NewRowIndex);
            if (!new_row)
            {
                MySqlConnection connection = new MySqlConnection(connectionstring);
                try
                {
                    List<MySqlParameter> query_params = new List<MySqlParameter>();
                    // For example, with key column id, changing name to "Bob" in the row whose id
                    // is 7 sends: UPDATE `t` SET `name` = @new_value WHERE `id` = @key LIMIT 1;
                    // with @new_value "Bob" and @key "7".
                    string query_change = "UPDATE `" + TABLE + "` SET `"
                                        + dgvEdit.Columns[e.ColumnIndex].Name + "` = @new_value ";
                    query_params.Add(new MySqlParameter("@new_value", dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString()));
                    query_change += "WHERE ";
                    // Without a key column the row is found by the edited cell's previous value
                    // together with every other non-empty cell. Empty cells are left out of the
                    // match; an empty previous value also matches NULL, which shows as empty.
                    if (key_column == -1)
                    {
                        bool first_ = true;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            if (i == e.ColumnIndex)
                            {
                                if (!first_)
                                {
                                    query_change += " AND ";
                                }
                                else
                                {
                                    first_ = false;
                                }
                                query_change += "(`" + dgvEdit.Columns[i].Name + "` = @old_value OR `" + dgvEdit.Columns[i].Name + "` IS NULL AND @old_value = '')";
                                query_params.Add(new MySqlParameter("@old_value", old_cell_value));
                            }
                            // For example, with columns a, b and c, editing b from "x" to "y"
                            // where a is "1" and c is empty gives: WHERE `a` = @col0 AND (`b` =
                            // @old_value OR `b` IS NULL AND @old_value = ''). AND binds tighter
                            // than OR inside the parentheses.
                            if (i != e.ColumnIndex 
                                && dgvEdit.Rows[e.RowIndex].Cells[i].Value != null 
                                && dgvEdit.Rows[e.RowIndex].Cells[i].Value.ToString().Length > 0)
                            {
                                if (!first_)
                                {
                                    query_change += " AND ";
                                }
                                else
                                {
                                    first_ = false;
                                }
                                query_change += "`" + dgvEdit.Columns[i].Name + "` = @col" + i;
                                query_params.Add(new MySqlParameter("@col" + i, dgvEdit.Rows[e.RowIndex].Cells[i].Value.ToString()));
                            }
                        }
                    }
                    else
                    {
                        // An edited key cell finds its row by the key's previous value.
                        query_change += "`" + dgvEdit.Columns[key_column].Name + "` = @key";
                        query_params.Add(new MySqlParameter("@key", e.ColumnIndex == key_column ? old_cell_value : dgvEdit.Rows[e.RowIndex].Cells[key_column].Value.ToString()));
                    }
                    // LIMIT 1 keeps the UPDATE to a single row when the WHERE matches several, for
                    // example duplicate rows in a table without a key.
                    query_change += " LIMIT 1;";
                    connection.Open();
                    MySqlCommand cmd = new MySqlCommand(query_change, connection);
                    foreach (MySqlParameter p in query_params)
                    {
                        cmd.Parameters.Add(p);
                    }
                    int rows_changed = cmd.ExecuteNonQuery();
                    // When no row matched, the cell gets its old value back so the grid shows what
                    // the server holds.
                    if (rows_changed == 0)
                    {
                        dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = old_cell_value;
                    }
                    // The status bar reports the change only when exactly one row was affected.
                    if (rows_changed == 1)
                    {
                        statusBarInfo.Text = Languages.Translate("edit_tablecon_changefrom", LANGUAGE) 
                                             + " " + old_cell_value + " " 
                                             + Languages.Translate("edit_tablecon_changeto", LANGUAGE) 
                                             + " " + dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
                    }
                    // The controls locked in CellBeginEdit are unlocked here only when the update
                    // got through without an exception; leaving the cell unlocks them too.
                    EnableAll();
                }
                catch (Exception ex)
                {
                    statusBarInfo.Text = ex.Message;
                    // On failure the old value is restored, with formloaded false so that this
                    // handler does not send it to the server again.
                    formloaded = false;
                    dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = old_cell_value;
                    formloaded = true;
                }
                finally
                {
                    connection.Close();
                }
            }
            else
            {
                try
                {
                    // Values are listed by position, so the grid columns must stay in the table's
                    // column order, as SHOW COLUMNS gives them. For example, three columns with
                    // the middle one blank give INSERT INTO `t` VALUES(@value0,NULL,@value2);
                    new_row_query = "INSERT INTO `" + TABLE + "` VALUES(";
                    new_row_values.Clear();
                    for (int i = 0; i < dgvEdit.Columns.Count; i++)
                    {
                        // A cell that was never filled stays null and is sent as NULL, which lets
                        // the server fill defaults such as an AUTO_INCREMENT key.
                        if (dgvEdit.Rows[e.RowIndex].Cells[i].Value != null)
                        {
                            new_row_query += "@value" + i;
                            new_row_values["@value" + i] = dgvEdit.Rows[e.RowIndex].Cells[i].Value.ToString();
                        }
                        else
                        {
                            new_row_query += "NULL";
                        }
                        if (i < dgvEdit.Columns.Count - 1)
                        {
                            new_row_query += ",";
                        }
                    }
                    new_row_query += ");";
                }
                catch (Exception ex)
                {
                    statusBarInfo.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// Runs before the user changes a cell. It saves the current text for the UPDATE's WHERE
        /// and for restoring.
        /// </summary>
        private void dgvEdit_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {

            if (dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
            {
                old_cell_value = dgvEdit.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            }            
            // Paging, ordering, filters and the reload button stay locked while a cell is edited.
            // They are unlocked by dgvEdit_CellLeave, by a successful UPDATE, or by a successful
            // insert.
            DisableAll();

        }

        /// <summary>
        /// Reloads the current page; skipped while a new row is pending, because a reload would
        /// discard it.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (new_row)
            {
                return;
            }
            LoadTableIntoView();
            LoadDataIntoDGV(pos_in_table, pos_in_table + 50);
        }

        /// <summary>
        /// Moves one page of 50 forward, stopping at the last row. For example, at 30 with a
        /// maximum of 60 the spinner goes to 60, not 80. Changing Value raises
        /// numericUpDown1_ValueChanged, which does the loading.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (numericUpDown1.Value + 50 > numericUpDown1.Maximum)
            {
                numericUpDown1.Value = numericUpDown1.Maximum;
                return;
            }
            numericUpDown1.Value += 50;
        }

        /// <summary>
        /// Moves one page back, never below 1. For example, at 30 the spinner goes to 1, not -20.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (numericUpDown1.Value - 50 < numericUpDown1.Minimum)
            {
                numericUpDown1.Value = numericUpDown1.Minimum;
                return;
            }
            numericUpDown1.Value -= 50;
        }

        /// <summary>
        /// This handler loads the page from the spinner's value and keeps it in pos_in_table.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            if (!formloaded)
            {
                return;
            }
            // Keeping the position lets the order picker, the refresh menu and button3 reload the
            // same page.
            pos_in_table = (int)numericUpDown1.Value;
            LoadTableIntoView();
            LoadDataIntoDGV((int)numericUpDown1.Value, (int)numericUpDown1.Value+50);
        }



        /// <summary>
        /// Handles the Delete key on Mono, and Escape or Return while a new row is pending.
        /// </summary>
        private void dgvEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Mono's grid removes the selected rows on Delete without raising UserDeletingRow, so it
            // is raised here; a row the user keeps is unselected, so the grid leaves it.
            if (MONO && e.KeyCode == Keys.Delete && dgvEdit.AllowUserToDeleteRows)
            {
                foreach (DataGridViewRow row in dgvEdit.SelectedRows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList())
                {
                    DataGridViewRowCancelEventArgs args = new DataGridViewRowCancelEventArgs(row);
                    dgvEdit_UserDeletingRow(dgvEdit, args);
                    if (args.Cancel)
                    {
                        row.Selected = false;
                    }
                }
            }
            if (new_row)
            {
                // Escape drops the pending row without sending anything and unlocks the grid.
                if (e.KeyCode == Keys.Escape)
                {
                    new_row = false;
                    // Setting this back on adds a placeholder row at the end again, which is why
                    // the pending row is then second to last.
                    dgvEdit.AllowUserToAddRows = true;
                    dgvEdit.AllowUserToDeleteRows = true;
                    for (int i = 0; i < dgvEdit.Columns.Count; i++)
                    {
                        for (int j = 0; j < dgvEdit.Rows.Count; j++)
                        {
                            dgvEdit.Rows[j].Cells[i].ReadOnly = false;
                            dgvEdit.Rows[j].Cells[i].Style.ForeColor = Color.Black;
                        }
                    }
                    dgvEdit.Rows.RemoveAt(dgvEdit.Rows.Count - 2);
                }
                // Return sends the INSERT built by dgvEdit_CellValueChanged, with the values
                // gathered in new_row_values.
                if (e.KeyCode == Keys.Return)
                {
                    MySqlConnection connection = new MySqlConnection(connectionstring);
                    try
                    {
                        connection.Open();
                        MySqlCommand cmd = new MySqlCommand(new_row_query, connection);
                        foreach (KeyValuePair<string, object> value in new_row_values)
                        {
                            cmd.Parameters.AddWithValue(value.Key, value.Value);
                        }
                        int rows_inserted = cmd.ExecuteNonQuery();
                        if (rows_inserted == 0)
                        {
                            dgvEdit.Rows.RemoveAt(dgvEdit.Rows.Count - 2);
                        }
                        // A blank AUTO_INCREMENT key shows the value the server gave it, so the
                        // row can be edited at once.
                        else if (key_auto_increment && dgvEdit.Rows[new_row_index].Cells[key_column].Value == null)
                        {
                            dgvEdit.Rows[new_row_index].Cells[key_column].Value = cmd.LastInsertedId.ToString();
                        }
                        // After a sent insert, the pending-row state is cleared and every row
                        // unlocked, as on Escape.
                        new_row = false;
                        new_row_query = "";
                        new_row_values.Clear();
                        dgvEdit.AllowUserToAddRows = true;
                        dgvEdit.AllowUserToDeleteRows = true;
                        for (int i = 0; i < dgvEdit.Columns.Count; i++)
                        {
                            for (int j = 0; j < dgvEdit.Rows.Count; j++)
                            {
                                dgvEdit.Rows[j].Cells[i].ReadOnly = false;
                                dgvEdit.Rows[j].Cells[i].Style.ForeColor = Color.Black;
                            }
                        }
                        // The new row raises the table's count, so the spinner's maximum is
                        // refreshed.
                        UpdateMax();
                        EnableAll();
                    }
                    catch (Exception ex)
                    {
                        // On failure, for example a duplicate key, new_row stays true and the rows
                        // stay locked, so the user can fix the values and press Return again, or
                        // press Escape.
                        statusBarInfo.Text = ex.Message;
                        
                    }
                    finally
                    {
                        connection.Close();
                    }
                    
                }
                
            }
            
        }

        /// <summary>
        /// Runs when the user removes a row, and on Mono from dgvEdit_KeyDown. Only after the user
        /// confirms is a one-row DELETE sent. Setting e.Cancel keeps the row in the grid whenever
        /// the server did not delete it.
        /// </summary>
        private void dgvEdit_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (MessageBox.Show(Languages.Translate("edit_tablecon_delete", LANGUAGE), Languages.Translate("edit_tablecon_warning", LANGUAGE), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                MySqlConnection connection = new MySqlConnection(connectionstring);
                try 
                {
                    List<MySqlParameter> query_params = new List<MySqlParameter>();
                    string query_delete = "DELETE FROM `" + TABLE + "` WHERE ";
                    // Without a key column every cell value must match the row exactly; an empty
                    // cell also matches NULL, which shows as empty. LIMIT 1 keeps a duplicate row
                    // from being deleted along with it.
                    if (key_column == -1)
                    {
                        bool first_ = true;
                        for (int i = 0; i < columns.Count; i++)
                        {
                            if (!first_)
                            {
                                query_delete += " AND ";
                            }
                            else
                            {
                                first_ = false;
                            }
                            query_delete += "(`" + dgvEdit.Columns[i].Name + "` = @col" + i + " OR `" + dgvEdit.Columns[i].Name + "` IS NULL AND @col" + i + " = '')";
                            query_params.Add(new MySqlParameter("@col" + i, e.Row.Cells[i].Value.ToString()));
                        }
                    }
                    else
                    {
                        // With a key, for example id 7, the query is DELETE FROM `t` WHERE `id` =
                        // @key LIMIT 1; with @key "7".
                        query_delete += "`" + dgvEdit.Columns[key_column].Name + "` = @key";
                        query_params.Add(new MySqlParameter("@key", e.Row.Cells[key_column].Value.ToString()));
                    }
                    query_delete += " LIMIT 1;";
                    
                    connection.Open();
                    MySqlCommand cmd = new MySqlCommand(query_delete, connection);
                    foreach (MySqlParameter p in query_params)
                    {
                        cmd.Parameters.Add(p);
                    }
                    // If nothing was deleted, the event is cancelled, so the grid keeps the row.
                    if (cmd.ExecuteNonQuery() == 0)
                    {
                        e.Cancel = true;
                    }
                    else 
                    {
                        statusBarInfo.Text = Languages.Translate("edit_tablecon_deleted", LANGUAGE);
                    }
                    // The count is refreshed even when nothing was deleted.
                    UpdateMax();
                }
                catch (Exception ex)
                {
                    statusBarInfo.Text = ex.Message;
                    // The row the server kept stays in the grid.
                    e.Cancel = true;
                }
                finally
                {
                    connection.Close();
                }
            }
            else
            {
                // The user answered No, so the grid keeps the row.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A new order column reloads the current page in that order; skipped while a new row is
        /// pending or before the first load.
        /// </summary>
        private void comboBoxOrder_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (new_row || !formloaded)
            {
                return;
            }
            LoadTableIntoView();
            LoadDataIntoDGV(pos_in_table, pos_in_table + 50);
        }

        /// <summary>
        /// Locks paging, order, filters and button3 during a cell edit; EnableAll undoes it.
        /// </summary>
        private void DisableAll()
        {
            panel1.Enabled = false;
            panel2.Enabled = false;
            panel3.Enabled = false;
            button3.Enabled = false;
        }

        private void EnableAll()
        {
            panel1.Enabled = true;
            panel2.Enabled = true;
            panel3.Enabled = true;
            button3.Enabled = true;
        }

        /// <summary>
        /// While a new row is pending, the controls stay locked even when the cell is left, so
        /// nothing can reload the grid over it.
        /// </summary>
        private void dgvEdit_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!new_row)
            {
                EnableAll();
            }
        }

        /// <summary>
        /// Ticking only enables or disables filter row 1's inputs and does not reload. The filter
        /// counts from the next load, for example via button3. LoadDataIntoDGV reads Checked
        /// itself, so an unticked row is ignored whatever its inputs hold.
        /// </summary>
        private void checkBoxWHEREENABLED1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED1.Checked == true)
            {
                comboBoxEQUAL1.Enabled = true;
                comboBoxWHERECOL1.Enabled = true;
                textBoxWHERE1.Enabled = true;
            }
            else
            {
                comboBoxEQUAL1.Enabled = false;
                comboBoxWHERECOL1.Enabled = false;
                textBoxWHERE1.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 2 counterpart of checkBoxWHEREENABLED1_CheckedChanged.
        /// </summary>
        private void checkBoxWHEREENABLED2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED2.Checked == true)
            {
                comboBoxEQUAL2.Enabled = true;
                comboBoxWHERECOL2.Enabled = true;
                textBoxWHERE2.Enabled = true;
            }
            else
            {
                comboBoxEQUAL2.Enabled = false;
                comboBoxWHERECOL2.Enabled = false;
                textBoxWHERE2.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 3 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED3.Checked == true)
            {
                comboBoxEQUAL3.Enabled = true;
                comboBoxWHERECOL3.Enabled = true;
                textBoxWHERE3.Enabled = true;
            }
            else
            {
                comboBoxEQUAL3.Enabled = false;
                comboBoxWHERECOL3.Enabled = false;
                textBoxWHERE3.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 4 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED4.Checked == true)
            {
                comboBoxEQUAL4.Enabled = true;
                comboBoxWHERECOL4.Enabled = true;
                textBoxWHERE4.Enabled = true;
            }
            else
            {
                comboBoxEQUAL4.Enabled = false;
                comboBoxWHERECOL4.Enabled = false;
                textBoxWHERE4.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 5 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED5_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED5.Checked == true)
            {
                comboBoxEQUAL5.Enabled = true;
                comboBoxWHERECOL5.Enabled = true;
                textBoxWHERE5.Enabled = true;
            }
            else
            {
                comboBoxEQUAL5.Enabled = false;
                comboBoxWHERECOL5.Enabled = false;
                textBoxWHERE5.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 6 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED6_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED6.Checked == true)
            {
                comboBoxEQUAL6.Enabled = true;
                comboBoxWHERECOL6.Enabled = true;
                textBoxWHERE6.Enabled = true;
            }
            else
            {
                comboBoxEQUAL6.Enabled = false;
                comboBoxWHERECOL6.Enabled = false;
                textBoxWHERE6.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 7 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED7_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED7.Checked == true)
            {
                comboBoxEQUAL7.Enabled = true;
                comboBoxWHERECOL7.Enabled = true;
                textBoxWHERE7.Enabled = true;
            }
            else
            {
                comboBoxEQUAL7.Enabled = false;
                comboBoxWHERECOL7.Enabled = false;
                textBoxWHERE7.Enabled = false;
            }
        }

        /// <summary>
        /// Filter row 8 counterpart; no reload here either.
        /// </summary>
        private void checkBoxWHEREENABLED8_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxWHEREENABLED8.Checked == true)
            {
                comboBoxEQUAL8.Enabled = true;
                comboBoxWHERECOL8.Enabled = true;
                textBoxWHERE8.Enabled = true;
            }
            else
            {
                comboBoxEQUAL8.Enabled = false;
                comboBoxWHERECOL8.Enabled = false;
                textBoxWHERE8.Enabled = false;
            }
        }

        /// <summary>
        /// The button labelled F5 reloads the current page with the present order and filters, as
        /// the refresh menu item does. It is skipped while a new row is pending or before the first
        /// load.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (new_row || !formloaded)
            {
                return;
            }
            LoadTableIntoView();
            LoadDataIntoDGV(pos_in_table, pos_in_table + 50);

        }
       
    }
}
