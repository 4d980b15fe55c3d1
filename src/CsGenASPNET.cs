/*
 * Generates a two-file ASP.NET admin page for one table: a markup page with a grid, inputs and
 * buttons, and a code-behind class that loads the grid and calls insert, update and delete on the
 * table's generated Cls_ class. CreatBLCalssMyASPNET derives the page name once and passes it to
 * both writers, so file names, the Inherits attribute, the code-behind class name and every
 * control ID stay in step. The markup and code-behind writers test the same primary-key condition
 * and skip the same identity columns, so any change to one must be mirrored in the other.
 */
using System.IO;
using System.Text;

namespace GenBLLayer
{
    /// <summary>
    /// Sinh trang quản trị ASP.NET [N].aspx và [N].aspx.cs dùng Cls_[N]: lưới dữ liệu, ô nhập, nút Thêm / Lưu / Xóa.
    /// </summary>
    internal sealed class CsGenASPNET
    {
        internal static int _CutPrefix;

        /// <summary>
        /// Private so the class is only used through its static members.
        /// </summary>
        private CsGenASPNET()
        {
        }

        /// <summary>
        /// Entry point per table; for example, alias tbSanPham with cutprefix 2 gives name SanPham,
        /// files SanPham.aspx and SanPham.aspx.cs, page class Admin_SanPham and business class
        /// Cls_SanPham.
        /// </summary>
        internal static void CreatBLCalssMyASPNET(Table table, string targetNamespace, string path, int cutprefix)
        {
            // Substring throws ArgumentOutOfRangeException when cutprefix exceeds the alias
            // length, and cutprefix equal to the length gives an empty name.
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            CreatASPX(table, targetNamespace, path, name);
            CreatASPX_CS(table, targetNamespace, path, name);
        }

        // Trang .aspx: tiêu đề, lưới, ô nhập, các nút
        private static void CreatASPX(Table table, string targetNamespace, string path, string name)
        {
            // The title is used both in the browser title and the page heading.
            string title = bVN.getTVN("Quản lý", name);
            // The path is concatenated, not combined, so it must already end with a directory
            // separator; false means an existing file is overwritten.
            StreamWriter streamWriter = new StreamWriter(path + name + ".aspx", false, Encoding.UTF8);

            // Inherits must name exactly the class written by CreatASPX_CS (namespace plus Admin_
            // plus name), otherwise the page cannot bind to its code-behind.
            streamWriter.WriteLine("<%@ Page Language=\"C#\" AutoEventWireup=\"true\" CodeFile=\"" + name + ".aspx.cs\" Inherits=\"" + targetNamespace + ".Admin_" + name + "\" %>");
            streamWriter.WriteLine("<!DOCTYPE html>");
            streamWriter.WriteLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
            streamWriter.WriteLine("<head runat=\"server\">");
            streamWriter.WriteLine("    <meta charset=\"utf-8\" />");
            streamWriter.WriteLine("    <title>" + title + "</title>");
            streamWriter.WriteLine("</head>");
            streamWriter.WriteLine("<body>");
            streamWriter.WriteLine("    <form id=\"form1\" runat=\"server\">");
            streamWriter.WriteLine("        <h2>" + title + "</h2>");
            // Only a keyed table gets DataKeyNames and a select column, which the generated
            // layKhoa reads through gvData.SelectedDataKey.
            if (table.PrimaryKeys.Count > 0)
            {
                string keys = "";
                int i = 0;
                foreach (Column colum in table.PrimaryKeys)
                {
                    // The running position is passed with the separator so the helper can decide
                    // what goes before each key name in the DataKeyNames list.
                    keys += PrVar.f_SpacePara(i++, ",") + colum.Name;
                }
                streamWriter.WriteLine("        <asp:GridView ID=\"gvData\" runat=\"server\" AutoGenerateColumns=\"false\" AutoGenerateSelectButton=\"true\" DataKeyNames=\"" + keys + "\">");
                streamWriter.WriteLine("            <SelectedRowStyle BackColor=\"#FFFFCC\" />");
            }
            else
            {
                // Without keys the grid is read-only: no selection and, further down, no inputs or
                // buttons.
                streamWriter.WriteLine("        <asp:GridView ID=\"gvData\" runat=\"server\" AutoGenerateColumns=\"false\">");
            }
            streamWriter.WriteLine("            <Columns>");
            // Every column is shown in the grid, identity columns included, unlike the input table
            // below.
            foreach (Column colum in table.Columns)
            {
                streamWriter.WriteLine("                <asp:BoundField DataField=\"" + colum.Name + "\" HeaderText=\"" + bVN.getVN(colum.Name) + "\" />");
            }
            streamWriter.WriteLine("            </Columns>");
            streamWriter.WriteLine("        </asp:GridView>");
            // Thêm / Lưu / Xóa chỉ có khi bảng có khóa chính (Cls_[N] mới có doInsert, doUpdate, doDelete)
            if (table.PrimaryKeys.Count > 0)
            {
                streamWriter.WriteLine("        <table>");
                foreach (Column colum in table.Columns)
                {
                    // Identity values are produced by the database, so no input is generated;
                    // layDuLieu skips the same columns.
                    if (colum.IsIdentity) continue;
                    // The control prefix chosen here, chk or txt, is exactly what layDuLieu uses
                    // to read the value back, so both checks must stay identical.
                    if (Utility.GetDataTypeCol(colum) == "bool")
                        streamWriter.WriteLine("            <tr><td>" + bVN.getVN(colum.Name) + "</td><td><asp:CheckBox ID=\"chk" + colum.Name + "\" runat=\"server\" /></td></tr>");
                    else
                        streamWriter.WriteLine("            <tr><td>" + bVN.getVN(colum.Name) + "</td><td><asp:TextBox ID=\"txt" + colum.Name + "\" runat=\"server\" /></td></tr>");
                }
                streamWriter.WriteLine("        </table>");
                // The OnClick names must match the handlers written into the code-behind.
                streamWriter.WriteLine("        <asp:Button ID=\"btnThem\" runat=\"server\" Text=\"Thêm\" OnClick=\"btnThem_Click\" />");
                streamWriter.WriteLine("        <asp:Button ID=\"btnLuu\" runat=\"server\" Text=\"Lưu\" OnClick=\"btnLuu_Click\" />");
                streamWriter.WriteLine("        <asp:Button ID=\"btnXoa\" runat=\"server\" Text=\"Xóa\" OnClick=\"btnXoa_Click\" />");
            }
            streamWriter.WriteLine("    </form>");
            streamWriter.WriteLine("</body>");
            streamWriter.WriteLine("</html>");
            // Flush then Close releases the file; an exception before this point leaves the writer
            // open.
            streamWriter.Flush();
            streamWriter.Close();
        }

        // Code-behind .aspx.cs: nạp lưới, lấy dữ liệu từ ô nhập, xử lý các nút
        private static void CreatASPX_CS(Table table, string targetNamespace, string path, string name)
        {
            // The business class name is assumed to follow the Cls_ plus page-name pattern.
            string clsName = "Cls_" + name;
            StreamWriter streamWriter = new StreamWriter(path + name + ".aspx.cs", false, Encoding.UTF8);

            streamWriter.WriteLine("using System;");
            streamWriter.WriteLine("namespace " + targetNamespace);
            streamWriter.WriteLine("{");
            // Partial class so ASP.NET can add the control fields declared in the markup.
            streamWriter.WriteLine("    public partial class Admin_" + name + " : System.Web.UI.Page");
            streamWriter.WriteLine("    {");
            streamWriter.WriteLine("        protected void Page_Load(object sender, EventArgs e)");
            streamWriter.WriteLine("        {");
            // Loading only on the first request keeps the grid's selection and view state across
            // button postbacks.
            streamWriter.WriteLine("            if (!IsPostBack) napLuoi();");
            streamWriter.WriteLine("        }");
            streamWriter.WriteLine("        // Nạp lại lưới dữ liệu");
            streamWriter.WriteLine("        private void napLuoi()");
            streamWriter.WriteLine("        {");
            // Clearing the selection after each reload stops a stale row key from being used by
            // the next Save or Delete.
            streamWriter.WriteLine("            gvData.SelectedIndex = -1;");
            streamWriter.WriteLine("            gvData.DataSource = " + clsName + ".getDataTable_Hidden(false);");
            streamWriter.WriteLine("            gvData.DataBind();");
            streamWriter.WriteLine("        }");
            // Same condition as the markup, so handlers exist only when their buttons do.
            if (table.PrimaryKeys.Count > 0)
            {
                streamWriter.WriteLine("        // Lấy dữ liệu từ các ô nhập");
                streamWriter.WriteLine("        private " + clsName + " layDuLieu()");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("            " + clsName + " obj = new " + clsName + "();");
                foreach (Column colum in table.Columns)
                {
                    if (colum.IsIdentity) continue;
                    if (Utility.GetDataTypeCol(colum) == "bool")
                        streamWriter.WriteLine("            obj." + colum.Name + " = chk" + colum.Name + ".Checked;");
                    else
                        streamWriter.WriteLine("            obj." + colum.Name + " = " + PrVar.f_ConvertVar(colum, "txt", ".Text") + ";");
                }
                streamWriter.WriteLine("            return obj;");
                streamWriter.WriteLine("        }");
                streamWriter.WriteLine("        // Khóa của dòng đang chọn trên lưới");
                // Key values go into the _find members, not the data members, so in Save the
                // edited values from the inputs and the selected row's original key are kept
                // apart.
                streamWriter.WriteLine("        private void layKhoa(" + clsName + " obj)");
                streamWriter.WriteLine("        {");
                foreach (Column colum in table.PrimaryKeys)
                {
                    streamWriter.WriteLine("            obj." + colum.Name + "_find = " + PrVar.f_ConvertVar(colum, "gvData.SelectedDataKey[\"", "\"].ToString()") + ";");
                }
                streamWriter.WriteLine("        }");
                streamWriter.WriteLine("        protected void btnThem_Click(object sender, EventArgs e)");
                streamWriter.WriteLine("        {");
                // Insert uses only the input values; no row needs to be selected.
                streamWriter.WriteLine("            layDuLieu().doInsert();");
                streamWriter.WriteLine("            napLuoi();");
                streamWriter.WriteLine("        }");
                streamWriter.WriteLine("        protected void btnLuu_Click(object sender, EventArgs e)");
                streamWriter.WriteLine("        {");
                // Save and Delete do nothing without a selected row, because layKhoa would
                // otherwise read a null SelectedDataKey.
                streamWriter.WriteLine("            if (gvData.SelectedDataKey == null) return; // chưa chọn dòng nào");
                streamWriter.WriteLine("            " + clsName + " obj = layDuLieu();");
                streamWriter.WriteLine("            layKhoa(obj);");
                streamWriter.WriteLine("            obj.doUpdate();");
                streamWriter.WriteLine("            napLuoi();");
                streamWriter.WriteLine("        }");
                streamWriter.WriteLine("        protected void btnXoa_Click(object sender, EventArgs e)");
                streamWriter.WriteLine("        {");
                streamWriter.WriteLine("            if (gvData.SelectedDataKey == null) return; // chưa chọn dòng nào");
                // Delete needs only the key, so a fresh object is used instead of reading the
                // inputs.
                streamWriter.WriteLine("            " + clsName + " obj = new " + clsName + "();");
                streamWriter.WriteLine("            layKhoa(obj);");
                streamWriter.WriteLine("            obj.doDelete();");
                streamWriter.WriteLine("            napLuoi();");
                streamWriter.WriteLine("        }");
            }
            // Closes the page class and namespace in both the keyed and keyless cases.
            streamWriter.WriteLine("    }");
            streamWriter.WriteLine("}");
            streamWriter.Flush();
            streamWriter.Close();
        }
    }
}
