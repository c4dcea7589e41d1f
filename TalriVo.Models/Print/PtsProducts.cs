using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 服务商品
	/// </summary>
	[SugarTable("pts_products")]
	public class PtsProducts
	{
		/// <summary>
		/// Service product row; the primary key is marked as an identity column. PdtId is text,
		/// while PtsSupply.PdtId is an int.
		/// </summary>
		public PtsProducts()
		{

		}
		/// <summary>
		/// 商品编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "pdt_id")]
		public string PdtId { get; set; }

		/// <summary>
		/// 商品编码
		/// </summary>
		[SugarColumn(ColumnName = "pdt_code")]
		public string PdtCode { get; set; }

		/// <summary>
		/// 商品名称
		/// </summary>
		[SugarColumn(ColumnName = "pdt_name")]
		public string PdtName { get; set; }

		/// <summary>
		/// 文件模板地址
		/// </summary>
		[SugarColumn(ColumnName = "url")]
		public string Url { get; set; }
	}
}
