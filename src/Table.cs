using System.Collections;

namespace GenBLLayer
{
    /// <summary>
    /// Thông tin một bảng đọc từ database: tên, bí danh, các cột, khóa chính, khóa ngoại.
    /// </summary>
    internal sealed class Table
    {
        private string name;
        private string programmaticAlias;
        private ArrayList columns;
        private ArrayList primaryKeys;
        private Hashtable foreignKeys;

        public Table()
        {
            columns = new ArrayList();
            primaryKeys = new ArrayList();
            foreignKeys = new Hashtable();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string ProgrammaticAlias
        {
            get { return programmaticAlias; }
            set { programmaticAlias = value; }
        }

        // Các cột theo thứ tự trong bảng
        public ArrayList Columns
        {
            get { return columns; }
        }

        // Các cột khóa chính (cùng đối tượng Column trong Columns)
        public ArrayList PrimaryKeys
        {
            get { return primaryKeys; }
        }

        // Tên khóa ngoại -> ArrayList các Column
        public Hashtable ForeignKeys
        {
            get { return foreignKeys; }
        }
    }
}
