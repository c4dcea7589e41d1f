using System;
using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///订单快调来源
	///</summary>
	[SugarTable("order_src")]
    public class OrderSrc
	{
		/// <summary>
		/// Records each order pulled in from a third-party shop; the database assigns OrderSrcId on
		/// insert. OrderId may stay null for a source row with no linked order. TpShopId holds the
		/// shop number written by the buyer at checkout, so it is stored as text.
		/// </summary>
		public OrderSrc()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "order_src_id")]
        public int OrderSrcId { get; set; }

        /// <summary>
        /// 调单单号
        /// </summary>
        [SugarColumn(ColumnName = "os_no")]
        public string OsNo { get; set; }

        /// <summary>
        /// 公司编号
        /// </summary>
        [SugarColumn(ColumnName = "com_id")]
        public int? ComId { get; set; }

        /// <summary>
        /// 店铺编号
        /// </summary>
        [SugarColumn(ColumnName = "shop_id")]
        public int? ShopId { get; set; }

        /// <summary>
        /// 快印云订单编号
        /// </summary>
        [SugarColumn(ColumnName = "order_id")]
        public int? OrderId { get; set; }

        /// <summary>
        /// 第三方平台的店铺编号，用户下单时写入的编号
        /// </summary>
        [SugarColumn(ColumnName = "tp_shop_id")]
        public string TpShopId { get; set; }

        /// <summary>
        /// 调单时间
        /// </summary>
        [SugarColumn(ColumnName = "add_time")]
        public DateTime? AddTime { get; set; }
    }
}
