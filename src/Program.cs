using System;
using System.Windows.Forms;

namespace GenBLLayer
{
    static class Program
    {
        /// <summary>
        /// Điểm bắt đầu của chương trình.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Common.frmMain);
        }
    }
}
