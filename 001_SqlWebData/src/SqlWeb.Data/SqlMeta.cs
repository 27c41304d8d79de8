/*
 * Metadata for one result column; the data reader reads its name, native type, flags, length and
 * precision.
 */
namespace SqlWeb.Data
{
    internal struct SqlMeta
    {
        public string native_type;
        public PDOParam pdo_type;
        public SqlMetaFlags flags;
        public string table;
        public string name;
        public int len;
        public int precision;
    }
}
