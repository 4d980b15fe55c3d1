using System.IO;

namespace GenBLLayer
{
    internal sealed class CsGenHTML_AJAX
    {

        private CsGenHTML_AJAX()
        {
        }

        // Form thêm mới của khách: GUSET_AJAX_INSERT/<N>.htm, như form quản trị nhưng không có Hidden
        internal static void CreatInterfaceHTML(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            CsGenHTML.CreatForm(table, path + name + ".htm", name, bVN.getTVN("GỬI", name), false);
        }
    }
}
