/*
 * Provider error carrying a message and a numeric error code through DbException.
 */
using System.Data.Common;

namespace SqlWeb.Data
{
    public class SqlWebException : DbException
    {
        public SqlWebException(string error, int errno) : base(error, errno) {}
    }
}
