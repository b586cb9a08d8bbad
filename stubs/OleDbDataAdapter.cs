// Stand-in for the Access database engine: fills a DataSet through Mono.Data.Sqlite (see OleDbConnection.cs).
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbDataAdapter
    {
        private SqliteDataAdapter inner;
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            inner = new SqliteDataAdapter(new OleDbCommand(selectCommandText, selectConnection).Inner);
        }
        public int Fill(DataSet dataSet)
        {
            return inner.Fill(dataSet);
        }
    }
}
