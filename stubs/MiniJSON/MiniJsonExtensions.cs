// Stand-in for Prime31 MiniJSON's MiniJsonExtensions (parsing handed to Newtonsoft.Json).
using System.Collections;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public static class MiniJsonExtensions
{
    /// <summary>Objects become Hashtables, arrays ArrayLists, numbers doubles; null when the text is not a JSON object.</summary>
    public static Hashtable hashtableFromJson(this string json)
    {
        if (json == null) return null;
        try
        {
            var reader = new JsonTextReader(new StringReader(json)) { DateParseHandling = DateParseHandling.None };
            return ToPlain(JToken.ReadFrom(reader)) as Hashtable;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    static object ToPlain(JToken token)
    {
        switch (token.Type)
        {
            case JTokenType.Object:
                var table = new Hashtable();
                foreach (var p in (JObject)token) table[p.Key] = ToPlain(p.Value);
                return table;
            case JTokenType.Array:
                var items = new ArrayList();
                foreach (var item in token) items.Add(ToPlain(item));
                return items;
            case JTokenType.Integer:
            case JTokenType.Float:
                return token.Value<double>();
            default:
                return ((JValue)token).Value;
        }
    }
}
