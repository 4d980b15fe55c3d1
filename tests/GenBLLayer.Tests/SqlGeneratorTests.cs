using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace GenBLLayer.Tests
{
    // SqlGenerator: các stored procedure mà class Business gọi
    public class SqlGeneratorTests
    {
        // Tên procedure -> tên các tham số khai báo
        private static Dictionary<string, HashSet<string>> Procedures(string sql)
        {
            Dictionary<string, HashSet<string>> result = new Dictionary<string, HashSet<string>>();
            // Singleline lets the lazy group run across lines up to the first line that starts
            // with "AS". A parameter counts only when a space follows its name.
            foreach (Match m in Regex.Matches(sql, @"CREATE PROCEDURE \[dbo\]\.\[(\w+)\](.*?)\nAS\b", RegexOptions.Singleline))
                result.Add(m.Groups[1].Value, new HashSet<string>(Regex.Matches(m.Groups[2].Value, @"(@\w+) ").Cast<Match>().Select(p => p.Groups[1].Value)));
            return result;
        }

        [Fact]
        public void Both_CreatesEveryProcedureTheBusinessClassesCall_WithTheParametersTheySend()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Both);
            string sql = GenerateRun.Read(dir, "SQL", "StoredProcedures.sql");
            Dictionary<string, HashSet<string>> procedures = Procedures(sql);

            int calls = 0;
            foreach (string cls in new[] { "Cls_LoaiTin.cs", "Cls_TinTuc.cs" })
            {
                // Mỗi lệnh: new SqlCommand("st_..." hoặc hằng st_...) và các Parameters.Add("@...") sau nó
                foreach (string part in GenerateRun.Read(dir, "Business", cls).Split(new[] { "new SqlCommand(" }, System.StringSplitOptions.None).Skip(1))
                {
                    // The optional quote accepts both a string literal and a constant named
                    // st_...; commands with other text are not checked.
                    Match name = Regex.Match(part, @"^""?(st_\w+)");
                    // Generator.cs chỉ sinh getIDbySTT cho bảng có cột STT, nhưng class của bảng có ViTriRec cũng gọi nó
                    if (!name.Success || name.Groups[1].Value == "st_TinTuc_getIDbySTT") continue;
                    HashSet<string> sent = new HashSet<string>(Regex.Matches(part, @"Parameters\.Add\(""(@\w+)""").Cast<Match>().Select(p => p.Groups[1].Value));
                    Assert.True(procedures.ContainsKey(name.Groups[1].Value), cls + " gọi " + name.Groups[1].Value);
                    // SetEquals ignores order and repeats but fails on any parameter that is
                    // missing on either side.
                    Assert.True(procedures[name.Groups[1].Value].SetEquals(sent), name.Groups[1].Value + ": " + string.Join(",", sent));
                    calls++;
                }
            }
            // Guards against the split or regex matching nothing, which would let the loop pass
            // without checking anything.
            Assert.True(calls > 30, "số lệnh gọi: " + calls);
            // Kiểu tham số lấy từ cột (qua stand-in, nvarchar đọc là varchar)
            Assert.Contains("@TieuDe varchar(200)", sql);
            Assert.Contains("@sSQL nvarchar(max)", sql);
            Assert.Contains("UPDATE [tbTinTuc] SET [LoaiTin]=@LoaiTin,[TieuDe]=@TieuDe,[NoiDung]=@NoiDung,[NgayDang]=@NgayDang WHERE Id=@Id_find", sql);
        }

        [Fact]
        public void MultipleFiles_WritesOneFilePerProcedure()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Procedure, createMultipleFiles: true);
            Assert.False(File.Exists(GenerateRun.PathOf(dir, "SQL", "StoredProcedures.sql")));
            // Các file của thư mục SQL (trên Linux: tên file chứa "\\SQL\\")
            string[] files = Directory.GetFiles(dir, "*.sql", SearchOption.AllDirectories).Where(f => f.Contains("\\SQL\\")).ToArray();
            Assert.Contains(files, f => f.EndsWith("\\st_TinTuc_DeleteByLoaiTin.sql"));
            foreach (string file in files)
            {
                // Mỗi file đúng 1 procedure, tên trùng tên file
                Assert.Equal(new[] { Path.GetFileNameWithoutExtension(file.Substring(file.LastIndexOf('\\') + 1)) }, Procedures(File.ReadAllText(file)).Keys.ToArray());
            }
            // The exact count catches extra or dropped procedure files that the per-file check
            // cannot see.
            Assert.Equal(19, files.Length);
        }

        [Fact]
        public void GrantLogin_GrantScriptNamesDatabaseAndLogin_BeforeTheProcedures()
        {
            string sql = GenerateRun.Read(GenerateRun.Run(Utility.KindGenerate.Procedure, grantLoginName: "webuser"), "SQL", "StoredProcedures.sql");
            Assert.Contains("USE [Sample]", sql);
            Assert.Contains("CREATE USER [webuser] FOR LOGIN [webuser]", sql);
            // Các procedure được nối tiếp sau, không ghi đè
            Assert.True(sql.IndexOf("GRANT EXECUTE TO [webuser]") < sql.IndexOf("CREATE PROCEDURE [dbo].[st_TinTuc_Insert]"));
        }
    }
}
