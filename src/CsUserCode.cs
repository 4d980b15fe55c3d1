/*
 * Writes the companion half of the partial class Cls_<N>, which holds only using directives and an
 * empty class body for hand-written code. The data-provider using is picked from Utility.kindData,
 * so kindData must be set before this runs, as FormMain does on each Generate click.
 */
using System.IO;

namespace GenBLLayer
{
    /// <summary>
    /// Sinh UserCode/Cls_[N].cs: phần còn lại của partial class Cls_[N], nơi viết code riêng.
    /// </summary>
    internal sealed class CsUserCode
    {

        private CsUserCode()
        {
        }

        internal static void CreatBLCalssMy(Table table, string targetNamespace, string path, int cutprefix)
        {
            string fileName = "Cls_" + table.ProgrammaticAlias.Substring(cutprefix);
            StreamWriter streamWriter = new StreamWriter(path + fileName + ".cs");

            streamWriter.WriteLine("//----------------------------------------------------------------");
            streamWriter.WriteLine("//Tên Class: " + fileName);
            streamWriter.WriteLine("//Người thực hiện: " + Utility.strTenNguoiGen);
            streamWriter.WriteLine("//Website: www.generator.example");
            streamWriter.WriteLine("//-----------------------------------------------------------------");
            streamWriter.WriteLine("using System;");
            streamWriter.WriteLine("using System.Data;");
            // SQL Server adds System.Data.SqlClient and Access adds System.Data.OleDb; any other
            // kindData value adds neither.
            if (Utility.kindData == Utility.KindData.MS_SQLServer)
                streamWriter.WriteLine("using System.Data.SqlClient;");
            else if (Utility.kindData == Utility.KindData.MS_ACCESS)
                streamWriter.WriteLine("using System.Data.OleDb;");
            streamWriter.WriteLine("using System.Collections.Generic;");
            streamWriter.WriteLine("using System.Text;");
            streamWriter.WriteLine("namespace " + targetNamespace + " {");
            // The class is declared partial with the same name and namespace as the other Cls_<N>
            // class, so both halves compile into one class; "\n\t{" puts the brace on its own
            // line.
            streamWriter.WriteLine("\tpublic partial class " + fileName + "\n\t{");
            streamWriter.WriteLine("\t\t// Viết code riêng của bạn ở đây: sinh lại Business không ghi đè file này.");
            streamWriter.WriteLine("\t}");
            streamWriter.WriteLine("}");
            streamWriter.Flush();
            streamWriter.Close();
        }
    }
}
