using Xunit;

namespace GenBLLayer.Tests
{
    /// <summary>
    /// Form WinForm và controller desktop của chế độ Both (CsGenWinForm, CsControllerDesktop).
    /// </summary>
    public class DesktopTests
    {
        [Fact]
        public void Both_WritesFormAndControllerForEachTable()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Both);

            foreach (string name in new[] { "LoaiTin", "TinTuc" })
            {
                string ctrl = GenerateRun.Read(dir, "DesktopController", "Ctrl_" + name + ".cs");
                Assert.Contains("public class Ctrl_" + name, ctrl);
                Assert.Contains("return Cls_" + name + ".getDataTable_Hidden(false);", ctrl);
                Assert.Contains("if (isNew) return obj.doInsert();", ctrl);
                Assert.Contains("return obj.doUpdate();", ctrl);
                Assert.Contains("return obj.doDelete();", ctrl);

                string form = GenerateRun.Read(dir, "WinForm", "frm" + name + ".cs");
                Assert.Contains("public class frm" + name + " : Form", form);
                Assert.Contains("new Ctrl_" + name + "()", form);
                Assert.Contains("dgvData.DataSource = ctrl.LoadData();", form);
                Assert.Contains("ctrl.Save(getObject(), true);", form);
                Assert.Contains("ctrl.Save(obj, false);", form);
                Assert.Contains("ctrl.Delete(obj);", form);
                Assert.Contains("obj.Id_find = cur.Id;", form);
                Assert.DoesNotContain("txtId", form);
            }

            string tinTuc = GenerateRun.Read(dir, "WinForm", "frmTinTuc.cs");
            Assert.Contains("this.Text = \"QUẢN LÝ TIN TỨC\";", tinTuc);
            // Mỗi cột không tự tăng: nhãn tiếng Việt, control theo kiểu, giá trị đổi sang kiểu C# của cột
            Assert.Contains("lblLoaiTin.Text = \"Loại tin\";", tinTuc);
            Assert.Contains("obj.LoaiTin = int.Parse(txtLoaiTin.Text);", tinTuc);
            Assert.Contains("lblTieuDe.Text = \"Tiêu đề\";", tinTuc);
            Assert.Contains("obj.TieuDe = txtTieuDe.Text;", tinTuc);
            Assert.Contains("lblNoiDung.Text = \"Nội dung\";", tinTuc);
            Assert.Contains("obj.NoiDung = txtNoiDung.Text;", tinTuc);
            Assert.Contains("lblNgayDang.Text = \"Ngày đăng\";", tinTuc);
            Assert.Contains("obj.NgayDang = dtpNgayDang.Value;", tinTuc);
            Assert.Contains("lblViTriRec.Text = \"STT\";", tinTuc);
            Assert.Contains("obj.ViTriRec = int.Parse(txtViTriRec.Text);", tinTuc);
            Assert.Contains("lblHidden.Text = \"Ẩn\";", tinTuc);
            Assert.Contains("obj.Hidden = chkHidden.Checked;", tinTuc);

            // Các hàm mà form và controller gọi có trong class Business
            string cls = GenerateRun.Read(dir, "Business", "Cls_TinTuc.cs");
            Assert.Contains("public static DataTable getDataTable_Hidden(bool Hidden)", cls);
            Assert.Contains("public int doInsert()", cls);
            Assert.Contains("public int doUpdate()", cls);
            Assert.Contains("public int doDelete()", cls);
            Assert.Contains("public static Cls_TinTuc converDataRow_To_Object(DataRow dr)", cls);
            Assert.Contains("public int Id_find", cls);
        }
    }
}
