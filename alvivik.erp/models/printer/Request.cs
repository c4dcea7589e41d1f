/*
 * Request bodies for the platform, with snake_case properties that match the JSON fields.
 * request_data.SetData uses the class name as data_type by default, so renaming a class changes
 * the request type.
 */
using System.Collections.Generic;

namespace alvivik.erp.models.printer.Request
{
    /// <summary>
    /// 供应商账号登录
    /// </summary>
    public class user_login
    {
        public string user_name { get; set; }
        public string password { get; set; }
    }

    /// <summary>
    /// 订单付款
    /// </summary>
    public class payment
    {
        /// <summary>
        /// 是否自动付款
        /// </summary>
        public bool is_auto { get; set; }
        /// <summary>
        /// Platform order ids (order_info.order_id), filled from Orders.PrinterOrderId.
        /// </summary>
        public List<int> orders { get; set; }
    }

    /// <summary>
    /// 同步订单状态
    /// </summary>
    public class order_sync
    {
        public List<int> orders { get; set; }
    }

    /// <summary>
    /// 报价
    /// </summary>
    public class order_price
    {
        public string file_name { get; set; }
        /// <summary>
        /// Size in bytes, from FileInfo.Length.
        /// </summary>
        public long file_size { get; set; }
    }

    /// <summary>
    /// 下单
    /// </summary>
    public class order_add
    {
        public string file_name { get; set; }
        public string upload_path { get; set; }
        public int express_id { get; set; }
    }
}
