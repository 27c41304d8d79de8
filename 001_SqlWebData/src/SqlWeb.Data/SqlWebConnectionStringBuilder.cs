/*
 * A plain DbConnectionStringBuilder whose keys, such as Data Source and Database, the connection
 * reads.
 */
using System.Data.Common;

namespace SqlWeb.Data
{
    public class SqlWebConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlWebConnectionStringBuilder(string connectionString): this()
        {
            this.ConnectionString = connectionString;
        }
        public SqlWebConnectionStringBuilder() : base()
        {

        }
    }
}
