-- Sample database for development/tests of GenBLLayer (MariaDB, reached through stubs/SqlServerStandIn).
-- Recreated afresh on each load. stubs/start.sh loads stubs/sqlserver.sql into it afterwards.
SET NAMES utf8mb4;
DROP DATABASE IF EXISTS Sample;
CREATE DATABASE Sample CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
USE Sample;

CREATE TABLE tbLoaiTin (
    Id      INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    TenLoai NVARCHAR(100),
    STT     INT,
    Hidden  BIT
) ENGINE = InnoDB;

CREATE TABLE tbTinTuc (
    Id       INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    LoaiTin  INT,
    TieuDe   NVARCHAR(200) COMMENT 'TieuDeTin',
    NoiDung  TEXT,
    NgayDang DATETIME,
    ViTriRec INT,
    Hidden   BIT,
    CONSTRAINT FK_tbTinTuc_tbLoaiTin FOREIGN KEY (LoaiTin) REFERENCES tbLoaiTin (Id)
) ENGINE = InnoDB;

INSERT INTO tbLoaiTin (TenLoai, STT, Hidden) VALUES
    ('Thời sự', 1, 0),
    ('Thể thao', 2, 0);

INSERT INTO tbTinTuc (LoaiTin, TieuDe, NoiDung, NgayDang, ViTriRec, Hidden) VALUES
    (1, 'Tin đầu tiên', 'Nội dung tin đầu tiên.', '2024-01-15 08:30:00', 1, 0),
    (2, 'Tin thể thao', 'Nội dung tin thể thao.', '2024-02-20 17:45:00', 2, 1);

CREATE USER IF NOT EXISTS 'generator'@'localhost' IDENTIFIED BY 'generator';
CREATE USER IF NOT EXISTS 'generator'@'127.0.0.1' IDENTIFIED BY 'generator';
GRANT ALL PRIVILEGES ON Sample.* TO 'generator'@'localhost';
GRANT ALL PRIVILEGES ON Sample.* TO 'generator'@'127.0.0.1';
GRANT SELECT ON sys.* TO 'generator'@'localhost';
GRANT SELECT ON sys.* TO 'generator'@'127.0.0.1';
