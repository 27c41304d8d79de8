// Stand-in for the RestSharp.Serializers.NewtonsoftJson package, whose only served version needs
// RestSharp 108: the UseNewtonsoftJson extension that SqlWebConnection calls, for RestSharp 106.
// Request bodies and responses go through Json.NET, so [JsonProperty] names and converters apply.
using Newtonsoft.Json;
using RestSharp.Serialization;

namespace RestSharp.Serializers.NewtonsoftJson
{
    public static class NewtonsoftJsonExtensions
    {
        public static IRestClient UseNewtonsoftJson(this IRestClient client)
        {
            return client.UseSerializer(() => new NewtonsoftJsonSerializer());
        }
    }

    internal class NewtonsoftJsonSerializer : IRestSerializer
    {
        public string ContentType { get; set; } = "application/json";

        public string[] SupportedContentTypes { get; } = { "application/json", "text/json", "text/x-json", "text/javascript", "*+json" };

        public DataFormat DataFormat => DataFormat.Json;

        public string Serialize(object obj) => JsonConvert.SerializeObject(obj);

        public string Serialize(Parameter parameter) => Serialize(parameter.Value);

        public T Deserialize<T>(IRestResponse response) => JsonConvert.DeserializeObject<T>(response.Content);
    }
}
