// Stand-in for the Access database engine: an OLE DB command run by Mono.Data.Sqlite (see OleDbConnection.cs).
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbCommand
    {
        internal SqliteCommand Inner;
        public List<OleDbParameter> Parameters = new List<OleDbParameter>();
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            if (String.IsNullOrEmpty(cmdText))
            {
                throw new InvalidOperationException("The command text was not set.");
            }
            // Access SQL to SQLite: "[Name ]" names the column Name, a bare Index is the column
            // [Index], and parameters bind by position.
            string sql = Regex.Replace(cmdText, @"\[(\w+) +\]", "[$1]");
            sql = Regex.Replace(sql, @"(?<![\[@\w])Index\b", "[Index]");
            Inner = new SqliteCommand(Regex.Replace(sql, @"@\w+", "?"), connection.Inner);
        }
        public int ExecuteNonQuery()
        {
            Bind();
            return Inner.ExecuteNonQuery();
        }
        public object ExecuteScalar()
        {
            Bind();
            return Inner.ExecuteScalar();
        }
        private void Bind()
        {
            foreach (OleDbParameter para in Parameters)
            {
                SqliteParameter p = new SqliteParameter();
                p.Value = para.Value ?? DBNull.Value;
                Inner.Parameters.Add(p);
            }
        }
    }
}
