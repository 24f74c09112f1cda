// Stand-in for the vendored RestSharp's JsonDeserializer.Deserialize<T>(string) (work handed to Newtonsoft.Json).
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace RestSharp.Deserializers
{
    public class JsonDeserializer
    {
        static readonly JsonSerializerSettings Settings = new JsonSerializerSettings { DateParseHandling = DateParseHandling.None };

        /// <summary>Fills T (a POCO or a Dictionary-derived config) from JSON text; throws on empty text like RestSharp.</summary>
        public T Deserialize<T>(string content)
        {
            if (string.IsNullOrWhiteSpace(content)) throw new SerializationException("Invalid JSON string");
            return JsonConvert.DeserializeObject<T>(content, Settings);
        }
    }
}
