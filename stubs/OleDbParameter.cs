// Stand-in for the Access database engine: a parameter, bound by position (see OleDbConnection.cs).
namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        internal object Value;
        public OleDbParameter(string name, object value)
        {
            Value = value;
        }
    }
}
