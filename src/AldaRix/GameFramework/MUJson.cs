/*
 * jsonDecode parses text with Newtonsoft's JToken.Parse and converts the token tree recursively
 * through ToPlain into Hashtable, ArrayList, double, bool, string and null, so callers never
 * handle JToken types. jsonEncode goes the other way with JsonConvert's default settings.
 */
using System.Collections;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AldaRix.GameFramework
{
    /// <summary>
    /// JSON text to and from plain containers: objects decode to Hashtable, arrays to ArrayList,
    /// numbers to double; null when the text is not JSON.
    /// </summary>
    public static class MUJson
    {
        public static object jsonDecode(string json)
        {
            // Null or empty text, malformed text (any JsonException) and the literal text null all
            // give null, so callers can't tell them apart.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            try
            {
                return ToPlain(JToken.Parse(json));
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string jsonEncode(object json)
        {
            return JsonConvert.SerializeObject(json);
        }

        private static object ToPlain(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    Hashtable table = new Hashtable();
                    foreach (JProperty property in ((JObject)token).Properties())
                    {
                        table[property.Name] = ToPlain(property.Value);
                    }
                    return table;
                case JTokenType.Array:
                    ArrayList list = new ArrayList();
                    foreach (JToken item in (JArray)token)
                    {
                        list.Add(ToPlain(item));
                    }
                    return list;
                case JTokenType.Integer:
                case JTokenType.Float:
                    // Integers become double too: the text 5 decodes to 5.0, so callers cast from
                    // double.
                    return token.Value<double>();
                case JTokenType.Boolean:
                    return token.Value<bool>();
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:
                    // Strings and every other scalar token type return their ToString text.
                    return token.ToString();
            }
        }
    }
}
