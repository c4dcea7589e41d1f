using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 商家商品
	/// </summary>
	[SugarTable("com_products")]
	public class ComProducts
	{
		/// <summary>
		/// Merchant product row; the primary key is marked as an identity column, so the database
		/// assigns ComPdtId on insert. The ids here are text while related tables use int, so joins
		/// need a conversion. PriceMode is 1 to 4 as listed on the field.
		/// </summary>
		public ComProducts()
		{

		}
		/// <summary>
		/// 编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "com_pdt_id")]
		public string ComPdtId { get; set; }

		/// <summary>
		/// 商家编号
		/// </summary>
		[SugarColumn(ColumnName = "com_id")]
		public string ComId { get; set; }

		/// <summary>
		/// 商品编号
		/// </summary>
		[SugarColumn(ColumnName = "ptd_id")]
		public string PtdId { get; set; }

		/// <summary>
		/// 商品名称
		/// </summary>
		[SugarColumn(ColumnName = "ptd_name")]
		public string PtdName { get; set; }

		/// <summary>
		/// 报价方式：1-按块定价 2-查表定价 3-按页定价 4-按色定价
		/// </summary>
		[SugarColumn(ColumnName = "price_mode")]
		public int? PriceMode { get; set; }

		/// <summary>
		/// 默认供应商
		/// </summary>
		[SugarColumn(ColumnName = "def_pty_id")]
		public string DefPtyId { get; set; }

		/// <summary>
		/// 供应商名称
		/// </summary>
		[SugarColumn(ColumnName = "def_pty_name")]
		public string DefPtyName { get; set; }
	}
}
