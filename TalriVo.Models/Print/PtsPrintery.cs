using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 服务站点
	/// </summary>
	[SugarTable("pts_printery")]
	public class PtsPrintery
	{
		/// <summary>
		/// Print service site; the database assigns PtyId on insert. Api is stored as text holding
		/// "1", "2" or "3" for the three interface types listed on the field. Enable is nullable.
		/// </summary>
		public PtsPrintery()
		{

		}
		/// <summary>
		/// 服务编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "pty_id")]
		public int PtyId { get; set; }

		/// <summary>
		/// 服务账户名
		/// </summary>
		[SugarColumn(ColumnName = "pty_name")]
		public string PtyName { get; set; }

		/// <summary>
		/// 手机
		/// </summary>
		[SugarColumn(ColumnName = "mobile")]
		public string Mobile { get; set; }

		/// <summary>
		/// 地址
		/// </summary>
		[SugarColumn(ColumnName = "url")]
		public string Url { get; set; }

		/// <summary>
		/// 接口类型：1-出书、2-快印、3-孔雀
		/// </summary>
		[SugarColumn(ColumnName = "api")]
		public string Api { get; set; }

		/// <summary>
		/// 是否启用
		/// </summary>
		[SugarColumn(ColumnName = "enable")]
		public bool? Enable { get; set; }
	}
}
