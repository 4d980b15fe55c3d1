/*
 * Builds the HTML input forms and the shared page head used by the HTML generators here.
 * CreatInterfaceHTML writes the admin form with the Hidden column included, while CsGenHTML_AJAX
 * calls CreatForm for the guest form with it left out. Each input's id is its column name, the
 * Save button calls save<N>(), the head loads ../JAVASCRIPT/<N>.js, and the script writes the
 * server reply into the ketQua div. These names must therefore stay in step with CsJAVASCRIPT.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsGenHTML
    {

        private CsGenHTML()
        {
        }

        // Form quản trị: HTML/<N>.htm
        internal static void CreatInterfaceHTML(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            CreatForm(table, path + name + ".htm", name, bVN.getTVN("THÊM MỚI", name), true);
        }

        // Đầu trang HTML: tiêu đề, script (nếu có), mở body
        internal static void CreatHead(StreamWriter sw, string title, string script)
        {
            sw.WriteLine("<!DOCTYPE html>");
            sw.WriteLine("<html>");
            sw.WriteLine("<head>");
            sw.WriteLine("    <meta charset=\"utf-8\" />");
            sw.WriteLine("    <title>" + title + "</title>");
            // Callers that need no script pass an empty string, which leaves out the script tag
            // entirely; the listing and help pages do this.
            if (script != "")
                sw.WriteLine("    <script type=\"text/javascript\" src=\"" + script + "\"></script>");
            sw.WriteLine("</head>");
            sw.WriteLine("<body>");
            sw.WriteLine("    <h2>" + title + "</h2>");
        }

        // Trang form nhập: mỗi cột (trừ cột tự tăng) một ô nhập, nút Lưu gọi script của bảng.
        // withHidden = false: bỏ cột Hidden (form của khách, CsGenHTML_AJAX)
        internal static void CreatForm(Table table, string fileName, string name, string title, bool withHidden)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                CreatHead(sw, title, "../JAVASCRIPT/" + name + ".js");
                sw.WriteLine("    <table>");
                foreach (Column colum in table.Columns)
                {
                    // Identity and row-guid columns get no input, because the script and the
                    // insert handler skip them as well.
                    if (colum.IsIdentity || colum.IsRowGuidCol) continue;
                    if (!withHidden && colum.Name == "Hidden") continue;

                    sw.WriteLine("        <tr>");
                    sw.WriteLine("            <td><label for=\"" + colum.Name + "\">" + bVN.getVN(colum.Name) + "</label></td>");
                    // The SQL type is lowercased before the comparison, so "BIT" and "bit" both
                    // become a checkbox; text and ntext get a multi-line box, and every other type
                    // gets a one-line text input.
                    if (colum.Type.ToLower() == "bit")
                        sw.WriteLine("            <td><input type=\"checkbox\" id=\"" + colum.Name + "\" /></td>");
                    else if (colum.Type.ToLower() == "text" || colum.Type.ToLower() == "ntext")
                        sw.WriteLine("            <td><textarea id=\"" + colum.Name + "\" rows=\"5\" cols=\"60\"></textarea></td>");
                    else
                        sw.WriteLine("            <td><input type=\"text\" id=\"" + colum.Name + "\" /></td>");
                    sw.WriteLine("        </tr>");
                }
                sw.WriteLine("        <tr>");
                sw.WriteLine("            <td></td>");
                sw.WriteLine("            <td><input type=\"button\" value=\"Lưu\" onclick=\"save" + name + "()\" /></td>");
                sw.WriteLine("        </tr>");
                sw.WriteLine("    </table>");
                sw.WriteLine("    <div id=\"ketQua\"></div>");
                sw.WriteLine("</body>");
                sw.WriteLine("</html>");
            }
        }
    }
}
