/*
 * Platform answer: status decides success, message is the failure text FileManager throws, and
 * order_list holds the resulting orders.
 */
using alvivik.erp.models.printer.Response;

namespace alvivik.erp.models
{
    /// <summary>
    /// 电商平台接口应答
    /// </summary>
    public class response_data
    {
        public EResponseStatus status { get; set; }

        public string message { get; set; }

        /// <summary>
        /// 上传路径、付款地址等
        /// </summary>
        public string value { get; set; }

        public order_list order_list { get; set; }
    }
}
