// Stand-in for the Access database engine (OLE DB provider Microsoft.ACE.OLEDB.12.0), which can't be
// had off Windows, where Mono's System.Data.OleDb is not implemented. It hands on to Mono.Data.Sqlite:
// the library file here is an SQLite file. Only the members that the program calls.
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : IDisposable
    {
        internal SqliteConnection Inner;
        public OleDbConnection(string connectionString)
        {
            // Native SQLite does not see MONO_IOMAP, so the path's backslashes turn into '/'.
            string path = Regex.Match(connectionString, "Data Source=([^;]*)").Groups[1].Value.Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }
        public void Open()
        {
            Inner.Open();
        }
        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
