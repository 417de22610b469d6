/*
 * Thin extension wrappers over Json.NET's JsonConvert with its default settings, plus file
 * variants that read or write the whole file as text through the same conversions.
 */
using System.IO;
using Newtonsoft.Json;

namespace PELDEBEX.Utils.Json
{
    public static class JsonUtils
    {
        public static string ToJson(this object value)
        {
            return JsonConvert.SerializeObject(value);
        }

        public static T FromJson<T>(this string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }

        public static T FromJsonFile<T>(this string filePath)
        {
            return File.ReadAllText(filePath).FromJson<T>();
        }

        /// <summary>
        /// Unlike its siblings, this is not an extension method.
        /// </summary>
        public static void ToJsonFile(object value, string filePath)
        {
            File.WriteAllText(filePath, value.ToJson());
        }
    }
}
