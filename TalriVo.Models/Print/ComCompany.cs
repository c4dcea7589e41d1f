using System;
using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 商家档案
	/// </summary>
	[SugarTable("com_company")]
	public class ComCompany
	{
		/// <summary>
		/// Merchant record; the database assigns ComId on insert. Level is 1 for the community
		/// edition and 2 for the professional edition. ExpireTime is when the merchant's
		/// authorization ends; null means no expiry time has been recorded.
		/// </summary>
		public ComCompany()
		{

		}
		/// <summary>
		/// 商家编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "com_id")]
		public int ComId { get; set; }

		/// <summary>
		/// 商家名称
		/// </summary>
		[SugarColumn(ColumnName = "com_name")]
		public string ComName { get; set; }

		/// <summary>
		/// 手机
		/// </summary>
		[SugarColumn(ColumnName = "mobile")]
		public string Mobile { get; set; }

		/// <summary>
		/// 级别:1-社区版,2-专业版
		/// </summary>
		[SugarColumn(ColumnName = "level")]
		public int? Level { get; set; }

		/// <summary>
		/// 录入时间
		/// </summary>
		[SugarColumn(ColumnName = "add_time")]
		public DateTime? AddTime { get; set; }

		/// <summary>
		/// 授权到期时间
		/// </summary>
		[SugarColumn(ColumnName = "expire_time")]
		public DateTime? ExpireTime { get; set; }
	}
}
