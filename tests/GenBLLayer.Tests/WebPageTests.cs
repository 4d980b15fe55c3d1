/*
 * Runs the generator in Both mode through GenerateRun and checks the web pages it writes for each
 * table, first that each expected file exists and then what the TinTuc pages contain. The first
 * test checks that the pages link up: the admin HTML and guest insert page load the table's
 * script, the script posts to the table's ashx handler, and the handler fills the object from the
 * form before calling doInsert. The second test turns haveHelpAdmin off and expects only the
 * Admin_help page to disappear.
 */
using System.IO;
using Xunit;

namespace GenBLLayer.Tests
{
    // Các trang web của chế độ Both
    public class WebPageTests
    {
        [Fact]
        public void Both_WithHelpAdmin_WritesLinkedWebPages()
        {
            // haveHelpAdmin must be true here, because the Admin_help check below fails without
            // it, as the second test shows.
            string dir = GenerateRun.Run(Utility.KindGenerate.Both, haveHelpAdmin: true);

            // Both tables must get all six pages, each named after the table.
            foreach (string name in new[] { "LoaiTin", "TinTuc" })
            {
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "HTML", name + ".htm")));
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "JAVASCRIPT", name + ".js")));
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "addDB", name + ".ashx")));
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "GUSET_AJAX_INSERT", name + ".htm")));
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "GUSET_HTML", name + ".htm")));
                Assert.True(File.Exists(GenerateRun.PathOf(dir, "Admin_help", name + ".htm")));
            }

            string html = GenerateRun.Read(dir, "HTML", "TinTuc.htm");
            Assert.Contains("src=\"../JAVASCRIPT/TinTuc.js\"", html);
            Assert.Contains("onclick=\"saveTinTuc()\"", html);
            Assert.Contains(">Tiêu đề</label>", html);
            Assert.Contains("<textarea id=\"NoiDung\"", html);
            Assert.Contains("<input type=\"checkbox\" id=\"Hidden\"", html);
            // Id gets no input, form read, or view cell anywhere in these pages, unlike the other
            // columns.
            Assert.DoesNotContain("id=\"Id\"", html);

            string guest = GenerateRun.Read(dir, "GUSET_AJAX_INSERT", "TinTuc.htm");
            Assert.Contains("src=\"../JAVASCRIPT/TinTuc.js\"", guest);
            Assert.Contains("id=\"TieuDe\"", guest);
            // The guest insert page leaves out the Hidden checkbox that the admin page at 107 has.
            Assert.DoesNotContain("id=\"Hidden\"", guest);

            string js = GenerateRun.Read(dir, "JAVASCRIPT", "TinTuc.js");
            Assert.Contains("function saveTinTuc()", js);
            Assert.Contains("\"../addDB/TinTuc.ashx\"", js);

            string ashx = GenerateRun.Read(dir, "addDB", "TinTuc.ashx");
            Assert.Contains("Class=\"Sample.addTinTuc\"", ashx);
            // Each assignment converts form text by column type: int.Parse, DateTime.Parse, plain
            // string, and for Hidden a comparison with "true", so any other value gives false.
            Assert.Contains("obj.LoaiTin = int.Parse(context.Request.Form[\"LoaiTin\"]);", ashx);
            Assert.Contains("obj.TieuDe = context.Request.Form[\"TieuDe\"];", ashx);
            Assert.Contains("obj.NoiDung = context.Request.Form[\"NoiDung\"];", ashx);
            Assert.Contains("obj.NgayDang = DateTime.Parse(context.Request.Form[\"NgayDang\"]);", ashx);
            Assert.Contains("obj.ViTriRec = int.Parse(context.Request.Form[\"ViTriRec\"]);", ashx);
            Assert.Contains("obj.Hidden = context.Request.Form[\"Hidden\"] == \"true\";", ashx);
            Assert.DoesNotContain("obj.Id ", ashx);
            Assert.Contains("obj.doInsert();", ashx);

            string view = GenerateRun.Read(dir, "GUSET_HTML", "TinTuc.htm");
            Assert.Contains("<th>Tiêu đề</th>", view);
            // The guest view has one {Column} placeholder per shown column, with Hidden and Id
            // left out.
            Assert.Contains("<td>{TieuDe}</td>", view);
            Assert.DoesNotContain("{Hidden}", view);
            Assert.DoesNotContain("{Id}", view);

            string help = GenerateRun.Read(dir, "Admin_help", "TinTuc.htm");
            Assert.Contains("<td>Tiêu đề</td>", help);
            Assert.Contains("<td>TieuDe</td>", help);
            // The help table gives both the label and the column name, and it must contain the
            // "Khóa chính" marker.
            Assert.Contains("Khóa chính", help);
        }

        [Fact]
        public void Both_WithoutHelpAdmin_WritesNoAdminHelp()
        {
            string dir = GenerateRun.Run(Utility.KindGenerate.Both, haveHelpAdmin: false);

            Assert.True(File.Exists(GenerateRun.PathOf(dir, "HTML", "TinTuc.htm")));
            // The HTML page is checked first, so a missing help page points to the flag and not to
            // a failed run.
            Assert.False(File.Exists(GenerateRun.PathOf(dir, "Admin_help", "TinTuc.htm")));
        }
    }
}
