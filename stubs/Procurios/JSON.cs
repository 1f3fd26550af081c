// Stand-in for Procurios.Public.JSON (the Procurios JSON parser, which cannot be had).
// Only JsonDecode is provided; Newtonsoft.Json does the parsing and the result is converted to
// the Procurios shapes: Hashtable (object), ArrayList (array), double (number), bool, string, null.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Procurios.Public
{
    public class JSON
    {
        /// <summary>Parses a JSON string; returns null when the string is not valid JSON.</summary>
        public static object JsonDecode(string json)
        {
            if (json == null) return null;
            try
            {
                using (var reader = new JsonTextReader(new StringReader(json)))
                {
                    reader.DateParseHandling = DateParseHandling.None;   // dates stay strings
                    reader.FloatParseHandling = FloatParseHandling.Double;
                    JToken token = JToken.Load(reader);
                    while (reader.Read())                                 // only comments may follow
                        if (reader.TokenType != JsonToken.Comment) return null;
                    return Convert(token);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static object Convert(JToken token)
        {
            switch (token.Type)
            {
                case JTokenType.Object:
                    var table = new Hashtable();
                    foreach (JProperty p in ((JObject)token).Properties())
                        table[p.Name] = Convert(p.Value);
                    return table;
                case JTokenType.Array:
                    var list = new ArrayList();
                    foreach (JToken item in (JArray)token) list.Add(Convert(item));
                    return list;
                case JTokenType.Integer:
                case JTokenType.Float:
                    return (double)token;                                 // also for big integers
                case JTokenType.Boolean:
                    return (bool)((JValue)token).Value;
                case JTokenType.Null:
                case JTokenType.Undefined:
                    return null;
                default:                                                  // strings
                    object v = ((JValue)token).Value;
                    return v == null ? null : System.Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }
    }
}
