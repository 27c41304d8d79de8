using System.Data.Common;
using Newtonsoft.Json.Linq;
using RestSharp;

namespace SqlWeb.Data
{
    internal struct SqlStatus
    {
        public int errno;
        public string error;
    }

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
