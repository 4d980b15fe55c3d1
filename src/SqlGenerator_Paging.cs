/*
 * Writes SQL Server scripts to files: a grant script for a login and, per table, a paging stored
 * procedure. Each script is appended either to its own file or to a shared StoredProcedures.sql in
 * the given folder, depending on createMultipleFiles. CreatePaging takes its column lists and sort
 * column from PrVar rather than from the Table it receives, so PrVar must hold values for that
 * same table when it is called.
 */
using System.Data.SqlClient;
using System.IO;

namespace GenBLLayer
{
    internal sealed class SqlGenerator_Paging
    {
        private SqlGenerator_Paging()
        {
        }
        internal static void CreateUserQueries(string databaseName, string grantLoginName, string path, bool createMultipleFiles)
        {
            // Nothing is written for an empty login name; a null one throws on Length.
            if (grantLoginName.Length>0)
            {
                string fileName;
                if (createMultipleFiles)
                {
                    fileName = path + "GrantUserPermissions.sql";
                }
                else
                {
                    fileName = path + "StoredProcedures.sql";
                }

                // The writer appends, so in single-file mode the grants join whatever
                // StoredProcedures.sql already holds.
                using (StreamWriter sw = new StreamWriter(fileName, true)) {sw.Write(Utility.GetUserQueries(databaseName, grantLoginName));}
            }
        }
        #region "_[ Create Paging ]_"
        //=================================================
        internal static void CreatePaging(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {

            // Drops the first cutPrefix characters: with cutPrefix 3, tblUser gives User and the
            // procedure paging_User. A cutPrefix longer than the name makes Substring throw.
            string nameCutPrefix = table.Name.Substring(cutPrefix);

            string spName = "paging_" + nameCutPrefix;
            string fileName;
            if (createMultipleFiles)
            {
                fileName = path + spName + ".sql";
            }
            else
            {
                fileName = path + "StoredProcedures.sql";
            }

            using (StreamWriter sw = new StreamWriter(fileName, true))
            {
                // The banner only separates procedures inside the shared file.
                if (createMultipleFiles == false)
                {
                    sw.WriteLine();
                    sw.WriteLine("/******************************************************************************");
                    sw.WriteLine("******************************************************************************/");
                }

                // Dropping any existing procedure first lets the script be rerun.
                sw.WriteLine("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + spName + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)");
                sw.WriteLine("\tdrop procedure [dbo].[" + spName + "]");
                sw.WriteLine("GO");
                sw.WriteLine();
                sw.WriteLine("--Creater: Generate ");
                sw.WriteLine("--Description: paging 1 record into " + table.Name);


                sw.WriteLine("SET ANSI_NULLS ON");
                sw.WriteLine("GO");
                sw.WriteLine("SET QUOTED_IDENTIFIER ON");
                sw.WriteLine("GO");
                sw.WriteLine("CREATE PROCEDURE [dbo].[" + spName + "]");
                sw.WriteLine("(");
                sw.WriteLine("  @SumRowPage int,");
                sw.WriteLine("  @PageIndex int");
                sw.WriteLine(")");


                sw.WriteLine("AS");
                sw.WriteLine("BEGIN");
                sw.WriteLine("  Declare @TotalRow int ,@rec_1 int,@rec_2 int");
                sw.WriteLine("  Set @TotalRow = (SELECT COUNT(*) FROM " + table.Name + " Where Hidden=0)");
                // Pages start at 1: with @SumRowPage 10 and @PageIndex 3, @rec_1 is 21 and @rec_2
                // is 30, so rows 21 to 30 are returned.
                sw.WriteLine("  Set @rec_1=(@SumRowPage*(@PageIndex-1))+1");
                sw.WriteLine("  Set @rec_2=@rec_1+@SumRowPage-1;");
                sw.WriteLine("  SELECT  " + PrVar.r_ListAllField_Not_Ntext);
                // Rows with Hidden 0 are numbered by PrVar.r_NameKey1 descending, so the table
                // needs a Hidden column.
                sw.WriteLine("  FROM (SELECT ROW_NUMBER() OVER (ORDER BY " + PrVar.r_NameKey1 + " desc)");
                sw.WriteLine("  AS Row, " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + " Where Hidden=0)");
                sw.WriteLine("  AS LogWithRowNumbers");
                sw.WriteLine("  WHERE  Row >= @rec_1 AND Row <= @rec_2");
                sw.WriteLine("END");
                sw.WriteLine("GO");
            }

        }
        //End Create Paging

        #endregion
    }
}
