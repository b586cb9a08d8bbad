/*
 * Builds SQL text for an OLE DB database and hands it to DBHelpACE to run. GetField reads the
 * section, text and title tree and the registration rows, GetMaxIndex and UpdateIndex maintain the
 * Index ordering, and the rest insert, update or delete rows. Every method is static and keeps no
 * state; the Model argument only supplies filter and column values. Text filters are spliced in
 * through Quote, while the two inserts pass their values, including a file's raw bytes, as
 * OleDbParameter objects.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using FuncCommon;
namespace ResourceSoft
{
    class DbResourceACE
    {
        /// <summary>
        /// Doubles each single quote so a value does not end the SQL literal early; for example
        /// it's becomes it''s inside the quotes. Null passes through, and C# concatenation turns it
        /// into an empty string, so the filter compares with ''.
        /// </summary>
        private static string Quote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #region 查找
        /// <summary>
        /// Picks one query by FieldName. SectionName and TextName group rows and order the groups
        /// by their largest Index, so a section sorts by its last row; TitleName orders single rows
        /// by Index. Resource matches one title by all three names, RName matches registration rows
        /// by MName, and any other FieldName, such as the SoftInfo passed by ResourceHelp, reads
        /// the whole table.
        /// </summary>
        public static DataSet GetField(String FieldName, String TableName,Model aCatalogue)
        {
            string strSql;
            if (FieldName =="SectionName")
            {
                strSql = "select SectionName,max(Index) as index2 from " + TableName + " group by SectionName order by max(Index)";
            }
            else if (FieldName =="TextName")
            {
                strSql = "select TextName, max(Index) as index2 from " + TableName +
                    " where SectionName='" + Quote(aCatalogue.SectionName) + "' group by TextName order by max(Index)";
            }
            else if (FieldName == "TitleName")
            {
                strSql = "select TitleName from " + TableName +
                    " where SectionName='" + Quote(aCatalogue.SectionName) + "' and TextName='" + Quote(aCatalogue.TextName) + "' order by Index";
            }

            else if (FieldName == "Resource")
            {
                strSql = "select * from " + TableName +
                         " where SectionName='" + Quote(aCatalogue.SectionName) + "' and TextName='" + Quote(aCatalogue.TextName) +
                         "' and TitleName='" + Quote(aCatalogue.TitleName) + "'";
            }
            else if (FieldName == "RName")
            {
                strSql = "select * from " + TableName + " where MName='"+Quote(aCatalogue.MName)+"'";
            } 
            else
            {
                strSql = "select *  from " + TableName;
            }
            return DBHelpACE.Query(strSql);

        }
        #endregion
        #region 软件注册
        public static Boolean SetRName(String TableName, Model aCatalogue)
        {
            

            string strSql = "INSERT INTO [" + TableName + "] " +
                        "([GradeLevel ], [SubjectName ], [VersionName], [ResourceSort ] , [MName ], [RName ], [Color ]) " +
                        "VALUES " +
                        "(@GradeLevel, @SubjectName, @VersionName, @ResourceSort, @MName, @RName, @Color)";
            // OLE DB binds these placeholders by position, not by name, so the array must list its
            // values in the same order as the VALUES list.
            OleDbParameter[] para ={new OleDbParameter("@GradeLevel",aCatalogue.GradeLevel),
                                    new OleDbParameter("@SubjectName",aCatalogue.SubjectName),
                                    new OleDbParameter("@VersionName",aCatalogue.VersionName),
                                    new OleDbParameter("@ResourceSort",aCatalogue.ResourceSort),
                                    new OleDbParameter("@MName",aCatalogue.MName),
                                    new OleDbParameter("@RName",aCatalogue.RName),
                                    new OleDbParameter("@Color",aCatalogue.Color),
                                        };
            return DBHelpACE.ExecuteSql(strSql, para);

        }
        #endregion
        #region 移动
        /// <summary>
        /// The query asks for the largest Index plus one, the first free slot at the end of the
        /// table.
        /// </summary>
        public static int GetMaxIndex(String TableName)
        {
            
            string strSql = "select max(Index)+1 from " + TableName; 
            return DBHelpACE.GetMaxField(strSql, TableName);
        }
        /// <summary>
        /// Limited to one section and text, so it gives the slot just after that text's last title;
        /// ImportResource then opens that slot with UpdateIndex.
        /// </summary>
        public static int GetMaxIndex(String TableName,Model aCatalogue)
        {
            string strSql = "select max(Index)+1 from " + TableName+
                    " where SectionName='" + Quote(aCatalogue.SectionName) + "' and TextName='" + Quote(aCatalogue.TextName) + "'";
            return DBHelpACE.GetMaxField(strSql, TableName);
        }
        /// <summary>
        /// Shifts every row at or above Index up by one across the whole table, leaving Index free.
        /// With rows 3, 4, 5 in one text and 6, 7 in the next, Index 6 moves those to 7 and 8, and
        /// the new title takes 6.
        /// </summary>
        public static Boolean UpdateIndex(int Index, String TableName)
        {

            string strSql = "UPDATE " + TableName + " SET [Index]=[Index]+1 where [Index]>=" + Index;
            return DBHelpACE.ExecuteSql(strSql);
        }
        #endregion
        #region 更新
        /// <summary>
        /// Updates the Color of every row whose MName matches, not just one.
        /// </summary>
        public static Boolean UpdateColor(String TableName,Model aCatalogue)
        {

            string strSql = "UPDATE " + TableName + " SET Color='" + Quote(aCatalogue.Color) + "' where MName='"+Quote(aCatalogue.MName)+"'";
            return DBHelpACE.ExecuteSql(strSql);
        }
        #endregion
        #region 添加
        public static Boolean AddResource(byte[] byteResource,String TableName, Model aCatalogue)
        {


            // Content takes the file's raw bytes; Index is expected to be free already, as
            // UpdateIndex leaves it.
            string strSql = "INSERT INTO [" + TableName + "] " +
                        "([SectionName ], [TextName ], [TitleName], [TimeInfo ] , [Content ], [ResourceType ], [Index ]) " +
                        "VALUES " +
                        "(@SectionName, @TextName, @TitleName, @TimeInfo, @Content, @ResourceType, @Index)";
            OleDbParameter[] para ={new OleDbParameter("@SectionName",aCatalogue.SectionName),
                                    new OleDbParameter("@TextName",aCatalogue.TextName),
                                    new OleDbParameter("@TitleName",aCatalogue.TitleName),
                                    new OleDbParameter("@TimeInfo",aCatalogue.TimeInfo),
                                    new OleDbParameter("@Content",byteResource),
                                    new OleDbParameter("@ResourceType",aCatalogue.ResourceType),
                                    new OleDbParameter("@Index",aCatalogue.Index),
                                        };
            return DBHelpACE.ExecuteSql(strSql, para);

        }
        #endregion
        #region 删除
        public static Boolean DelField(String FieldName, String TableName, Model aCatalogue)
        {
            string strSql="";
            // Only the Resource case builds a query; it deletes by section, text and title, so all
            // rows sharing those three names go together.
            if (FieldName == "Resource")
            {
                strSql = "delete from " + TableName + 
                " where SectionName='" + Quote(aCatalogue.SectionName) + "' and TextName='" + Quote(aCatalogue.TextName) + 
                "' and TitleName='" + Quote(aCatalogue.TitleName) + "'";
            }
            return DBHelpACE.ExecuteSql(strSql);
        }
        #endregion
    }
}
