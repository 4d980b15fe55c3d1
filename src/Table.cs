using System.Collections;

namespace GenBLLayer
{
    /// <summary>
    /// Thông tin một bảng đọc từ database: tên, bí danh, các cột, khóa chính, khóa ngoại.
    /// </summary>
    internal sealed class Table
    {
        public Table()
        {
            Columns = new ArrayList();
            PrimaryKeys = new ArrayList();
            ForeignKeys = new Hashtable();
        }

        public string Name { get; set; }
        public string ProgrammaticAlias { get; set; }
        // Các cột theo thứ tự trong bảng
        public ArrayList Columns { get; private set; }
        // Các cột khóa chính (cùng đối tượng Column trong Columns)
        public ArrayList PrimaryKeys { get; private set; }
        // Tên khóa ngoại -> ArrayList các Column
        public Hashtable ForeignKeys { get; private set; }
    }
}
