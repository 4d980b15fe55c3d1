using System.CodeDom.Compiler;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.CSharp;
using Xunit;

namespace GenBLLayer.Tests
{
    // App_Code, UserCode và trang ASP.NET sinh ra cho database Sample.
    public class AppCodeTests
    {
        // Các file .cs sinh vào một thư mục (tên file bắt đầu bằng \folder\ như Generator ghép)
        private static string[] Files(string dir, string folder)
        {
            string prefix = GenerateRun.PathOf(dir, folder, "");
            return Directory.GetFiles(dir).Where(f => f.StartsWith(prefix) && f.EndsWith(".cs")).ToArray();
        }

        // Biên dịch cùng nhau mọi file .cs sinh vào các thư mục đã cho; trả về số file và các lỗi
        private static string CompileErrors(string dir, params string[] folders)
        {
            CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Data.dll", "System.Configuration.dll", "System.Xml.dll", "System.Drawing.dll", "System.Windows.Forms.dll" });
            parameters.GenerateInMemory = true;
            string[] sources = folders.SelectMany(folder => Files(dir, folder)).ToArray();
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromFile(parameters, sources);
            return sources.Length + " files\n" + string.Join("\n", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ToString()));
        }

        [Fact]
        public void BothMode_WritesAppCodeUserCodeAndPage_ThatCompileWithTheBusinessClasses()
        {
            // Generator.cs chỉ gọi CsUserCode trong chế độ Both
            string dir = GenerateRun.Run(Utility.KindGenerate.Both);

            string accessDB = GenerateRun.Read(dir, "App_Code", "AccessDB.cs");
            Assert.Contains("public SqlConnection get_Conn()", accessDB);
            Assert.Contains("ConnectionStrings[\"SampleConnectionString\"]", accessDB);
            Assert.Contains("public void setLog(string table, string message)", GenerateRun.Read(dir, "App_Code", "Log_DB.cs"));
            foreach (string name in new[] { "LoaiTin", "TinTuc" })
                Assert.Contains("public partial class Cls_" + name, GenerateRun.Read(dir, "UserCode", "Cls_" + name + ".cs"));

            string aspx = GenerateRun.Read(dir, "ASPNET", "TinTuc.aspx");
            Assert.Contains("<title>QUẢN LÝ TIN TỨC</title>", aspx);
            Assert.Contains("DataKeyNames=\"Id\"", aspx);
            Assert.Contains("<asp:BoundField DataField=\"TieuDe\" HeaderText=\"Tiêu đề\" />", aspx);
            Assert.Contains("<tr><td>Ngày đăng</td><td><asp:TextBox ID=\"txtNgayDang\"", aspx);
            Assert.Contains("<tr><td>Ẩn</td><td><asp:CheckBox ID=\"chkHidden\"", aspx);
            Assert.DoesNotContain("ID=\"txtId\"", aspx);
            string code = GenerateRun.Read(dir, "ASPNET", "TinTuc.aspx.cs");
            Assert.Contains("gvData.DataSource = Cls_TinTuc.getDataTable_Hidden(false);", code);
            Assert.Contains("obj.LoaiTin = int.Parse(txtLoaiTin.Text);", code);
            Assert.Contains("obj.NgayDang = DateTime.Parse(txtNgayDang.Text);", code);
            Assert.Contains("obj.Id_find = int.Parse(gvData.SelectedDataKey[\"Id\"].ToString());", code);
            Assert.Contains("layDuLieu().doInsert();", code);
            Assert.Contains("obj.doUpdate();", code);
            Assert.Contains("obj.doDelete();", code);
            // Lưu, Xóa khi chưa chọn dòng: không làm gì
            Assert.Equal(2, Regex.Matches(code, @"\{\s+if \(gvData.SelectedDataKey == null\) return;").Count);

            // Mọi file .cs sinh ra biên dịch cùng nhau: mọi AccessDB, MyLog, DBcommon mà Business gọi đều có
            Assert.Equal((2 + 2 + 2 + 3 + 2 + 2) + " files\n", CompileErrors(dir, "Business", "UserCode", "App_Code", "SYSTEM", "WinForm", "DesktopController"));
        }

        // Bảng tbChiTiet (bí danh tbCT): khóa chính A, B; hai khóa ngoại; có ViTriRec, có STT nếu withSTT
        private static Table ChiTiet(bool withSTT)
        {
            Table table = new Table();
            table.Name = "tbChiTiet";
            table.ProgrammaticAlias = "tbCT";
            Column a = RuleTests.Col("A", "int", true), b = RuleTests.Col("B", "nvarchar"), maCha = RuleTests.Col("MaCha", "int"), maLoai = RuleTests.Col("MaLoai", "int");
            table.Columns.AddRange(new object[] { a, b, maCha, maLoai, RuleTests.Col("ViTriRec", "int"), RuleTests.Col("Hidden", "bit") });
            if (withSTT) table.Columns.Add(RuleTests.Col("STT", "int"));
            table.PrimaryKeys.AddRange(new object[] { a, b });
            table.ForeignKeys.Add("FK_ChiTiet_Cha", new ArrayList(new object[] { maCha }));
            table.ForeignKeys.Add("FK_ChiTiet_Loai", new ArrayList(new object[] { maLoai }));
            return table;
        }

        // Sinh lớp Business của bảng như Generator: runProcee, CreatBLCalssMy, deleteStore
        private static string WriteBusiness(string dir, Table table)
        {
            PrVar.runProcee(table, 2);
            CsGenerator.CreatBLCalssMy(table, "Sample", GenerateRun.PathOf(dir, "Business", ""), 2);
            PrVar.deleteStore();
            return GenerateRun.Read(dir, "Business", "Cls_CT.cs");
        }

        [Fact]
        public void BusinessClass_TwoKeysTwoForeignKeysSttAndViTriRec_CompilesAndSendsValuesAsParameters()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Class);
            Table table = ChiTiet(true);
            string code = WriteBusiness(dir, table);

            Assert.Contains("public Cls_CT()", code);
            Assert.Contains("SqlDbType.Int).Value = key_A;", code);
            Assert.Contains("SqlDbType.NVarChar).Value = key_B;", code);
            Assert.Contains("\"SELECT Max(ViTriRec) From tbChiTiet where MaCha=@MaCha\"", code);
            Assert.Contains("sqlComm.Parameters.Add(\"@MaCha\", SqlDbType.Int).Value = int.Parse(MaCha);", code);
            Assert.Equal((3 + 2 + 3) + " files\n", CompileErrors(dir, "Business", "App_Code", "SYSTEM"));

            // Lớp theo kiểu Enterprise Library: hàm tạo cùng tên lớp, có using của SqlClient
            string other = Path.Combine(dir, "ent_");
            PrVar.runProcee(table, 2);
            CsGenerator.CreatBLCalss(table, "Sample", other, 2);
            PrVar.deleteStore();
            string ent = File.ReadAllText(other + "Cls_CT.cs");
            Assert.Contains("public Cls_CT()", ent);
            Assert.Contains("using System.Data.SqlClient;", ent);
        }

        [Fact]
        public void AccessKind_BusinessAppCodeAndSystemCompileTogether()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Class, kindData: Utility.KindData.MS_ACCESS);

            // Business và DBcommon lấy kết nối từ Library.AccessDB của SYSTEM, App_Code không có AccessDB riêng
            Assert.Contains("public OleDbConnection get_Conn()", GenerateRun.Read(dir, "SYSTEM", "AccessDB.cs"));
            Assert.False(File.Exists(GenerateRun.PathOf(dir, "App_Code", "AccessDB.cs")));
            Assert.Equal((2 + 2 + 3) + " files\n", CompileErrors(dir, "Business", "App_Code", "SYSTEM"));

            // Bảng hai khóa chính, hai khóa ngoại, có ViTriRec mà không có STT
            string code = WriteBusiness(dir, ChiTiet(false));
            Assert.Contains("_Update =\"UPDATE tbChiTiet SET B=@B,MaCha=@MaCha,MaLoai=@MaLoai,ViTriRec=@ViTriRec,Hidden=@Hidden WHERE A=@A AND B=@B\";", code);
            Assert.Contains("_Delete =\"DELETE * FROM tbChiTiet WHERE A=@A AND B=@B\";", code);
            Assert.Contains("\"SELECT Max(ViTriRec) FROM tbChiTiet\"", code);
            Assert.Contains("\"SELECT Max(ViTriRec)+1 From tbChiTiet where MaCha=@MaCha\"", code);
            Assert.Equal((3 + 2 + 3) + " files\n", CompileErrors(dir, "Business", "App_Code", "SYSTEM"));
        }
    }
}
