/*
 * Generates the desktop controller class Ctrl_<N>, which sits between the WinForm built by
 * CsGenWinForm and the table class Cls_<N>. LoadData is always emitted and asks Cls_<N> for the
 * rows whose hidden flag is false. Save and Delete are emitted only when the table has a primary
 * key, the same condition under which the form generator wires the buttons that call them.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsControllerDesktop
    {

        private CsControllerDesktop()
        {
        }

        // Sinh DesktopController\Ctrl_<N>.cs: nối form desktop với class Cls_<N>
        internal static void CreatCS(Table table, string targetNamespace, string path, int cutprefix)
        {
            // The same cutprefix trimming is used by the other generators, so Ctrl_<N>, Cls_<N>
            // and frm<N> share one <N>.
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            string clsName = "Cls_" + name;
            string fileName = "Ctrl_" + name;

            using (StreamWriter sw = new StreamWriter(path + fileName + ".cs"))
            {
                sw.WriteLine("//----------------------------------------------------------------");
                sw.WriteLine("//Tên Class: " + fileName);
                sw.WriteLine("//Người thực hiện: " + Utility.strTenNguoiGen);
                sw.WriteLine("//-----------------------------------------------------------------");
                sw.WriteLine("using System;");
                sw.WriteLine("using System.Data;");
                sw.WriteLine("namespace " + targetNamespace + " {");
                sw.WriteLine("\tpublic class " + fileName);
                sw.WriteLine("\t{");
                sw.WriteLine("\t\t// Danh sách các dòng không ẩn");
                sw.WriteLine("\t\tpublic DataTable LoadData()");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\treturn " + clsName + ".getDataTable_Hidden(false);");
                sw.WriteLine("\t\t}");
                // doInsert, doUpdate, doDelete chỉ có khi bảng có khóa chính
                if (table.PrimaryKeys.Count > 0)
                {
                    sw.WriteLine();
                    sw.WriteLine("\t\t// Thêm mới (isNew) hoặc cập nhật");
                    // Save uses isNew to choose between inserting and updating the passed object,
                    // and returns the int that the chosen method returns.
                    sw.WriteLine("\t\tpublic int Save(" + clsName + " obj, bool isNew)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\tif (isNew) return obj.doInsert();");
                    sw.WriteLine("\t\t\treturn obj.doUpdate();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();
                    sw.WriteLine("\t\t// Xóa theo khóa");
                    // Delete hands the object straight to doDelete, so the caller must fill in the
                    // key that the delete uses; the generated form sets only the _find key
                    // properties.
                    sw.WriteLine("\t\tpublic int Delete(" + clsName + " obj)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\treturn obj.doDelete();");
                    sw.WriteLine("\t\t}");
                }
                sw.WriteLine("\t}");
                sw.WriteLine("}");
            }
        }
    }
}
