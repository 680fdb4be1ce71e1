using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ExcelDataReader;

namespace MySQL_Manager
{
    /// <summary>
    /// Import_FromCSVForm for an Excel 97-2003 (.xls) file: the rows come from the first sheet,
    /// its first row the column names.
    /// </summary>
    public class Import_FromXLSForm : Import_FromCSVForm
    {
        public Import_FromXLSForm(TreeNodeCollection servers, string language) : base(servers, language)
        {
            // An .xls file carries its own encoding.
            label10.Visible = false;
            comboBoxEncoding.Visible = false;
            openFileDialogImport.DefaultExt = "xls";
            openFileDialogImport.Filter = Languages.Translate("import_xls_filter", language);
            this.Text = Languages.Translate("import_xls", language);
        }

        /// <summary>The cells keep their types (number, date, text; an empty cell is null).</summary>
        protected override List<object[]> ReadRows(string file)
        {
            List<object[]> rows = new List<object[]>();
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                // The reader starts on the first sheet; NextResult is never called.
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        row[i] = reader.GetValue(i);
                    }
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
