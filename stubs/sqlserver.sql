-- SQL Server compatibility shims for MariaDB, for development/tests only
-- (used together with stubs/SqlServerStandIn, which forwards T-SQL text to MariaDB).
-- Load into every database that the program reads, e.g.  mariadb Sample < sqlserver.sql
-- (unqualified stored-function calls resolve to the current database's functions).
-- Safe to load again.
--
--   SCHEMA_NAME()                      the current database's name
--   OBJECT_ID(name)                    CRC32('db.table'), NULL if no such table in this database
--   COLUMNPROPERTY(id, column, prop)   IsIdentity, IsComputed, IsRowGuidCol, ColumnId, Precision
--   sys.extended_properties            table/column COMMENTs as property 'ProgrammaticAlias'

SET NAMES utf8mb4;

DROP FUNCTION IF EXISTS SCHEMA_NAME;
DROP FUNCTION IF EXISTS OBJECT_ID;
DROP FUNCTION IF EXISTS COLUMNPROPERTY;

DELIMITER //

CREATE FUNCTION SCHEMA_NAME()
RETURNS VARCHAR(64) CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci
DETERMINISTIC READS SQL DATA
BEGIN
    -- Inside a stored function DATABASE() is the function's database,
    -- which is the caller's current database (see the note above).
    RETURN DATABASE();
END //

CREATE FUNCTION OBJECT_ID(p_name VARCHAR(64) CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci)
RETURNS BIGINT
DETERMINISTIC READS SQL DATA
BEGIN
    IF p_name IS NULL OR NOT EXISTS (
        SELECT 1 FROM INFORMATION_SCHEMA.TABLES
        WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = p_name) THEN
        RETURN NULL;
    END IF;
    RETURN CRC32(CONCAT(DATABASE(), '.', p_name));
END //

CREATE FUNCTION COLUMNPROPERTY(
    p_id BIGINT,
    p_column VARCHAR(64) CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci,
    p_property VARCHAR(64) CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci)
RETURNS BIGINT
DETERMINISTIC READS SQL DATA
BEGIN
    DECLARE v_table VARCHAR(64) CHARACTER SET utf8mb3 COLLATE utf8mb3_general_ci DEFAULT NULL;
    DECLARE v_result BIGINT DEFAULT NULL;
    IF p_id IS NULL OR p_column IS NULL OR p_property IS NULL THEN
        RETURN NULL;
    END IF;
    -- Map the id back to the table name (TABLE_NAME alone needs no table to be opened).
    SELECT TABLE_NAME INTO v_table FROM INFORMATION_SCHEMA.TABLES
    WHERE TABLE_SCHEMA = DATABASE()
      AND CRC32(CONCAT(TABLE_SCHEMA, '.', TABLE_NAME)) = p_id
    LIMIT 1;
    IF v_table IS NULL THEN
        RETURN NULL;
    END IF;
    SELECT CASE LOWER(p_property)
               WHEN 'isidentity'   THEN EXTRA LIKE '%auto_increment%'
               WHEN 'iscomputed'   THEN IS_GENERATED <> 'NEVER'
               WHEN 'isrowguidcol' THEN 0
               WHEN 'columnid'     THEN ORDINAL_POSITION
               WHEN 'precision'    THEN COALESCE(CHARACTER_MAXIMUM_LENGTH, NUMERIC_PRECISION, DATETIME_PRECISION)
           END
      INTO v_result
      FROM INFORMATION_SCHEMA.COLUMNS
     WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = v_table AND COLUMN_NAME = p_column
     LIMIT 1;
    RETURN v_result;
END //

DELIMITER ;

-- MariaDB ships a `sys` schema; create it should it be missing.
CREATE DATABASE IF NOT EXISTS sys;

-- The current database's comments, keyed so that major_id = OBJECT_ID(table).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW sys.extended_properties (major_id, minor_id, name, value) AS
    SELECT CRC32(CONCAT(t.TABLE_SCHEMA, '.', t.TABLE_NAME)), 0,
           'ProgrammaticAlias', t.TABLE_COMMENT
      FROM INFORMATION_SCHEMA.TABLES AS t
     WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE' AND t.TABLE_COMMENT <> ''
    UNION ALL
    SELECT CRC32(CONCAT(c.TABLE_SCHEMA, '.', c.TABLE_NAME)), c.ORDINAL_POSITION,
           'ProgrammaticAlias', c.COLUMN_COMMENT
      FROM INFORMATION_SCHEMA.COLUMNS AS c
     WHERE c.TABLE_SCHEMA = DATABASE() AND c.COLUMN_COMMENT <> '';
