/*
 * Wraps JsonConvert.DeserializeObject with Json.NET's default settings; BllTemplate uses it to
 * read ResponseData.
 */
using Newtonsoft.Json;

namespace alvivik.utils
{
    public static class JsonHelper
    {
        /// <summary>
        /// JSON 文本转为对象
        /// </summary>
        public static T JSONToObject<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
