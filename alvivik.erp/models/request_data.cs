using Newtonsoft.Json;

namespace alvivik.erp.models
{
    /// <summary>
    /// 电商平台接口请求
    /// </summary>
    public class request_data
    {
        /// <summary>
        /// 请求类型，即请求对象的类名
        /// </summary>
        public string data_type { get; set; }

        /// <summary>
        /// 供应商账号
        /// </summary>
        public string user_name { get; set; }

        /// <summary>
        /// 请求对象的 JSON
        /// </summary>
        public string data { get; set; }

        public void SetData(object data, string type)
        {
            this.data_type = string.IsNullOrEmpty(type) ? data.GetType().Name : type;
            this.data = JsonConvert.SerializeObject(data);
        }
    }
}
