/*
 * Transaction object that only records its connection and isolation level. Commit and Rollback
 * have empty bodies, so calling them sends nothing through the connection. The constructor is
 * internal, so only code in this assembly can create instances.
 */
using System.Data;
using System.Data.Common;

namespace SqlWeb.Data
{
    // @see https://msdn.microsoft.com/en-us/library/system.data.oledb.oledbtransaction(v=vs.80).aspx
    public class SqlWebTransaction : DbTransaction
    {
        private readonly SqlWebConnection _connection;
        private readonly IsolationLevel _level;

        internal SqlWebTransaction(SqlWebConnection connection, IsolationLevel level)
        {
            _connection = connection;
            _level = level;
        }

        public override void Commit() {}

        protected override DbConnection DbConnection
        {
            get { return _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return _level; }
        }

        public override void Rollback() {}
    }
}
