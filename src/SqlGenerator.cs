/*
 * Writes T-SQL scripts of stored procedures for one table at a time. Each internal Create method
 * builds three things and passes them to WriteProcedure: a procedure name (prefix, then the table
 * name minus its first cutPrefix characters, then a suffix), a parameter list and a one-line body.
 * WriteProcedure appends drop-if-exists and CREATE PROCEDURE text, either to one file per
 * procedure or to a shared StoredProcedures.sql. Parameter types come from GetSqlType on the
 * table's Column objects. Several WHERE, column and key lists come from PrVar members that are not
 * given the table, so what PrVar holds when they are called must belong to the same table. Files
 * are opened for appending, so output follows call order and earlier output stays in place.
 */
using System.Collections;
using System.IO;

namespace GenBLLayer
{
    internal sealed class SqlGenerator
    {
        /// <summary>
        /// Every member is static; the private constructor keeps the class from being instantiated.
        /// </summary>
        private SqlGenerator()
        {
        }

        #region "_[ Phần chung ]_"
        // Viết một procedure: vào <tên>.sql hoặc nối vào StoredProcedures.sql
        private static void WriteProcedure(string path, bool createMultipleFiles, string spName, string description, ArrayList parameters, string body)
        {
            string fileName;
            if (createMultipleFiles)
            {
                fileName = path + spName + ".sql";
            }
            else
            {
                fileName = path + "StoredProcedures.sql";
            }

            // The true argument appends to an existing file or creates a missing one, so running
            // the generator again adds a second copy of each procedure instead of replacing the
            // first.
            using (StreamWriter sw = new StreamWriter(fileName, true))
            {
                // The banner is written only into the shared file, where it separates each
                // procedure from the one appended before it.
                if (createMultipleFiles == false)
                {
                    sw.WriteLine();
                    sw.WriteLine("/******************************************************************************");
                    sw.WriteLine("******************************************************************************/");
                }

                // The drop-if-exists test lets the script be rerun on a database that already has
                // the procedure. The GO after it ends the batch, which T-SQL needs because CREATE
                // PROCEDURE must be the first statement of its batch.
                sw.WriteLine("if exists (select * from dbo.sysobjects where id = object_id(N'[dbo].[" + spName + "]') and OBJECTPROPERTY(id, N'IsProcedure') = 1)");
                sw.WriteLine("\tdrop procedure [dbo].[" + spName + "]");
                sw.WriteLine("GO");
                sw.WriteLine();
                sw.WriteLine("--Người tạo: Generate");
                sw.WriteLine("--Mô tả: " + description);
                sw.WriteLine("CREATE PROCEDURE [dbo].[" + spName + "]");
                // With no parameters the parentheses are left out entirely, as for the _SelectAll
                // procedure.
                if (parameters.Count > 0)
                {
                    sw.WriteLine("(");
                    for (int i = 0; i < parameters.Count; i++)
                    {
                        // Each parameter goes on its own tab-indented line, and every one but the
                        // last gets a trailing comma: ["@Id int", "@Name nvarchar(50)"] is written
                        // as "@Id int," then "@Name nvarchar(50)".
                        sw.WriteLine("\t" + parameters[i] + (i < parameters.Count - 1 ? "," : ""));
                    }
                    sw.WriteLine(")");
                }
                sw.WriteLine("AS");
                sw.WriteLine("BEGIN");
                // The whole body is a single statement string on one line between BEGIN and END.
                sw.WriteLine("\t" + body);
                sw.WriteLine("END");
                sw.WriteLine("GO");
            }
        }

        // Kiểu SQL của cột cho khai báo tham số: nvarchar(200), decimal(18,2), nvarchar(max), int
        private static string GetSqlType(Column column)
        {
            // Lowercasing lets the switch match type names in any case, and the returned
            // declaration is lowercase too.
            string type = column.Type.ToLower();
            switch (type)
            {
                case "char":
                case "varchar":
                case "nchar":
                case "nvarchar":
                case "binary":
                case "varbinary":
                    // Length is a string, and "-1" becomes max: nvarchar with Length "200" gives
                    // "nvarchar(200)", and with "-1" gives "nvarchar(max)".
                    return type + "(" + (column.Length == "-1" ? "max" : column.Length) + ")";
                case "decimal":
                case "numeric":
                    // Precision and scale are copied as they stand, so Precision 18 and Scale 2
                    // give "decimal(18,2)".
                    return type + "(" + column.Precision + "," + column.Scale + ")";
                default:
                    // Any other type, such as int, bit or datetime, is declared with no size.
                    return type;
            }
        }

        // Tham số theo khóa chính: "@Id int" (suffix "_find" cho "@Id_find int")
        private static ArrayList KeyParameters(Table table, string suffix)
        {
            ArrayList parameters = new ArrayList();
            // Adds one parameter per primary key column, in PrimaryKeys order. With suffix
            // "_find", a key column Id of type int gives "@Id_find int". A table without a key
            // gives an empty list, which is why the key-based callers return early in that case.
            foreach (Column colum in table.PrimaryKeys)
            {
                parameters.Add("@" + colum.Name + suffix + " " + GetSqlType(colum));
            }
            return parameters;
        }

        // Update / Update_ALL: mọi cột trừ cột tự tăng, ViTriRec (và Hidden nếu skipHidden), theo khóa @<key>_find
        private static void UpdateProcedure(Table table, string spName, string path, bool createMultipleFiles, bool skipHidden)
        {
            ArrayList parameters = new ArrayList();
            string strSet = "";
            foreach (Column colum in table.Columns)
            {
                // ViTriRec is never part of the update. Hidden is left out only when skipHidden is
                // true, which is how _Update differs from _Update_ALL.
                if (colum.Name == "ViTriRec" || (skipHidden && colum.Name == "Hidden")) continue;
                // A key column first adds its @<name>_find parameter for the WHERE clause. If the
                // column is also settable, it gets a second, plain parameter. So a non-identity
                // key Id int yields "@Id_find int", "@Id int" and [Id]=@Id in the SET list, which
                // lets the key value itself be changed.
                if (table.PrimaryKeys.Contains(colum))
                {
                    parameters.Add("@" + colum.Name + "_find " + GetSqlType(colum));
                }
                // Identity and ROWGUIDCOL columns are neither parameters nor SET targets, so an
                // identity key appears only as @<name>_find.
                if (!colum.IsIdentity && !colum.IsRowGuidCol)
                {
                    parameters.Add("@" + colum.Name + " " + GetSqlType(colum));
                    strSet += PrVar.f_SpacePara(strSet.Length, ",") + "[" + colum.Name + "]=@" + colum.Name;
                }
            }
            // The WHERE clause comes from PrVar.f_WherePara with the "_find" suffix; it matches
            // the parameters added above only if PrVar holds this table's key.
            WriteProcedure(path, createMultipleFiles, spName, "Cập nhật 1 bản ghi của " + table.Name, parameters,
                "UPDATE [" + table.Name + "] SET " + strSet + " WHERE " + PrVar.f_WherePara(" AND ", "_find"));
        }

        // SelectBy<FK>, SelectBy<FK>_All, CountBy<FK>: một procedure cho mỗi cột khóa ngoại
        private static void ForeignKeyColumnProcedures(Table table, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix, string kind, string suffix, bool withHidden)
        {
            // ForeignKeys maps a key name to its columns. Each column of each key gets its own
            // procedure that filters on that column alone, so a two-column key yields two
            // procedures. Hashtable enumeration order is not defined, so the order of these
            // procedures in the shared file is not fixed.
            foreach (ArrayList foreignKey in table.ForeignKeys.Values)
            {
                foreach (Column colum in foreignKey)
                {
                    ArrayList parameters = new ArrayList();
                    parameters.Add("@" + colum.Name + " " + GetSqlType(colum));
                    string strWhere = colum.Name + "=@" + colum.Name;
                    // withHidden adds a @Hidden bit parameter and filter, so the table must have a
                    // Hidden column. The "_All" variant passes false and returns rows whatever
                    // their Hidden value.
                    if (withHidden)
                    {
                        parameters.Add("@Hidden bit");
                        strWhere += " AND Hidden=@Hidden";
                    }
                    // Prefix "usp_", table "tblOrder", cutPrefix 3, kind "Select", column
                    // CustomerId and suffix "_All" give "usp_Order_SelectByCustomerId_All".
                    // Substring throws ArgumentOutOfRangeException when cutPrefix exceeds the
                    // table name's length. Any kind other than "Select" produces a COUNT(*) body.
                    WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_" + kind + "By" + colum.Name + suffix,
                        (kind == "Select" ? "Lấy" : "Đếm") + " các bản ghi của " + table.Name + " theo " + colum.Name, parameters,
                        (kind == "Select" ? "SELECT *" : "SELECT COUNT(*)") + " FROM [" + table.Name + "] WHERE " + strWhere);
                }
            }
        }

        // SelectBy_<fk1>_<fk2>, CountBy_<fk1>_<fk2>: theo cột đầu của mỗi khóa ngoại, khi bảng có từ 2 khóa ngoại
        private static void AllForeignKeyProcedure(Table table, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix, string kind)
        {
            // Tables with fewer than two foreign keys get no combined procedure.
            if (table.ForeignKeys.Count < 2) return;
            ArrayList parameters = new ArrayList();
            string nameForeigKey = "", strWhere = "";
            foreach (ArrayList foreignKey in table.ForeignKeys.Values)
            {
                // Only the first column of each foreign key takes part, so the other columns of a
                // composite key are not filtered.
                Column colum = (Column)foreignKey[0];
                // Each column adds a leading underscore, so keys on CustomerId and ProductId give
                // a name ending "SelectBy_CustomerId_ProductId". Because Hashtable order is not
                // defined, the order of the name parts, parameters and conditions can differ from
                // the order in which the keys were declared.
                nameForeigKey += "_" + colum.Name;
                parameters.Add("@" + colum.Name + " " + GetSqlType(colum));
                strWhere += PrVar.f_SpacePara(strWhere.Length, " AND ") + colum.Name + "=@" + colum.Name;
            }
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_" + kind + "By" + nameForeigKey,
                (kind == "Select" ? "Lấy" : "Đếm") + " các bản ghi của " + table.Name + " theo các khóa ngoại", parameters,
                (kind == "Select" ? "SELECT *" : "SELECT COUNT(*)") + " FROM [" + table.Name + "] WHERE " + strWhere);
        }
        #endregion

        internal static void CreateProcessSQL(string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add("@sSQL nvarchar(max)");
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + "processSQL", "Thực thi câu SQL, trả về kết quả", parameters, "EXEC (@sSQL)");
        }

        internal static void CreateUpdateListStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix, string columnName)
        {
            if (table.PrimaryKeys.Count == 0) return;
            ArrayList parameters = KeyParameters(table, "_find");
            // The new-value parameter goes first and is always declared int, whatever the column's
            // real type. For example, columnName "STT" and key Id int give (@STT int, @Id_find
            // int) and SET [STT]=@STT.
            parameters.Insert(0, "@" + columnName + " int");
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Update_List", "Cập nhật vị trí " + columnName + " của 1 bản ghi " + table.Name, parameters,
                "UPDATE [" + table.Name + "] SET [" + columnName + "]=@" + columnName + " WHERE " + PrVar.f_WherePara(" AND ", "_find"));
        }

        internal static void CreateInsertStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            ArrayList parameters = new ArrayList();
            // Has no primary key check, and unlike _Update it keeps ViTriRec and Hidden; only
            // identity and ROWGUIDCOL columns are left for the server to fill.
            foreach (Column colum in table.Columns)
            {
                if (!colum.IsIdentity && !colum.IsRowGuidCol)
                {
                    parameters.Add("@" + colum.Name + " " + GetSqlType(colum));
                }
            }
            // The column and value lists come from PrVar.f_ColumnInsert, called once with bracket
            // delimiters and once with an @ prefix. They line up with the parameters above only if
            // PrVar holds the same columns under the same identity and ROWGUIDCOL filter.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Insert", "Thêm 1 bản ghi vào " + table.Name, parameters,
                "INSERT INTO [" + table.Name + "] (" + PrVar.f_ColumnInsert("[", "]") + ") VALUES (" + PrVar.f_ColumnInsert("@", "") + ")");
        }

        internal static void CreateUpdateStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            // Passing skipHidden true means _Update never sets Hidden; _Update_ALL below passes
            // false.
            UpdateProcedure(table, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Update", path, createMultipleFiles, true);
        }

        internal static void CreateUpdate_ALL_StoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            UpdateProcedure(table, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Update_ALL", path, createMultipleFiles, false);
        }

        internal static void CreateUpdateHiddenStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            // Key parameters here have no suffix, and @Hidden bit comes last: a key Id int gives
            // (@Id int, @Hidden bit).
            ArrayList parameters = KeyParameters(table, "");
            parameters.Add("@Hidden bit");
            // The body sets [Hidden] without checking that the table has such a column.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Update_Hidden", "Cập nhật Hidden của 1 bản ghi " + table.Name, parameters,
                "UPDATE [" + table.Name + "] SET [Hidden]=@Hidden WHERE " + PrVar.f_WherePara(" AND ", ""));
        }

        internal static void CreateDeleteStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Delete", "Xóa 1 bản ghi của " + table.Name, KeyParameters(table, ""),
                "DELETE FROM [" + table.Name + "] WHERE " + PrVar.f_WherePara(" AND ", ""));
        }

        internal static void CreateDeleteByStoredProcedures(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Unlike the Select and Count procedures, one DeleteBy procedure is written per
            // foreign key and filters on all of that key's columns at once; no primary key is
            // needed.
            foreach (ArrayList foreignKey in table.ForeignKeys.Values)
            {
                ArrayList parameters = new ArrayList();
                string nameForeigKey = "", strWhere = "";
                foreach (Column colum in foreignKey)
                {
                    // nameForeigKey collects the key's column names and becomes both the procedure
                    // name suffix and part of the description.
                    nameForeigKey += PrVar.f_SpacePara(nameForeigKey.Length, "_") + colum.Name;
                    parameters.Add("@" + colum.Name + " " + GetSqlType(colum));
                    strWhere += PrVar.f_SpacePara(strWhere.Length, " AND ") + colum.Name + "=@" + colum.Name;
                }
                WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_DeleteBy" + nameForeigKey, "Xóa các bản ghi của " + table.Name + " theo " + nameForeigKey, parameters,
                    "DELETE FROM [" + table.Name + "] WHERE " + strWhere);
            }
        }

        internal static void CreateSelectStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_SelectByID", "Lấy 1 bản ghi của " + table.Name + " theo khóa", KeyParameters(table, ""),
                "SELECT * FROM [" + table.Name + "] WHERE " + PrVar.f_WherePara(" AND ", ""));
        }

        internal static void CreateSelectAllStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Has no parameters and no key check, so every table gets this procedure.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_SelectAll", "Lấy tất cả bản ghi của " + table.Name, new ArrayList(),
                "SELECT * FROM [" + table.Name + "]");
        }

        internal static void CreateSelectAll_ID_StoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            // Selects only the key columns that PrVar.f_NameKey returns, with no filter.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_SelectAll_Key", "Lấy khóa của tất cả bản ghi " + table.Name, new ArrayList(),
                "SELECT " + PrVar.f_NameKey("", "", false) + " FROM [" + table.Name + "]");
        }

        internal static void CreateSelectByForeignKeyStoredProcedures(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Per-column foreign key selects with the Hidden filter, named "..._SelectBy<column>".
            ForeignKeyColumnProcedures(table, storedProcedurePrefix, path, createMultipleFiles, cutPrefix, "Select", "", true);
        }

        internal static void CreateGetIdbySTTStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            ArrayList parameters = new ArrayList();
            parameters.Add("@STT int");
            // The table must have an STT column; the selected key columns come from
            // PrVar.r_NameKey.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_getIDbySTT", "Lấy khóa của bản ghi " + table.Name + " theo STT", parameters,
                "SELECT " + PrVar.r_NameKey + " FROM [" + table.Name + "] WHERE STT=@STT");
        }

        internal static void CreateCountKeyProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            // Filtering on the whole primary key matches at most one row, so the count is 0 or 1
            // and tells whether the key exists.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Count_Key", "Đếm bản ghi của " + table.Name + " theo khóa", KeyParameters(table, ""),
                "SELECT COUNT(*) FROM [" + table.Name + "] WHERE " + PrVar.f_WherePara(" AND ", ""));
        }

        internal static void CreateCountStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add("@Hidden bit");
            // No primary key is needed, but the table must have a Hidden column.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_Count", "Đếm bản ghi của " + table.Name + " theo Hidden", parameters,
                "SELECT COUNT(*) FROM [" + table.Name + "] WHERE Hidden=@Hidden");
        }

        internal static void CreateSelectAllHiddenStoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            ArrayList parameters = new ArrayList();
            parameters.Add("@Hidden bit");
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_SelectAll_Hidden", "Lấy các bản ghi của " + table.Name + " theo Hidden", parameters,
                "SELECT * FROM [" + table.Name + "] WHERE Hidden=@Hidden");
        }

        internal static void CreateSelectByForeignKeyStoredProcedures_All(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Builds the same per-column procedures as the Hidden-filtered ones, but without the
            // filter and with "_All" at the end of each name.
            ForeignKeyColumnProcedures(table, storedProcedurePrefix, path, createMultipleFiles, cutPrefix, "Select", "_All", false);
        }

        internal static void CreateSelectByForeignKeyStoredProcedures_All_ForeignKey(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Combined first-column procedure; it is written only when the table has at least two
            // foreign keys.
            AllForeignKeyProcedure(table, storedProcedurePrefix, path, createMultipleFiles, cutPrefix, "Select");
        }

        internal static void CreateCountByForeignKeyStoredProcedures_All_ForeignKey(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Count form of the combined procedure, with SELECT COUNT(*) in place of SELECT *.
            AllForeignKeyProcedure(table, storedProcedurePrefix, path, createMultipleFiles, cutPrefix, "Count");
        }

        internal static void CreateCountByForeignKeyStoredProcedures(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            // Per-column counts with the Hidden filter, named "..._CountBy<column>".
            ForeignKeyColumnProcedures(table, storedProcedurePrefix, path, createMultipleFiles, cutPrefix, "Count", "", true);
        }

        internal static void CreateSelect_By_ID_Stand_StoredProcedure(Table table, string grantLoginName, string storedProcedurePrefix, string path, bool createMultipleFiles, int cutPrefix)
        {
            if (table.PrimaryKeys.Count == 0) return;
            // Uses the same key filter as _SelectByID, but the select list comes from
            // PrVar.r_ListAllField_Not_Ntext instead of *.
            WriteProcedure(path, createMultipleFiles, storedProcedurePrefix + table.Name.Substring(cutPrefix) + "_SelectByID_Stand", "Lấy 1 bản ghi của " + table.Name + " theo khóa, không có cột ntext", KeyParameters(table, ""),
                "SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM [" + table.Name + "] WHERE " + PrVar.f_WherePara(" AND ", ""));
        }

    }
}
