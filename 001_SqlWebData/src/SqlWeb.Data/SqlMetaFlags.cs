/*
 * Column attribute bits, converted to and from JSON by FlagConverter; the reader turns them into
 * schema-table booleans.
 */
namespace SqlWeb.Data
{
    [System.Flags]
    [Newtonsoft.Json.JsonConverter(typeof(FlagConverter<SqlMetaFlags>))]
    public enum SqlMetaFlags
    {
        not_null = 1, primary_key = 2, unique_key = 4, multiple_key = 8, blob = 16
    }
}
