using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///订单商品
	///</summary>
	[SugarTable("order_product")]
    public class OrderProduct
	{
		/// <summary>
		/// One product line of an order; the database assigns OrderPdtId on insert. PdtId may be
		/// null. Price is the price of one unit, so a line with Quantity 3 and Price 2.50 comes to
		/// 7.50.
		/// </summary>
		public OrderProduct()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "order_pdt_id")]
        public int OrderPdtId { get; set; }

        /// <summary>
        /// 关联订单编号
        /// </summary>
        [SugarColumn(ColumnName = "order_id")]
        public int OrderId { get; set; }

        /// <summary>
        /// 关联商品编号
        /// </summary>
        [SugarColumn(ColumnName = "pdt_id")]
        public int? PdtId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [SugarColumn(ColumnName = "pdt_name")]
        public string PdtName { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        [SugarColumn(ColumnName = "quantity")]
        public int Quantity { get; set; }

        /// <summary>
        /// 商品单价
        /// </summary>
        [SugarColumn(ColumnName = "price")]
        public decimal Price { get; set; }
    }
}
