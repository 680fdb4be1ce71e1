using System;
using System.Data.Common;


#region ADDITIONAL METHODS
namespace MySQL_Manager
{
    class inc_additional
    {
#region ADDITIONAL METHODS

        /**
         * Time output
         */
        public static double DTresult(DateTime DTstart, DateTime DTstop)
        {
            // Ergebnis der Berechnung in Millisekunden zurückgeben
            return (DTstop - DTstart).TotalMilliseconds;
        }

        /**
         * Build MYSQL connection string
         */
        public static string MYSQLConnectionString(
         string ServerAddress, string Port, string UserName, string UserPass, string DataBase)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            // Null becomes an empty string so that every key is always present. The builder quotes
            // values that contain ';' or '=', so such a password stays one value.
            builder["Data Source"] = ServerAddress ?? "";
            builder["Port"] = Port ?? "";
            builder["database"] = DataBase ?? "";
            builder["User Id"] = UserName ?? "";
            builder["Password"] = UserPass ?? "";
            return builder.ConnectionString;
        }

        /**
         * A value read from the server as the backup and the exports write it: a bool 1 or 0,
         * bytes their hex digits, a date yyyy-MM-dd HH:mm:ss, the rest in the invariant culture
         * (a NULL is empty)
         */
        public static string ValueText(object value)
        {
            if (value is bool b) { return b ? "1" : "0"; }
            if (value is byte[] bytes) { return BitConverter.ToString(bytes).Replace("-", ""); }
            if (value is DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture); }
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

  
#endregion
}
#endregion
