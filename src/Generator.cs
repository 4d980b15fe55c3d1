/*
 * Reads table, column, primary-key and foreign-key metadata from a SQL Server database and hands
 * it, one table at a time, to generators that write SQL scripts, business classes, web pages and
 * desktop code into per-kind output folders. Generate picks the folder roots from Utility settings
 * and loads every table through QueryTable while the connection is open. Only when at least one
 * table was found does it create the folders and run the generators. For each table
 * PrVar.runProcee is called before its generators and PrVar.deleteStore after them, and the Both
 * branch reads PrVar flags between those calls. Utility.kindGenerate chooses which generators run,
 * and progress is shown on the shared main form's progress bar.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;


namespace GenBLLayer
{
    public sealed class Generator
    {
        private Generator()
        {
        }

        /// <summary>
        /// cutprefix is stored in CsGenASPNET._CutPrefix before anything else and is also passed to
        /// every per-table generator; the paging generator uses it as the number of leading
        /// characters removed from a table name. grantLoginName must not be null, since
        /// CreateUserQueries reads its Length.
        /// </summary>
        public static void Generate(string connectionString, string grantLoginName, string storedProcedurePrefix, bool createMultipleFiles, string targetNamespace , int cutprefix)
        {
            CsGenASPNET._CutPrefix = cutprefix;

            // Filled with Table objects during the read phase and walked again in the write phase;
            // being an ArrayList, each item has to be cast back to Table.
            ArrayList tables = new ArrayList();

            string path;
            string path_SQL;
            string path_SQL_Paging;
            string path_BLLayer;
            string path_ASPNET;
            string path_GUSET_HTML;
            string path_INSERT_DB;
            
            string path_HTML;
            string path_JAVASCRIPT;
            string path_CALENDER;
            string path_App_Code;
            string path_UserCode;
            string path_WinForm;
            string path_Admin_help;
            string path_DesktopController;

            string path_GUSET_AJAX_INSERT;
            string path_File;
            
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // With outPutFileCurren set, the root is the database name itself, a relative path
                // resolved against the current directory, so a database named Shop yields folders
                // such as Shop\SQL\. Every path ends in a backslash because the generators append
                // file names straight onto it.
                if (Utility.outPutFileCurren)
                {
                    // connection.Database is read before Open, so it is the database named in the
                    // connection string.
                    path = connection.Database;
                    path_File = path + "\\SYSTEM\\";
                    path_SQL = path + "\\SQL\\";
                    path_SQL_Paging = path + "\\SQL_Paging\\";
                    path_BLLayer = path + "\\Business\\";
                    path_ASPNET = path + "\\ASPNET\\";
                    path_GUSET_HTML = path + "\\GUSET_HTML\\";
                    path_INSERT_DB = path + "\\addDB\\";
                    path_HTML = path + "\\HTML\\";
                    path_JAVASCRIPT = path + "\\JAVASCRIPT\\";
                    path_CALENDER = path + "\\CALENDER\\";
                    path_App_Code = path + "\\App_Code\\";
                    path_UserCode = path + "\\UserCode\\";
                    path_WinForm = path + "\\WinForm\\";
                    path_Admin_help = path + "\\Admin_help\\";
                    path_DesktopController = path + "\\DesktopController\\";

                    path_GUSET_AJAX_INSERT = path + "\\GUSET_AJAX_INSERT\\";
                }
                else
                {
                    // Otherwise the folders hang off Utility.pathFILEGEN, except Business and
                    // JAVASCRIPT, which use their own roots, Utility.pathBUSINESS and
                    // Utility.pathJAVASCRIPT. Both branches assign every path variable, which the
                    // compiler requires before the later uses.
                    path = Utility.pathFILEGEN;
                    path_File = path + "\\SYSTEM\\";
                    path_SQL = path + "\\SQL\\";
                    path_SQL_Paging = path + "\\SQL_Paging\\";
                    path_BLLayer = Utility.pathBUSINESS + "\\Business\\";
                    path_ASPNET = path + "\\ASPNET\\";
                    path_GUSET_HTML = path + "\\GUSET_HTML\\";
                    path_INSERT_DB = path + "\\addDB\\";
                    path_HTML = path + "\\HTML\\";
                    path_JAVASCRIPT = Utility.pathJAVASCRIPT + "\\JAVASCRIPT\\";
                    path_CALENDER = path + "\\CALENDER\\";
                    path_App_Code = path + "\\App_Code\\";
                    path_UserCode = path + "\\UserCode\\";
                    path_WinForm = path + "\\WinForm\\";
                    path_Admin_help = path + "\\Admin_help\\";
                    path_DesktopController = path + "\\DesktopController\\";
                    path_GUSET_AJAX_INSERT = path + "\\GUSET_AJAX_INSERT\\";
                }

                connection.Open();




                DataTable tablesTable = new DataTable();
                // The loop below expects the rows returned by this query to carry TABLE_NAME and
                // ProgrammaticAlias columns.
                string query = Utility.GetTableQuery(connection.Database);
                SqlDataAdapter da = new SqlDataAdapter(query, connection);

                da.Fill(tablesTable);

                foreach (DataRow tabelRow in tablesTable.Rows)
                {
                    Table table = new Table();
                    table.Name = (string)tabelRow["TABLE_NAME"];
                    // Any table whose name contains this text anywhere, compared case-sensitively,
                    // is skipped and never reaches the generators.
                    if (table.Name.Contains("sdiagrams"))
                    {
                    }
                    else
                    {
                        // A null alias falls back to the table name, so ProgrammaticAlias is set
                        // for every kept table.
                        if (tabelRow["ProgrammaticAlias"] == DBNull.Value)
                        {
                            table.ProgrammaticAlias = table.Name;
                        }
                        else
                        {
                            table.ProgrammaticAlias = (string)tabelRow["ProgrammaticAlias"];
                        }
                        // Columns and keys are loaded on the same open connection before the table
                        // is added, so every Table in the list is complete when generation starts.
                        QueryTable(connection, table);
                        tables.Add(table);
                    }
                }
            }

            // Generation runs after the using block has closed the connection; the generators
            // receive only the collected Table objects and settings. When no tables were found, no
            // folder is created and no file is written.
            if (tables.Count > 0)
            {
                Utility.CreateSubDirectory(path_BLLayer,true);
                Utility.CreateSubDirectory(path_SQL,true);
                Utility.CreateSubDirectory(path_SQL_Paging, true);
                Utility.CreateSubDirectory(path_ASPNET,true);
                Utility.CreateSubDirectory(path_HTML, true);
                Utility.CreateSubDirectory(path_JAVASCRIPT,true);
                Utility.CreateSubDirectory(path_GUSET_HTML,true);
                Utility.CreateSubDirectory(path_GUSET_AJAX_INSERT,true);
                Utility.CreateSubDirectory(path_INSERT_DB,true);
                Utility.CreateSubDirectory(path_DesktopController,true);
                Utility.CreateSubDirectory(path_File, true);
                Utility.CreateSubDirectory(path_CALENDER, true);
                Utility.CreateSubDirectory(path_App_Code, true);
                Utility.CreateSubDirectory(path_UserCode,true);
                Utility.CreateSubDirectory(path_WinForm, true);
                Utility.CreateSubDirectory(path_Admin_help, true);

                // Called once, before the per-table loop, so in single-file mode the grant
                // statements are appended to the SQL folder's StoredProcedures.sql ahead of any
                // per-table procedure. The grants use Utility.strNameDB rather than the
                // connection's database name.
                SqlGenerator_Paging.CreateUserQueries(Utility.strNameDB, grantLoginName, path_SQL, createMultipleFiles);
                SqlGenerator.CreateProcessSQL(grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);

                #region "Process"
                // Maximum equals the table count and Value is pre-incremented, so with three
                // tables the bar shows 1, 2, 3 and reaches Maximum on the last table.
                Common.frmMain.progressBar1.Maximum = tables.Count;
                int iProcess = 0;
                foreach (object tablesObject in tables)
                {
                    Table table = (Table)tablesObject;
                    Common.frmMain.progressBar1.Value = ++iProcess;
                    string tableName = table.Name;

                    // Called before any generator for this table; the flags r_IsTableListCT,
                    // r_IsHaveFiel_ViTriRec and r_HaveColumnSTT tested in the Both branch are read
                    // after this call.
                    PrVar.runProcee(table, cutprefix);


                    // Procedure writes only stored procedures, Class writes only the business and
                    // ASP.NET classes, and Both writes a wider procedure set plus every other
                    // output; any other value writes nothing for the table but still calls
                    // runProcee and deleteStore.
                    switch (Utility.kindGenerate)
                    {
                        // Ten procedures, all into path_SQL; unlike Both this writes no count,
                        // hidden-select, list-update, paging or stand-by-ID procedures. In
                        // single-file mode scripts are appended in call order, so Update_ALL sits
                        // earlier in the file here than under Both.
                        case Utility.KindGenerate.Procedure:
                            SqlGenerator.CreateInsertStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdateStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdate_ALL_StoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdateHiddenStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateDeleteStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateDeleteByStoredProcedures(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectAllStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectAll_ID_StoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectByForeignKeyStoredProcedures(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            break;
                        // No SQL is written here, and unlike Both no user-code class either.
                        case Utility.KindGenerate.Class:
                            // + Class
                            CsGenerator.CreatBLCalssMy(table, targetNamespace, path_BLLayer, cutprefix);

                            CsGenASPNET.CreatBLCalssMyASPNET(table, targetNamespace, path_ASPNET, cutprefix);

                            break;
                        // Adds to the Procedure set the flag-dependent list-update and STT lookup
                        // procedures, count and hidden-select variants, a paging procedure in its
                        // own SQL_Paging folder, and then every non-SQL output.
                        case Utility.KindGenerate.Both:
                            // + SP
                            SqlGenerator.CreateInsertStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdateStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdateHiddenStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            // update theo vi tri
                            if (PrVar.r_IsTableListCT) SqlGenerator.CreateUpdateListStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix, "STT");

                            // The same list-update generator runs once per matching flag with a
                            // different column name, STT above and ViTriRec here, so a table with
                            // both flags gets two list-update procedures.
                            if (PrVar.r_IsHaveFiel_ViTriRec) SqlGenerator.CreateUpdateListStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix, "ViTriRec");
                            // Written only when r_HaveColumnSTT is set.
                            if (PrVar.r_HaveColumnSTT) SqlGenerator.CreateGetIdbySTTStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateDeleteStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateDeleteByStoredProcedures(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectAllStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateUpdate_ALL_StoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            
                            // + Count
                            SqlGenerator.CreateCountKeyProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateCountStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            
                            SqlGenerator.CreateSelectAllHiddenStoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectAll_ID_StoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectByForeignKeyStoredProcedures(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectByForeignKeyStoredProcedures_All(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateSelectByForeignKeyStoredProcedures_All_ForeignKey(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateCountByForeignKeyStoredProcedures_All_ForeignKey(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            SqlGenerator.CreateCountByForeignKeyStoredProcedures(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);
                            
                            // + paging
                            SqlGenerator_Paging.CreatePaging(table, grantLoginName, storedProcedurePrefix, path_SQL_Paging, createMultipleFiles, cutprefix);

                            // + Stand 
                            SqlGenerator.CreateSelect_By_ID_Stand_StoredProcedure(table, grantLoginName, storedProcedurePrefix, path_SQL, createMultipleFiles, cutprefix);

                            #region "BUSINNESS"
                            // + Class
                            CsGenerator.CreatBLCalssMy(table, targetNamespace, path_BLLayer, cutprefix);
                            // Receives the same table and namespace as the business class but
                            // writes into its own folder, path_UserCode.
                            CsUserCode.CreatBLCalssMy(table, targetNamespace, path_UserCode, cutprefix);

                            #endregion

                            #region "ASPNET"

                            CsGenASPNET.CreatBLCalssMyASPNET(table, targetNamespace, path_ASPNET, cutprefix);
                            #endregion


                            #region "HTML"
                            CsGenHTML.CreatInterfaceHTML(table, targetNamespace, path_HTML, cutprefix);
                            #endregion

                            #region "JAVASCRIPT"
                            CsJAVASCRIPT.CreatInterfaceJS(table, targetNamespace, path_JAVASCRIPT, cutprefix);
                            #endregion


                            #region "Gust HTML"
                            CreatHTML_GUTSET.CreatInterfaceHTML(table, targetNamespace, path_GUSET_HTML, cutprefix);
                            #endregion 


                            #region "Gust HTML Ajax"
                            CsGenHTML_AJAX.CreatInterfaceHTML(table, targetNamespace, path_GUSET_AJAX_INSERT, cutprefix);
                            #endregion 

                            #region "INSERT_DB"
                            CsGenINSERT_DB.CreatInterfaceHTML(table, targetNamespace, path_INSERT_DB, cutprefix);
                            #endregion 

                            #region "CONTROLLDESTTOP_DB"
                            CsGenWinForm.CreatBLCalssMy(table, targetNamespace, path_WinForm, cutprefix);
                            CsControllerDesktop.CreatCS(table, targetNamespace, path_DesktopController, cutprefix);
                            #endregion

                            #region "Ho tro Admin"
                            // The only output in this branch gated by a global setting,
                            // Utility.haveHelpAdmin, rather than by a PrVar flag.
                            if(Utility.haveHelpAdmin) CsGenHelpAdmin.CreatInterfaceHTML(table, targetNamespace, path_Admin_help, cutprefix);
                            #endregion

                            break;
                    }
                    // Runs for every table whatever the generation kind, after that table's
                    // generators.
                    PrVar.deleteStore();
                }

                #endregion

                #region "Table SYSTEM"
                // This and the App_Code output are written once per run, after all tables, from
                // targetNamespace and a folder alone.
                CsGenTreeSYS.CreatPathSYS(targetNamespace, path_File);
                #endregion
                CsGenApp_Code.CreatAPPCode(targetNamespace, path_App_Code );

            }
        }

        /// <summary>
        /// Adds the table's columns, then its primary-key and foreign-key columns; keys are matched
        /// against the Column objects already added, so the column pass has to come first.
        /// </summary>
        private static void QueryTable(SqlConnection connection, Table table)
        {
            DataTable columnsTable = new DataTable();
            SqlDataAdapter da = new SqlDataAdapter(Utility.GetColumnQuery(table.Name), connection);
            da.Fill(columnsTable);

            foreach (DataRow columnRow in columnsTable.Rows)
            {
                Column column = new Column();

                column.Name = columnRow["COLUMN_NAME"].ToString();
                column.Type = columnRow["DATA_TYPE"].ToString();
                // ToString on a DBNull value gives an empty string, so non-numeric columns get
                // empty Precision and Scale instead of an error.
                column.Precision = columnRow["NUMERIC_PRECISION"].ToString();
                column.Scale = columnRow["NUMERIC_SCALE"].ToString();

                if (columnRow["ProgrammaticAlias"] == DBNull.Value)
                {
                    column.ProgrammaticAlias = column.Name;
                }
                else
                {
                    column.ProgrammaticAlias = columnRow["ProgrammaticAlias"].ToString();
                }

                // Length comes from CHARACTER_MAXIMUM_LENGTH when that is not null, and from
                // COLUMN_LENGTH otherwise.
                if (columnRow["CHARACTER_MAXIMUM_LENGTH"] != DBNull.Value)
                {
                    column.Length = columnRow["CHARACTER_MAXIMUM_LENGTH"].ToString();
                }
                else
                {
                    column.Length = columnRow["COLUMN_LENGTH"].ToString();
                }

                // Each flag is set only when its value's text is exactly 1; any other value, null
                // included, leaves the flag as the Column object had it.
                if (columnRow["IsRowGuidCol"].ToString() == "1")
                {
                    column.IsRowGuidCol = true;
                }

                if (columnRow["IsIdentity"].ToString() == "1")
                {
                    column.IsIdentity = true;
                }

                if (columnRow["IsComputed"].ToString() == "1")
                {
                    column.IsComputed = true;
                }

                // Columns keep the order in which the query returned them.
                table.Columns.Add(column);
            }

            // Get primary key columns
            DataTable primaryKeysTable = Utility.GetPrimaryKeyList(connection, table.Name);
            // Primary-key columns are added in row order; each name is matched to the first column
            // with exactly that name, and a name with no matching column is skipped.
            foreach (DataRow primaryKeyRow in primaryKeysTable.Rows)
            {
                string primaryKeyColumnName = primaryKeyRow["COLUMN_NAME"].ToString();
                foreach (Column column in table.Columns)
                {
                    if (column.Name == primaryKeyColumnName)
                    {
                        table.PrimaryKeys.Add(column);
                        break;
                    }
                }
            }

            // Get foeign key columns
            DataTable foreignKeysTable = Utility.GetForeignKeyList(connection, table.Name);
            // Rows are grouped by FK_NAME, so a composite key spread over two rows, such as
            // FK_Order_Customer naming CustomerId and RegionId, ends up as one entry holding both
            // columns.
            foreach (DataRow foreignKeyRow in foreignKeysTable.Rows)
            {
                string foreignKeyName = foreignKeyRow["FK_NAME"].ToString();
                string foreignKeyColumnName = foreignKeyRow["FKCOLUMN_NAME"].ToString();

                // The list is created on the first row for a key name and reused for later rows
                // with the same name.
                if (!table.ForeignKeys.ContainsKey(foreignKeyName))
                {
                    table.ForeignKeys.Add(foreignKeyName, new ArrayList());
                }

                ArrayList foreignKeyList = (ArrayList)table.ForeignKeys[foreignKeyName];

                // If no column has the row's name, the key entry still exists but gains no column
                // from that row.
                foreach (Column column in table.Columns)
                {
                    if (column.Name == foreignKeyColumnName)
                    {
                        foreignKeyList.Add(column);
                        break;
                    }
                }
            }
        }
    }
}
