/*
 * Writes a help page for administrators that describes one table: its database name, then one row
 * per column with display name, column name, SQL type, length and a primary-key mark. Unlike the
 * forms, it filters out no column, so identity and Hidden columns are listed too.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsGenHelpAdmin
    {

        private CsGenHelpAdmin()
        {
        }

        // Trang hỗ trợ Admin: Admin_help/<N>.htm, mô tả các cột của bảng
        internal static void CreatInterfaceHTML(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            string title = bVN.getTVN("HƯỚNG DẪN", name);
            using (StreamWriter sw = new StreamWriter(path + name + ".htm"))
            {
                CsGenHTML.CreatHead(sw, title, "");
                sw.WriteLine("    <p>Bảng " + table.Name + "</p>");
                sw.WriteLine("    <table border=\"1\">");
                sw.WriteLine("        <tr>");
                sw.WriteLine("            <th>Tên hiển thị</th>");
                sw.WriteLine("            <th>Tên cột</th>");
                sw.WriteLine("            <th>Kiểu dữ liệu</th>");
                sw.WriteLine("            <th>Độ dài</th>");
                sw.WriteLine("            <th>Khóa</th>");
                sw.WriteLine("        </tr>");
                foreach (Column colum in table.Columns)
                {
                    sw.WriteLine("        <tr>");
                    sw.WriteLine("            <td>" + bVN.getVN(colum.Name) + "</td>");
                    sw.WriteLine("            <td>" + colum.Name + "</td>");
                    sw.WriteLine("            <td>" + colum.Type + "</td>");
                    // Length is printed as stored; a null or empty value leaves the cell blank.
                    sw.WriteLine("            <td>" + colum.Length + "</td>");
                    // Contains compares with Equals, which Column does not override, so the mark
                    // appears only when PrimaryKeys holds the very Column objects found in
                    // Columns.
                    sw.WriteLine("            <td>" + (table.PrimaryKeys.Contains(colum) ? "Khóa chính" : "") + "</td>");
                    sw.WriteLine("        </tr>");
                }
                sw.WriteLine("    </table>");
                sw.WriteLine("</body>");
                sw.WriteLine("</html>");
            }
        }
    }
}
