/*
 * Presents an in-memory SqlResult, made of column metadata plus one object array per row, as a
 * forward-only DbDataReader. The constructor builds two name-to-ordinal maps and takes an
 * enumerator over the rows. Read advances that enumerator, and CurrentRow is its Current, so Read
 * must succeed before any value is read. Every typed getter and both indexers go through getValue,
 * which unescapes the raw cell by the column's native type before the getter's Convert call. Close
 * only sets the flag that IsClosed reports.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using System.Collections.Generic;

namespace SqlWeb.Data
{
    public class SqlWebDataReader : DbDataReader
    {
        private SqlResult _result;
        private bool _closed;
        private IEnumerator<object[]> _rows;
        /// <summary>
        /// Both maps are filled in the constructor; GetOrdinal tries the exact-case map first and
        /// falls back to the case-insensitive one.
        /// </summary>
        private IDictionary<string, int> _cs_ordinals, _ci_ordinals;

        internal SqlWebDataReader(SqlResult result)
        {
            _result = result;
            _closed = false;
            _cs_ordinals = new Dictionary<string, int>();
            _ci_ordinals = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);

            int i = 0;
            // If names repeat, later ordinals overwrite earlier ones. For columns "Id" (0) and
            // "id" (1), the case-sensitive map keeps Id→0 and id→1, but the case-insensitive map
            // holds 1 under one key, so GetOrdinal("ID") returns 1 while GetOrdinal("Id") returns
            // 0.
            foreach (var meta in result.meta)
            {
                _cs_ordinals[meta.name] = i;
                _ci_ordinals[meta.name] = i;
                i++;
            }

            // The enumerator starts before the first row, so a value read before the first Read
            // sees no current row.
            _rows = result.data.GetEnumerator();
        }

        public override void Close()
        {
            _closed = true;
        }
        public override int Depth
        {
            get { throw new NotSupportedException(); }
        }
        public override int FieldCount
        {
            get { return _result.meta.Count; }
        }
        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(this[ordinal]);
        }
        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(this[ordinal]);
        }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }
        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(this[ordinal]);
        }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            throw new NotSupportedException();
        }
        public override string GetDataTypeName(int ordinal)
        {
            return _result.meta[ordinal].native_type;
        }
        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(this[ordinal]);
        }
        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(this[ordinal]);
        }
        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(this[ordinal]);
        }
        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }
        /// <summary>
        /// Maps the native type name to a CLR type. Any name not listed here throws SqlWebException
        /// with error number 0 rather than falling back to object.
        /// </summary>
        public override Type GetFieldType(int ordinal)
        {
            var meta = _result.meta[ordinal];
            switch (meta.native_type)
            {
                case "BIT":        return typeof(bool);
                case "SHORT":      return typeof(short);
                case "LONG":       return typeof(long);
                case "FLOAT":      return typeof(float);
                case "DOUBLE":     return typeof(double);
                case "NUMERIC":
                case "DECIMAL":
                case "NEWDECIMAL": return typeof(decimal);
                case "BLOB":       return typeof(byte[]);
                case "VAR_STRING": return typeof(string);
                case "DATETIME":   return typeof(DateTime);
                default: throw new SqlWebException(string.Format("Unknown type: {0}", meta.native_type), 0);
            }
        }
        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(this[ordinal]);
        }
        public override Guid GetGuid(int ordinal)
        {
            // Goes through the converted string, so text that is not in a Guid format throws
            // FormatException.
            return Guid.Parse(GetString(ordinal));
        }
        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(this[ordinal]);
        }
        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(this[ordinal]);
        }
        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(this[ordinal]);
        }
        public override string GetName(int ordinal)
        {
            return _result.meta[ordinal].name;
        }
        public override int GetOrdinal(string name)
        {
            if (name == null) throw new ArgumentNullException("name");
            int result;
            if (_cs_ordinals.TryGetValue(name, out result))
            {
                return result;
            }
            if (_ci_ordinals.TryGetValue(name, out result))
            {
                return result;
            }
            // A name found in neither map throws rather than returning -1.
            throw new IndexOutOfRangeException();
        }
        public override DataTable GetSchemaTable()
        {
            DataTable schema = new DataTable();
            schema.Columns.AddRange(new[] {
                new DataColumn("AllowDBNull", typeof(bool)),
                new DataColumn("ColumnName", typeof(string)),
                new DataColumn("ColumnOrdinal", typeof(int)),
                new DataColumn("ColumnSize", typeof(int)),
                new DataColumn("DataTypeName", typeof(string)),
                new DataColumn("IsIdentity", typeof(bool)),
                new DataColumn("IsUnique", typeof(bool)),
                new DataColumn("IsKey", typeof(bool)),
                new DataColumn("Precision", typeof(int)),
            });

            int i = 0;
            foreach (var meta in _result.meta)
            {
                var schemaRow = schema.NewRow();
                // AllowDBNull is true unless the not_null bit is set. primary_key, unique_key and
                // multiple_key are tested separately, so one column can report IsIdentity,
                // IsUnique and IsKey all true.
                schemaRow["AllowDBNull"] = ((meta.flags & SqlMetaFlags.not_null) == 0);
                schemaRow["ColumnName"] = meta.name;
                schemaRow["ColumnOrdinal"] = i;
                schemaRow["ColumnSize"] = meta.len;
                schemaRow["DataTypeName"] = meta.native_type;
                schemaRow["IsIdentity"] = ((meta.flags & SqlMetaFlags.primary_key) != 0);
                schemaRow["IsUnique"] = ((meta.flags & SqlMetaFlags.unique_key) != 0);
                schemaRow["IsKey"] = ((meta.flags & SqlMetaFlags.multiple_key) != 0);
                schemaRow["Precision"] = meta.precision;
                schema.Rows.Add(schemaRow);
                i++;
            }

            return schema;
        }
        public override string GetString(int ordinal)
        {
            return Convert.ToString(this[ordinal]);
        }
        public override object GetValue(int ordinal)
        {
            return this[ordinal];
        }
        public override int GetValues(object[] values)
        {
            // Copies the smaller of the array length and the column count. With 5 columns and a
            // 3-slot array, it fills 3 slots and returns 3.
            int copyLength = Math.Min(values.Length, _result.meta.Count);
            for (int i = 0; i < copyLength; i++)
            {
                values[i] = this[i];
            }
            return copyLength;
        }
        public override bool HasRows
        {
            // Looks at the whole result, not at the rows Read has already passed.
            get { return _result.data.Count != 0; }
        }
        public override bool IsClosed
        {
            get { return _closed; }
        }
        public override bool IsDBNull(int ordinal)
        {
            // Tests the raw cell before unescaping, so only a null stored in the row array counts
            // as DBNull.
            return CurrentRow[ordinal] == null;
        }
        public override bool NextResult()
        {
            // No support for consequent results yet
            return false;
        }
        public override bool Read()
        {
            // Advances the single row enumerator that CurrentRow and every getter read from.
            return _rows.MoveNext();
        }
        public override int RecordsAffected
        {
            // Reports the number of returned rows, the same count HasRows tests.
            get { return _result.data.Count; }
        }
        public override object this[string name]
        {
            get { return getValue(GetOrdinal(name)); }
        }
        public override object this[int ordinal]
        {
            get { return getValue(ordinal); }
        }

        private object[] CurrentRow
        {
            get { return _rows.Current; }
        }
        /// <summary>
        /// The raw cell is indexed by ordinal in both the metadata list and the current row, so the
        /// two must line up column for column.
        /// </summary>
        private object getValue(int ordinal)
        {
            var meta = _result.meta[ordinal];
            return DataConverter.UnescapeValue(CurrentRow[ordinal], meta.native_type);
        }
    }
}
