/*
 * Shows one MySQL database's name, default character set and default collation, and lets the user
 * change either default. The constructor and the refresh button each open a connection to
 * information_schema, built from the children of the server tree node. They load every charset and
 * every collation the server lists into the two combo boxes. Then they select the database's
 * current defaults from SCHEMATA. Each save button checks that the combo text is a listed name,
 * runs ALTER DATABASE and reports success in the status bar. Every handler opens and closes its
 * own connection and shows any exception in a message box.
 */
using System;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Holds no open connection between calls, so each handler rebuilds the connection string from
    /// ServerNode.
    /// </summary>
    public class DataBasePropertiesForm : System.Windows.Forms.Form
    {
        #region Zmienne
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.TextBox textBoxName;
            private System.Windows.Forms.Label label2;
            private System.Windows.Forms.Label label3;
            private System.Windows.Forms.ComboBox comboBoxCharset;
            private System.Windows.Forms.ComboBox comboBoxCollate;
            private System.Windows.Forms.StatusBar statusBar1;
            private System.Windows.Forms.Button buttonSaveCharset;
            private System.Windows.Forms.Button buttonSaveCollate;
            private System.Windows.Forms.Button buttonRefresh;
            private System.Windows.Forms.GroupBox groupBox1;

            /// <summary>
            /// The first four child nodes' Name values supply host, port, user id and the stored
            /// password, in that order. The password value is passed through
            /// inc_Security.DecryptString before use, so every handler depends on that child order.
            /// </summary>
            private TreeNode ServerNode;
            /// <summary>
            /// Name of the database being edited, used both as a query parameter and as the quoted
            /// identifier in ALTER DATABASE.
            /// </summary>
            private string DBname;

            /// <summary>
            /// Passed as the second argument to every Languages.Translate call, so all captions and
            /// messages follow it.
            /// </summary>
            private string LANGUAGE;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region InitializeComponent
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataBasePropertiesForm));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxCharset = new System.Windows.Forms.ComboBox();
            this.comboBoxCollate = new System.Windows.Forms.ComboBox();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.buttonSaveCharset = new System.Windows.Forms.Button();
            this.buttonSaveCollate = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Nazwa";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(123, 18);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(166, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(82, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Zestaw znaków";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Porównywanie";
            // 
            // comboBoxCharset
            // 
            this.comboBoxCharset.FormattingEnabled = true;
            this.comboBoxCharset.Location = new System.Drawing.Point(123, 44);
            this.comboBoxCharset.Name = "comboBoxCharset";
            this.comboBoxCharset.Size = new System.Drawing.Size(166, 21);
            this.comboBoxCharset.TabIndex = 5;
            // 
            // comboBoxCollate
            // 
            this.comboBoxCollate.FormattingEnabled = true;
            this.comboBoxCollate.Location = new System.Drawing.Point(123, 71);
            this.comboBoxCollate.Name = "comboBoxCollate";
            this.comboBoxCollate.Size = new System.Drawing.Size(166, 21);
            this.comboBoxCollate.TabIndex = 6;
            // 
            // statusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 129);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Size = new System.Drawing.Size(510, 22);
            this.statusBar1.TabIndex = 7;
            // 
            // buttonSaveCharset
            // 
            this.buttonSaveCharset.Location = new System.Drawing.Point(295, 42);
            this.buttonSaveCharset.Name = "buttonSaveCharset";
            this.buttonSaveCharset.Size = new System.Drawing.Size(179, 23);
            this.buttonSaveCharset.TabIndex = 8;
            this.buttonSaveCharset.Text = "Zmień zestaw znaków";
            this.buttonSaveCharset.UseVisualStyleBackColor = true;
            this.buttonSaveCharset.Click += new System.EventHandler(this.buttonSaveCharset_Click);
            // 
            // buttonSaveCollate
            // 
            this.buttonSaveCollate.Location = new System.Drawing.Point(295, 69);
            this.buttonSaveCollate.Name = "buttonSaveCollate";
            this.buttonSaveCollate.Size = new System.Drawing.Size(179, 23);
            this.buttonSaveCollate.TabIndex = 9;
            this.buttonSaveCollate.Text = "Zmień metodę porównywania";
            this.buttonSaveCollate.UseVisualStyleBackColor = true;
            this.buttonSaveCollate.Click += new System.EventHandler(this.buttonSaveCollate_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.BackgroundImage = global::MySQL_Manager.Properties.Resources.refresh;
            this.buttonRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonRefresh.Location = new System.Drawing.Point(295, 18);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(20, 20);
            this.buttonRefresh.TabIndex = 10;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonRefresh);
            this.groupBox1.Controls.Add(this.buttonSaveCollate);
            this.groupBox1.Controls.Add(this.buttonSaveCharset);
            this.groupBox1.Controls.Add(this.comboBoxCollate);
            this.groupBox1.Controls.Add(this.comboBoxCharset);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBoxName);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(486, 111);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            // 
            // DataBasePropertiesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(510, 151);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.statusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DataBasePropertiesForm";
            this.Text = "Właściwości bazy danych";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion InitializeComponent

        /// <summary>
        /// Loads the lists while the form is being constructed, so a failed connection still leaves
        /// a usable form whose combos are empty or partly filled.
        /// </summary>
        public DataBasePropertiesForm(System.Windows.Forms.TreeNode serverNode, string dbname, string language)
        {
            LANGUAGE = language;

            ServerNode = serverNode;
            DBname = dbname;
            // Must run before the translation block, because it creates the controls whose Text is
            // assigned there.
            InitializeComponent();

            // Translate
                this.Text = Languages.Translate("dbprop", LANGUAGE);
                groupBox1.Text = Languages.Translate("dbprop", LANGUAGE);
                label1.Text = Languages.Translate("dbprop_name", LANGUAGE);
                label2.Text = Languages.Translate("dbprop_charset", LANGUAGE);
                label3.Text = Languages.Translate("dbprop_collate", LANGUAGE);
                buttonSaveCharset.Text = Languages.Translate("dbprop_change_charset", LANGUAGE);
                buttonSaveCollate.Text = Languages.Translate("dbprop_change_collate", LANGUAGE);
                textBoxName.Text=DBname;
                // Prefixes the translated title with the database name, so for DBname "shop" the
                // title reads "[shop] " followed by the translated text.
                this.Text="["+DBname+"] "+this.Text;
            // Translate



            MySqlConnection con = new MySqlConnection();

            // The earlier empty MySqlConnection gives the finally block a non-null object to close
            // even if building or opening the real connection throws.
            try
            {
                // Zestawienie połączenia
                    con = new MySqlConnection("Data Source=" + ServerNode.Nodes[0].Name + 
                        ";Port=" + ServerNode.Nodes[1].Name +
                        ";database=information_schema;User Id=" + ServerNode.Nodes[2].Name +
                        ";Password=" + inc_Security.DecryptString(ServerNode.Nodes[3].Name));
                    // Throws when the server is unreachable or the credentials fail, which skips
                    // all loading and goes to the catch.
                    con.Open();


                // * * * Utworzenie listy zestawów znaków * * *
                    MySqlCommand query = new MySqlCommand("SHOW CHARACTER SET;", con);
                    // Only the first column of each row, the charset name, is kept.
                    MySqlDataReader reader = query.ExecuteReader();

                    comboBoxCharset.Items.Clear();

                    while (reader.Read())
                    {
                        comboBoxCharset.Items.Add(reader.GetValue(0).ToString());
                    }
                    // The reader must be closed before the next command runs, since MySql.Data
                    // allows only one open reader per connection.
                    reader.Close();


                    // The connection's default database is information_schema, so SCHEMATA needs
                    // no prefix. The name goes in as a parameter value, not as SQL text.
                    query = new MySqlCommand("SELECT DEFAULT_CHARACTER_SET_NAME FROM SCHEMATA WHERE SCHEMA_NAME=@name;", con);
                    query.Parameters.AddWithValue("@name", DBname);
                    reader = query.ExecuteReader();

                    while (reader.Read())
                    {
                        // If several rows came back, the last one would win. If the database is
                        // not found, the text is left as it was.
                        comboBoxCharset.Text = reader.GetValue(0).ToString();
                    }
                    reader.Close();

                // * * * Utworzenie listy zestawów znaków * * *



                // * * * Utworzenie listy metod porównywania * * *
                    query = new MySqlCommand("SHOW COLLATION;", con);
                    reader = query.ExecuteReader();

                    comboBoxCollate.Items.Clear();

                    while (reader.Read())
                    {
                        comboBoxCollate.Items.Add(reader.GetValue(0).ToString());
                    }
                    reader.Close();


                    query = new MySqlCommand("SELECT DEFAULT_COLLATION_NAME FROM SCHEMATA WHERE SCHEMA_NAME=@name;", con);
                    query.Parameters.AddWithValue("@name", DBname);
                    reader = query.ExecuteReader();

                    while (reader.Read())
                    {
                        comboBoxCollate.Text = reader.GetValue(0).ToString();
                    }
                    reader.Close();

                // * * * Utworzenie listy metod porównywania * * *

                con.Close();
            }
            catch (Exception ex)
            {
                // Any failure, including a failed query after a successful open, is shown under
                // the connection-error caption.
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                // Closing an already closed connection does nothing, so the second Close after a
                // successful run is harmless. On the error path this is the only Close.
                con.Close();
            }
        }

        /// <summary>
        /// Wraps a name in backticks and doubles any backtick inside it, so it can stand as a MySQL
        /// identifier. For example, my`db becomes `my``db`, and a null name is treated as empty.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        private void buttonRenameDB_Click(object sender, EventArgs e)
        {
            if (textBoxName.Text.Trim().Length == 0)
            {
                MessageBox.Show(Languages.Translate("dbprop_err_name", LANGUAGE));
                return;
            }


            MySqlConnection con = new MySqlConnection();

            try
            {
                // Zestawienie połączenia
                con = new MySqlConnection("Data Source=" + ServerNode.Nodes[0].Name +
                                ";Port=" + ServerNode.Nodes[1].Name +
                                ";database=information_schema;User Id=" + ServerNode.Nodes[2].Name +
                                ";Password=" + inc_Security.DecryptString(ServerNode.Nodes[3].Name));
                con.Open();

                MySqlCommand query = new MySqlCommand("SHOW CHARACTER SET;", con);

                query.ExecuteNonQuery();


                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
        }

        private void buttonSaveCharset_Click(object sender, EventArgs e)
        {
            // Items.Contains compares strings exactly and case-sensitively against the names
            // loaded from the server. For example, "UTF8" is rejected when the list holds "utf8".
            if (!comboBoxCharset.Items.Contains(comboBoxCharset.Text))
            {
                MessageBox.Show(Languages.Translate("dbprop_err_charset", LANGUAGE));
                return;
            }

            MySqlConnection con = new MySqlConnection();

            try
            {
                // Zestawienie połączenia
                con = new MySqlConnection("Data Source=" + ServerNode.Nodes[0].Name +
                                ";Port=" + ServerNode.Nodes[1].Name +
                                ";database=information_schema;User Id=" + ServerNode.Nodes[2].Name +
                                ";Password=" + inc_Security.DecryptString(ServerNode.Nodes[3].Name));
                con.Open();

                // * * * 
                    MySqlCommand query = new MySqlCommand("ALTER DATABASE " + QuoteIdentifier(DBname) + " CHARACTER SET '" + comboBoxCharset.Text + "';", con);

                // MySQL applies the new default only to tables created afterwards. Existing tables
                // keep their own character sets.
                query.ExecuteNonQuery();


                con.Close();
                // Reached only when the ALTER succeeded, since an exception jumps to the catch
                // first.
                statusBar1.Text = Languages.Translate("dbprop_info_charset", LANGUAGE);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                con.Close();
            }
        }

        private void buttonSaveCollate_Click(object sender, EventArgs e)
        {
            // The same exact-match rule as the charset check applies. A collation typed by hand
            // must match a loaded name exactly.
            if (!comboBoxCollate.Items.Contains(comboBoxCollate.Text))
            {
                MessageBox.Show(Languages.Translate("dbprop_err_collate", LANGUAGE));
                return;
            }

            MySqlConnection con = new MySqlConnection();

            try
            {
                // Zestawienie połączenia
                con = new MySqlConnection("Data Source=" + ServerNode.Nodes[0].Name +
                                ";Port=" + ServerNode.Nodes[1].Name +
                                ";database=information_schema;User Id=" + ServerNode.Nodes[2].Name +
                                ";Password=" + inc_Security.DecryptString(ServerNode.Nodes[3].Name));
                con.Open();

                // * * * 
                MySqlCommand query = new MySqlCommand("ALTER DATABASE " + QuoteIdentifier(DBname) + " COLLATE '" + comboBoxCollate.Text + "';", con);

                // Changes only the database default collation, using the name checked above.
                query.ExecuteNonQuery();


                con.Close();
                // As with the charset, this status text appears only after the statement runs
                // without error.
                statusBar1.Text = Languages.Translate("dbprop_info_collate", LANGUAGE);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Repeats the constructor's loading steps in the same order, so the combos show the
        /// server's current lists and defaults again.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            MySqlConnection con = new MySqlConnection();

            try
            {
                // Zestawienie połączenia
                con = new MySqlConnection("Data Source=" + ServerNode.Nodes[0].Name +
                                ";Port=" + ServerNode.Nodes[1].Name +
                                ";database=information_schema;User Id=" + ServerNode.Nodes[2].Name +
                                ";Password=" + inc_Security.DecryptString(ServerNode.Nodes[3].Name));
                con.Open();


                // * * * Utworzenie listy zestawów znaków * * *
                MySqlCommand query = new MySqlCommand("SHOW CHARACTER SET;", con);
                MySqlDataReader reader = query.ExecuteReader();

                // Clearing the items first keeps repeated refreshes from adding duplicate names.
                comboBoxCharset.Items.Clear();

                while (reader.Read())
                {
                    comboBoxCharset.Items.Add(reader.GetValue(0).ToString());
                }
                reader.Close();


                query = new MySqlCommand("SELECT DEFAULT_CHARACTER_SET_NAME FROM SCHEMATA WHERE SCHEMA_NAME=@name;", con);
                query.Parameters.AddWithValue("@name", DBname);
                reader = query.ExecuteReader();

                while (reader.Read())
                {
                    comboBoxCharset.Text = reader.GetValue(0).ToString();
                }
                reader.Close();

                // * * * Utworzenie listy zestawów znaków * * *



                // * * * Utworzenie listy metod porównywania * * *
                query = new MySqlCommand("SHOW COLLATION;", con);
                reader = query.ExecuteReader();

                comboBoxCollate.Items.Clear();

                while (reader.Read())
                {
                    comboBoxCollate.Items.Add(reader.GetValue(0).ToString());
                }
                reader.Close();


                query = new MySqlCommand("SELECT DEFAULT_COLLATION_NAME FROM SCHEMATA WHERE SCHEMA_NAME=@name;", con);
                query.Parameters.AddWithValue("@name", DBname);
                reader = query.ExecuteReader();

                while (reader.Read())
                {
                    comboBoxCollate.Text = reader.GetValue(0).ToString();
                }
                // Closed before Close on the connection, keeping the one-reader rule for the whole
                // sequence.
                reader.Close();

                // * * * Utworzenie listy metod porównywania * * *

                con.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", LANGUAGE));
            }
            finally
            {
                con.Close();
            }
        }
    }
}
