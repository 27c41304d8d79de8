/*
 * Provider factory through which DbProviderFactory-based code obtains this provider's objects.
 * Each call creates a new command or connection. Every other Create method keeps the base class
 * behaviour because this class does not override it.
 */
using System.Data.Common;

//
// @see https://msdn.microsoft.com/en-us/library/system.data.oledb.oledbfactory(v=vs.80).aspx
//
namespace SqlWeb.Data
{
    public class SqlWebFactory : DbProviderFactory
    {
        //
        // @see https://msdn.microsoft.com/en-us/library/system.data.oledb.oledbfactory.createcommand(v=vs.80).aspx
        //
        public override DbCommand CreateCommand()
        {
            return new SqlWebCommand();
        }

        //
        // https://msdn.microsoft.com/en-us/library/system.data.oledb.oledbfactory.createconnection(v=vs.80).aspx
        //
        public override DbConnection CreateConnection()
        {
            return new SqlWebConnection();
        }
    }
}
