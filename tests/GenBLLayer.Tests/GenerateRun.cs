using System;
using System.Data.SqlClient;
using System.IO;
using Xunit;

// Các test dùng chung trạng thái tĩnh của Utility và PrVar: chạy lần lượt.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GenBLLayer.Tests
{
    /// <summary>
    /// Chạy Generator.Generate như form chính gọi, với database Sample qua SQL Server stand-in (stubs/start.sh).
    /// </summary>
    internal static class GenerateRun
    {
        internal const string ConnectionString = "Data Source=127.0.0.1;Initial Catalog=Sample;User ID=generator;Password=generator";

        // Sinh code vào một thư mục tạm mới, trả về thư mục đó
        internal static string Run(Utility.KindGenerate kind, bool haveHelpAdmin = false, bool createMultipleFiles = false,
            string grantLoginName = "", Utility.KindData kindData = Utility.KindData.MS_SQLServer, string connectionString = ConnectionString)
        {
            string dir = Path.Combine(Path.GetTempPath(), "genbl_" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            Utility.kindGenerate = kind;
            Utility.kindData = kindData;
            Utility.outPutFileCurren = false;
            Utility.pathFILEGEN = dir;
            Utility.pathBUSINESS = dir;
            Utility.pathJAVASCRIPT = dir;
            Utility.haveHelpAdmin = haveHelpAdmin;
            Utility.strTenNguoiGen = "Test";
            Utility.strNameDB = new SqlConnectionStringBuilder(connectionString).InitialCatalog;
            Generator.Generate(connectionString, grantLoginName, "st_", createMultipleFiles, "Sample", 2);
            return dir;
        }

        // Đường dẫn file sinh ra, ghép như Generator ghép (dir + "\\SQL\\" + tên file)
        internal static string PathOf(string dir, string folder, string file)
        {
            return dir + "\\" + folder + "\\" + file;
        }

        internal static string Read(string dir, string folder, string file)
        {
            return File.ReadAllText(PathOf(dir, folder, file));
        }
    }
}
