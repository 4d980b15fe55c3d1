using System.Data.SqlClient;
using Xunit;

namespace GenBLLayer.Tests
{
    // Đọc database qua SqlClient (SQL Server stand-in) và sinh các lớp Business.
    public class ReadDatabaseTests
    {
        [Fact]
        public void ClassMode_WritesBusinessClassOfEachTableWithColumnsKeyAndForeignKey()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Class);

            string loaiTin = GenerateRun.Read(dir, "Business", "Cls_LoaiTin.cs");
            Assert.Contains("public partial class Cls_LoaiTin", loaiTin);
            foreach (string column in new string[] { "Id", "TenLoai", "STT", "Hidden" })
                Assert.Contains("public const string fn_" + column + " = \"" + column + "\";", loaiTin);
            Assert.Contains("public int Id_find", loaiTin);

            string tinTuc = GenerateRun.Read(dir, "Business", "Cls_TinTuc.cs");
            foreach (string column in new string[] { "Id", "LoaiTin", "TieuDe", "NoiDung", "NgayDang", "ViTriRec", "Hidden" })
                Assert.Contains("public const string fn_" + column + " = \"" + column + "\";", tinTuc);
            Assert.Contains("public const int len_TieuDe = 200;", tinTuc);
            Assert.Contains("public DateTime NgayDang", tinTuc);
            Assert.Contains("public int Id_find", tinTuc);
            Assert.Contains("getDataTable_With_LoaiTin(", tinTuc);
        }

        [Fact]
        public void Generate_DatabaseThatDoesNotExist_ThrowsSqlExceptionWithTheServerMessage()
        {
            SqlException ex = Assert.Throws<SqlException>(() => GenerateRun.Run(Utility.KindGenerate.Class,
                connectionString: "Data Source=127.0.0.1;Initial Catalog=KhongCo;User ID=generator;Password=generator"));
            Assert.Contains("KhongCo", ex.Message);
        }
    }
}
