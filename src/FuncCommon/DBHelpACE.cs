using System;
using System.Data;
using System.Data.OleDb;

namespace FuncCommon
{
    /// <summary>
    /// Runs SQL on the library file through the Access database engine, one connection per call.
    /// </summary>
    public class DBHelpACE
    {
        private static string ConnectionString
        {
            get { return "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + SysFunc.GetAppDirectory() + "temp\\temp.ln"; }
        }
        #region 查询
        public static DataSet Query(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                DataSet ds = new DataSet();
                connection.Open();
                OleDbDataAdapter adapter = new OleDbDataAdapter(SQLString, connection);
                adapter.Fill(ds);
                return ds;
            }
        }
        /// <summary>
        /// The scalar that strSql selects, as an int; 1 when it is null.
        /// </summary>
        public static int GetMaxField(string strSql, string tableName)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                connection.Open();
                object obj = new OleDbCommand(strSql, connection).ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? 1 : Convert.ToInt32(obj);
            }
        }
        #endregion
        #region 执行
        public static Boolean ExecuteSql(string SQLString)
        {
            return ExecuteSql(SQLString, new OleDbParameter[0]);
        }
        /// <summary>
        /// False only when the command fails; a command that changes no row succeeds.
        /// </summary>
        public static Boolean ExecuteSql(string SQLString, OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(ConnectionString))
            {
                try
                {
                    connection.Open();
                    OleDbCommand cmd = new OleDbCommand(SQLString, connection);
                    cmd.Parameters.AddRange(cmdParms);
                    cmd.ExecuteNonQuery();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        #endregion
    }
}
