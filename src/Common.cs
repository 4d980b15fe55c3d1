/*
 * Exposes one shared main form instance through a static field.
 */
using System.Windows.Forms;
using System.Data.SqlClient;


namespace GenBLLayer
{
    public class Common
    {
        public Common()
        {
        }
        public static FormMain frmMain = new FormMain(); 
	}
}
