/*
 * Generates a WinForms form class frm<N> that is built entirely in code: a label and an input for
 * each non-identity column stacked vertically, a row of Add/Save/Delete buttons, and a read-only
 * grid filled from Ctrl_<N>.LoadData. KieuControl and TenControl give each column's control type
 * and name, and the same pair is used when declaring, placing, filling and reading the controls,
 * so the names match. Without a primary key, the buttons, the selection handler and every
 * row-editing method are left out, matching Ctrl_<N>, which then has no Save or Delete.
 */
using System.IO;

namespace GenBLLayer
{
    internal sealed class CsGenWinForm
    {

        private CsGenWinForm()
        {
        }

        // Sinh WinForm\frm<N>.cs: form desktop dựng bằng code, dùng Ctrl_<N>
        internal static void CreatBLCalssMy(Table table, string targetNamespace, string path, int cutprefix)
        {
            string name = table.ProgrammaticAlias.Substring(cutprefix);
            string clsName = "Cls_" + name;
            string fileName = "frm" + name;
            // haveKey is the single switch for all key-dependent output; emitting the button code
            // without it would produce calls to Save and Delete that the generated controller does
            // not have.
            bool haveKey = table.PrimaryKeys.Count > 0;

            using (StreamWriter sw = new StreamWriter(path + fileName + ".cs"))
            {
                sw.WriteLine("//----------------------------------------------------------------");
                sw.WriteLine("//Tên Form: " + fileName);
                sw.WriteLine("//Người thực hiện: " + Utility.strTenNguoiGen);
                sw.WriteLine("//-----------------------------------------------------------------");
                sw.WriteLine("using System;");
                sw.WriteLine("using System.Data;");
                sw.WriteLine("using System.Drawing;");
                sw.WriteLine("using System.Windows.Forms;");
                sw.WriteLine("namespace " + targetNamespace + " {");
                sw.WriteLine("\tpublic class " + fileName + " : Form");
                sw.WriteLine("\t{");
                // The form keeps one controller instance for loading and saving; Ctrl_<N> has to
                // be in the same namespace for this name to resolve.
                sw.WriteLine("\t\tprivate Ctrl_" + name + " ctrl = new Ctrl_" + name + "();");
                sw.WriteLine("\t\tprivate DataGridView dgvData = new DataGridView();");
                foreach (Column colum in table.Columns)
                {
                    // Identity columns get no control; row-guid columns are not skipped here,
                    // unlike in the HTML form.
                    if (colum.IsIdentity) continue;
                    sw.WriteLine("\t\tprivate Label lbl" + colum.Name + " = new Label();");
                    sw.WriteLine("\t\tprivate " + KieuControl(colum) + " " + TenControl(colum) + " = new " + KieuControl(colum) + "();");
                }
                if (haveKey)
                {
                    sw.WriteLine("\t\tprivate Button btnThem = new Button();");
                    sw.WriteLine("\t\tprivate Button btnLuu = new Button();");
                    sw.WriteLine("\t\tprivate Button btnXoa = new Button();");
                }
                sw.WriteLine();

                // Hàm khởi tạo: dựng giao diện
                sw.WriteLine("\t\tpublic " + fileName + "()");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\tthis.Text = \"" + bVN.getTVN("Quản lý", name) + "\";");
                // The layout starts 12 pixels from the top and moves down 28 pixels per column,
                // with each label 3 pixels lower than its input. With three columns, the inputs
                // land at y = 12, 40 and 68, and y ends at 96.
                int y = 12;
                foreach (Column colum in table.Columns)
                {
                    if (colum.IsIdentity) continue;
                    sw.WriteLine("\t\t\t//" + colum.Name);
                    sw.WriteLine("\t\t\tlbl" + colum.Name + ".Text = \"" + bVN.getVN(colum.Name) + "\";");
                    sw.WriteLine("\t\t\tlbl" + colum.Name + ".SetBounds(12, " + (y + 3) + ", 110, 20);");
                    sw.WriteLine("\t\t\t" + TenControl(colum) + ".SetBounds(130, " + y + ", 300, 20);");
                    sw.WriteLine("\t\t\tthis.Controls.Add(lbl" + colum.Name + ");");
                    sw.WriteLine("\t\t\tthis.Controls.Add(" + TenControl(colum) + ");");
                    y += 28;
                }
                if (haveKey)
                {
                    sw.WriteLine("\t\t\t//Nút lệnh");
                    sw.WriteLine("\t\t\tbtnThem.Text = \"Thêm\";");
                    // The buttons share the current y, so they sit one row below the last input,
                    // 85 pixels apart starting from x = 130.
                    sw.WriteLine("\t\t\tbtnThem.SetBounds(130, " + y + ", 75, 25);");
                    sw.WriteLine("\t\t\tbtnThem.Click += new EventHandler(btnThem_Click);");
                    sw.WriteLine("\t\t\tbtnLuu.Text = \"Lưu\";");
                    sw.WriteLine("\t\t\tbtnLuu.SetBounds(215, " + y + ", 75, 25);");
                    sw.WriteLine("\t\t\tbtnLuu.Click += new EventHandler(btnLuu_Click);");
                    sw.WriteLine("\t\t\tbtnXoa.Text = \"Xóa\";");
                    sw.WriteLine("\t\t\tbtnXoa.SetBounds(300, " + y + ", 75, 25);");
                    sw.WriteLine("\t\t\tbtnXoa.Click += new EventHandler(btnXoa_Click);");
                    sw.WriteLine("\t\t\tthis.Controls.Add(btnThem);");
                    sw.WriteLine("\t\t\tthis.Controls.Add(btnLuu);");
                    sw.WriteLine("\t\t\tthis.Controls.Add(btnXoa);");
                    // 35 pixels leaves room for the 25-pixel buttons plus a gap before the grid.
                    y += 35;
                }
                sw.WriteLine("\t\t\t//Danh sách");
                // Continuing the three-column example, the grid starts at 96 + 35 = 131, or at 96
                // when there is no key.
                sw.WriteLine("\t\t\tdgvData.SetBounds(12, " + y + ", 760, 250);");
                sw.WriteLine("\t\t\tdgvData.ReadOnly = true;");
                sw.WriteLine("\t\t\tdgvData.AllowUserToAddRows = false;");
                sw.WriteLine("\t\t\tdgvData.MultiSelect = false;");
                sw.WriteLine("\t\t\tdgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;");
                if (haveKey)
                    sw.WriteLine("\t\t\tdgvData.SelectionChanged += new EventHandler(dgvData_SelectionChanged);");
                sw.WriteLine("\t\t\tthis.Controls.Add(dgvData);");
                // The height is the grid top plus its 250-pixel height and a 12-pixel margin, e.g.
                // 131 + 262 = 393; a width of 784 fits the 760-pixel grid with 12 pixels on each
                // side.
                sw.WriteLine("\t\t\tthis.ClientSize = new Size(784, " + (y + 262) + ");");
                // The data is loaded last, after every control exists and the grid's selection
                // handler is attached.
                sw.WriteLine("\t\t\tLoadData();");
                sw.WriteLine("\t\t}");
                sw.WriteLine();

                sw.WriteLine("\t\tprivate void LoadData()");
                sw.WriteLine("\t\t{");
                sw.WriteLine("\t\t\tdgvData.DataSource = ctrl.LoadData();");
                sw.WriteLine("\t\t}");

                // Các hàm dùng doInsert/doUpdate/doDelete, converDataRow_To_Object: chỉ có khi bảng có khóa chính
                if (haveKey)
                {
                    sw.WriteLine();
                    sw.WriteLine("\t\t// Đối tượng của dòng đang chọn");
                    sw.WriteLine("\t\tprivate " + clsName + " getSelected()");
                    sw.WriteLine("\t\t{");
                    // CurrentRow is null when the grid is empty or no row is current, and both
                    // click handlers stop on that null.
                    sw.WriteLine("\t\t\tif (dgvData.CurrentRow == null) return null;");
                    // The cast to DataRowView holds because LoadData binds a DataTable, whose rows
                    // reach the grid as DataRowView items.
                    sw.WriteLine("\t\t\treturn " + clsName + ".converDataRow_To_Object(((DataRowView)dgvData.CurrentRow.DataBoundItem).Row);");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();

                    sw.WriteLine("\t\t// Đưa dòng đang chọn lên các ô nhập");
                    sw.WriteLine("\t\tprivate void dgvData_SelectionChanged(object sender, EventArgs e)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\t" + clsName + " obj = getSelected();");
                    sw.WriteLine("\t\t\tif (obj == null) return;");
                    foreach (Column colum in table.Columns)
                    {
                        if (colum.IsIdentity) continue;
                        string kieu = KieuControl(colum);
                        // Each column is copied through the property that matches its control:
                        // Checked for checkboxes, Value for date pickers, and Text via
                        // Convert.ToString for the rest.
                        if (kieu == "CheckBox")
                            sw.WriteLine("\t\t\t" + TenControl(colum) + ".Checked = obj." + colum.Name + ";");
                        else if (kieu == "DateTimePicker")
                            sw.WriteLine("\t\t\tif (obj." + colum.Name + ".Year > 1) " + TenControl(colum) + ".Value = obj." + colum.Name + ";");
                        else
                            sw.WriteLine("\t\t\t" + TenControl(colum) + ".Text = Convert.ToString(obj." + colum.Name + ");");
                    }
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();

                    sw.WriteLine("\t\t// Lấy dữ liệu từ các ô nhập");
                    sw.WriteLine("\t\tprivate " + clsName + " getObject()");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\t" + clsName + " obj = new " + clsName + "();");
                    foreach (Column colum in table.Columns)
                    {
                        if (colum.IsIdentity) continue;
                        string kieu = KieuControl(colum);
                        if (kieu == "CheckBox")
                            sw.WriteLine("\t\t\tobj." + colum.Name + " = " + TenControl(colum) + ".Checked;");
                        else if (kieu == "DateTimePicker")
                            sw.WriteLine("\t\t\tobj." + colum.Name + " = " + TenControl(colum) + ".Value;");
                        else
                            sw.WriteLine("\t\t\tobj." + colum.Name + " = " + PrVar.f_ConvertVar(colum, "txt", ".Text") + ";");
                    }
                    sw.WriteLine("\t\t\treturn obj;");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();

                    sw.WriteLine("\t\tprivate void btnThem_Click(object sender, EventArgs e)");
                    sw.WriteLine("\t\t{");
                    // Builds a new object from the inputs, saves it as new, then reloads so the
                    // grid shows the added row.
                    sw.WriteLine("\t\t\tctrl.Save(getObject(), true);");
                    sw.WriteLine("\t\t\tLoadData();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();

                    sw.WriteLine("\t\tprivate void btnLuu_Click(object sender, EventArgs e)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\t" + clsName + " cur = getSelected();");
                    sw.WriteLine("\t\t\tif (cur == null) return;");
                    sw.WriteLine("\t\t\t" + clsName + " obj = getObject();");
                    // The selected row's key values go into the <Key>_find properties, while the
                    // edited values, key included, come from the inputs; the row being updated is
                    // therefore identified by its old key.
                    foreach (Column colum in table.PrimaryKeys)
                        sw.WriteLine("\t\t\tobj." + colum.Name + "_find = cur." + colum.Name + ";");
                    sw.WriteLine("\t\t\tctrl.Save(obj, false);");
                    sw.WriteLine("\t\t\tLoadData();");
                    sw.WriteLine("\t\t}");
                    sw.WriteLine();

                    sw.WriteLine("\t\tprivate void btnXoa_Click(object sender, EventArgs e)");
                    sw.WriteLine("\t\t{");
                    sw.WriteLine("\t\t\t" + clsName + " cur = getSelected();");
                    sw.WriteLine("\t\t\tif (cur == null) return;");
                    // For a delete, only the _find key properties are set on an otherwise new
                    // object; the inputs are not read.
                    sw.WriteLine("\t\t\t" + clsName + " obj = new " + clsName + "();");
                    foreach (Column colum in table.PrimaryKeys)
                        sw.WriteLine("\t\t\tobj." + colum.Name + "_find = cur." + colum.Name + ";");
                    sw.WriteLine("\t\t\tctrl.Delete(obj);");
                    sw.WriteLine("\t\t\tLoadData();");
                    sw.WriteLine("\t\t}");
                }
                sw.WriteLine("\t}");
                sw.WriteLine("}");
            }
        }

        // Loại control theo kiểu cột: CheckBox cho bit, DateTimePicker cho ngày giờ, TextBox cho còn lại
        private static string KieuControl(Column colum)
        {
            // The control is chosen from the C# type that Utility.GetDataTypeCol maps the column
            // to, not from the SQL type string.
            string type = Utility.GetDataTypeCol(colum);
            if (type == "bool") return "CheckBox";
            if (type == "DateTime") return "DateTimePicker";
            return "TextBox";
        }

        // Tên control: chk/dtp/txt + tên cột
        private static string TenControl(Column colum)
        {
            // The prefix follows KieuControl, so changing a mapping there changes the name
            // everywhere it is used, including the "txt" name that getObject passes to
            // f_ConvertVar.
            string kieu = KieuControl(colum);
            if (kieu == "CheckBox") return "chk" + colum.Name;
            if (kieu == "DateTimePicker") return "dtp" + colum.Name;
            return "txt" + colum.Name;
        }
    }
}
