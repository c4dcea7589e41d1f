/*
 * Maps a row of dt_activity_discount_product, linking a discount to a product.
 */
using SqlSugar;

namespace TalriVo.Models.Sysazo
{
	///<summary>
	///优惠商品
	///</summary>
	[SugarTable("dt_activity_discount_product")]
    public class DtActivityDiscountProduct
	{
		public DtActivityDiscountProduct()
		{

		}
       /// <summary>
       /// DiscountId and ProductId together form the composite primary key, and neither is an
       /// identity, so the caller sets both.
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, ColumnName = "discount_id")]
        public int DiscountId { get; set; }

        [SugarColumn(IsPrimaryKey = true, ColumnName = "product_id")]
        public int ProductId { get; set; }
    }
}
