/*
 * Maps a row of order_express, one shipment record for an order. It links an order by OrderId and
 * a file by FileId, and stores the tracking number, the courier code and name, and the send time.
 * SendTime is a non-nullable DateTime, so an unset value defaults to DateTime.MinValue.
 */
using System;
using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///订单快递
	///</summary>
	[SugarTable("order_express")]
    public class OrderExpress
	{
		/// <summary>
		/// Empty public constructor; the row's values are set through the property setters.
		/// </summary>
		public OrderExpress()
		{

		}
       /// <summary>
       /// 快递编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "order_express_id")]
        public int OrderExpressId { get; set; }

        /// <summary>
        /// 快印云订单编号
        /// </summary>
        [SugarColumn(ColumnName = "order_id")]
        public int OrderId { get; set; }

        /// <summary>
        /// 文件ID，合单打印时通过该参数
        /// </summary>
        [SugarColumn(ColumnName = "file_id")]
        public int FileId { get; set; }

        /// <summary>
        /// 快递单号
        /// </summary>
        [SugarColumn(ColumnName = "express_no")]
        public string ExpressNo { get; set; }

        /// <summary>
        /// 快递公司编码
        /// </summary>
        [SugarColumn(ColumnName = "express_id")]
        public string ExpressId { get; set; }

        /// <summary>
        /// 快递公司名称
        /// </summary>
        [SugarColumn(ColumnName = "express_name")]
        public string ExpressName { get; set; }

        /// <summary>
        /// 发货时间
        /// </summary>
        [SugarColumn(ColumnName = "send_time")]
        public DateTime SendTime { get; set; }
    }
}
