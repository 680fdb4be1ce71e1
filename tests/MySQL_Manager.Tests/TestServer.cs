using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(CollectionBehavior.CollectionPerAssembly)]

namespace MySQL_Manager.Tests
{
    /// <summary>
    /// The test server (MariaDB from .ci/run), read from MYSQL_TEST_HOST, MYSQL_TEST_PORT,
    /// MYSQL_TEST_USER and MYSQL_TEST_PASSWORD, and server nodes laid out by CServers itself.
    /// </summary>
    static class TestServer
    {
        public static readonly string Host = Environment.GetEnvironmentVariable("MYSQL_TEST_HOST") ?? "localhost";
        public static readonly string Port = Environment.GetEnvironmentVariable("MYSQL_TEST_PORT") ?? "3306";
        public static readonly string User = Environment.GetEnvironmentVariable("MYSQL_TEST_USER") ?? "mm_test";
        public static readonly string Password = Environment.GetEnvironmentVariable("MYSQL_TEST_PASSWORD") ?? "mm_test_pw";

        /// <summary>A tree holding one server node, loaded by CServers.LoadServersXML from a file it wrote.</summary>
        public static TreeView Tree(string name = "test", string password = null)
        {
            File.WriteAllText(Path.Combine(Application.StartupPath, "test-servers.xml"),
                "<servers><application_version>1.0</application_version><server><name>" + name + "</name><serverAddress>" + Host +
                "</serverAddress><port>" + Port + "</port><uid>" + User + "</uid><pwd>" + inc_Security.EncryptString(password ?? Password) + "</pwd></server></servers>");
            TreeView tree = new TreeView();
            CServers.LoadServersXML("test-servers.xml", "1.0", ref tree);
            return tree;
        }

        public static TreeNode Server() { return Tree().Nodes[0]; }

        public static MySqlConnection Open(string database = "information_schema")
        {
            MySqlConnection conn = new MySqlConnection(inc_additional.MYSQLConnectionString(Host, Port, User, Password, database));
            conn.Open();
            return conn;
        }

        public static object Scalar(string sql, string database = "information_schema")
        {
            using (MySqlConnection conn = Open(database))
                return new MySqlCommand(sql, conn).ExecuteScalar();
        }

        public static void Exec(string sql, string database = "information_schema")
        {
            using (MySqlConnection conn = Open(database))
                new MySqlCommand(sql, conn).ExecuteNonQuery();
        }

        /// <summary>A new empty database of that name; sql, if given, runs in it.</summary>
        public static string Database(string name, string sql = null)
        {
            Exec("DROP DATABASE IF EXISTS `" + name + "`; CREATE DATABASE `" + name + "`");
            if (sql != null)
                Exec(sql, name);
            return name;
        }

        /// <summary>A private field or control of a form, as its handlers see it.</summary>
        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>Calls a method of an object, public or not, with the given arguments.</summary>
        public static object Call(object form, string method, params object[] args)
        {
            return form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>Calls a handler the way a click calls it.</summary>
        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Waits, pumping messages, until the form's worker has finished and reported so.</summary>
        public static void WaitFor(object form, string worker)
        {
            BackgroundWorker w = Field<BackgroundWorker>(form, worker);
            for (int i = 0; i < 1000 && w.IsBusy; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
            Application.DoEvents();
            Assert.False(w.IsBusy);
        }

        /// <summary>
        /// Runs action and answers the message box it shows (under Mono a MessageBoxForm in
        /// Application.OpenForms) by closing it, with answer if given; returns the box's text, or null
        /// if none showed.
        /// </summary>
        public static string AnswerMessageBox(Action action, DialogResult answer = DialogResult.None)
        {
            string text = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        text = Field<string>(f, "msgbox_text");
                        f.DialogResult = answer;
                        f.Close();
                        return;
                    }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return text;
        }
    }
}
