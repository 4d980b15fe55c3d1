namespace GenBLLayer
{
    /// <summary>
    /// Thông tin một cột của bảng.
    /// </summary>
    internal sealed class Column
    {
        public string Name { get; set; }
        // Kiểu dữ liệu SQL Server (int, nvarchar, datetime...)
        public string Type { get; set; }
        public string Length { get; set; }
        public string Precision { get; set; }
        public string Scale { get; set; }
        public string ProgrammaticAlias { get; set; }
        public bool IsIdentity { get; set; }
        public bool IsRowGuidCol { get; set; }
        public bool IsComputed { get; set; }
    }
}
