/*
 * Writes the support source files that the generated business classes depend on, choosing them by
 * Utility.kindData. CreatAPPCode opens one writer per file and hands it to a private method that
 * writes the whole class text, then flushes and closes it. The log class is written for every
 * database kind, AccessDB only for SQL Server, and DBcommon only for Access.
 */
using System.IO;

namespace GenBLLayer
{
    /// <summary>
    /// Sinh vào App_Code các lớp mà các Class Business gọi: (SQL Server) AccessDB, MyLog.Log_DB và (Access) DBcommon.
    /// </summary>
    internal sealed class CsGenApp_Code
    {

        /// <summary>
        /// Private so the class is only used through its static members.
        /// </summary>
        private CsGenApp_Code()
        {
        }

        /// <summary>
        /// The path is concatenated directly, so it must end with a directory separator; each
        /// StreamWriter overwrites any file already there.
        /// </summary>
        internal static void CreatAPPCode(string targetNamespace, string path)
        {
            // Access: Business và DBcommon lấy kết nối từ Library.AccessDB của SYSTEM
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
            {
                // For Access no AccessDB.cs is written, since the generated Access code uses
                // Library.AccessDB instead.
                StreamWriter accessDBWriter = new StreamWriter(path + "AccessDB.cs");
                CreatCl_AccessDB(targetNamespace, accessDBWriter);
                accessDBWriter.Flush();
                accessDBWriter.Close();
            }
            // Written unconditionally, so even a kind that is neither SQL Server nor Access still
            // gets Log_DB.cs and nothing else.
            StreamWriter logWriter = new StreamWriter(path + "Log_DB.cs");
            CreatCl_Log_DB(logWriter);
            logWriter.Flush();
            logWriter.Close();
            if (Utility.kindData == Utility.KindData.MS_ACCESS)
            {
                StreamWriter dbCommonWriter = new StreamWriter(path + "DBcommon.cs");
                CreatCl_DBcommon(targetNamespace, dbCommonWriter);
                dbCommonWriter.Flush();
                dbCommonWriter.Close();
            }
        }

        // Lớp AccessDB: get_Conn() trả về kết nối mới (chưa mở) theo chuỗi kết nối trong Web.config
        private static void CreatCl_AccessDB(string targetNamespace, StreamWriter streamWriter)
        {
            streamWriter.WriteLine("using System.Configuration;");
            streamWriter.WriteLine("using System.Data.SqlClient;");
            streamWriter.WriteLine("namespace " + targetNamespace);
            streamWriter.WriteLine("{");
            streamWriter.WriteLine("    public class AccessDB");
            streamWriter.WriteLine("    {");
            streamWriter.WriteLine("        public AccessDB()");
            streamWriter.WriteLine("        {");
            streamWriter.WriteLine("        }");
            streamWriter.WriteLine("        /// <summary>");
            streamWriter.WriteLine("        /// Tạo kết nối mới (chưa mở) theo chuỗi kết nối " + Utility.strNameDB + "ConnectionString trong Web.config.");
            streamWriter.WriteLine("        /// </summary>");
            streamWriter.WriteLine("        public SqlConnection get_Conn()");
            streamWriter.WriteLine("        {");
            // The configuration key is strNameDB followed by ConnectionString; for example Shop
            // gives ShopConnectionString, and a missing entry makes the generated call fail when
            // reading ConnectionString.
            streamWriter.WriteLine("            return new SqlConnection(ConfigurationManager.ConnectionStrings[\"" + Utility.strNameDB + "ConnectionString\"].ConnectionString);");
            streamWriter.WriteLine("        }");
            streamWriter.WriteLine("    }");
            streamWriter.WriteLine("}");
        }

        // Lớp MyLog.Log_DB: ghi thêm một dòng lỗi có ngày giờ vào file log
        private static void CreatCl_Log_DB(StreamWriter streamWriter)
        {
            streamWriter.WriteLine("using System;");
            streamWriter.WriteLine("using System.IO;");
            // A fixed namespace MyLog rather than targetNamespace, so callers must refer to
            // MyLog.Log_DB.
            streamWriter.WriteLine("namespace MyLog");
            streamWriter.WriteLine("{");
            streamWriter.WriteLine("    public class Log_DB");
            streamWriter.WriteLine("    {");
            streamWriter.WriteLine("        /// <summary>");
            streamWriter.WriteLine("        /// Ghi thêm một dòng (ngày giờ, bảng, nội dung lỗi) vào App_Data/Log_DB.txt.");
            streamWriter.WriteLine("        /// </summary>");
            streamWriter.WriteLine("        public void setLog(string table, string message)");
            streamWriter.WriteLine("        {");
            streamWriter.WriteLine("            string pathLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, \"App_Data\");");
            // CreateDirectory does nothing if App_Data already exists, so it is safe on every
            // call.
            streamWriter.WriteLine("            Directory.CreateDirectory(pathLog);");
            // AppendAllText creates the file on first use and appends afterwards; the timestamp is
            // day-first with a 24-hour clock.
            streamWriter.WriteLine("            File.AppendAllText(Path.Combine(pathLog, \"Log_DB.txt\"), DateTime.Now.ToString(\"dd/MM/yyyy HH:mm:ss\") + \" - \" + table + \" - \" + message + Environment.NewLine);");
            streamWriter.WriteLine("        }");
            streamWriter.WriteLine("    }");
            streamWriter.WriteLine("}");
        }

        // Lớp DBcommon (Access): chạy câu SQL, trả về DataTable
        private static void CreatCl_DBcommon(string targetNamespace, StreamWriter streamWriter)
        {
            streamWriter.WriteLine("using System.Data;");
            streamWriter.WriteLine("using System.Data.OleDb;");
            streamWriter.WriteLine("namespace " + targetNamespace);
            streamWriter.WriteLine("{");
            streamWriter.WriteLine("    public class DBcommon");
            streamWriter.WriteLine("    {");
            streamWriter.WriteLine("        /// <summary>");
            streamWriter.WriteLine("        /// Chạy câu SQL, trả về DataTable kết quả.");
            streamWriter.WriteLine("        /// </summary>");
            streamWriter.WriteLine("        public static DataTable getDataTable(string sSQL)");
            streamWriter.WriteLine("        {");
            streamWriter.WriteLine("            DataTable dt = new DataTable();");
            // The using block disposes the connection even if Fill throws; Fill opens and closes a
            // closed connection itself, so no explicit Open is needed.
            streamWriter.WriteLine("            using (OleDbConnection con = new Library.AccessDB().get_Conn())");
            streamWriter.WriteLine("            {");
            streamWriter.WriteLine("                new OleDbDataAdapter(sSQL, con).Fill(dt);");
            streamWriter.WriteLine("            }");
            streamWriter.WriteLine("            return dt;");
            streamWriter.WriteLine("        }");
            streamWriter.WriteLine("    }");
            streamWriter.WriteLine("}");
        }
    }
}
