/*
 * Writes one C# source file per database table, holding a partial class Cls_<name> with
 * column-name constants, backing fields, properties, constructors and data-access methods. The
 * methods are stored-procedure calls for SQL Server or inline SQL for Access, as chosen by
 * Utility.kindData. CreatBLCalss and CreatBLCalssMy differ only in how they derive the class name
 * and in the header and using lines they write. Both open the output file, then hand the writer to
 * CreatPro, which emits the whole class body and the closing braces; Flush and Close follow. The
 * static fields _CutPrefix and _ClassName carry the prefix length and the class name from the
 * entry point into CreatPro, so an entry point must set them before CreatPro runs, and each later
 * call overwrites them. Which optional members appear depends on the table's primary and foreign
 * keys and on flags and helpers read from PrVar, such as whether STT, ViTriRec, auto-number or
 * ntext columns exist.
 */
using System;
using System.Collections;
using System.IO;

namespace GenBLLayer
{
    /// <summary>
    /// Has only static members and a private constructor, so callers never create an instance and
    /// use the two internal entry points directly.
    /// </summary>
    class CsGenerator
    {
        /// <summary>
        /// _CutPrefix is the number of leading characters stripped from table names before they go
        /// into class, constant and procedure names. i is a shared counter that CreatPro reuses
        /// while building the constructor parameter list and the combined foreign-key method name,
        /// setting it to 0 before each use.
        /// </summary>
        public static int _CutPrefix, i;
        /// <summary>
        /// Generated class name, such as Cls_User. It is set by the entry point and read by
        /// CreatPro for the constructors, converDataRow_To_Object, getOject_Key, getArrayObject and
        /// the Access doSortList.
        /// </summary>
        private static string _ClassName;
        /// <summary>
        /// Private and empty, so no instance can be created from outside this class.
        /// </summary>
        private CsGenerator()
        {
        }
        /// <summary>
        /// Takes the class name from table.ProgrammaticAlias exactly as stored and cuts cutPrefix
        /// characters from its front. It then writes a header comment and the using lines for the
        /// selected database kind, opens the namespace and class, and hands the body to CreatPro.
        /// Example: alias tbUser with cutPrefix 2 gives User, class Cls_User and the file path +
        /// Cls_User.cs. A cutPrefix larger than the alias length makes Substring throw
        /// ArgumentOutOfRangeException before any file is created.
        /// </summary>
        internal static void CreatBLCalssMy(Table table, string targetNamespace, string path, int cutPrefix)
        {
            // Kept in the static field because CreatPro reads it to cut table.Name by the same
            // number of characters.
            _CutPrefix = cutPrefix;
            String name = table.ProgrammaticAlias.Substring(_CutPrefix);
            string fileName = "Cls_" + name;
            // Must be set before CreatPro runs, since the generated constructors and object
            // helpers take the class name from this field rather than from a parameter.
            _ClassName = fileName;
            // path is joined to the file name by plain concatenation, so it has to end with a
            // directory separator. The StreamWriter(string) constructor creates or truncates the
            // file, so an earlier file of the same name is replaced.
            StreamWriter streamWriter = new StreamWriter(path + fileName + ".cs");

            streamWriter.WriteLine("//----------------------------------------------------------------");
            streamWriter.WriteLine("//Tên Class: " + fileName);
            // Writes the generator user name from Utility.strTenNguoiGen into the header; only
            // this entry point includes it.
            streamWriter.WriteLine("//Người thực hiện: " + Utility.strTenNguoiGen);
            streamWriter.WriteLine("//Website: www.generator.example");
            streamWriter.WriteLine("//-----------------------------------------------------------------");
            streamWriter.WriteLine("using System;");
            streamWriter.WriteLine("using System.Data;");
            // Only the provider namespace matching Utility.kindData is written. For any other kind
            // neither using line appears, and CreatPro gates its provider-specific members on the
            // same two values.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
                streamWriter.WriteLine("using System.Data.SqlClient;");
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                streamWriter.WriteLine("using System.Data.OleDb;");
            streamWriter.WriteLine("using System.Collections.Generic;");
            streamWriter.WriteLine("using System.Text;");
            // Opens the namespace and the partial class. The matching closing braces are written
            // at the very end of CreatPro, so the two must stay paired if sections are moved.
            streamWriter.WriteLine("namespace " + targetNamespace + " {");
            // The class is declared partial, so members written by hand in another file of the
            // same class can sit beside the generated ones.
            streamWriter.WriteLine("\tpublic partial class " + fileName + "\n\t{");
            // Flush and Close sit in try/finally, so the file handle is released even if CreatPro
            // throws partway. Close flushes what is buffered, so in that case the file keeps
            // whatever had been written up to the failure.
            try
            {
                CreatPro(table, streamWriter);
                streamWriter.Flush();
            }
            finally
            {
                streamWriter.Close();
            }
        }
        /// <summary>
        /// Works like CreatBLCalssMy, except that the alias first passes through
        /// Utility.FormatPascal and is cut afterwards. The header lists the generated methods, and
        /// Enterprise Library and target-namespace using lines are added. Because the cut comes
        /// after formatting, cutPrefix counts characters of the formatted name, not of the raw
        /// alias.
        /// </summary>
        internal static void CreatBLCalss(Table table, string targetNamespace, string path, int cutPrefix)
        {
            _CutPrefix = cutPrefix;
            // For example, if Utility.FormatPascal returned TbOrder and cutPrefix were 2, the
            // class would be Cls_Order and the file Cls_Order.cs.
            String name = Utility.FormatPascal(table.ProgrammaticAlias).Substring(_CutPrefix);
            string fileName = "Cls_" + name;
            _ClassName = fileName;
            StreamWriter streamWriter = new StreamWriter(path + fileName + ".cs");

            // These header lines are plain comments in the output and do not affect compilation;
            // the table name is inserted into two of them.
            streamWriter.WriteLine("//-----------------------------------------------------");
            streamWriter.WriteLine("//Tên Class: " + fileName);
            streamWriter.WriteLine("//Người thực hiện: Generate");
            streamWriter.WriteLine("//Mô tả: ");
            streamWriter.WriteLine("//Các phương thức trong Class:");
            streamWriter.WriteLine("// - DoUpdate() : Cập nhật kết quả từ DataSet");
            streamWriter.WriteLine("// - ListByAll() : List toàn bộ thông tin từ " + table.Name + "");
            streamWriter.WriteLine("// - ListByID() : List thông tin theo ID từ " + table.Name + "");
            streamWriter.WriteLine("// - Insert([Đối số]) : Insert một bảng ghi vào Database");
            streamWriter.WriteLine("// - Update([Đối số]) : Update một bảng ghi vào Database");
            streamWriter.WriteLine("// - Delete([Đối số]) : Xóa một bảng ghi từ Database");
            streamWriter.WriteLine("//-----------------------------------------------------------------");
            streamWriter.WriteLine("using System;");
            //Using có sẵn
            streamWriter.WriteLine("using System.Data;\n" +
                "using Microsoft.Practices.EnterpriseLibrary.Common;\n" +
                "using Microsoft.Practices.EnterpriseLibrary.Configuration;\n" +
                "using Microsoft.Practices.EnterpriseLibrary.Data;");
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
                streamWriter.WriteLine("using System.Data.SqlClient;");
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                streamWriter.WriteLine("using System.Data.OleDb;");

            streamWriter.WriteLine();
            streamWriter.WriteLine("using " + targetNamespace + ";");
            streamWriter.WriteLine();

            streamWriter.WriteLine("namespace " + targetNamespace + " {");
            streamWriter.WriteLine("\tpublic partial class " + fileName + "\n\t{");
            try
            {
                CreatPro(table, streamWriter);
                streamWriter.Flush();
            }
            finally
            {
                streamWriter.Close();
            }
        }

        /* Tạo các hàm trong BisinessLayer ( viết theo các khuân mẫu sẵn)
            * */
        static private void CreatPro(Table table, StreamWriter streamWriter)
        {
            // CreatPro writes the class body in a fixed order: constants, field-name constants and
            // backing fields, properties, constructors, query methods, then the key-dependent
            // writers and object helpers, and finally the class and namespace braces. Name is
            // table.Name with the same prefix cut off, used for procedure names st_<Name>_... and
            // for table references tb<Name>. It can differ from the class name, which comes from
            // ProgrammaticAlias. Example: table.Name tbUser with a cut of 2 gives Name User and
            // procedures such as st_User_Insert.
            string Name = table.Name.Substring(_CutPrefix);
            // Every generated class gets a protected sSQL field. The Access insert, update, delete
            // and hide methods assign their statement text to it before building the command.
            streamWriter.Write("\t\tprotected string sSQL;\n");

            // For SQL Server only procedure names become constants, each holding its own
            // identifier as its value, e.g. st_User_Insert = "st_User_Insert". The stored
            // procedures must exist in the database under exactly these names.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {


                streamWriter.Write("\t\t//Tham số cho Procudure\n");
                streamWriter.Write("\t\t#region Tham số cho Procudure\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_Insert = \"st_" + Name + "_Insert\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_Update = \"st_" + Name + "_Update\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_Update_ALL = \"st_" + Name + "_Update_ALL\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_Update_Hidden = \"st_" + Name + "_Update_Hidden\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_Delete = \"st_" + Name + "_Delete\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_SelectAll = \"st_" + Name + "_SelectAll\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_SelectAll_Key = \"st_" + Name + "_SelectAll_Key\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_SelectByID = \"st_" + Name + "_SelectByID\";\n");
                streamWriter.Write("\t\tprotected const string st_" + Name + "_SelectByID_Stand = \"st_" + Name + "_SelectByID_Stand\";\n");
                // TABLE_NAME puts a tb prefix back in front of Name, so table.Name tbUser with a
                // cut of 2 gives tbUser again. The generated SQL Server error handlers pass this
                // value to MyLog.Log_DB.
                streamWriter.Write("\t\tprotected const string TABLE_NAME = \"tb" + Name + "\";\n");
                streamWriter.Write("\t\t#endregion Tham số cho Procudure\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                //Khơi tạo các hằng số.
                int i = 0;

                // With Access there are no stored procedures, so the SQL text itself is baked into
                // constants. Identity and row-guid columns are left out of the insert and update
                // lists.
                streamWriter.Write("\t\t//Tham số cho Procudure\n");
                // The INSERT gives no column list, so its placeholders map to table columns by
                // position.
                string strInsert = "protected const string st_" + Name + "_Insert =\"INSERT INTO " + table.Name + " VALUES(";
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    {
                        i++;
                        // i counts only the columns that pass the filter, while Columns.Count
                        // counts all of them, so the no-comma branch is reached only when the
                        // table's last column is itself included. Otherwise every item gets a
                        // comma and TrimEnd removes the last one. Example: columns Name, Age, Id,
                        // with Id an identity: Name and Age reach i=1 and 2, neither equals 3, so
                        // the list ends "@Name,@Age," before trimming.
                        if (table.Columns.Count != i)
                            strInsert = strInsert + "@" + colum.Name + ",";
                        else
                            strInsert = strInsert + "@" + colum.Name;
                    }
                }
                // Strips the trailing comma left by that case. With no included columns the list
                // stays empty and the text becomes VALUES().
                strInsert = strInsert.TrimEnd(',');
                strInsert += ")\";\n";
                streamWriter.Write("\t\t" + strInsert);

                i = 0;
                // Built with the same comma rule as the INSERT: SET lists Col=@Col for each
                // included column, then WHERE lists Key=@Key for each primary-key column.
                string strUpdate = "protected const string st_" + Name + "_Update =\"UPDATE " + table.Name + " SET ";
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    {
                        i++;
                        if (table.Columns.Count != i)
                            strUpdate = strUpdate + colum.Name + "=@" + colum.Name + ",";
                        else
                            strUpdate = strUpdate + colum.Name + "=@" + colum.Name;
                    }
                }
                strUpdate = strUpdate.TrimEnd(',');
                strUpdate += " WHERE ";
                i = 0;
                foreach (Column colum in table.PrimaryKeys)
                {
                    // The running index and the " AND " separator go to PrVar.f_SpacePara, whose
                    // result is written before each key condition.
                    strUpdate = strUpdate + PrVar.f_SpacePara(i++, " AND ") + colum.Name + "=@" + colum.Name;
                }
                strUpdate += "\";\n";
                streamWriter.Write("\t\t" + strUpdate);

                i = 0;
                // DELETE * FROM is the form Access accepts. The WHERE part is built by the same
                // key loop as the update.
                string strDelete = "protected const string st_" + Name + "_Delete =\"DELETE * FROM " + table.Name + " WHERE ";
                foreach (Column colum in table.PrimaryKeys)
                {
                    strDelete = strDelete + PrVar.f_SpacePara(i++, " AND ") + colum.Name + "=@" + colum.Name;
                }
                strDelete += "\";\n";
                streamWriter.Write("\t\t" + strDelete);

                // SelectAll reads every column without ordering; SelectByID below filters on all
                // primary-key columns.
                streamWriter.Write("\t\tprotected const string st_" + Name + "_SelectAll = \"SELECT * FROM " + table.Name + "\";\n");

                i = 0;
                string strSelectByID = "protected const string st_" + Name + "_SelectByID =\"SELECT * FROM " + table.Name + " WHERE ";
                foreach (Column colum in table.PrimaryKeys)
                {
                    strSelectByID = strSelectByID + PrVar.f_SpacePara(i++, " AND ") + colum.Name + "=@" + colum.Name;
                }
                strSelectByID += "\";\n";
                streamWriter.Write("\t\t" + strSelectByID);

                // In the Access branch TABLE_NAME is Name itself, without the tb prefix of the SQL
                // Server branch.
                streamWriter.Write("\t\tprotected const string TABLE_NAME = \"" + Name + "\";\n");
            }

            // For each column, fn_<Col> holds the column name as a string and len_<Col> its
            // Length. converDataRow_To_Object reads DataRow values through the fn_ constants, so
            // renaming a column means regenerating them.
            streamWriter.Write("\t\t//Các tên filed của table.\n");
            streamWriter.Write("\t\t#region Các tên filed của table.\n");
            foreach (Column colum in table.Columns)
            {
                streamWriter.Write("\t\tpublic const string fn_" + colum.Name + " = \"" + colum.Name + "\";\n");
                streamWriter.Write("\t\tpublic const int len_" + colum.Name + " = " + colum.Length + ";\n");
            }
            streamWriter.Write("\t\t//Các filed của table.\n");
            // Primary-key columns get a second backing field with a _find suffix. The generated
            // update, delete, hide and list writers send the _find value as the key that locates
            // the row and the plain field as the new value. A key can therefore be changed by
            // setting its property while _find still holds the value that finds the row.
            foreach (Column colum in table.Columns)
            {
                if (table.PrimaryKeys.Contains(colum))
                    streamWriter.Write("\t\tprivate " + Utility.CreateMethodParameter(colum) + "_find;\n");
                // Fields follow table.Columns order, with each key's _find field written just
                // before its plain field.
                streamWriter.Write("\t\tprivate " + Utility.CreateMethodParameter(colum) + ";\n");
            }
            streamWriter.Write("\t\t#endregion Các tên filed của table.\n");
            //3. TABLE phương thức table
            streamWriter.Write("\t\t#region Các phương thức cho table.\n");
            // Each property is a get/set pair over the backing field named by
            // Utility.CreateParameterByColumd, typed by Utility.GetDataTypeCol and named after the
            // column. Generated code elsewhere, such as the parameter binding in doInsert and the
            // copies in converDataRow_To_Object, refers to these property names.
            foreach (Column colum in table.Columns)
            {
                //Nếu kh1oa chính
                if (table.PrimaryKeys.Contains(colum))
                {
                    streamWriter.WriteLine("\t\t//Thuộc tính " + colum.Name + "_find");
                    // The _find property has the same type as the column property and reads and
                    // writes the _find backing field.
                    streamWriter.Write("\t\tpublic " + Utility.GetDataTypeCol(colum) + " ");
                    streamWriter.Write(colum.Name + "_find\n\t\t{\n");
                    streamWriter.WriteLine("\t\t\tget{return this." + Utility.CreateParameterByColumd(colum) + "_find;}");
                    streamWriter.WriteLine("\t\t\tset{this." + Utility.CreateParameterByColumd(colum) + "_find = value;}");
                    //Ket thuc
                    streamWriter.Write("\t\t}\n");
                }
                streamWriter.WriteLine("\t\t//Thuộc tính " + colum.Name);
                streamWriter.Write("\t\tpublic " + Utility.GetDataTypeCol(colum) + " ");
                streamWriter.Write(colum.Name + "\n\t\t{\n");
                streamWriter.WriteLine("\t\t\tget{return this." + Utility.CreateParameterByColumd(colum) + ";}");
                streamWriter.WriteLine("\t\t\tset{this." + Utility.CreateParameterByColumd(colum) + " = value;}");
                //Ket thuc
                streamWriter.Write("\t\t}\n");
            }
            streamWriter.Write("\t\t#endregion Các phương thức cho table.\n");
            /* Tạo hàm tạo không tham số
                * */
            streamWriter.Write("\t\t/// <summary>\n");
            streamWriter.Write("\t\t/// Hàm khởi tạo không có tham số.\n");
            streamWriter.Write("\t\t/// </summary>\n");
            // The parameterless constructor is empty. converDataRow_To_Object and the Access
            // doSortList create objects through it and then set properties, so unset properties
            // keep their type defaults.
            streamWriter.Write("\t\tpublic " + _ClassName + "()\n\t\t{\n");
            //========Không làm gì cả
            streamWriter.WriteLine("\t\t}\n");
            /* Tạo hàm tạo  có tham số
                * */
            streamWriter.Write("\t\t/// <summary>\n");
            streamWriter.Write("\t\t/// Hàm khởi tạo có  tham số.\n");
            streamWriter.Write("\t\t/// </summary>\n");
            // The full constructor takes one parameter per column that is neither identity nor
            // row-guid, in column order, and assigns each to its backing field. Key _find fields
            // are not set here.
            streamWriter.Write("\t\tpublic " + _ClassName + "(");
            i = 0;
            // i is the static counter. It is incremented for every column, filtered or not, so i
            // == Columns.Count marks the table's last column; parameters before it get a trailing
            // ", " and the last one does not. Example: columns Id (identity), Name, Age: Id is
            // skipped at i=1, Name is written with a comma at i=2, and Age closes the list at i=3.
            foreach (Column colum in table.Columns)
            {
                i++;
                if (!colum.IsIdentity && !colum.IsRowGuidCol)
                {
                    if (i == table.Columns.Count)
                    {
                        // DateTime is written as returned, since C# has no lower-case keyword for
                        // it; every other type name from Utility.GetDataTypeCol is lower-cased. i
                        // is reset to 0 after the last column so the counter starts clean for its
                        // next use.
                        if (Utility.GetDataTypeCol(colum) == "DateTime")
                        {
                            streamWriter.Write(Utility.GetDataTypeCol(colum) + " " + Utility.GetParameter(colum));
                            i = 0;
                        }
                        else
                        {
                            streamWriter.Write(Utility.GetDataTypeCol(colum).ToLower() + " " + Utility.GetParameter(colum));
                            i = 0;
                        }
                    }
                    else
                    {
                        if (Utility.GetDataTypeCol(colum) == "DateTime")
                        {
                            streamWriter.Write(Utility.GetDataTypeCol(colum) + " " + Utility.GetParameter(colum) + ", ");
                        }
                        else
                        {
                            streamWriter.Write(Utility.GetDataTypeCol(colum).ToLower() + " " + Utility.GetParameter(colum) + ", ");
                        }
                    }
                }
            }
            // Closes the parameter list; the body below assigns only the fields that received
            // parameters, using Utility.GetParameter for the names on both sides.
            streamWriter.Write(")\n\t\t{");
            streamWriter.Write("\n");

            foreach (Column colum in table.Columns)
            {
                if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    streamWriter.WriteLine("\t\t\tthis." + Utility.CreateParameterByColumd(colum) + " = " + Utility.GetParameter(colum) + ";");
            }
            streamWriter.WriteLine("\t\t}");

            //2===Cong them phan count rows.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Đếm tổng số bảng ghi.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns></returns>");
                streamWriter.WriteLine("        public static int countRows(bool Hidden)");
                streamWriter.WriteLine("        {");
                // A new AccessDB is created on each call to obtain the connection. The SQL Server
                // branches use the name unqualified, while the Access branches write
                // Library.AccessDB.
                streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_Count\", con);");
                streamWriter.WriteLine("            sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("            sqlComm.Parameters.Add(\"@Hidden\", SqlDbType.Bit).Value = Hidden;");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                con.Open();");
                // The scalar is cast straight to int, so the procedure must return an int value.
                streamWriter.WriteLine("                int intResult= (int)sqlComm.ExecuteScalar();");
                streamWriter.WriteLine("                return intResult;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            catch (SqlException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("                if (con != null) con.Close();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Đếm tổng số bảng ghi.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns></returns>");
                streamWriter.WriteLine("        public static int countRows(bool Hidden)");
                streamWriter.WriteLine("        {");
                // table.Name goes into the text unchanged, and the filter names a Hidden column,
                // so the generated method works only for tables that have one.
                streamWriter.WriteLine("        \tstring sSQL = \"SELECT COUNT(*) FROM " + table.Name + " Where Hidden=@Hidden;\";\n");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("            //");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                _sqlComm.Parameters.Add(\"@Hidden\", OleDbType.Boolean).Value = Hidden;");
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("                return (int)_sqlComm.ExecuteScalar();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            catch (OleDbException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");

                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Đếm tổng số bảng ghi.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns></returns>");
                // This argument-less instance overload sits beside the static countRows(bool);
                // both compile because their parameter lists differ.
                streamWriter.WriteLine("        public int countRows()");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("        //");
                streamWriter.WriteLine("        \tstring sSQL = \"SELECT COUNT(*) FROM " + table.Name + "\";\n");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("            //");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("                return (int)_sqlComm.ExecuteScalar();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            catch (OleDbException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");
            }


            //3.1=Cong them phan count Cls_Table_Key.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Xác định Khóa chính có tồn tại dữ liệu.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns>Truy: Có; False: Không</returns>");
                streamWriter.WriteLine("        public bool Exits_Key()");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_Count_Key\", con);");
                streamWriter.WriteLine("            sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                //Tạo tham số gọi.
                foreach (Column colum in table.Columns)
                {
                    if (table.PrimaryKeys.Contains(colum))
                    {
                        // The value expression is the bare column name, which inside the generated
                        // instance method resolves to the property of that name.
                        streamWriter.WriteLine("                sqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                    }
                }
                //===========
                streamWriter.WriteLine("                con.Open();");
                streamWriter.WriteLine("                if (((int)sqlComm.ExecuteScalar()) == 1) return true;");
                streamWriter.WriteLine("                else return false;");
                streamWriter.WriteLine("            }");
                //===========
                streamWriter.WriteLine("            catch (SqlException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("                return false;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("                if (con != null) con.Close();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");


                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Xác định Khóa chính có tồn tại dữ liệu.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns>Truy: Có; False: Không</returns>");
                // PrVar.f_NameKey("key_", "", true) supplies the parameter list text, and the body
                // binds key_<Col> for each key column, so both sides must use the same key_
                // prefix.
                streamWriter.WriteLine("        public static bool Exits_Key(" + PrVar.f_NameKey("key_", "", true) + ")");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_Count_Key\", con);");
                streamWriter.WriteLine("            sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                //Tạo tham số gọi.
                foreach (Column colum in table.Columns)
                {
                    if (table.PrimaryKeys.Contains(colum))
                    {
                        streamWriter.WriteLine("                sqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = key_" + colum.Name + ";");
                    }
                }
                //===========
                streamWriter.WriteLine("                con.Open();");
                streamWriter.WriteLine("                if (((int)sqlComm.ExecuteScalar()) == 1) return true;");
                streamWriter.WriteLine("                else return false;");
                streamWriter.WriteLine("            }");
                //===========
                streamWriter.WriteLine("            catch (SqlException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("                return false;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("                if (con != null) con.Close();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");
            }
            else
            {
                streamWriter.WriteLine("        /// <summary>");
                streamWriter.WriteLine("        /// Đếm tổng số bảng ghi với điều kiện khóa chính.");
                streamWriter.WriteLine("        /// </summary>");
                streamWriter.WriteLine("        /// <returns></returns>");
                streamWriter.WriteLine("        public bool countRows_Key()");
                streamWriter.WriteLine("        {");
                // strWhere starts with a space and is written after another " Where ", and
                // f_SpacePara receives the index of each key condition before it is incremented.
                string strWhere = " ";
                int i = 0;
                foreach (Column colum in table.PrimaryKeys)
                {
                    strWhere = strWhere + PrVar.f_SpacePara(i, " AND ") + colum.Name + "=@" + colum.Name;
                    i++;
                }

                // The generated line ends in a // comment after the semicolon, which C# ignores.
                streamWriter.WriteLine("            string sSQL=\"Select Count(*) From " + table.Name + " Where " + strWhere + "\"; //");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("            try");
                streamWriter.WriteLine("            {");
                //Tạo tham số gọi Add Parameter.
                foreach (Column colum in table.Columns)
                {
                    if (table.PrimaryKeys.Contains(colum))
                    {
                        streamWriter.WriteLine("                _sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + ";");
                    }
                }
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("                if (((int)_sqlComm.ExecuteScalar()) == 1) return true;");
                streamWriter.WriteLine("                else return false;");
                streamWriter.WriteLine("            }");
                //===========
                streamWriter.WriteLine("            catch (OleDbException ex)");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                throw ex;");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("        }");
            }
            //4.1===Cong them phan get Max ColumID. trong table update.
            if (PrVar.r_HaveColumnAuto)
            {
                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    streamWriter.WriteLine("        /// <summary>");
                    streamWriter.WriteLine("        /// Get max ID auto.");
                    streamWriter.WriteLine("        /// </summary>");
                    streamWriter.WriteLine("        /// <returns></returns>");
                    streamWriter.WriteLine("        public static int getMaxIdAuto()");
                    streamWriter.WriteLine("        {");
                    streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                    // Column and table names are fixed in the SQL text when the class is
                    // generated, not looked up at run time.
                    streamWriter.WriteLine("        \tstring sSQL = \"SELECT MAX(" + PrVar.NameColumnAutoID() + ") FROM " + table.Name + "\";\n");
                    streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(sSQL, con);");
                    streamWriter.WriteLine("            sqlComm.CommandType = CommandType.Text;");
                    streamWriter.WriteLine("            try");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                con.Open();");
                    streamWriter.WriteLine("                return (int)sqlComm.ExecuteScalar();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("            catch (SqlException ex)");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    streamWriter.WriteLine("                throw ex;");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("            finally");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                if (sqlComm != null) sqlComm.Dispose();");
                    streamWriter.WriteLine("                if (con != null) con.Close();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("        }");
                }
                else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                {
                    streamWriter.WriteLine("        /// <summary>");
                    streamWriter.WriteLine("        /// Get max ID auto.");
                    streamWriter.WriteLine("        /// </summary>");
                    streamWriter.WriteLine("        /// <returns></returns>");
                    streamWriter.WriteLine("        public static int getMaxIdAuto()");
                    streamWriter.WriteLine("        {");
                    streamWriter.WriteLine("        \tstring sSQL = \"SELECT MAX(" + PrVar.NameColumnAutoID() + ") FROM " + table.Name + "\";\n");
                    streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                    streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                    streamWriter.WriteLine("            try");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                _con.Open();");
                    streamWriter.WriteLine("                return (int)_sqlComm.ExecuteScalar();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("            catch (OleDbException ex)");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                throw ex;");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("            finally");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                if (_con != null) _con.Close();");
                    streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("        }");

                }
            }


            //5===Cong them phan get DataTable.
            //5.0.Get DataTable NULL
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable NULL với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_NULL()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                // This refers to tb + Name rather than table.Name; the two agree when the cut
                // prefix is exactly tb.
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(\"Select Top 0 * From tb" + Name + "\", con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.Text;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable NULL với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_NULL()");
                streamWriter.WriteLine("\t\t{");
                // The Access variant hands the text to DBcommon.getDataTable and creates no
                // connection of its own, so it has no finally block.
                streamWriter.WriteLine("\t\t\tstring sSQL= \"Select Top 0 * From tb" + Name + "\";");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t    return DBcommon.getDataTable(sSQL);");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t}\n");
            }
            //5.0.Get DataTable Order by ID
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_ByTop(string top)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(\"Select Top \" + top + \" * From tb" + Name + "\", con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.Text;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //5.1.Get DataTable Key
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My_Key()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                // The command refers to the generated constant rather than a string literal, so
                // renaming the constant above means renaming it here too.
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_SelectAll_Key, con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //5.2.Get Max STT theo khóa ngoại
            if ((PrVar.r_IsHaveFiel_ViTriRec || PrVar.r_HaveColumnSTT) && PrVar.arrForeign.Count > 0)
            {
                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    foreach (ArrayList arrayList in table.ForeignKeys.Values)
                    {
                        for (int k = 0; k < arrayList.Count; k++)
                        {
                            Column column = (Column)arrayList[k];
                            streamWriter.WriteLine("\t\t/// <summary>");
                            streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                            streamWriter.WriteLine("\t\t/// </summary>");
                            streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                            streamWriter.WriteLine("\t\t/// <returns></returns>");
                            // The parameter is declared string whatever the column's type, and the
                            // method name repeats the column name, e.g. getMaxSTT_ColA(string
                            // ColA).
                            streamWriter.WriteLine("\t\tpublic static int getMaxSTT_" + column.Name + "(string " + column.Name + ")");
                            streamWriter.WriteLine("\t\t{");
                            // Exactly one sSQL declaration is written, since the enclosing test
                            // guarantees one of the two flags; ViTriRec is chosen when both are
                            // set.
                            if (PrVar.r_IsHaveFiel_ViTriRec)
                                streamWriter.WriteLine("\t\t    string sSQL = \"SELECT Max(ViTriRec) From tb" + Name + " where " + column.Name + "=@" + column.Name + "\";");
                            else if (PrVar.r_HaveColumnSTT)
                                streamWriter.WriteLine("\t\t    string sSQL = \"SELECT Max(STT) From tb" + Name + " where " + column.Name + "=@" + column.Name + "\";");
                            streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                            streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(sSQL, con);");
                            streamWriter.WriteLine("\t\t\ttry");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType." + Utility.GetDBTypeCol(column) + ").Value = " + PrVar.f_ConvertVar(column, "", "") + ";");
                            streamWriter.WriteLine("\t\t        con.Open();");
                            streamWriter.WriteLine("\t\t        string stt = sqlComm.ExecuteScalar().ToString();");
                            // MAX over no matching rows is NULL, and ExecuteScalar then returns
                            // DBNull.Value, whose ToString is empty, so the method returns 0
                            // instead of parsing.
                            streamWriter.WriteLine("\t\t\t\tif (stt.Trim() == \"\") return 0; else return int.Parse( stt );");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                            streamWriter.WriteLine("\t\t        throw ex;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t    finally");
                            streamWriter.WriteLine("\t\t    {");
                            streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                            streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                            streamWriter.WriteLine("\t\t    }");
                            streamWriter.WriteLine("\t\t}\n");
                        }
                    }
                }
                else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                {
                    foreach (ArrayList arrayList in table.ForeignKeys.Values)
                    {
                        for (int k = 0; k < arrayList.Count; k++)
                        {
                            Column column = (Column)arrayList[k];
                            streamWriter.WriteLine("\t\t/// <summary>");
                            streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                            streamWriter.WriteLine("\t\t/// </summary>");
                            streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                            streamWriter.WriteLine("\t\t/// <returns></returns>");
                            streamWriter.WriteLine("\t\tpublic static string getMaxSTT_" + column.Name + "(string " + column.Name + ")");
                            streamWriter.WriteLine("\t\t{");
                            // The Access variant returns a string and adds 1 inside the SQL, so it
                            // yields the next number: with a current maximum of 4 it returns "5",
                            // and with no matching rows, where the text is empty, it returns "1".
                            streamWriter.WriteLine("\t\t    string sSQL = \"SELECT Max(" + (PrVar.r_IsHaveFiel_ViTriRec ? "ViTriRec" : "STT") + ")+1 From tb" + Name + " where " + column.Name + "=@" + column.Name + "\";");
                            streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                            streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                            streamWriter.WriteLine("\t\t\ttry");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t\t    _sqlComm.Parameters.Add(\"@" + column.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(column) + ").Value = " + PrVar.f_ConvertVar(column, "", "") + ";");
                            streamWriter.WriteLine("\t\t\t    _con.Open();");
                            streamWriter.WriteLine("\t\t\t    string stt = _sqlComm.ExecuteScalar().ToString();");
                            streamWriter.WriteLine("\t\t\t\tif (stt.Trim() == \"\") return \"1\"; else return stt;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        throw ex;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("            finally");
                            streamWriter.WriteLine("            {");
                            streamWriter.WriteLine("                if (_con != null) _con.Close();");
                            streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                            streamWriter.WriteLine("            }");
                            streamWriter.WriteLine("\t\t}\n");
                        }
                    }
                }
            }
            //5.3.Get DataTable theo thời gian
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với Where time.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <param name=\"strWhere\">Where get ucChonNgay t</param>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Time(string strWhere)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                // When the table has ntext columns, the select list is
                // PrVar.r_ListAllField_Not_Ntext instead of *, so those columns are left out of
                // the result.
                if (!PrVar.r_HaveColumnTypeNText)
                    streamWriter.WriteLine("\t\t\t\tstring sSQL = \"SELECT * FROM " + table.Name + "\" + strWhere" + PrVar.r_NameFieldSeekTime_OrderBy + ";");
                else
                    streamWriter.WriteLine("\t\t\t\tstring sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + "\" + strWhere" + PrVar.r_NameFieldSeekTime_OrderBy + ";");
                // getDataTable_SQL_pro logs and rethrows a SqlException, and the catch below turns
                // it into a null result, so callers of getDataTable_Time must check for null.
                streamWriter.WriteLine("\t\t\t\treturn getDataTable_SQL_pro(sSQL);");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\treturn null;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với Where time.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <param name=\"strWhere\">Where get ucChonNgay t</param>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Time(string strWhere)");
                streamWriter.WriteLine("\t\t{");
                if (!PrVar.r_HaveColumnTypeNText)
                    streamWriter.WriteLine("\t\t    string sSQL = \"SELECT * FROM " + table.Name + "\" + strWhere" + PrVar.r_NameFieldSeekTime_OrderBy + ";");
                else
                    streamWriter.WriteLine("\t\t    string sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + "\" + strWhere" + PrVar.r_NameFieldSeekTime_OrderBy + ";");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\treturn DBcommon.getDataTable(sSQL);");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t}\n");
            }
            //5.4.Get DataTable theo điều kiện Where
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với Where.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Where(string strWhere,string FieldSort)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                if (PrVar.r_IsHaveFiel_ViTriRec)
                {
                    streamWriter.WriteLine("\t\t\t    if (FieldSort.Trim().Length == 0) FieldSort = \" Order By ViTriRec\";");
                    streamWriter.WriteLine("\t\t\t    else FieldSort = \" Order By ViTriRec,\" + FieldSort;");
                }
                else
                {
                    streamWriter.WriteLine("\t\t\t    if (FieldSort.Trim().Length == 0) FieldSort = \"\";");
                    streamWriter.WriteLine("\t\t\t    else FieldSort = \" Order By \" + FieldSort;");
                }
                streamWriter.WriteLine("\t\t\t    //");
                // The WHERE keyword is added here, so strWhere is passed without it, unlike
                // getDataTable_Time, where the caller supplies it.
                streamWriter.WriteLine("\t\t\t    if (strWhere.Trim().Length == 0) strWhere = \"\";");
                streamWriter.WriteLine("\t\t\t    else strWhere = \" WHERE \" + strWhere;");
                if (!PrVar.r_HaveColumnTypeNText)
                    streamWriter.WriteLine("\t\t\t\tstring sSQL = \"SELECT * FROM " + table.Name + "\" + strWhere + FieldSort ;");
                else
                    streamWriter.WriteLine("\t\t\t\tstring sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + "\" + strWhere + FieldSort ;");
                streamWriter.WriteLine("\t\t\t\treturn getDataTable_SQL_pro(sSQL);");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\treturn null;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với Where.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Where(string strWhere,string FieldSort)");
                streamWriter.WriteLine("\t\t{");
                if (PrVar.r_IsHaveFiel_ViTriRec)
                {
                    streamWriter.WriteLine("\t\t    if (FieldSort.Trim().Length == 0) FieldSort = \" Order By ViTriRec\";");
                    streamWriter.WriteLine("\t\t    else FieldSort = \" Order By ViTriRec,\" + FieldSort;");
                }
                else
                {
                    streamWriter.WriteLine("\t\t    if (FieldSort.Trim().Length == 0) FieldSort = \"\";");
                    streamWriter.WriteLine("\t\t    else FieldSort = \" Order By \" + FieldSort;");
                }
                streamWriter.WriteLine("\t\t    //");
                streamWriter.WriteLine("\t\t    if (strWhere.Trim().Length == 0) strWhere = \"\";");
                streamWriter.WriteLine("\t\t    else strWhere = \" WHERE \" + strWhere;");
                if (!PrVar.r_HaveColumnTypeNText)
                    streamWriter.WriteLine("\t\t    string sSQL = \"SELECT * FROM " + table.Name + "\" + strWhere + FieldSort ;");
                else
                    streamWriter.WriteLine("\t\t    string sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + "\" + strWhere + FieldSort ;");
                // The Access variant runs the text through its own OleDbConnection and adapter
                // rather than DBcommon, and closes the connection in finally.
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\t_con.Open();");
                streamWriter.WriteLine("\t\t\t\tOleDbDataAdapter sqlDTA = new OleDbDataAdapter(_sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //5.5.Get DataTable với câu SQL
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_SQL_pro(string sSQL)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(\"st_processSQL\",con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                // The whole statement travels as one NVarChar parameter; with no size given,
                // SqlClient sizes the parameter from the value.
                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@sSQL\", SqlDbType.NVarChar).Value = sSQL;");
                streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                // The failing SQL text is put in front of the exception message in the log entry,
                // so the statement that failed shows up there.
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, sSQL + \" - \" + ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (dt != null) dt.Dispose();");
                streamWriter.WriteLine("                if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("                if (con != null) con.Close();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //4.2===Cong them phan get Report.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_SelectAll, con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t    DataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");

                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (dt != null) dt.Dispose();");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    //");
                // In the Access version ViTriRec wins over STT because it is assigned second; with
                // neither column, no ORDER BY is added. The select list here always uses
                // r_ListAllField_Not_Ntext, whether or not ntext columns exist.
                string stt = string.Empty;
                if (PrVar.r_HaveColumnSTT) stt = " Order by STT";
                if (PrVar.r_IsHaveFiel_ViTriRec) stt = " Order by ViTriRec";
                streamWriter.WriteLine("\t\t    string sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + stt + "\";");
                streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t\t    //");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\t//");
                streamWriter.WriteLine("\t\t        _con.Open();");
                streamWriter.WriteLine("\t\t\t\tOleDbDataAdapter sqlDTA = new OleDbDataAdapter(_sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //4.2.2===Cong them phan get Report_Hidde
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Hidden(bool Hidden)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_SelectAll_Hidden\", con);");
                streamWriter.WriteLine("\t\t    sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t    sqlComm.Parameters.Add(\"@Hidden\", SqlDbType.Bit).Value = Hidden;\n");
                streamWriter.WriteLine("\t\t    SqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                streamWriter.WriteLine("\t\t    DataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t\treturn null;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlDTA != null) sqlDTA.Dispose();");
                streamWriter.WriteLine("\t\t        if (dt != null) dt.Dispose();");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_Hidden(bool Hidden)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    //");
                // The Access text filters on Hidden=@Hidden and then appends
                // PrVar.r_NameSortDescPost inside the same string literal.
                streamWriter.WriteLine("\t\t    string sSQL = \"SELECT " + PrVar.r_ListAllField_Not_Ntext + " FROM " + table.Name + " WHERE Hidden=@Hidden " + PrVar.r_NameSortDescPost + "\";");
                streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t\t    //");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\t//");
                streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@Hidden\", OleDbType.Boolean).Value = Hidden;\n");
                streamWriter.WriteLine("\t\t\t\t//");
                streamWriter.WriteLine("\t\t        _con.Open();");
                streamWriter.WriteLine("\t\t\t\tOleDbDataAdapter sqlDTA = new OleDbDataAdapter(_sqlComm);");
                streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                streamWriter.WriteLine("\t\t\t\treturn dt;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}\n");
            }

            //4.3===Cong them phan get Hidden ID
            if (table.PrimaryKeys.Count > 0)
            {
                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    streamWriter.WriteLine("\t\t/// <summary>");
                    streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                    streamWriter.WriteLine("\t\t/// </summary>");
                    streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                    streamWriter.WriteLine("\t\t/// <returns></returns>");
                    // getOject_Key calls this overload with arguments from PrVar.f_NameKey("key_",
                    // "", false), so this parameter list and that call must come from the same key
                    // list.
                    streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My(" + PrVar.f_NameKey("key_", "", true) + ")");
                    streamWriter.WriteLine("\t\t{");
                    streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                    streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_SelectByID, con);");
                    streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                    streamWriter.WriteLine("\t\t\ttry");
                    streamWriter.WriteLine("\t\t\t{");
                    // Here the connection is opened before the key parameters are added; that
                    // works because the parameters only have to be present when Fill executes the
                    // command.
                    streamWriter.WriteLine("\t\t        con.Open();");
                    streamWriter.WriteLine("\t\t\t\t//");
                    // One parameter per key column, valued from the matching key_<Col> argument;
                    // the names match the procedure's parameters, so order does not matter.
                    foreach (Column colum in table.PrimaryKeys)
                    {
                        streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = key_" + colum.Name + ";");
                    }
                    streamWriter.WriteLine("\t\t\t\t//");
                    streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                    streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                    streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                    streamWriter.WriteLine("\t\t\t\treturn dt;");
                    streamWriter.WriteLine("\t\t\t}");
                    streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                    streamWriter.WriteLine("\t\t\t{");
                    streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    streamWriter.WriteLine("\t\t        throw ex;");
                    streamWriter.WriteLine("\t\t\t}");
                    streamWriter.WriteLine("\t\t    finally");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                    streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t}\n");


                    // getDataTable_My_stand is written only for tables with ntext columns and
                    // calls st_<Name>_SelectByID_Stand with the same key arguments.
                    if (PrVar.r_HaveColumnTypeNText)
                    {
                        streamWriter.WriteLine("\t\t/// <summary>");
                        streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                        streamWriter.WriteLine("\t\t/// </summary>");
                        streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                        streamWriter.WriteLine("\t\t/// <returns></returns>");
                        streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My_stand(" + PrVar.f_NameKey("key_", "", true) + ")");
                        streamWriter.WriteLine("\t\t{");
                        streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                        streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(st_" + Name + "_SelectByID_Stand, con);");
                        streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                        streamWriter.WriteLine("\t\t\ttry");
                        streamWriter.WriteLine("\t\t\t{");
                        streamWriter.WriteLine("\t\t\t\t//");
                        foreach (Column colum in table.PrimaryKeys)
                        {
                            streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = key_" + colum.Name + ";");
                        }
                        streamWriter.WriteLine("\t\t        con.Open();");
                        streamWriter.WriteLine("\t\t\t\t//");
                        streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                        streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                        streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                        streamWriter.WriteLine("\t\t\t\treturn dt;");
                        streamWriter.WriteLine("\t\t\t}");
                        streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                        streamWriter.WriteLine("\t\t\t{");
                        streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                        streamWriter.WriteLine("\t\t        throw ex;");
                        streamWriter.WriteLine("\t\t\t}");
                        streamWriter.WriteLine("\t\t    finally");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                        streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t}\n");
                    }
                }
                else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                {
                    streamWriter.WriteLine("\t\t/// <summary>");
                    streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
                    streamWriter.WriteLine("\t\t/// </summary>");
                    streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
                    streamWriter.WriteLine("\t\t/// <returns></returns>");
                    streamWriter.WriteLine("\t\tpublic static DataTable getDataTable_My(" + PrVar.f_NameKey("key_", "", true) + ")");
                    streamWriter.WriteLine("\t\t{");
                    streamWriter.WriteLine("\t\t    //");
                    // The Access WHERE clause comes from PrVar.f_WherePara(" AND ", ""). The key
                    // values below are added in PrimaryKeys order, the order OleDb binds by, so
                    // f_WherePara must list the keys the same way.
                    streamWriter.WriteLine("\t\t\tstring sSQL = \"SELECT * FROM " + table.Name + " WHERE " + PrVar.f_WherePara(" AND ", "") + "\";");
                    streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                    streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                    streamWriter.WriteLine("\t\t    //");
                    streamWriter.WriteLine("\t\t\ttry");
                    streamWriter.WriteLine("\t\t\t{");
                    streamWriter.WriteLine("\t\t\t\t//");
                    foreach (Column colum in table.PrimaryKeys)
                    {
                        streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = key_" + colum.Name + ";");
                    }
                    streamWriter.WriteLine("\t\t\t\t//");
                    streamWriter.WriteLine("                _con.Open();");
                    streamWriter.WriteLine("\t\t\t\tOleDbDataAdapter sqlDTA = new OleDbDataAdapter(_sqlComm);");
                    streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                    streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                    streamWriter.WriteLine("\t\t\t\treturn dt;");
                    streamWriter.WriteLine("\t\t\t}");
                    streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                    streamWriter.WriteLine("\t\t\t{");
                    streamWriter.WriteLine("\t\t\t\tthrow ex;");
                    streamWriter.WriteLine("\t\t\t}");
                    streamWriter.WriteLine("            finally");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                if (_con != null) _con.Close();");
                    streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("\t\t}\n");
                }
                //5.4 Cong them Get Max STT ID. Lấy giá trị Max của các column STT
                if ((PrVar.r_HaveColumnSTT) || (PrVar.r_IsHaveFiel_ViTriRec))
                {
                    if (Utility.kindData == Utility.KindData.MS_SQLServer)
                    {
                        streamWriter.WriteLine("\t\t/// <summary>");
                        streamWriter.WriteLine("\t\t/// Lấy giá trị Max của column table " + table.Name + "");
                        streamWriter.WriteLine("\t\t/// </summary>");
                        streamWriter.WriteLine("\t\tpublic static int getMaxSTT()");
                        streamWriter.WriteLine("\t\t{");
                        // The STT line is written only when ViTriRec is absent, and the ViTriRec
                        // line whenever ViTriRec exists, so exactly one sSQL declaration appears
                        // and ViTriRec takes precedence.
                        if (PrVar.r_HaveColumnSTT && !PrVar.r_IsHaveFiel_ViTriRec) streamWriter.WriteLine("\t\t\t    string sSQL = \"SELECT Max(STT) FROM tb" + Name + "\";");
                        if (PrVar.r_IsHaveFiel_ViTriRec) streamWriter.WriteLine("\t\t\t    string sSQL = \"SELECT Max(ViTriRec) FROM tb" + Name + "\";");
                        streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                        streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(sSQL,con);");
                        streamWriter.WriteLine("\t\t    try");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        con.Open();");
                        streamWriter.WriteLine("\t\t        sqlComm.CommandType = CommandType.Text;");
                        streamWriter.WriteLine("\t\t        string strResult=sqlComm.ExecuteScalar().ToString();");
                        streamWriter.WriteLine("\t\t        if (strResult == \"\")");
                        streamWriter.WriteLine("\t\t            return 0;");
                        streamWriter.WriteLine("\t\t        else");
                        streamWriter.WriteLine("\t\t            return int.Parse(strResult);");
                        streamWriter.WriteLine("\t\t    }\n");
                        streamWriter.WriteLine("\t\t    catch (SqlException ex)");
                        streamWriter.WriteLine("\t\t    {\n");
                        streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                        streamWriter.WriteLine("\t\t        throw ex;");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t    finally");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                        streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t}");

                    }
                    else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                    {
                        streamWriter.WriteLine("\t\t/// <summary>");
                        streamWriter.WriteLine("\t\t/// Lấy giá trị Max của column table " + table.Name + "");
                        streamWriter.WriteLine("\t\t/// </summary>");
                        streamWriter.WriteLine("\t\tpublic static int getMaxSTT()");
                        streamWriter.WriteLine("\t\t{");
                        // The Access version picks the column with the same precedence, ViTriRec
                        // before STT, using a conditional expression.
                        streamWriter.WriteLine("\t\t    string sSQL = \"SELECT Max(" + (PrVar.r_IsHaveFiel_ViTriRec ? "ViTriRec" : "STT") + ") FROM tb" + Name + "\";");
                        streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                        streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                        streamWriter.WriteLine("\t\t    try");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        _con.Open();");
                        streamWriter.WriteLine("\t\t        if (_sqlComm.ExecuteScalar().ToString() == \"\")");
                        streamWriter.WriteLine("\t\t            return 0;\n");
                        streamWriter.WriteLine("\t\t        else\n");
                        streamWriter.WriteLine("\t\t            return int.Parse(_sqlComm.ExecuteScalar().ToString());");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t    catch (OleDbException ex)");
                        streamWriter.WriteLine("\t\t    {\n");
                        streamWriter.WriteLine("\t\t        throw ex;");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t    finally");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        if (_con != null) _con.Close();");
                        streamWriter.WriteLine("\t\t        if (_sqlComm != null) _sqlComm.Dispose();");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("\t\t}");

                    }
                    //6=======used ID Get String.
                    if (Utility.kindData == Utility.KindData.MS_SQLServer)
                    {
                        streamWriter.WriteLine("        /// <summary>");
                        streamWriter.WriteLine("        /// Get value ID by column STT.");
                        streamWriter.WriteLine("        /// </summary>");
                        streamWriter.WriteLine("        /// <param name=\"STT\"></param>");
                        streamWriter.WriteLine("        /// <returns></returns>");
                        streamWriter.WriteLine("        public static string getIdBySTT(int STT)");
                        streamWriter.WriteLine("        {");
                        streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                        streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_getIDbySTT\",con);");
                        streamWriter.WriteLine("            try");
                        streamWriter.WriteLine("            {");
                        streamWriter.WriteLine("                con.Open();");
                        streamWriter.WriteLine("                sqlComm.CommandType = CommandType.StoredProcedure;");
                        streamWriter.WriteLine("                sqlComm.Parameters.Add(\"@STT\", SqlDbType.Int).Value = STT;");
                        streamWriter.WriteLine("                string strResult=sqlComm.ExecuteScalar().ToString();");
                        streamWriter.WriteLine("                if (strResult == \"\")");
                        streamWriter.WriteLine("                    return \"\";");
                        streamWriter.WriteLine("                else");
                        streamWriter.WriteLine("                    return strResult;");
                        streamWriter.WriteLine("            }");

                        streamWriter.WriteLine("");
                        streamWriter.WriteLine("            catch (SqlException ex)");
                        streamWriter.WriteLine("            {");
                        streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                        streamWriter.WriteLine("                return \"\";");
                        streamWriter.WriteLine("            }");
                        streamWriter.WriteLine("\t\t    finally");
                        streamWriter.WriteLine("\t\t    {");
                        streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                        streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                        streamWriter.WriteLine("\t\t    }");
                        streamWriter.WriteLine("        }");
                    }
                }
                //7===Cong them phan get DataTableBy
                if (table.ForeignKeys.Count > 1 && Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    string nameForeigKey = string.Empty, arrPara = string.Empty, tempStr = string.Empty;
                    // The static counter i restarts at 0, so PrVar.f_SpacePara gets 0 for the
                    // first foreign key's parameter and a higher value for each later one.
                    i = 0;
                    foreach (ArrayList arrayList in table.ForeignKeys.Values)
                    {
                        // A multi-column foreign key contributes only its first column here; the
                        // per-column loop further down covers all of its columns.
                        Column column = (Column)arrayList[0];
                        nameForeigKey = nameForeigKey + "_" + column.Name;
                        // Parameter types come from Utility.GetDataTypeCol without the
                        // lower-casing the full constructor applies.
                        arrPara = arrPara + PrVar.f_SpacePara(i++, ",") + Utility.GetDataTypeCol(column) + " " + column.Name;
                    }
                    tempStr = "\t    public static DataTable getDataTable_With" + nameForeigKey + "(";
                    tempStr = tempStr + arrPara + ")";
                    streamWriter.WriteLine(tempStr);
                    streamWriter.WriteLine("\t    {");
                    streamWriter.WriteLine("\t        SqlConnection con = new AccessDB().get_Conn();");
                    streamWriter.WriteLine("\t        SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_SelectBy" + nameForeigKey + "\", con);");
                    streamWriter.WriteLine("\t        sqlComm.CommandType = CommandType.StoredProcedure;");
                    streamWriter.WriteLine("\t        //");
                    foreach (ArrayList arrayList in table.ForeignKeys.Values)
                    {
                        Column column = (Column)arrayList[0];
                        streamWriter.WriteLine("\t        sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType." + Utility.GetDBTypeCol(column) + ").Value = " + column.Name + ";");
                    }
                    streamWriter.WriteLine("\t        try");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            con.Open();");
                    streamWriter.WriteLine("\t            SqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                    streamWriter.WriteLine("\t            DataTable dt = new DataTable();");
                    streamWriter.WriteLine("\t            sqlDTA.Fill(dt);");
                    streamWriter.WriteLine("\t            return dt;");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t        catch (SqlException ex)");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    // On SqlException the DataTable method logs and returns null, while
                    // count_With... below logs and rethrows, so callers of the first must check
                    // for null.
                    streamWriter.WriteLine("\t            return null;");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t        finally");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            if (sqlComm != null) sqlComm.Dispose();");
                    streamWriter.WriteLine("\t            if (con != null) con.Close();");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t    }");

                    //
                    tempStr = "\t    public static int count_With" + nameForeigKey + "(";
                    tempStr = tempStr + arrPara + ")";
                    streamWriter.WriteLine(tempStr);
                    streamWriter.WriteLine("\t    {");
                    streamWriter.WriteLine("\t        SqlConnection con = new AccessDB().get_Conn();");
                    streamWriter.WriteLine("\t        SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_CountBy" + nameForeigKey + "\", con);");
                    streamWriter.WriteLine("\t        sqlComm.CommandType = CommandType.StoredProcedure;");
                    streamWriter.WriteLine("\t        //");
                    foreach (ArrayList arrayList in table.ForeignKeys.Values)
                    {
                        Column column = (Column)arrayList[0];
                        streamWriter.WriteLine("\t        sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType." + Utility.GetDBTypeCol(column) + ").Value = " + column.Name + ";");
                    }
                    streamWriter.WriteLine("\t        try");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            con.Open();");
                    streamWriter.WriteLine("\t            return (int)sqlComm.ExecuteScalar();");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t        catch (SqlException ex)");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    streamWriter.WriteLine("\t            throw ex;");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t        finally");
                    streamWriter.WriteLine("\t        {");
                    streamWriter.WriteLine("\t            if (sqlComm != null) sqlComm.Dispose();");
                    streamWriter.WriteLine("\t            if (con != null) con.Close();");
                    streamWriter.WriteLine("\t        }");
                    streamWriter.WriteLine("\t    }");
                }


                // Runs for every column of every foreign-key list, even when there is only one
                // foreign key. SQL Server gets three methods per column: rows by value and Hidden
                // flag, rows by value alone, and a count by value and Hidden flag. Access gets one
                // inline SELECT filtered by the column.
                foreach (ArrayList arrayList in table.ForeignKeys.Values)
                {
                    // This loop declares its own local i, which hides the static field inside the
                    // loop and indexes the current foreign-key list.
                    for (int i = 0; i < arrayList.Count; i++)
                    {
                        Column column = (Column)arrayList[i];


                        if (Utility.kindData == Utility.KindData.MS_SQLServer)
                        {
                            // For a column ColA this writes getDataTable_With_ColA(<type>
                            // ColA,bool Hidden), which calls st_<Name>_SelectByColA with both
                            // values.
                            string strValue = "\t\tpublic static DataTable getDataTable_With_" + column.Name + "(";
                            strValue = strValue + Utility.GetDataTypeCol(column) + " " + column.Name;
                            strValue += ",bool Hidden";
                            strValue += ")";
                            streamWriter.WriteLine(strValue);
                            streamWriter.WriteLine("\t\t{");
                            streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                            streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_SelectBy" + column.Name + "\", con);");
                            streamWriter.WriteLine("\t\t    sqlComm.CommandType = CommandType.StoredProcedure;");
                            streamWriter.WriteLine("\t\t    //");
                            streamWriter.WriteLine("\t\t    sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType." + Utility.GetDBTypeCol(column) + ").Value = " + column.Name + ";");
                            streamWriter.WriteLine("\t\t    sqlComm.Parameters.Add(\"@Hidden\", SqlDbType.Bit).Value = Hidden;");
                            streamWriter.WriteLine("\t\t    //");
                            streamWriter.WriteLine("\t\t\ttry");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        con.Open();");
                            streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                            streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                            streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                            streamWriter.WriteLine("\t\t\t\treturn dt;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                            streamWriter.WriteLine("\t\t\t\tthrow ex;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t    finally");
                            streamWriter.WriteLine("\t\t    {");
                            streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                            streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                            streamWriter.WriteLine("\t\t    }");
                            streamWriter.WriteLine("\t\t}\n");


                            // The overload without Hidden calls st_<Name>_SelectBy<Col>_All and
                            // returns null on SqlException; C# tells the two overloads apart by
                            // parameter count.
                            strValue = "\t\tpublic static DataTable getDataTable_With_" + column.Name + "(";
                            strValue = strValue + Utility.GetDataTypeCol(column) + " " + column.Name;
                            strValue += ")";
                            streamWriter.WriteLine(strValue);
                            streamWriter.WriteLine("\t\t{");
                            streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                            streamWriter.WriteLine("\t\t    SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_SelectBy" + column.Name + "_All\",con);");
                            streamWriter.WriteLine("\t\t    sqlComm.CommandType = CommandType.StoredProcedure;");
                            streamWriter.WriteLine("\t\t    //");
                            streamWriter.WriteLine("\t\t    sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType." + Utility.GetDBTypeCol(column) + ").Value = " + column.Name + ";");
                            streamWriter.WriteLine("\t\t    //");
                            streamWriter.WriteLine("\t\t\ttry");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        con.Open();");
                            streamWriter.WriteLine("\t\t\t\tSqlDataAdapter sqlDTA = new SqlDataAdapter(sqlComm);");
                            streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                            streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                            streamWriter.WriteLine("\t\t\t\treturn dt;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                            streamWriter.WriteLine("\t\t\t\treturn null;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t    finally");
                            streamWriter.WriteLine("\t\t    {");
                            streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                            streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                            streamWriter.WriteLine("\t\t    }");
                            streamWriter.WriteLine("\t\t}\n");


                            streamWriter.WriteLine("        /// <summary>");
                            streamWriter.WriteLine("        /// Count record by LoaiTin.");
                            streamWriter.WriteLine("        /// </summary>");
                            streamWriter.WriteLine("        /// <param name=\"LoaiTin\"></param>");
                            streamWriter.WriteLine("        /// <param name=\"Hidden\"></param>");
                            streamWriter.WriteLine("        /// <returns></returns>");
                            // countBy<Col> calls st_<Name>_CountBy<Col> with the column value and
                            // the Hidden flag and casts the scalar to int.
                            streamWriter.WriteLine("        public static int countBy" + column.Name + "(" + Utility.GetDataTypeCol(column) + " " + column.Name + ",bool Hidden)");
                            streamWriter.WriteLine("        {");
                            streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                            streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_CountBy" + column.Name + "\", con);");
                            streamWriter.WriteLine("            sqlComm.CommandType = CommandType.StoredProcedure;");
                            streamWriter.WriteLine("            //");
                            // The count method binds the column value as NVarChar whatever the
                            // column's type, while the two DataTable methods take the type from
                            // Utility.GetDBTypeCol.
                            streamWriter.WriteLine("            sqlComm.Parameters.Add(\"@" + column.Name + "\", SqlDbType.NVarChar).Value = " + column.Name + ";");
                            streamWriter.WriteLine("            sqlComm.Parameters.Add(\"@Hidden\", SqlDbType.Bit).Value = Hidden;");
                            streamWriter.WriteLine("            try");
                            streamWriter.WriteLine("            {");
                            streamWriter.WriteLine("                con.Open();");
                            streamWriter.WriteLine("                return (int)sqlComm.ExecuteScalar();");
                            streamWriter.WriteLine("            }");
                            streamWriter.WriteLine("            catch (SqlException ex)");
                            streamWriter.WriteLine("            {");
                            streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                            streamWriter.WriteLine("\t\t        throw ex;");
                            streamWriter.WriteLine("            }");
                            streamWriter.WriteLine("\t\t    finally");
                            streamWriter.WriteLine("\t\t    {");
                            streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                            streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                            streamWriter.WriteLine("\t\t    }");
                            streamWriter.WriteLine("        }");
                        }
                        else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                        {
                            string strValue = "\t\tpublic static DataTable getDataTable_With_" + column.Name + "(";
                            strValue = strValue + Utility.GetDataTypeCol(column) + " " + column.Name;
                            strValue += ")";
                            streamWriter.WriteLine(strValue);
                            streamWriter.WriteLine("\t\t{");
                            streamWriter.WriteLine("\t\t    //");
                            // The Access variant puts table.Name and the column into the text and
                            // binds the single value with the OleDb type from
                            // Utility.GetDBTypeCol_Ole.
                            streamWriter.WriteLine("\t\t    string sSQL = \"SELECT * FROM " + table.Name + " WHERE " + column.Name + "=@" + column.Name + "\";");
                            streamWriter.WriteLine("\t\t    OleDbConnection _con = new Library.AccessDB().get_Conn();");
                            streamWriter.WriteLine("\t\t    OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                            streamWriter.WriteLine("\t\t    //");
                            streamWriter.WriteLine("\t\t\ttry");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t\t\t//");
                            streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + column.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(column) + ").Value = " + column.Name + ";");
                            streamWriter.WriteLine("\t\t\t\t//");
                            streamWriter.WriteLine("\t\t        _con.Open();");
                            streamWriter.WriteLine("\t\t\t\tOleDbDataAdapter sqlDTA = new OleDbDataAdapter(_sqlComm);");
                            streamWriter.WriteLine("\t\t\t\tDataTable dt = new DataTable();");
                            streamWriter.WriteLine("\t\t\t\tsqlDTA.Fill(dt);");
                            streamWriter.WriteLine("\t\t\t\treturn dt;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                            streamWriter.WriteLine("\t\t\t{");
                            streamWriter.WriteLine("\t\t\t\tthrow ex;");
                            streamWriter.WriteLine("\t\t\t}");
                            streamWriter.WriteLine("            finally");
                            streamWriter.WriteLine("            {");
                            streamWriter.WriteLine("                if (_con != null) _con.Close();");
                            streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                            streamWriter.WriteLine("            }");
                            streamWriter.WriteLine("\t\t}\n");
                        }
                    }
                }
            //end 9.
            //10==Cong them phan get Thuc hien SQL.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện SQL dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic static bool doSQL(string sSQL)");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("            SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("            SqlCommand sqlComm = new SqlCommand(\"st_processSQL\", con);");
                streamWriter.WriteLine("            sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("            sqlComm.Parameters.Add(\"@sSQL\", SqlDbType.NVarChar).Value = sSQL;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("                con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t\t\treturn true;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
            }


            //4.1=Insert Procudere
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện Insert dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doInsert()");
                streamWriter.WriteLine("\t\t{");
                //1.Insert ================
                streamWriter.WriteLine("        SqlConnection con = new AccessDB().get_Conn();");

                streamWriter.WriteLine("\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_Insert,con);");
                streamWriter.WriteLine("        sqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("        try");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("\t\t\t\t//");
                //Khoi tao cac tham so se thuc thi cho Insert
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    {
                        // DateTime and Image columns get a check for an unset value: a DateTime
                        // whose Year is 1, as default(DateTime) has, and an Image that is null are
                        // sent as DBNull.Value and stored as SQL NULL. Values of other types are
                        // sent as they are.
                        if (Utility.GetDBTypeCol(colum) == "DateTime" || Utility.GetDBTypeCol(colum) == "Image")
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                            else
                                streamWriter.WriteLine("\t\t\t\tif ( " + colum.Name + " == null )");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = DBNull.Value;");
                            streamWriter.WriteLine("\t\t\t\telse");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");

                        }
                        else
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                        }
                    }
                }

                //===END
                streamWriter.WriteLine("                con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (SqlException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                //Insert ======================
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện Insert dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doInsert()");
                streamWriter.WriteLine("\t\t{");
                //1.Insert ================
                streamWriter.WriteLine("\t\t    sSQL = \"INSERT INTO " + table.Name + "\" +");
                streamWriter.WriteLine("\t\t            \" (" + PrVar.f_ColumnInsert("[", "]") + ")\"+");
                streamWriter.WriteLine("\t\t            \" VALUES(" + PrVar.f_ColumnInsert("@", "") + ")\";");
                streamWriter.WriteLine("\t        OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("\t        OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t        //");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    {
                        if (Utility.GetDBTypeCol(colum) == "DateTime" || Utility.GetDBTypeCol(colum) == "Image")
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                            else
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + " == null )");
                            streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = DBNull.Value;");
                            streamWriter.WriteLine("\t\t\t\telse");
                            streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + ";");

                        }
                        else
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + ";");
                        }
                    }
                }

                //===END
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("\t\t\t\t//Thực thi câu SQL.");
                streamWriter.WriteLine("\t\t\t\t_sqlComm.ExecuteNonQuery() ;");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}");
            }

            //5.2=Update Procudere
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doUpdate()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_Update,con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        con.Open();");


                foreach (Column colum in table.Columns)
                {
                    // The names are compared with the case-sensitive string operator, so a column
                    // named hidden or vitrirec is still sent.
                    if (colum.Name != "Hidden" && colum.Name != "ViTriRec")//Neu banfg Hidden thi bo qua.
                    {
                        if (Utility.GetDBTypeCol(colum) == "DateTime" || Utility.GetDBTypeCol(colum) == "Image")
                        {
                            // A DateTime or Image key column gets both @Col_find and @Col without
                            // the identity check used in the other branch.
                            if (table.PrimaryKeys.Contains(colum))
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name + "_find");
                                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "_find\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                            }
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                            else
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + " == null )");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = DBNull.Value;");
                            streamWriter.WriteLine("\t\t\t\telse");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                        }
                        else
                        {
                            if (table.PrimaryKeys.Contains(colum))
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name + "_find");
                                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "_find\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                            }
                            if (!colum.IsIdentity && !colum.IsRowGuidCol)
                            {
                                // Only NVarChar values get a null check here; a null string is
                                // sent as DBNull.Value, and values of other types are sent
                                // unchanged.
                                if (Utility.GetDBTypeCol(colum) != "NVarChar")
                                {
                                    streamWriter.WriteLine("\t\t\t    sqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                                }
                                else
                                {
                                    //Nếu là dữ liệu null
                                    streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                    streamWriter.WriteLine("\t\t\t\tif(" + colum.Name + "!=null)");
                                    streamWriter.WriteLine("\t\t\t\t    sqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                                    streamWriter.WriteLine("\t\t\t\telse");
                                    streamWriter.WriteLine("\t\t\t\t    sqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = DBNull.Value;");
                                }
                            }
                        }
                    }
                }

                //end======
                streamWriter.WriteLine("\t\t\t\tsqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");

                streamWriter.WriteLine("\t\t\tcatch (SqlException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
                //========Phương thức doUpdate.
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                // doUpdate_ALL works like doUpdate but also sends Hidden, leaves out only
                // ViTriRec, skips the NVarChar null check and calls st_<Name>_Update_ALL.
                streamWriter.WriteLine("\t\tpublic int doUpdate_ALL()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_Update_ALL,con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        con.Open();");
                foreach (Column colum in table.Columns)
                {
                    if (colum.Name != "ViTriRec")//Neu banfg ViTriRec thi bo qua.
                    {
                        if (Utility.GetDBTypeCol(colum) == "DateTime" || Utility.GetDBTypeCol(colum) == "Image")
                        {
                            if (table.PrimaryKeys.Contains(colum))
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name + "_find");
                                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "_find\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                            }
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                            else
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + "== null)");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = DBNull.Value;");
                            streamWriter.WriteLine("\t\t\t\telse");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                        }
                        else
                        {
                            if (table.PrimaryKeys.Contains(colum))
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name + "_find");
                                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "_find\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                            }
                            if (!colum.IsIdentity && !colum.IsRowGuidCol)
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                            }
                        }
                    }
                }
                //end======

                streamWriter.WriteLine("\t\t\t\tsqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");

                streamWriter.WriteLine("\t\t\tcatch (SqlException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doUpdate()");
                streamWriter.WriteLine("\t\t{");
                // The SET list comes from PrVar.f_ColumnUpdate with bracketed names and the WHERE
                // from PrVar.f_WherePara with a _kind suffix. OleDb binds by order, so the values
                // added first fill the SET placeholders and the _find keys added afterwards fill
                // the WHERE ones, whatever their names.
                streamWriter.WriteLine("\t\t    sSQL = \"UPDATE " + table.Name + " SET \" +");
                streamWriter.WriteLine("\t\t            \"" + PrVar.f_ColumnUpdate("[", "]") + " \"+");
                streamWriter.WriteLine("\t\t            \"WHERE " + PrVar.f_WherePara(" AND ", "_kind") + "\";");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\t//");
                //Duyet table lay ra cac field. Add line Database
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    {
                        // Hidden is left out of both the SET values and the key loop below,
                        // matched by the same case-sensitive name test.
                        if (colum.Name != "Hidden")//Neu banfg Hidden thu bo qu
                        {
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                                streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = DBNull.Value;");
                                streamWriter.WriteLine("\t\t\t\telse");
                                streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + ";");

                            }
                            else
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + ";");
                            }
                        }
                    }
                }
                // This second loop runs after the SET values so that the key values come after
                // them in the parameter order.
                foreach (Column colum in table.Columns)
                {
                    if (colum.Name != "Hidden")//Neu banfg Hidden thu bo qua
                    {
                        if (table.PrimaryKeys.Contains(colum))
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name + "_find");
                            streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "_find\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + "_find;");
                        }
                    }
                }
                
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("\t\t\t\t_sqlComm.ExecuteNonQuery() ;");
                streamWriter.WriteLine("\t\t\t\treturn 1 ;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}");
            }


            //5.2.2=Update Procudere Key
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                string strPara = string.Empty;
                foreach (Column columPK in table.PrimaryKeys)
                {
                    strPara += ",string Key_" + columPK.Name + "_Old,string Key_" + columPK.Name + "_New";
                }
                strPara = strPara.Substring(1);
                streamWriter.WriteLine("\t\tpublic static int doUpdate_KEY(" + strPara + ")");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");

                streamWriter.WriteLine("\t\t    string sql = \"Update tb" + Name + " Set " + PrVar.r_NameKey + "=@" + PrVar.r_NameKey + "_New Where " + PrVar.r_NameKey + "=@" + PrVar.r_NameKey + "_old\";");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(sql,con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.Text;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                foreach (Column columPK in table.PrimaryKeys)
                {
                    // The _New and _old values are bound for each key column, with lower-case _old
                    // matching the parameter name in the text.
                    streamWriter.WriteLine("\t\t\t    sqlComm.Parameters.Add(\"@" + columPK.Name + "_New\", SqlDbType." + Utility.GetDBTypeCol(columPK) + ").Value = Key_" + columPK.Name + "_New;");
                    streamWriter.WriteLine("\t\t\t    sqlComm.Parameters.Add(\"@" + columPK.Name + "_old\", SqlDbType." + Utility.GetDBTypeCol(columPK) + ").Value = Key_" + columPK.Name + "_Old;");
                }
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t        sqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t        return 1;");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t    catch (SqlException  ex)");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t        throw ex;");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                //Khong thuc hien cap nhat bang ACCESS
            }

            //5.2.3==============Cap nhat Hidden phen rieng trong Store
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doUpdateHidden()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_Update_Hidden, con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                int columnIndex = 0;
                foreach (Column colum in table.Columns)
                {
                    if (table.PrimaryKeys.Contains(colum))
                    {
                        // For a DateTime key, a property whose Year is 1 is sent as DBNull;
                        // otherwise the value sent is the _find property.
                        if (Utility.GetDBTypeCol(colum) == "DateTime")
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = DBNull.Value;");
                            streamWriter.WriteLine("\t\t\t\telse");
                            streamWriter.WriteLine("\t\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                        }
                        else
                        {
                            streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                            streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;");
                        }
                    }
                    // columnIndex counts every column, so this branch runs exactly once, for the
                    // last entry in table.Columns, whether or not it is a key.
                    if (columnIndex == table.Columns.Count - 1)
                    {
                        streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + ";");
                    }
                    columnIndex++;
                }
                //end======
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t\t\tsqlComm.ExecuteNonQuery();");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");

                streamWriter.WriteLine("\t\t\tcatch (SqlException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t\t\treturn -1;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                // The Access version sets [Hidden] from the Hidden property on the rows matched by
                // the key conditions from PrVar.f_WherePara. The generated code names a Hidden
                // property, so it compiles only for tables with a Hidden column.
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện update dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doUpdateHidden()");
                streamWriter.WriteLine("\t\t{");
                streamWriter.WriteLine("\t\t    sSQL = \"UPDATE " + table.Name + " SET \" +");
                streamWriter.WriteLine("\t\t            \"[Hidden] = @Hidden \" + ");
                streamWriter.WriteLine("\t\t            \"WHERE " + PrVar.f_WherePara(" AND ", "_kind") + "\";");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                // @Hidden is added first because it is the first placeholder in the text, and
                // OleDb binds by position; the key values follow in column order.
                streamWriter.WriteLine("\t\t        _sqlComm.Parameters.Add(\"@Hidden\", OleDbType.Boolean).Value = Hidden;");
                foreach (Column colum in table.Columns)
                {
                    if (colum.Name != "Hidden")//Neu banfg Hidden thu bo qua
                    {
                        if (table.PrimaryKeys.Contains(colum))
                        {
                            if (Utility.GetDBTypeCol(colum) == "DateTime")
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                streamWriter.WriteLine("\t\t\t\tif (" + colum.Name + ".Year == 1)");
                                streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = DBNull.Value;");
                                streamWriter.WriteLine("\t\t\t\telse");
                                streamWriter.WriteLine("\t\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + "_find;");
                            }
                            else
                            {
                                streamWriter.WriteLine("\t\t\t\t//" + colum.Name);
                                streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + "_find;");
                            }
                        }
                    }
                }

                //end======
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("\t\t\t\t_sqlComm.ExecuteNonQuery() ;");
                streamWriter.WriteLine("\t\t\t\treturn 1 ;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException  ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}");
            }


            //5.3.1 Update List
            if (PrVar.r_IsTableListCT || PrVar.r_IsHaveFiel_ViTriRec) //kieu co Sort ve type Int.
            {

                string columSet = "";
                if (PrVar.r_IsTableListCT) columSet = "STT";
                if (PrVar.r_IsHaveFiel_ViTriRec) columSet = "ViTriRec";

                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    //Dung khi tat ca table la kieu List
                    streamWriter.Write("\t\t/// <summary>\n");
                    streamWriter.Write("\t\t///  Thực hiện update dữ liệu với table là kiểu List.\n");
                    streamWriter.Write("\t\t/// </summary>\n");
                    streamWriter.Write("\t\t/// <returns></returns>\n");
                    streamWriter.Write("\t\tpublic int doUpdateList()\n");
                    streamWriter.Write("\t\t{\n");
                    streamWriter.WriteLine("\t\t        SqlConnection con = new AccessDB().get_Conn();");

                    streamWriter.Write("\t\t    SqlCommand sqlComm = new SqlCommand(\"st_" + Name + "_Update_List\", con);\n");
                    streamWriter.Write("\t\t    sqlComm.CommandType = CommandType.StoredProcedure;\n");
                    streamWriter.Write("\t\t    try\n");
                    streamWriter.Write("\t\t    {\n");

                    streamWriter.Write("\t\t        //\n");
                    //STT.
                    streamWriter.Write("\t\t        //" + columSet + "\n");
                    // The ordering value is always bound as Int, and the code names a property
                    // after columSet, so the table needs a column of that name.
                    streamWriter.Write("\t\t        sqlComm.Parameters.Add(\"@" + columSet + "\", SqlDbType.Int).Value = " + columSet + ";\n");

                    foreach (Column colum in table.Columns)
                    {
                        // Only key columns are bound, from their _find properties, so a caller
                        // sets _find to choose which row is renumbered.
                        if (table.PrimaryKeys.Contains(colum))
                        {
                            streamWriter.Write("\t\t        //" + colum.Name + "_find\n");
                            streamWriter.Write("\t\t        sqlComm.Parameters.Add(\"@" + colum.Name + "_find\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find;\n");
                        }
                    }
                    streamWriter.WriteLine("\t\t        con.Open();");
                    streamWriter.Write("\t\t        sqlComm.ExecuteNonQuery();\n");
                    streamWriter.Write("\t\t        return 1;\n");
                    streamWriter.Write("\t\t    }\n");
                    streamWriter.Write("\t\t    catch (SqlException ex)\n");
                    streamWriter.Write("\t\t    {\n");
                    streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    // On SqlException the method logs and returns -1, so doSortList, which ignores
                    // the result, carries on with the next row.
                    streamWriter.Write("\t\t        return -1;\n");
                    streamWriter.Write("\t\t    }\n");
                    streamWriter.WriteLine("\t\t    finally");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                    streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.Write("\t\t}\n");
                }
                else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                {

                    streamWriter.Write("\t\t/// <summary>\n");
                    streamWriter.Write("\t\t///  Thực hiện update dữ liệu với table là kiểu List.\n");
                    streamWriter.Write("\t\t/// </summary>\n");
                    streamWriter.Write("\t\t/// <returns></returns>\n");
                    streamWriter.Write("\t\tpublic int doUpdateList()\n");
                    streamWriter.Write("\t\t{\n");
                    if (!PrVar.isAutoID())
                    {
                        streamWriter.WriteLine("\t\t\t    sSQL = \"UPDATE " + table.Name + " SET \" +");
                        streamWriter.WriteLine("\t\t\t            \"[" + columSet + "] = @" + columSet + " \" + ");
                        streamWriter.WriteLine("\t\t\t            \"WHERE " + PrVar.f_WherePara(" AND ", "_find") + "\";");
                    }
                    else
                    {
                        streamWriter.WriteLine("\t\t\t    sSQL = \"UPDATE " + table.Name + " SET \" +");
                        streamWriter.WriteLine("\t\t\t            \"[" + columSet + "] = @" + columSet + " \" + ");
                        streamWriter.WriteLine("\t\t\t            \"WHERE " + PrVar.f_WherePara(" AND ", "_find") + "\";");
                    }
                    streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                    streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");
                    streamWriter.Write("\t\t    try\n");
                    streamWriter.Write("\t\t    {\n");
                    streamWriter.WriteLine("\t\t        //");
                    streamWriter.WriteLine("\t\t        //STT");
                    // The ordering value is added first to match the first placeholder in the SET
                    // part, and the key values follow for the WHERE part.
                    streamWriter.WriteLine("\t\t        _sqlComm.Parameters.Add(\"@" + columSet + "\", OleDbType.Integer).Value = " + columSet + ";");

                    foreach (Column colum in table.Columns)
                    {
                        if (table.PrimaryKeys.Contains(colum))
                        {
                            streamWriter.WriteLine("\t\t        //" + colum.Name + "_find");
                            streamWriter.WriteLine("\t\t        _sqlComm.Parameters.Add(\"@" + colum.Name + "_find\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + "_find;");
                        }
                    }
                    streamWriter.WriteLine("                _con.Open();");
                    // This version returns the affected row count from ExecuteNonQuery, so 0 means
                    // no row matched the keys.
                    streamWriter.WriteLine("\t\t        return _sqlComm.ExecuteNonQuery();");
                    streamWriter.WriteLine("\t\t    }\n");
                    streamWriter.WriteLine("\t\t    catch (OleDbException ex)");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        throw ex;");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("            finally");
                    streamWriter.WriteLine("            {");
                    streamWriter.WriteLine("                if (_con != null) _con.Close();");
                    streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                    streamWriter.WriteLine("            }");
                    streamWriter.WriteLine("\t\t}");
                }
            }

            //9.2=Delete Procudere
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện xóa dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doDelete()");
                streamWriter.WriteLine("\t\t{");
                //2.Delete ===========
                streamWriter.WriteLine("\t\t    SqlConnection con = new AccessDB().get_Conn();");
                streamWriter.WriteLine("\t\t\tSqlCommand sqlComm = new SqlCommand(st_" + Name + "_Delete, con);");
                streamWriter.WriteLine("\t\t\tsqlComm.CommandType = CommandType.StoredProcedure;");

                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                foreach (Column colum in table.PrimaryKeys)
                {
                    // Only the key columns are sent, each valued from its _find property.
                    streamWriter.WriteLine("\t\t\t\tsqlComm.Parameters.Add(\"@" + colum.Name + "\", SqlDbType." + Utility.GetDBTypeCol(colum) + ").Value = " + colum.Name + "_find ;");
                }
                streamWriter.WriteLine("\t\t\t\t//");
                streamWriter.WriteLine("\t\t        con.Open();");
                streamWriter.WriteLine("\t\t    \tsqlComm.ExecuteNonQuery() ;");
                streamWriter.WriteLine("\t\t\t\treturn 1;");
                streamWriter.WriteLine("\t\t\t}");

                streamWriter.WriteLine("\t\t\tcatch (SqlException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t    finally");
                streamWriter.WriteLine("\t\t    {");
                streamWriter.WriteLine("\t\t        if (sqlComm != null) sqlComm.Dispose();");
                streamWriter.WriteLine("\t\t        if (con != null) con.Close();");
                streamWriter.WriteLine("\t\t    }");
                streamWriter.WriteLine("\t\t}\n");
            }
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                streamWriter.WriteLine("\t\t/// <summary>");
                streamWriter.WriteLine("\t\t/// Thực hiện xóa dữ liệu.");
                streamWriter.WriteLine("\t\t/// </summary>");
                streamWriter.WriteLine("\t\t/// <returns></returns>");
                streamWriter.WriteLine("\t\tpublic int doDelete()");
                streamWriter.WriteLine("\t\t{");

                //2.Delete ===========
                streamWriter.WriteLine("\t\t    sSQL = \"DELETE FROM " + table.Name + " \" +");
                // The Access WHERE comes from PrVar.f_WherePara with the _find suffix, and the key
                // values are added in PrimaryKeys order for positional binding.
                streamWriter.WriteLine("\t\t            \"WHERE " + PrVar.f_WherePara(" AND ", "_find") + "\";");
                streamWriter.WriteLine("            OleDbConnection _con = new Library.AccessDB().get_Conn();");
                streamWriter.WriteLine("            OleDbCommand _sqlComm = new OleDbCommand(sSQL, _con);");

                streamWriter.WriteLine("\t\t\ttry");
                streamWriter.WriteLine("\t\t\t{");
                foreach (Column colum in table.PrimaryKeys)
                {
                    streamWriter.WriteLine("\t\t\t\t_sqlComm.Parameters.Add(\"@" + colum.Name + "\", OleDbType." + Utility.GetDBTypeCol_Ole(colum) + ").Value = " + colum.Name + "_find ;");
                }
                streamWriter.WriteLine("                _con.Open();");
                streamWriter.WriteLine("\t\t\t\treturn _sqlComm.ExecuteNonQuery() ;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("\t\t\tcatch (OleDbException ex)");
                streamWriter.WriteLine("\t\t\t{");
                streamWriter.WriteLine("\t\t\t\tthrow ex;");
                streamWriter.WriteLine("\t\t\t}");
                streamWriter.WriteLine("            finally");
                streamWriter.WriteLine("            {");
                streamWriter.WriteLine("                if (_con != null) _con.Close();");
                streamWriter.WriteLine("                if (_sqlComm != null) _sqlComm.Dispose();");
                streamWriter.WriteLine("            }");
                streamWriter.WriteLine("\t\t}\n");
            }
            //10== Dua Object vào DataRow Là hàm static
            streamWriter.WriteLine("\t\t/// <summary>");
            streamWriter.WriteLine("\t\t/// Conver sang Object.");
            streamWriter.WriteLine("\t\t/// </summary>");
            streamWriter.WriteLine("\t\t/// <returns></returns>");
            streamWriter.WriteLine("\t\tpublic static " + _ClassName + " converDataRow_To_Object(DataRow dr)");
            streamWriter.WriteLine("\t\t{");
            // _Object starts from the parameterless constructor, so columns that are skipped keep
            // the default value of their type.
            streamWriter.WriteLine("\t\t\t" + _ClassName + " _Object = new " + _ClassName + "();");
            foreach (Column colum in table.Columns)
            {
                // For ntext columns the copy is wrapped in a try with an empty catch, so a failed
                // cast leaves that property unset while the rest of the conversion goes on.
                if (colum.Type.ToLower() == "ntext")
                {
                    streamWriter.WriteLine("\t\t    try{");
                    streamWriter.WriteLine("\t\t    if( dr.Table.Columns.Contains(fn_" + colum.Name + ") )");
                    streamWriter.WriteLine("\t\t    if( dr[fn_" + colum.Name + "]!= DBNull.Value )");
                    streamWriter.WriteLine("\t\t        _Object." + colum.Name + " =  (" + Utility.GetDataTypeCol(colum) + ")dr[fn_" + colum.Name + "];");
                    streamWriter.WriteLine("\t\t    }catch{}");
                }
                else
                {
                    streamWriter.WriteLine("\t\t    if( dr.Table.Columns.Contains(fn_" + colum.Name + ") )");
                    streamWriter.WriteLine("\t\t    if( dr[fn_" + colum.Name + "]!= DBNull.Value )");
                    streamWriter.WriteLine("\t\t        _Object." + colum.Name + " =  (" + Utility.GetDataTypeCol(colum) + ")dr[fn_" + colum.Name + "];");
                }
            }
            /* Kết thúc Dua Object vào DataRow.
            */
            streamWriter.WriteLine("\t\t    //============");
            streamWriter.WriteLine("\t\t    return _Object;");
            streamWriter.WriteLine("\t\t}\n");

            //7.2==Cong them phan get getOject_Key.
            streamWriter.WriteLine("\t\t/// <summary>");
            streamWriter.WriteLine("\t\t/// Get DataTable với table class.");
            streamWriter.WriteLine("\t\t/// </summary>");
            streamWriter.WriteLine("\t\t/// <param name=\"ID\">ID</param>");
            streamWriter.WriteLine("\t\t/// <returns></returns>");
            // getOject_Key returns the object for the first row matching the key, or null when
            // none matches; it loads the row through getDataTable_My with the key arguments.
            streamWriter.WriteLine("\t\tpublic static " + _ClassName + " getOject_Key(" + PrVar.f_NameKey("key_", "", true) + ")");
            streamWriter.WriteLine("\t\t{");
            streamWriter.WriteLine("\t\t    DataTable dt = getDataTable_My(" + PrVar.f_NameKey("key_", "", false) + ");");
            streamWriter.WriteLine("\t\t    //==========================");
            streamWriter.WriteLine("\t\t    if (dt.Rows.Count > 0)");
            streamWriter.WriteLine("\t\t        return converDataRow_To_Object(dt.Rows[0]);");
            streamWriter.WriteLine("\t\t    else");
            streamWriter.WriteLine("\t\t        return null;");
            streamWriter.WriteLine("\t\t}\n");

            //====Phần 7.2 Lấy mãng các Object == Nếu dữ liệu nhiều quá nên ăn RAM
            streamWriter.WriteLine("\t\t/// <summary>");
            streamWriter.WriteLine("\t\t/// Get Array object class.");
            streamWriter.WriteLine("\t\t/// </summary>");
            streamWriter.WriteLine("\t\t/// <returns></returns>");
            // getArrayObject(dt) returns null rather than an empty array for a table with no rows,
            // and otherwise one object per row in row order. A null dt throws
            // NullReferenceException.
            streamWriter.WriteLine("\t\tpublic static " + _ClassName + "[] getArrayObject(DataTable dt)");
            streamWriter.WriteLine("\t\t{");
            streamWriter.WriteLine("\t\t    if (dt.Rows.Count == 0) return null;");
            streamWriter.WriteLine("\t\t    //");
            streamWriter.WriteLine("\t\t    " + _ClassName + "[] arr = new " + _ClassName + "[dt.Rows.Count];");
            streamWriter.WriteLine("\t\t    int i = 0;");
            streamWriter.WriteLine("\t\t    foreach (DataRow dr in dt.Rows)");
            streamWriter.WriteLine("\t\t    {");
            streamWriter.WriteLine("\t\t    ");
            streamWriter.WriteLine("\t\t        arr[i] = converDataRow_To_Object( dr  );");
            streamWriter.WriteLine("\t\t        i++;");
            streamWriter.WriteLine("\t\t    }");
            streamWriter.WriteLine("\t\t    return arr;");
            streamWriter.WriteLine("\t\t}\n");

            //====Phần 7.4 Lấy mãng các Object == Nếu dữ liệu nhiều quá nên ăn RAM
            streamWriter.WriteLine("\t\t/// <summary>");
            streamWriter.WriteLine("\t\t/// Get Array object class.");
            streamWriter.WriteLine("\t\t/// </summary>");
            streamWriter.WriteLine("\t\t/// <returns></returns>");
            // getArrayObject() converts the full result of getDataTable_My(), so it also returns
            // null when the table is empty.
            streamWriter.WriteLine("\t\tpublic static " + _ClassName + "[] getArrayObject()");
            streamWriter.WriteLine("\t\t{");
            streamWriter.WriteLine("\t\t    return getArrayObject( getDataTable_My() );");
            streamWriter.WriteLine("\t\t}\n");

            //Cap nhat lai STT cho cac tin co sung lenh đă  tồn tại.
            //Kieu là kiểu Số.
            string tableGet = "";


            // tableGet gives the table in doSortList's query as tb + tableGet and names the
            // per-row variable in the Access version.
            tableGet = Name;

            /*====Cap nhat lai cac gia tri cho truong STT tu thap den cao.*/
            if (PrVar.r_IsHaveFiel_ViTriRec && PrVar.arrForeign.Count > 0)
            {
                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {

                    streamWriter.WriteLine("\t\t/// <summary>");
                    streamWriter.WriteLine("\t\t/// Cap nhat lai cac gia tri cho truong STT tu thap den cao.");
                    streamWriter.WriteLine("\t\t/// </summary>");
                    streamWriter.WriteLine("\t\t/// <returns></returns>");
                    // The SQL Server version is an instance method that overwrites this object's
                    // key _find and ViTriRec on every row, so afterwards the object holds the last
                    // row's values. It returns false after logging any exception.
                    streamWriter.WriteLine("\t\tpublic bool doSortList()");
                    streamWriter.WriteLine("\t\t{");
                    // The query selects ViTriRec, the first key from PrVar.arrPrimaryKey and the
                    // first foreign key from PrVar.arrForeign, sorted by foreign key, ViTriRec and
                    // key.
                    streamWriter.WriteLine("\t\t    DataTable dtSort = getDataTable_SQL_pro(\"SELECT ViTriRec," + PrVar.arrPrimaryKey[0] + "," + PrVar.arrForeign[0] + " FROM tb" + tableGet + " Order by " + PrVar.arrForeign[0] + ",ViTriRec," + PrVar.arrPrimaryKey[0] + "\");");
                    streamWriter.WriteLine("\t\t\ttry");
                    streamWriter.WriteLine("\t\t\t{");
                    // sort_old starts as "" and stt at 0, so the first row gets 1 either way: a
                    // non-empty key differs from "" and sets stt to 1, and an empty or DBNull key,
                    // whose text is "", counts 0 up to 1.
                    streamWriter.WriteLine("\t\t        string sort_" + PrVar.arrForeign[0] + " = null; string sort_" + PrVar.arrForeign[0] + "_old=\"\"; int stt = 0;");
                    streamWriter.WriteLine("\t\t\t\tforeach (DataRow dr in dtSort.Rows){");
                    streamWriter.WriteLine("\t\t\t\tsort_" + PrVar.arrForeign[0] + " = dr[fn_" + PrVar.arrForeign[0] + "].ToString();");
                    // Each row's foreign-key text is compared with the previous row's; a change
                    // restarts numbering at 1, and otherwise the count goes on.
                    streamWriter.WriteLine("\t\t\t\tif (!sort_" + PrVar.arrForeign[0] + ".Equals(sort_" + PrVar.arrForeign[0] + "_old)) stt = 1;");
                    streamWriter.WriteLine("\t\t\t\telse stt++;");
                    // The first key column is looked up so PrVar.f_ConvertVar can receive it
                    // together with the dr[fn_ prefix and ].ToString() suffix; its result is the
                    // expression assigned to the _find property.
                    Column colum = PrVar.getColumn_With_Name(PrVar.arrPrimaryKey[0].ToString());
                    streamWriter.WriteLine("\t\t\t\t" + PrVar.arrPrimaryKey[0] + "_find = " + PrVar.f_ConvertVar(colum, "dr[fn_", "].ToString()") + ";");
                    streamWriter.WriteLine("\t\t\t\tViTriRec = stt;");
                    // Each row is updated in its own database call, with ViTriRec and the _find
                    // keys that doUpdateList reads.
                    streamWriter.WriteLine("\t\t\t\tdoUpdateList();");
                    streamWriter.WriteLine("\t\t\t\tsort_" + PrVar.arrForeign[0] + "_old = sort_" + PrVar.arrForeign[0] + ";");
                    streamWriter.WriteLine("\t\t\t    }");
                    streamWriter.WriteLine("\t\t\t\treturn true;");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t\tcatch(Exception ex) {");
                    streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    streamWriter.WriteLine("\t\t\t    return false;");
                    streamWriter.WriteLine("\t\t\t    }");
                    streamWriter.WriteLine("\t\t    finally");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        if (dtSort != null) dtSort.Dispose();");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t    }");
                }
                else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                {
                    streamWriter.WriteLine("\t\t/// <summary>");
                    streamWriter.WriteLine("\t\t/// Cap nhat lai cac gia tri cho truong STT tu thap den cao.");
                    streamWriter.WriteLine("\t\t/// </summary>");
                    streamWriter.WriteLine("\t\t/// <returns></returns>");
                    // The Access version is static and creates a fresh object per row, setting
                    // only the key _find and ViTriRec that doUpdateList reads. It rethrows
                    // OleDbException.
                    streamWriter.WriteLine("\t\tpublic static bool doSortList()");
                    streamWriter.WriteLine("\t\t{");
                    streamWriter.WriteLine("\t\t    DataTable dtSort = DBcommon.getDataTable(\"SELECT ViTriRec," + PrVar.arrPrimaryKey[0] + "," + PrVar.arrForeign[0] + " FROM tb" + tableGet + " Order by " + PrVar.arrForeign[0] + ",ViTriRec," + PrVar.arrPrimaryKey[0] + "\");");
                    streamWriter.WriteLine("\t\t\ttry");
                    streamWriter.WriteLine("\t\t\t{");
                    streamWriter.WriteLine("\t\t        string sort_" + PrVar.arrForeign[0] + " = null; string sort_" + PrVar.arrForeign[0] + "_old=\"\"; int stt = 0;");
                    streamWriter.WriteLine("\t\t\t\tforeach (DataRow dr in dtSort.Rows){");
                    streamWriter.WriteLine("\t\t\t\tsort_" + PrVar.arrForeign[0] + " = dr[fn_" + PrVar.arrForeign[0] + "].ToString();");
                    streamWriter.WriteLine("\t\t\t\tif (!sort_" + PrVar.arrForeign[0] + ".Equals(sort_" + PrVar.arrForeign[0] + "_old)) stt = 1;");
                    streamWriter.WriteLine("\t\t\t\telse stt++;");
                    streamWriter.WriteLine("\t\t\t\t" + _ClassName + " cl" + tableGet + " = new " + _ClassName + "();");
                    Column colum = PrVar.getColumn_With_Name(PrVar.arrPrimaryKey[0].ToString());
                    streamWriter.WriteLine("\t\t\t\tcl" + tableGet + "." + PrVar.arrPrimaryKey[0] + "_find = " + PrVar.f_ConvertVar(colum, "dr[fn_", "].ToString()") + ";");
                    streamWriter.WriteLine("\t\t\t\tcl" + tableGet + ".ViTriRec = stt;");
                    streamWriter.WriteLine("\t\t\t\tcl" + tableGet + ".doUpdateList();");
                    streamWriter.WriteLine("\t\t\t\tsort_" + PrVar.arrForeign[0] + "_old = sort_" + PrVar.arrForeign[0] + ";");
                    streamWriter.WriteLine("\t\t\t    }");
                    streamWriter.WriteLine("\t\t\t\treturn true;");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t\tcatch(OleDbException ex) {");
                    streamWriter.WriteLine("\t\t\t    throw ex;");
                    streamWriter.WriteLine("\t\t\t    }");
                    streamWriter.WriteLine("\t\t    finally");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        if (dtSort != null) dtSort.Dispose();");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t    }");
                }
            }

            // Without foreign keys the renumbering has no groups: the rows get 1, 2, 3 and so on
            // in ViTriRec-then-key order, and only SQL Server receives this method. Example:
            // ViTriRec values 3, 3, 8 become 1, 2, 3, with the two tied rows ordered by key.
            if (PrVar.r_IsHaveFiel_ViTriRec && PrVar.arrForeign.Count == 0)
            {
                if (Utility.kindData == Utility.KindData.MS_SQLServer)
                {
                    streamWriter.WriteLine("\t\t/// <summary>");
                    streamWriter.WriteLine("\t\t/// Cap nhat lai cac gia tri cho truong STT tu thap den cao.");
                    streamWriter.WriteLine("\t\t/// </summary>");
                    streamWriter.WriteLine("\t\t/// <returns></returns>");
                    streamWriter.WriteLine("\t\tpublic bool doSortList()");
                    streamWriter.WriteLine("\t\t{");
                    streamWriter.WriteLine("\t\t    DataTable dtSort = getDataTable_SQL_pro(\"SELECT ViTriRec," + PrVar.arrPrimaryKey[0] + " FROM tb" + tableGet + " Order by ViTriRec," + PrVar.arrPrimaryKey[0] + "\");");
                    streamWriter.WriteLine("\t\t\ttry");
                    streamWriter.WriteLine("\t\t\t{");
                    streamWriter.WriteLine("\t\t\t\tint stt=0;");
                    streamWriter.WriteLine("\t\t\t\tforeach (DataRow dr in dtSort.Rows){");
                    // stt is incremented before use, so numbering starts at 1.
                    streamWriter.WriteLine("\t\t\t\t    stt++;");
                    Column colum = PrVar.getColumn_With_Name(PrVar.arrPrimaryKey[0].ToString());
                    streamWriter.WriteLine("\t\t\t\t    " + PrVar.arrPrimaryKey[0] + "_find = " + PrVar.f_ConvertVar(colum, "dr[fn_", "].ToString()") + ";");
                    streamWriter.WriteLine("\t\t\t\t    ViTriRec = stt;");
                    streamWriter.WriteLine("\t\t\t\t    doUpdateList();");
                    streamWriter.WriteLine("\t\t\t    }");
                    streamWriter.WriteLine("\t\t\t\treturn true;");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t\tcatch(Exception ex) {");
                    streamWriter.WriteLine("\t\t        new MyLog.Log_DB().setLog(TABLE_NAME, ex.Message);");
                    streamWriter.WriteLine("\t\t\t    return false;}");
                    streamWriter.WriteLine("\t\t    finally");
                    streamWriter.WriteLine("\t\t    {");
                    streamWriter.WriteLine("\t\t        if (dtSort != null) dtSort.Dispose();");
                    streamWriter.WriteLine("\t\t    }");
                    streamWriter.WriteLine("\t\t\t    }");
                }
            }
            }
            // Closes the class and the namespace opened by the entry point; these braces are
            // written for every table, whether or not the key-dependent section above ran.
            streamWriter.WriteLine("\t}\n");
            streamWriter.WriteLine("}");
        }
    }
}
