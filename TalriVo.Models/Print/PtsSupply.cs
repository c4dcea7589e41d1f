using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 供应商品
	/// </summary>
	[SugarTable("pts_supply")]
	public class PtsSupply
	{
		/// <summary>
		/// Links a service to a product it supplies; the database assigns PtyPdtId on insert.
		/// </summary>
		public PtsSupply()
		{

		}
		/// <summary>
		/// 编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "pty_pdt_id")]
		public int PtyPdtId { get; set; }

		/// <summary>
		/// 服务编号
		/// </summary>
		[SugarColumn(ColumnName = "pty_id")]
		public int PtyId { get; set; }

		/// <summary>
		/// 商品编号
		/// </summary>
		[SugarColumn(ColumnName = "pdt_id")]
		public int PdtId { get; set; }
	}
}
