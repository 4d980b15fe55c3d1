using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.IO;
using Xunit;

namespace GenBLLayer.Tests
{
    // Các quy tắc mà mọi generator dựa vào: kiểu dữ liệu của cột và giá trị PrVar của bảng.
    public class RuleTests
    {
        internal static Column Col(string name, string type, bool identity = false)
        {
            Column column = new Column();
            column.Name = name;
            column.Type = type;
            column.Length = "4";
            column.IsIdentity = identity;
            return column;
        }

        [Fact]
        public void TypeMappings_GiveWhatTheGeneratedCodeCompilesAndComparesWith()
        {
            // Kiểu C#: phải đúng kiểu CLR mà SqlClient trả về (ép kiểu (T)dr[...]), và DateTime giữ nguyên chữ hoa
            string[,] cases = {
                { "int", "int", "Int", "Integer" }, { "bigint", "long", "BigInt", "BigInt" },
                { "bit", "bool", "Bit", "Boolean" }, { "money", "decimal", "Money", "Currency" },
                { "float", "double", "Float", "Double" }, { "real", "float", "Real", "Single" },
                { "datetime", "DateTime", "DateTime", "Date" }, { "smalldatetime", "DateTime", "SmallDateTime", "Date" },
                { "nvarchar", "string", "NVarChar", "VarWChar" }, { "ntext", "string", "NText", "LongVarWChar" },
                { "image", "byte[]", "Image", "LongVarBinary" }, { "uniqueidentifier", "Guid", "UniqueIdentifier", "Guid" },
                { "TinyInt", "byte", "TinyInt", "UnsignedTinyInt" },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                Column column = Col("X", cases[i, 0]);
                Assert.Equal(cases[i, 1], Utility.GetDataTypeCol(column));
                Assert.Equal(cases[i, 2], Utility.GetDBTypeCol(column));
                Assert.Equal(cases[i, 3], Utility.GetDBTypeCol_Ole(column));
            }
            // Mọi kiểu SQL đều cho tên hợp lệ của SqlDbType và OleDbType
            foreach (string type in new string[] { "int", "smallint", "tinyint", "bigint", "bit", "decimal", "numeric", "money", "smallmoney",
                "float", "real", "datetime", "smalldatetime", "date", "char", "varchar", "nchar", "nvarchar", "text", "ntext",
                "binary", "varbinary", "image", "uniqueidentifier", "xml", "timestamp", "sql_variant" })
            {
                Enum.Parse(typeof(SqlDbType), Utility.GetDBTypeCol(Col("X", type)));
                Enum.Parse(typeof(OleDbType), Utility.GetDBTypeCol_Ole(Col("X", type)));
            }
            // Tên biến riêng khác tên thuộc tính; khai báo biến dùng đúng kiểu và tên đó
            Column fUser = Col("fUser", "nvarchar");
            Assert.NotEqual("fUser", Utility.CreateParameterByColumd(fUser));
            Assert.Equal("string " + Utility.CreateParameterByColumd(fUser), Utility.CreateMethodParameter(fUser));
        }

        [Fact]
        public void RunProcee_ListTableWithTwoKeys_GivesKeyListsFlagsAndQuotes()
        {
            Table table = new Table();
            table.Name = "tbChiTiet";
            Column a = Col("A", "int", true), b = Col("B", "nvarchar"), parent = Col("MaCha", "int");
            table.Columns.AddRange(new object[] { a, b, parent, Col("NoiDung", "ntext"), Col("NgayDang", "datetime"), Col("STT", "int"), Col("Hidden", "bit") });
            table.PrimaryKeys.Add(a);
            table.PrimaryKeys.Add(b);
            table.ForeignKeys.Add("FK_ChiTiet_Cha", new ArrayList(new object[] { parent }));

            PrVar.runProcee(table, 2);

            Assert.True(PrVar.r_HaveColumnSTT);
            Assert.True(PrVar.r_IsTableListCT);
            Assert.False(PrVar.r_IsHaveFiel_ViTriRec);
            Assert.True(PrVar.r_HaveColumnAuto);
            Assert.True(PrVar.r_HaveColumnTypeNText);
            Assert.Equal("A,B,MaCha,NgayDang,STT,Hidden", PrVar.r_ListAllField_Not_Ntext);
            Assert.Equal(" + \" ORDER BY NgayDang DESC\"", PrVar.r_NameFieldSeekTime_OrderBy);
            Assert.Equal("A", PrVar.r_NameKey);
            Assert.Equal("ORDER BY A DESC", PrVar.r_NameSortDescPost);
            Assert.Equal(new object[] { "A", "B" }, PrVar.arrPrimaryKey.ToArray());
            Assert.Equal(new object[] { "MaCha" }, PrVar.arrForeign.ToArray());
            Assert.Equal("int key_A, string key_B", PrVar.f_NameKey("key_", "", true));
            Assert.Equal("key_A, key_B", PrVar.f_NameKey("key_", "", false));
            Assert.Equal("A=@A_find AND B=@B_find", PrVar.f_WherePara(" AND ", "_find"));
            Assert.Equal("[B],[MaCha],[NoiDung],[NgayDang],[STT],[Hidden]", PrVar.f_ColumnInsert("[", "]"));
            Assert.Equal("[B]=@B,[MaCha]=@MaCha,[NoiDung]=@NoiDung,[NgayDang]=@NgayDang,[STT]=@STT", PrVar.f_ColumnUpdate("[", "]"));
            Assert.Equal("'", PrVar.f_GetDauNhay(b));
            Assert.Equal("", PrVar.f_GetDauNhay(a));
            Assert.Equal("int.Parse(dr[fn_A].ToString())", PrVar.f_ConvertVar(a, "dr[fn_", "].ToString()"));
            Assert.Equal("dr[fn_B].ToString()", PrVar.f_ConvertVar(b, "dr[fn_", "].ToString()"));
            Assert.Equal("A", PrVar.NameColumnAutoID());
            Assert.True(PrVar.isAutoID());

            PrVar.deleteStore();
            Assert.Empty(PrVar.arrForeign);
            Assert.Equal("", PrVar.r_ListAllField_Not_Ntext);
        }

        [Fact]
        public void RunProcee_TableWithoutKeyOrForeignKey_FallsBackToFirstColumn()
        {
            Table table = new Table();
            table.Name = "tbNhatKy";
            table.Columns.AddRange(new object[] { Col("Ma", "nvarchar"), Col("STT", "int"), Col("ViTriRec", "int") });

            PrVar.runProcee(table, 2);

            Assert.Equal("Ma", PrVar.r_NameKey1);
            Assert.Equal("", PrVar.r_NameKey);
            Assert.Equal("", PrVar.r_NameSortDescPost);
            Assert.Equal("", PrVar.r_NameFieldSeekTime_OrderBy);
            Assert.True(PrVar.r_HaveColumnSTT);
            Assert.False(PrVar.r_IsTableListCT);
            Assert.True(PrVar.r_IsHaveFiel_ViTriRec);
            Assert.Equal("Ma,STT,ViTriRec", PrVar.r_ListAllField_Not_Ntext);
            PrVar.deleteStore();
        }

        [Fact]
        public void CreateSubDirectory_EmptiesAnOldOutputFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "genbl_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "old.sql"), "x");

            Utility.CreateSubDirectory(dir, true);

            Assert.True(Directory.Exists(dir));
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
