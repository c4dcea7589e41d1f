/*
 * Orders in platform answers: order_list wraps the orders of a response_data, and FileManager
 * copies the price, order and payment fields of an order_info into its Orders.
 */
using System.Collections.Generic;

namespace alvivik.erp.models.printer.Response
{
    /// <summary>
    /// 订单列表
    /// </summary>
    public class order_list
    {
        /// <summary>
        /// Starts as an empty list, so a newly created order_list has no null orders.
        /// </summary>
        public List<order_info> orders { get; set; } = new List<order_info>();
    }

    /// <summary>
    /// 订单
    /// </summary>
    public class order_info
    {
        /// <summary>
        /// The key used to match orders in UpdatePayment and sent in payment and order_sync.
        /// </summary>
        public int order_id { get; set; }
        public string order_no { get; set; }
        /// <summary>
        /// 拼图文件名
        /// </summary>
        public string url { get; set; }
        public decimal price { get; set; }
        public decimal weight { get; set; }
        public decimal express_fee { get; set; }
        public decimal order_amount { get; set; }
        public int payment_id { get; set; }
        /// <summary>
        /// 付款状态：2-已付款
        /// </summary>
        public int payment_status { get; set; }
    }
}
