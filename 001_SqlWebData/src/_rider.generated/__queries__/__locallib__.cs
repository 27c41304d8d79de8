using Newtonsoft.Json;
using RestSharp;
using RestSharp.Serializers;
namespace SqlWeb.Data
{
    [System.Flags]
    [Newtonsoft.Json.JsonConverter(typeof(FlagConverter<SqlMetaFlags>))]
    public enum SqlMetaFlags
    {
        not_null, primary_key, unique_key, multiple_key, blob
    }
}
