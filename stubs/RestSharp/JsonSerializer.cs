// Stand-in for the old RestSharp.Serializers.JsonSerializer (work handed to Newtonsoft.Json).
using Newtonsoft.Json;

namespace RestSharp.Serializers
{
    public class JsonSerializer
    {
        public string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }
    }
}
