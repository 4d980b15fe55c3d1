namespace GenBLLayer
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblConnectionString = new System.Windows.Forms.Label();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.lblGrantLoginName = new System.Windows.Forms.Label();
            this.txtGrantLoginName = new System.Windows.Forms.TextBox();
            this.lblStoredProcedurePrefix = new System.Windows.Forms.Label();
            this.txtStoredProcedurePrefix = new System.Windows.Forms.TextBox();
            this.lblNamespace = new System.Windows.Forms.Label();
            this.txtNamespace = new System.Windows.Forms.TextBox();
            this.lblCutPrefix = new System.Windows.Forms.Label();
            this.numCutPrefix = new System.Windows.Forms.NumericUpDown();
            this.lblTenNguoiGen = new System.Windows.Forms.Label();
            this.txtTenNguoiGen = new System.Windows.Forms.TextBox();
            this.lblPathFILEGEN = new System.Windows.Forms.Label();
            this.txtPathFILEGEN = new System.Windows.Forms.TextBox();
            this.lblPathBUSINESS = new System.Windows.Forms.Label();
            this.txtPathBUSINESS = new System.Windows.Forms.TextBox();
            this.lblPathJAVASCRIPT = new System.Windows.Forms.Label();
            this.txtPathJAVASCRIPT = new System.Windows.Forms.TextBox();
            this.chkMultipleFiles = new System.Windows.Forms.CheckBox();
            this.chkOutPutFileCurren = new System.Windows.Forms.CheckBox();
            this.chkHelpAdmin = new System.Windows.Forms.CheckBox();
            this.grpKindGenerate = new System.Windows.Forms.GroupBox();
            this.rdoProcedure = new System.Windows.Forms.RadioButton();
            this.rdoClass = new System.Windows.Forms.RadioButton();
            this.rdoBoth = new System.Windows.Forms.RadioButton();
            this.grpKindData = new System.Windows.Forms.GroupBox();
            this.rdoSQLServer = new System.Windows.Forms.RadioButton();
            this.rdoAccess = new System.Windows.Forms.RadioButton();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnGenerate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numCutPrefix)).BeginInit();
            this.grpKindGenerate.SuspendLayout();
            this.grpKindData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.AutoSize = true;
            this.lblConnectionString.Location = new System.Drawing.Point(12, 18);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Text = "Chuỗi kết nối:";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new System.Drawing.Point(200, 15);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(420, 20);
            this.txtConnectionString.TabIndex = 0;
            this.txtConnectionString.Text = "Data Source=.;Initial Catalog=;User ID=;Password=";
            // 
            // lblGrantLoginName
            // 
            this.lblGrantLoginName.AutoSize = true;
            this.lblGrantLoginName.Location = new System.Drawing.Point(12, 46);
            this.lblGrantLoginName.Name = "lblGrantLoginName";
            this.lblGrantLoginName.Text = "Login được cấp quyền:";
            // 
            // txtGrantLoginName
            // 
            this.txtGrantLoginName.Location = new System.Drawing.Point(200, 43);
            this.txtGrantLoginName.Name = "txtGrantLoginName";
            this.txtGrantLoginName.Size = new System.Drawing.Size(420, 20);
            this.txtGrantLoginName.TabIndex = 1;
            this.txtGrantLoginName.Text = "";
            // 
            // lblStoredProcedurePrefix
            // 
            this.lblStoredProcedurePrefix.AutoSize = true;
            this.lblStoredProcedurePrefix.Location = new System.Drawing.Point(12, 74);
            this.lblStoredProcedurePrefix.Name = "lblStoredProcedurePrefix";
            this.lblStoredProcedurePrefix.Text = "Tiền tố procedure:";
            // 
            // txtStoredProcedurePrefix
            // 
            this.txtStoredProcedurePrefix.Location = new System.Drawing.Point(200, 71);
            this.txtStoredProcedurePrefix.Name = "txtStoredProcedurePrefix";
            this.txtStoredProcedurePrefix.Size = new System.Drawing.Size(420, 20);
            this.txtStoredProcedurePrefix.TabIndex = 2;
            this.txtStoredProcedurePrefix.Text = "st_";
            // 
            // lblNamespace
            // 
            this.lblNamespace.AutoSize = true;
            this.lblNamespace.Location = new System.Drawing.Point(12, 102);
            this.lblNamespace.Name = "lblNamespace";
            this.lblNamespace.Text = "Namespace:";
            // 
            // txtNamespace
            // 
            this.txtNamespace.Location = new System.Drawing.Point(200, 99);
            this.txtNamespace.Name = "txtNamespace";
            this.txtNamespace.Size = new System.Drawing.Size(420, 20);
            this.txtNamespace.TabIndex = 3;
            this.txtNamespace.Text = "Business";
            // 
            // lblCutPrefix
            // 
            this.lblCutPrefix.AutoSize = true;
            this.lblCutPrefix.Location = new System.Drawing.Point(12, 130);
            this.lblCutPrefix.Name = "lblCutPrefix";
            this.lblCutPrefix.Text = "Số ký tự tiền tố bảng cắt bỏ:";
            // 
            // numCutPrefix
            // 
            this.numCutPrefix.Location = new System.Drawing.Point(200, 127);
            this.numCutPrefix.Name = "numCutPrefix";
            this.numCutPrefix.Size = new System.Drawing.Size(60, 20);
            this.numCutPrefix.TabIndex = 4;
            this.numCutPrefix.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // lblTenNguoiGen
            // 
            this.lblTenNguoiGen.AutoSize = true;
            this.lblTenNguoiGen.Location = new System.Drawing.Point(12, 158);
            this.lblTenNguoiGen.Name = "lblTenNguoiGen";
            this.lblTenNguoiGen.Text = "Người thực hiện:";
            // 
            // txtTenNguoiGen
            // 
            this.txtTenNguoiGen.Location = new System.Drawing.Point(200, 155);
            this.txtTenNguoiGen.Name = "txtTenNguoiGen";
            this.txtTenNguoiGen.Size = new System.Drawing.Size(420, 20);
            this.txtTenNguoiGen.TabIndex = 5;
            this.txtTenNguoiGen.Text = "";
            // 
            // lblPathFILEGEN
            // 
            this.lblPathFILEGEN.AutoSize = true;
            this.lblPathFILEGEN.Location = new System.Drawing.Point(12, 186);
            this.lblPathFILEGEN.Name = "lblPathFILEGEN";
            this.lblPathFILEGEN.Text = "Thư mục file sinh ra:";
            // 
            // txtPathFILEGEN
            // 
            this.txtPathFILEGEN.Location = new System.Drawing.Point(200, 183);
            this.txtPathFILEGEN.Name = "txtPathFILEGEN";
            this.txtPathFILEGEN.Size = new System.Drawing.Size(420, 20);
            this.txtPathFILEGEN.TabIndex = 6;
            this.txtPathFILEGEN.Text = "";
            // 
            // lblPathBUSINESS
            // 
            this.lblPathBUSINESS.AutoSize = true;
            this.lblPathBUSINESS.Location = new System.Drawing.Point(12, 214);
            this.lblPathBUSINESS.Name = "lblPathBUSINESS";
            this.lblPathBUSINESS.Text = "Thư mục Business:";
            // 
            // txtPathBUSINESS
            // 
            this.txtPathBUSINESS.Location = new System.Drawing.Point(200, 211);
            this.txtPathBUSINESS.Name = "txtPathBUSINESS";
            this.txtPathBUSINESS.Size = new System.Drawing.Size(420, 20);
            this.txtPathBUSINESS.TabIndex = 7;
            this.txtPathBUSINESS.Text = "";
            // 
            // lblPathJAVASCRIPT
            // 
            this.lblPathJAVASCRIPT.AutoSize = true;
            this.lblPathJAVASCRIPT.Location = new System.Drawing.Point(12, 242);
            this.lblPathJAVASCRIPT.Name = "lblPathJAVASCRIPT";
            this.lblPathJAVASCRIPT.Text = "Thư mục JavaScript:";
            // 
            // txtPathJAVASCRIPT
            // 
            this.txtPathJAVASCRIPT.Location = new System.Drawing.Point(200, 239);
            this.txtPathJAVASCRIPT.Name = "txtPathJAVASCRIPT";
            this.txtPathJAVASCRIPT.Size = new System.Drawing.Size(420, 20);
            this.txtPathJAVASCRIPT.TabIndex = 8;
            this.txtPathJAVASCRIPT.Text = "";
            // 
            // chkMultipleFiles
            // 
            this.chkMultipleFiles.AutoSize = true;
            this.chkMultipleFiles.Location = new System.Drawing.Point(200, 267);
            this.chkMultipleFiles.Name = "chkMultipleFiles";
            this.chkMultipleFiles.TabIndex = 9;
            this.chkMultipleFiles.Text = "Mỗi procedure một file";
            this.chkMultipleFiles.UseVisualStyleBackColor = true;
            // 
            // chkOutPutFileCurren
            // 
            this.chkOutPutFileCurren.AutoSize = true;
            this.chkOutPutFileCurren.Checked = true;
            this.chkOutPutFileCurren.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkOutPutFileCurren.Location = new System.Drawing.Point(200, 293);
            this.chkOutPutFileCurren.Name = "chkOutPutFileCurren";
            this.chkOutPutFileCurren.TabIndex = 10;
            this.chkOutPutFileCurren.Text = "Xuất ra thư mục theo tên database";
            this.chkOutPutFileCurren.UseVisualStyleBackColor = true;
            // 
            // chkHelpAdmin
            // 
            this.chkHelpAdmin.AutoSize = true;
            this.chkHelpAdmin.Location = new System.Drawing.Point(200, 319);
            this.chkHelpAdmin.Name = "chkHelpAdmin";
            this.chkHelpAdmin.TabIndex = 11;
            this.chkHelpAdmin.Text = "Tạo trang hỗ trợ Admin";
            this.chkHelpAdmin.UseVisualStyleBackColor = true;
            // 
            // grpKindGenerate
            // 
            this.grpKindGenerate.Controls.Add(this.rdoProcedure);
            this.grpKindGenerate.Controls.Add(this.rdoClass);
            this.grpKindGenerate.Controls.Add(this.rdoBoth);
            this.grpKindGenerate.Location = new System.Drawing.Point(12, 345);
            this.grpKindGenerate.Name = "grpKindGenerate";
            this.grpKindGenerate.Size = new System.Drawing.Size(300, 50);
            this.grpKindGenerate.TabIndex = 12;
            this.grpKindGenerate.TabStop = false;
            this.grpKindGenerate.Text = "Sinh code";
            // 
            // rdoProcedure
            // 
            this.rdoProcedure.Location = new System.Drawing.Point(10, 20);
            this.rdoProcedure.Name = "rdoProcedure";
            this.rdoProcedure.Size = new System.Drawing.Size(90, 20);
            this.rdoProcedure.TabIndex = 13;
            this.rdoProcedure.Text = "Procedure";
            this.rdoProcedure.UseVisualStyleBackColor = true;
            // 
            // rdoClass
            // 
            this.rdoClass.Location = new System.Drawing.Point(105, 20);
            this.rdoClass.Name = "rdoClass";
            this.rdoClass.Size = new System.Drawing.Size(90, 20);
            this.rdoClass.TabIndex = 14;
            this.rdoClass.Text = "Class";
            this.rdoClass.UseVisualStyleBackColor = true;
            // 
            // rdoBoth
            // 
            this.rdoBoth.Checked = true;
            this.rdoBoth.Location = new System.Drawing.Point(200, 20);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new System.Drawing.Size(90, 20);
            this.rdoBoth.TabIndex = 15;
            this.rdoBoth.Text = "Cả hai";
            this.rdoBoth.UseVisualStyleBackColor = true;
            // 
            // grpKindData
            // 
            this.grpKindData.Controls.Add(this.rdoSQLServer);
            this.grpKindData.Controls.Add(this.rdoAccess);
            this.grpKindData.Location = new System.Drawing.Point(332, 345);
            this.grpKindData.Name = "grpKindData";
            this.grpKindData.Size = new System.Drawing.Size(300, 50);
            this.grpKindData.TabIndex = 16;
            this.grpKindData.TabStop = false;
            this.grpKindData.Text = "Loại database";
            // 
            // rdoSQLServer
            // 
            this.rdoSQLServer.Checked = true;
            this.rdoSQLServer.Location = new System.Drawing.Point(10, 20);
            this.rdoSQLServer.Name = "rdoSQLServer";
            this.rdoSQLServer.Size = new System.Drawing.Size(90, 20);
            this.rdoSQLServer.TabIndex = 17;
            this.rdoSQLServer.Text = "SQL Server";
            this.rdoSQLServer.UseVisualStyleBackColor = true;
            // 
            // rdoAccess
            // 
            this.rdoAccess.Location = new System.Drawing.Point(105, 20);
            this.rdoAccess.Name = "rdoAccess";
            this.rdoAccess.Size = new System.Drawing.Size(90, 20);
            this.rdoAccess.TabIndex = 18;
            this.rdoAccess.Text = "Access";
            this.rdoAccess.UseVisualStyleBackColor = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 407);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(480, 23);
            this.progressBar1.TabIndex = 19;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(510, 407);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(110, 23);
            this.btnGenerate.TabIndex = 20;
            this.btnGenerate.Text = "Tạo code";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 447);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.grpKindData);
            this.Controls.Add(this.grpKindGenerate);
            this.Controls.Add(this.chkHelpAdmin);
            this.Controls.Add(this.chkOutPutFileCurren);
            this.Controls.Add(this.chkMultipleFiles);
            this.Controls.Add(this.txtPathJAVASCRIPT);
            this.Controls.Add(this.lblPathJAVASCRIPT);
            this.Controls.Add(this.txtPathBUSINESS);
            this.Controls.Add(this.lblPathBUSINESS);
            this.Controls.Add(this.txtPathFILEGEN);
            this.Controls.Add(this.lblPathFILEGEN);
            this.Controls.Add(this.txtTenNguoiGen);
            this.Controls.Add(this.lblTenNguoiGen);
            this.Controls.Add(this.numCutPrefix);
            this.Controls.Add(this.lblCutPrefix);
            this.Controls.Add(this.txtNamespace);
            this.Controls.Add(this.lblNamespace);
            this.Controls.Add(this.txtStoredProcedurePrefix);
            this.Controls.Add(this.lblStoredProcedurePrefix);
            this.Controls.Add(this.txtGrantLoginName);
            this.Controls.Add(this.lblGrantLoginName);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblConnectionString);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GenBLLayer - Sinh code Business Layer";
            ((System.ComponentModel.ISupportInitialize)(this.numCutPrefix)).EndInit();
            this.grpKindGenerate.ResumeLayout(false);
            this.grpKindGenerate.PerformLayout();
            this.grpKindData.ResumeLayout(false);
            this.grpKindData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblConnectionString;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Label lblGrantLoginName;
        private System.Windows.Forms.TextBox txtGrantLoginName;
        private System.Windows.Forms.Label lblStoredProcedurePrefix;
        private System.Windows.Forms.TextBox txtStoredProcedurePrefix;
        private System.Windows.Forms.Label lblNamespace;
        private System.Windows.Forms.TextBox txtNamespace;
        private System.Windows.Forms.Label lblCutPrefix;
        private System.Windows.Forms.NumericUpDown numCutPrefix;
        private System.Windows.Forms.Label lblTenNguoiGen;
        private System.Windows.Forms.TextBox txtTenNguoiGen;
        private System.Windows.Forms.Label lblPathFILEGEN;
        private System.Windows.Forms.TextBox txtPathFILEGEN;
        private System.Windows.Forms.Label lblPathBUSINESS;
        private System.Windows.Forms.TextBox txtPathBUSINESS;
        private System.Windows.Forms.Label lblPathJAVASCRIPT;
        private System.Windows.Forms.TextBox txtPathJAVASCRIPT;
        private System.Windows.Forms.CheckBox chkMultipleFiles;
        private System.Windows.Forms.CheckBox chkOutPutFileCurren;
        private System.Windows.Forms.CheckBox chkHelpAdmin;
        private System.Windows.Forms.GroupBox grpKindGenerate;
        private System.Windows.Forms.RadioButton rdoProcedure;
        private System.Windows.Forms.RadioButton rdoClass;
        private System.Windows.Forms.RadioButton rdoBoth;
        private System.Windows.Forms.GroupBox grpKindData;
        private System.Windows.Forms.RadioButton rdoSQLServer;
        private System.Windows.Forms.RadioButton rdoAccess;
        internal System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnGenerate;
    }
}
