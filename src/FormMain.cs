/*
 * Runs generation from the main window: the click handler copies every option from the controls
 * into static Utility fields, then calls Generator.Generate with the connection details. Any
 * exception, including one from a malformed connection string, is caught and shown in an error box
 * instead of the success message.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GenBLLayer
{
    public partial class FormMain : Form
    {
        public FormMain()
        {
            InitializeComponent();
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                // If neither of the first two radios is checked, Both is used; if the Access radio
                // is cleared, SQL Server is used.
                if (rdoProcedure.Checked) Utility.kindGenerate = Utility.KindGenerate.Procedure;
                else if (rdoClass.Checked) Utility.kindGenerate = Utility.KindGenerate.Class;
                else Utility.kindGenerate = Utility.KindGenerate.Both;
                Utility.kindData = rdoAccess.Checked ? Utility.KindData.MS_ACCESS : Utility.KindData.MS_SQLServer;
                Utility.outPutFileCurren = chkOutPutFileCurren.Checked;
                Utility.pathFILEGEN = txtPathFILEGEN.Text;
                Utility.pathBUSINESS = txtPathBUSINESS.Text;
                Utility.pathJAVASCRIPT = txtPathJAVASCRIPT.Text;
                Utility.haveHelpAdmin = chkHelpAdmin.Checked;
                Utility.strTenNguoiGen = txtTenNguoiGen.Text;
                // The database name is the InitialCatalog parsed by SqlConnectionStringBuilder,
                // which throws on an invalid string before anything is generated.
                Utility.strNameDB = new SqlConnectionStringBuilder(txtConnectionString.Text).InitialCatalog;

                // The statics must be set before this call because the generators read them; e.g.
                // CsUserCode reads kindData and strTenNguoiGen.
                Generator.Generate(txtConnectionString.Text, txtGrantLoginName.Text, txtStoredProcedurePrefix.Text,
                    chkMultipleFiles.Checked, txtNamespace.Text, (int)numCutPrefix.Value);
                MessageBox.Show("Đã tạo xong!", "GenBLLayer", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Lỗi", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
