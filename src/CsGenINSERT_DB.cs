/*
 * Generates an ASP.NET .ashx handler that receives the urlencoded POST sent by the generated
 * script and inserts one row through Cls_<N>.doInsert(). Each non-identity, non-row-guid column is
 * read from Request.Form by its column name and converted to its C# type. The reply is plain text
 * that the script shows on the page: either the saved message or the exception message.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsGenINSERT_DB
    {

        private CsGenINSERT_DB()
        {
        }

        // Handler nhận dữ liệu gửi từ form: addDB/<N>.ashx, thêm một dòng qua Cls_<N>.doInsert()
        internal static void CreatInterfaceHTML(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            using (StreamWriter sw = new StreamWriter(path + name + ".ashx"))
            {
                // The Class attribute must name namespace.add<N>, the class written below, or
                // ASP.NET cannot find the handler.
                sw.WriteLine("<%@ WebHandler Language=\"C#\" Class=\"" + targetNamespace + ".add" + name + "\" %>");
                sw.WriteLine("using System;");
                sw.WriteLine("using System.Web;");
                sw.WriteLine();
                sw.WriteLine("namespace " + targetNamespace);
                sw.WriteLine("{");
                sw.WriteLine("    // Thêm một dòng vào " + table.Name + " từ dữ liệu gửi lên");
                sw.WriteLine("    public class add" + name + " : IHttpHandler");
                sw.WriteLine("    {");
                sw.WriteLine("        public void ProcessRequest(HttpContext context)");
                sw.WriteLine("        {");
                sw.WriteLine("            context.Response.ContentType = \"text/plain\";");
                sw.WriteLine("            try");
                sw.WriteLine("            {");
                sw.WriteLine("                Cls_" + name + " obj = new Cls_" + name + "();");
                foreach (Column colum in table.Columns)
                {
                    // This uses the same skip rule as the field list in CsJAVASCRIPT, so the
                    // handler reads exactly the names the script may send.
                    if (colum.IsIdentity || colum.IsRowGuidCol) continue;
                    // checkbox gửi "true"/"false", không có ô thì là false
                    if (Utility.GetDataTypeCol(colum) == "bool")
                        sw.WriteLine("                obj." + colum.Name + " = context.Request.Form[\"" + colum.Name + "\"] == \"true\";");
                    else
                        sw.WriteLine("                obj." + colum.Name + " = " + PrVar.f_ConvertVar(colum, "context.Request.Form[\"", "\"]") + ";");
                }
                sw.WriteLine("                obj.doInsert();");
                sw.WriteLine("                context.Response.Write(\"Đã lưu.\");");
                sw.WriteLine("            }");
                sw.WriteLine("            catch (Exception ex)");
                sw.WriteLine("            {");
                sw.WriteLine("                context.Response.Write(\"Lỗi: \" + ex.Message);");
                sw.WriteLine("            }");
                sw.WriteLine("        }");
                sw.WriteLine();
                sw.WriteLine("        public bool IsReusable");
                sw.WriteLine("        {");
                sw.WriteLine("            get { return false; }");
                sw.WriteLine("        }");
                sw.WriteLine("    }");
                sw.WriteLine("}");
            }
        }
    }
}
