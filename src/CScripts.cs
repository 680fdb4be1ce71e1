/*
 * Builds SQL script text from a live MySQL server. Each public static method opens its own
 * connection from the given server, port, user and decrypted password, runs SHOW statements, and
 * appends the returned statements to a string. Create_Tables and Create_Views first list objects
 * with SHOW FULL TABLES and then issue one SHOW CREATE per name on the same connection, so each
 * reader is closed before the next command runs. Edit_View turns a view's CREATE statement into an
 * ALTER VIEW. On an exception the message is shown in a message box and the text built so far is
 * returned.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using MySql.Data.MySqlClient;

namespace MySQL_Manager
{
    /// <summary>
    /// Holds only static methods and no fields, so every call is independent and opens and closes
    /// its own connection.
    /// </summary>
    class CScripts
    {
        /// <summary>
        /// Returns "USE `DB`;" followed by one "-- TABELA: name;" header and one CREATE TABLE
        /// statement for each base table, each ended with ";" and a blank line.
        /// </summary>
        public static string Create_Tables(string Server, string Port, string Username, string Userpass, string DB, string language)
        {
            //String builderoution 
            string Create_Table = "USE `" + DB + "`;" + "\n\n";

            //List with names of tables and types
            ArrayList ar_Tables = new ArrayList();

            //Connection to DB
            MySqlConnection myConn = new MySqlConnection();

            // myConn already holds an unopened connection, so the finally block can call Close
            // even when building the connection string or Open throws.
            try
            {
                //Create comamnd
                MySqlCommand Command;
                MySqlDataReader rdr;

                //Connection to DB
                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                // Userpass arrives encrypted and is passed through inc_Security.DecryptString only
                // while the connection string is built.
                myConn.Open();

                //Set query to get IDs of tables and types
                Command = new MySqlCommand("SHOW FULL TABLES;", myConn);
                //Execute query
                rdr = Command.ExecuteReader();

                // Column 0 is the object name and column 1 its type, such as "BASE TABLE" or
                // "VIEW". All names are read into the list and the reader is closed before any
                // SHOW CREATE runs, because the connection cannot serve a second command while
                // this reader is open.
                while (rdr.Read())
                {
                    // Rows whose type starts with "VIEW" are skipped here and picked up by
                    // Create_Views, so the two methods together cover every row.
                    if (!rdr.GetValue(1).ToString().StartsWith("VIEW")) //Just get tables, not views
                    {
                        //Add IDs to the array
                        ar_Tables.Add(rdr.GetValue(0).ToString());
                    }
                }
                //Close connection to reader
                rdr.Close();

                //For each table in the array create code
                foreach (string table in ar_Tables)
                {
                    //Write table name
                    Create_Table = Create_Table + "-- TABELA: " + table + ";" + "\n\n";

                    //Query to get script for the table
                    Command = new MySqlCommand("SHOW CREATE TABLE `" + table.Replace("`", "``") + "`;", myConn);
                    // The name is wrapped in backticks with inner backticks doubled, so a name
                    // such as a`b is sent as `a``b` and stays one identifier.
                    rdr = Command.ExecuteReader();

                    while (rdr.Read())
                    {
                        // Column 1 holds the CREATE TABLE text without a closing semicolon, so
                        // ";\n\n" is added. For table t this yields "-- TABELA: t;\n\nCREATE TABLE
                        // `t` (...);\n\n".
                        Create_Table = Create_Table + rdr.GetValue(1).ToString() + ";\n\n";
                    }
                    //Close connection to reader
                    rdr.Close();
                }
                //Close connection to DB
                myConn.Close();

            }
            //If any error appeares
            catch (Exception ex)
            {
                // The caption comes from the "error_connection" key in the caller's language. The
                // method still returns, giving back whatever text was built before the failure.
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
            }
            finally
            {
                // Close also runs here after the Close in try, so failing paths release the
                // connection too. Closing an already closed connection has no effect.
                myConn.Close();
            }
            return Create_Table;
        }

        /// <summary>
        /// Script for a single table. The USE statement and the "-- name;" header share one line,
        /// and unlike Create_Tables no semicolon is appended after the statement.
        /// </summary>
        public static string Create_Table(string Server, string Port, string Username, string Userpass, string DB, string Table, string language)
        {
            string Createquery = "USE `" + DB + "`;";
            Createquery = Createquery + "-- " + Table + ";\n";

            MySqlConnection myConn = new MySqlConnection();
            try
            {
                MySqlCommand Command;
                MySqlDataReader rdr;

                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                myConn.Open();
                // A null table name becomes an empty string, so Replace does not throw here.
                Command = new MySqlCommand("SHOW CREATE TABLE `" + (Table ?? "").Replace("`", "``") + "`;", myConn);
                rdr = Command.ExecuteReader();

                while (rdr.Read())
                {
                    Createquery = Createquery + rdr.GetValue(1).ToString();
                }
                rdr.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
            }
            finally
            {
                myConn.Close();
            }

            return Createquery;
        }

        /// <summary>
        /// Returns "USE `DB`;" followed by a "-- name;" header and a CREATE VIEW statement for each
        /// view, each ended with ";" and a blank line.
        /// </summary>
        public static string Create_Views(string Server, string Port, string Username, string Userpass, string DB, string language)
        {
            //String builderoution 
            string Create_Views = "USE `" + DB + "`;" + "\n\n";

            //List with views
            ArrayList ar_Views = new ArrayList();

            //Connection to DB
            MySqlConnection myConn = new MySqlConnection();

            try
            {
                //Create comamnd
                MySqlCommand Command;
                MySqlDataReader rdr;

                //Connection to DB
                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                myConn.Open();

                //Set query to get IDs of tables and types
                Command = new MySqlCommand("SHOW FULL TABLES;", myConn);
                //Execute query
                rdr = Command.ExecuteReader();


                //Names and tyes of tables
                while (rdr.Read())
                {
                    // This is the complement of the filter in Create_Tables: only rows typed as
                    // views are kept.
                    if (rdr.GetValue(1).ToString().StartsWith("VIEW")) //Just get views
                    {
                        //Add IDs to the array
                        ar_Views.Add(rdr.GetValue(0).ToString());
                    }
                }

                //Close connection to reader
                rdr.Close();

                //For each view in the array create code

                foreach (string view in ar_Views)
                {
                    //Write view name
                    Create_Views = Create_Views + "-- " + view + ";\n\n";

                    //Query to get script for the view
                    Command = new MySqlCommand("SHOW CREATE VIEW `" + view.Replace("`", "``") + "`;", myConn);

                    rdr = Command.ExecuteReader();
                    while (rdr.Read())
                    {
                        // Column 1 of SHOW CREATE VIEW holds the full CREATE statement, including
                        // any algorithm, definer and security clauses.
                        Create_Views = Create_Views + rdr.GetValue(1).ToString() + ";\n\n";
                    }
                    //Close connection to reader
                    rdr.Close();
                }
                //Close connection to DB
                myConn.Close();

            }
            //If any error appeares
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
            }
            finally
            {
                myConn.Close();
            }
            return Create_Views;
        }
        /// <summary>
        /// Script for a single view. Unlike Create_Table, a newline follows the USE statement.
        /// </summary>
        public static string Create_View(string Server, string Port, string Username, string Userpass, string DB, string View, string language)
        {
            string Createquery = "USE `" + DB + "`;\n";
            Createquery = Createquery + "-- " + View + ";\n";

            MySqlConnection myConn = new MySqlConnection();
            try
            {
                MySqlCommand Command;
                MySqlDataReader rdr;

                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                myConn.Open();
                Command = new MySqlCommand("SHOW CREATE VIEW `" + (View ?? "").Replace("`", "``") + "`;", myConn);
                rdr = Command.ExecuteReader();

                while (rdr.Read())
                {
                    Createquery = Createquery + rdr.GetValue(1).ToString();
                }
                rdr.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
            }
            finally
            {
                myConn.Close();
            }

            return Createquery;
        }

        /// <summary>
        /// Fetches the view's CREATE statement and rewrites it as ALTER VIEW, keeping only the name
        /// and the SELECT body.
        /// </summary>
        public static string Edit_View(string Server, string Port, string Username, string Userpass, string DB, string View, string language)
        {
            string create = "";
            //Connection
            MySqlConnection myConn = new MySqlConnection();
            MySqlCommand Command; MySqlDataReader rdr;

            try
            {
                //Connection to DB
                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                myConn.Open();
                Command = new MySqlCommand("SHOW CREATE VIEW `" + (View ?? "").Replace("`", "``") + "`;", myConn);
                //Execute query
                rdr = Command.ExecuteReader();

                while (rdr.Read())
                {
                    create = create + rdr.GetValue(1).ToString();
                }
                rdr.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
                // Returning here skips the parsing below, which needs the complete statement.
                return create;
            }
            finally
            {
                myConn.Close();
            }

            // The view definition is parsed by position: "VIEW", the quoted view name and the "AS"
            // right after it, so an "AS" or "VIEW" inside the name or the definer does not split it.
            string quoted = "`" + (View ?? "").Replace("`", "``") + "`";
            // The search needs the exact text "VIEW ", the backtick-quoted name, then " AS". For
            // view v the quoted name is "`v`" (length 3).
            int IndexView = create.IndexOf("VIEW " + quoted + " AS");
            // The offset skips "VIEW " (5), the quoted name and one space, landing on "AS". For v,
            // if IndexView is i, IndexAS is i+9.
            int IndexAS = IndexView + 5 + quoted.Length + 1;

            // The first piece runs from the space after VIEW through "AS", giving " `v` AS". The
            // second piece starts after "AS ". So "CREATE ... DEFINER=`u`@`h` ... VIEW `v` AS
            // select 1" becomes "ALTER VIEW `v` AS\nselect 1", and everything before VIEW is
            // dropped.
            create = "ALTER VIEW" + create.Substring(IndexView + 4, IndexAS + 2 - (IndexView + 4)) + "\n" + create.Substring(IndexAS + 3, create.Length - (IndexAS + 3));

            return create;
        }

        /// <summary>
        /// Returns "-- DB;\n" followed by the CREATE DATABASE statement, with no USE line. The
        /// connection string still names DB, so the database must already exist for Open to
        /// succeed.
        /// </summary>
        public static string Create_Database(string Server, string Port, string Username, string Userpass, string DB, string language)
        {
            string Create_DB = "";
            Create_DB = Create_DB + "-- " + DB + ";\n";

            MySqlConnection myConn = new MySqlConnection();
            try
            {
                MySqlCommand Command;
                MySqlDataReader rdr;

                myConn = new MySqlConnection("Data Source=" + Server + ";Port=" + Port + ";database=" + DB + ";User Id=" + Username + ";Password=" + inc_Security.DecryptString(Userpass));
                myConn.Open();
                // The database name is quoted with doubled inner backticks, the same way table and
                // view names are.
                Command = new MySqlCommand("SHOW CREATE DATABASE `" + (DB ?? "").Replace("`", "``") + "`;", myConn);
                rdr = Command.ExecuteReader();

                while (rdr.Read())
                {
                    Create_DB += rdr.GetValue(1).ToString();
                }
                rdr.Close();
                myConn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Languages.Translate("error_connection", language));
            }
            finally
            {
                myConn.Close();
            }

            return Create_DB;
        }
    }
}
