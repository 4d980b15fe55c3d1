/*
 * Holds per-table values in static fields. runProcee clears them with deleteStore, then scans one
 * table's columns, primary keys and foreign keys to fill flags, key names and column lists, and
 * keeps the table for the f_ helpers. Those helpers build parameter lists, WHERE clauses, insert
 * and update lists, and parse expressions from it. runProcee must run before any helper that reads
 * the table, since after deleteStore the table is null and those helpers throw; because all state
 * is static, only one table is held at a time.
 */
using System.Collections;

namespace GenBLLayer
{
    /// <summary>
    /// Các giá trị tính sẵn cho bảng đang sinh code (runProcee), xóa sau mỗi bảng (deleteStore).
    /// </summary>
    internal sealed class PrVar
    {
        private PrVar()
        {
        }

        private static Table table;

        internal static bool r_IsHaveFiel_ViTriRec;
        internal static bool r_HaveColumnSTT;
        internal static bool r_IsTableListCT;
        internal static bool r_HaveColumnAuto;
        internal static bool r_HaveColumnTypeNText;
        internal static string r_ListAllField_Not_Ntext = "";
        internal static string r_NameKey = "";
        internal static string r_NameKey1 = "";
        internal static string r_NameFieldSeekTime_OrderBy = "";
        internal static string r_NameSortDescPost = "";
        // Tên các cột khóa ngoại
        internal static ArrayList arrForeign = new ArrayList();
        // Tên các cột khóa chính
        internal static ArrayList arrPrimaryKey = new ArrayList();

        internal static void runProcee(Table tbl, int cutprefix)
        {
            // Clearing first matters because the flags are only ever set to true and the lists
            // only appended to; without it, values from the previous table would carry over.
            deleteStore();
            table = tbl;
            foreach (Column column in table.Columns)
            {
                if (column.Name == "ViTriRec") r_IsHaveFiel_ViTriRec = true;
                if (column.Name == "STT") r_HaveColumnSTT = true;
                if (column.IsIdentity) r_HaveColumnAuto = true;
                if (column.Type.ToLower() == "ntext")
                {
                    r_HaveColumnTypeNText = true;
                }
                else
                {
                    // The current length decides the separator, so the first name gets no comma:
                    // columns Id, Ten and MoTa (ntext) give "Id,Ten".
                    r_ListAllField_Not_Ntext += f_SpacePara(r_ListAllField_Not_Ntext.Length, ",") + column.Name;
                }
                // Only the first DateTime column is used; the stored text is a C# fragment, e.g. +
                // " ORDER BY NgayTao DESC", for appending to a generated string expression.
                if (r_NameFieldSeekTime_OrderBy == "" && Utility.GetDataTypeCol(column) == "DateTime")
                {
                    r_NameFieldSeekTime_OrderBy = " + \" ORDER BY " + column.Name + " DESC\"";
                }
            }
            foreach (Column column in table.PrimaryKeys)
            {
                arrPrimaryKey.Add(column.Name);
            }
            // Each ForeignKeys value is a list of Column objects; they are flattened here into one
            // list of names.
            foreach (ArrayList foreignKey in table.ForeignKeys.Values)
            {
                foreach (Column column in foreignKey)
                {
                    arrForeign.Add(column.Name);
                }
            }
            // True only when the table has an STT column and at least one foreign key.
            r_IsTableListCT = r_HaveColumnSTT && table.ForeignKeys.Count > 0;
            // With keys, r_NameKey and r_NameKey1 both hold the first key column and a descending
            // sort on it is prepared. Without keys, r_NameKey stays empty and r_NameKey1 falls
            // back to the first column, or stays empty when there are no columns.
            if (arrPrimaryKey.Count > 0)
            {
                r_NameKey = arrPrimaryKey[0].ToString();
                r_NameKey1 = r_NameKey;
                r_NameSortDescPost = "ORDER BY " + r_NameKey + " DESC";
            }
            else if (table.Columns.Count > 0)
            {
                r_NameKey1 = ((Column)table.Columns[0]).Name;
            }
        }

        internal static void deleteStore()
        {
            table = null;
            r_IsHaveFiel_ViTriRec = false;
            r_HaveColumnSTT = false;
            r_IsTableListCT = false;
            r_HaveColumnAuto = false;
            r_HaveColumnTypeNText = false;
            r_ListAllField_Not_Ntext = "";
            r_NameKey = "";
            r_NameKey1 = "";
            r_NameFieldSeekTime_OrderBy = "";
            r_NameSortDescPost = "";
            arrForeign.Clear();
            arrPrimaryKey.Clear();
        }

        // Danh sách khóa chính: "int key_Id, string key_Ma" (withType) hoặc "key_Id, key_Ma"
        internal static string f_NameKey(string prefix, string suffix, bool withType)
        {
            string result = "";
            int i = 0;
            foreach (Column column in table.PrimaryKeys)
            {
                // Keys are emitted in PrimaryKeys order, with the prefix and suffix around each
                // name; a table without keys yields an empty string.
                result += f_SpacePara(i++, ", ") + (withType ? Utility.GetDataTypeCol(column) + " " : "") + prefix + column.Name + suffix;
            }
            return result;
        }

        // Dấu phân cách giữa các tham số, trừ tham số đầu
        internal static string f_SpacePara(int index, string separator)
        {
            return index == 0 ? "" : separator;
        }

        // Dấu nháy cho giá trị trong câu SQL
        internal static string f_GetDauNhay(Column column)
        {
            string type = Utility.GetDataTypeCol(column);
            // Strings, dates and Guids need quotes in SQL text; numbers and bools do not.
            return (type == "string" || type == "DateTime" || type == "Guid") ? "'" : "";
        }

        // Điều kiện WHERE theo khóa chính: "Id=@Id_find"
        internal static string f_WherePara(string separator, string suffix)
        {
            string result = "";
            int i = 0;
            foreach (Column column in table.PrimaryKeys)
            {
                // With separator " AND " and suffix "_find", keys Id and Ma give "Id=@Id_find AND
                // Ma=@Ma_find".
                result += f_SpacePara(i++, separator) + column.Name + "=@" + column.Name + suffix;
            }
            return result;
        }

        // Các cột được insert: "[A],[B]" hoặc "@A,@B"
        internal static string f_ColumnInsert(string before, string after)
        {
            string result = "";
            int i = 0;
            foreach (Column column in table.Columns)
            {
                // Identity and row-guid columns are left out, so the insert never supplies values
                // for them.
                if (!column.IsIdentity && !column.IsRowGuidCol)
                    result += f_SpacePara(i++, ",") + before + column.Name + after;
            }
            return result;
        }

        // Các cột được update: "[A]=@A,[B]=@B"
        internal static string f_ColumnUpdate(string before, string after)
        {
            string result = "";
            int i = 0;
            foreach (Column column in table.Columns)
            {
                // Update also skips Hidden, so an edit never changes that column; with "[" and
                // "]", the columns Id (identity), Ten and Hidden give "[Ten]=@Ten".
                if (!column.IsIdentity && !column.IsRowGuidCol && column.Name != "Hidden")
                    result += f_SpacePara(i++, ",") + before + column.Name + after + "=@" + column.Name;
            }
            return result;
        }

        // Biểu thức đổi chuỗi (before + tên cột + after) sang kiểu C# của cột
        internal static string f_ConvertVar(Column column, string before, string after)
        {
            string value = before + column.Name + after;
            string type = Utility.GetDataTypeCol(column);
            switch (type)
            {
                case "string": return value;
                case "Guid": return "new Guid(" + value + ")";
                case "byte[]": return "Convert.FromBase64String(" + value + ")";
                case "object": return value;
                // Any other C# type uses its own Parse, e.g. a decimal column Gia with "txt" and
                // ".Text" gives decimal.Parse(txtGia.Text).
                default: return type + ".Parse(" + value + ")";
            }
        }

        internal static Column getColumn_With_Name(string name)
        {
            foreach (Column column in table.Columns)
            {
                if (column.Name == name) return column;
            }
            // Returns null when no column has that exact, case-sensitive name.
            return null;
        }

        // Tên cột tự tăng
        internal static string NameColumnAutoID()
        {
            foreach (Column column in table.Columns)
            {
                if (column.IsIdentity) return column.Name;
            }
            return "";
        }

        // Khóa chính là cột tự tăng
        internal static bool isAutoID()
        {
            foreach (Column column in table.PrimaryKeys)
            {
                // True when any primary key column is an identity column, even if the key also has
                // other columns.
                if (column.IsIdentity) return true;
            }
            return false;
        }
    }
}
