/*
 * Writes a read-only listing page for one table: a bordered HTML table whose header row shows
 * display names and whose single data row holds {ColumnName} placeholders. Both rows skip identity
 * columns and the column named Hidden with the same test, so each header stays above its
 * placeholder; the page head comes from CsGenHTML.CreatHead with no script.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CreatHTML_GUTSET
    {

        private CreatHTML_GUTSET()
        {
        }

        // Trang xem của khách: GUSET_HTML/<N>.htm, tiêu đề các cột khách thấy và một dòng mẫu {Cột}
        internal static void CreatInterfaceHTML(Table table, string targetNamespace, string path, int cutprefix)
        {
            // The name drops the first cutprefix characters of the alias, e.g. "tblSanPham" with
            // cutprefix 3 gives "SanPham"; a cutprefix longer than the alias makes Substring
            // throw.
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            string title = bVN.getTVN("DANH SÁCH", name);
            using (StreamWriter sw = new StreamWriter(path + name + ".htm"))
            {
                CsGenHTML.CreatHead(sw, title, "");
                sw.WriteLine("    <table border=\"1\">");
                sw.WriteLine("        <tr>");
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && colum.Name != "Hidden")
                        sw.WriteLine("            <th>" + bVN.getVN(colum.Name) + "</th>");
                }
                sw.WriteLine("        </tr>");
                sw.WriteLine("        <tr>");
                foreach (Column colum in table.Columns)
                {
                    if (!colum.IsIdentity && colum.Name != "Hidden")
                        sw.WriteLine("            <td>{" + colum.Name + "}</td>");
                }
                sw.WriteLine("        </tr>");
                sw.WriteLine("    </table>");
                sw.WriteLine("</body>");
                sw.WriteLine("</html>");
            }
        }
    }
}
