/*
 * A parameter whose properties are plain stored values, except ParameterName. A name change is
 * reported to the owning collection before it takes effect, which keeps the collection's name
 * index in step.
 */
using System.Data;
using System.Data.Common;

namespace SqlWeb.Data
{
    public class SqlWebParameter : DbParameter
    {
        /// <summary>
        /// Set by the collection when the parameter is added or swapped in, and reset to null when
        /// it is removed, replaced or cleared. While it is null, renames are not checked against
        /// any collection.
        /// </summary>
        internal SqlWebParameterCollection Collection { get; set; }
        private string _name;

        #region 'constructors'
        public SqlWebParameter() {}
        public SqlWebParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlWebParameter(string parameterName, object value, int size) : this(parameterName, value)
        {
            Size = size;
        }
        #endregion

        #region DbParameter
        // @see https://msdn.microsoft.com/en-us/library/system.data.common.dbdataparameter(v=vs.71).aspx#utpprops_topic5
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; }
        public override bool IsNullable { get; set; }
        public override string ParameterName
        {
            get
            {
                return _name;
            }
            set
            {
                // Setting the same string does nothing. The collection is told before _name
                // changes because it finds the slot by the old name. If another slot holds the new
                // name, the collection throws and _name keeps its old value.
                if (value != _name)
                {
                    if (Collection != null)
                    {
                        Collection.ParameterNameChanged(this, _name, value);
                    }
                    _name = value;
                }
            }
        }
        // @see https://msdn.microsoft.com/en-us/library/system.data.common.dbparameter.resetdbtype(v=vs.71).aspx
        public override void ResetDbType()
        {
            // Resets to AnsiString, regardless of the current Value.
            DbType = DbType.AnsiString;
        }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; }
        public override object Value { get; set; }
        #endregion
    }
}
