namespace GenBLLayer
{
    /// <summary>
    /// Thông tin một cột của bảng.
    /// </summary>
    internal sealed class Column
    {
        private string name;
        private string type;
        private string length;
        private string precision;
        private string scale;
        private string programmaticAlias;
        private bool isIdentity;
        private bool isRowGuidCol;
        private bool isComputed;

        public Column()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        // Kiểu dữ liệu SQL Server (int, nvarchar, datetime...)
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Length
        {
            get { return length; }
            set { length = value; }
        }

        public string Precision
        {
            get { return precision; }
            set { precision = value; }
        }

        public string Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        public string ProgrammaticAlias
        {
            get { return programmaticAlias; }
            set { programmaticAlias = value; }
        }

        public bool IsIdentity
        {
            get { return isIdentity; }
            set { isIdentity = value; }
        }

        public bool IsRowGuidCol
        {
            get { return isRowGuidCol; }
            set { isRowGuidCol = value; }
        }

        public bool IsComputed
        {
            get { return isComputed; }
            set { isComputed = value; }
        }
    }
}
