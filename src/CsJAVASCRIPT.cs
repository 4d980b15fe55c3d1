/*
 * Writes the client script save<N>() that both HTML forms use. It collects the ids of all
 * non-identity, non-row-guid columns and reads each element present on the page. It then
 * urlencodes name=value pairs, POSTs them to the matching .ashx handler, and shows the reply text
 * in the ketQua element.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsJAVASCRIPT
    {

        private CsJAVASCRIPT()
        {
        }

        // Script của các form nhập: JAVASCRIPT/<N>.js, gửi các ô nhập về addDB/<N>.ashx
        internal static void CreatInterfaceJS(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            string fields = "";
            int i = 0;
            foreach (Column colum in table.Columns)
            {
                if (!colum.IsIdentity && !colum.IsRowGuidCol)
                    fields += PrVar.f_SpacePara(i++, ", ") + "\"" + colum.Name + "\"";
            }

            using (StreamWriter sw = new StreamWriter(path + name + ".js"))
            {
                sw.WriteLine("// Gửi dữ liệu của form " + name + " về ../addDB/" + name + ".ashx");
                sw.WriteLine("function save" + name + "() {");
                sw.WriteLine("    var fields = [" + fields + "];");
                sw.WriteLine("    var body = [];");
                sw.WriteLine("    for (var i = 0; i < fields.length; i++) {");
                sw.WriteLine("        var el = document.getElementById(fields[i]);");
                sw.WriteLine("        // Form của khách không có ô Hidden");
                sw.WriteLine("        if (el == null) continue;");
                // Checkboxes send the literal "true" or "false", which is the value the handler
                // compares against for bool columns.
                sw.WriteLine("        var value = el.type == \"checkbox\" ? (el.checked ? \"true\" : \"false\") : el.value;");
                sw.WriteLine("        body.push(fields[i] + \"=\" + encodeURIComponent(value));");
                sw.WriteLine("    }");
                sw.WriteLine("    var xhr = new XMLHttpRequest();");
                // The URL is relative to the page, so the page has to sit one folder below the
                // level of the addDB folder.
                sw.WriteLine("    xhr.open(\"POST\", \"../addDB/" + name + ".ashx\", true);");
                sw.WriteLine("    xhr.setRequestHeader(\"Content-Type\", \"application/x-www-form-urlencoded\");");
                sw.WriteLine("    xhr.onreadystatechange = function () {");
                sw.WriteLine("        if (xhr.readyState == 4) document.getElementById(\"ketQua\").textContent = xhr.responseText;");
                sw.WriteLine("    };");
                sw.WriteLine("    xhr.send(body.join(\"&\"));");
                sw.WriteLine("}");
            }
        }
    }
}
