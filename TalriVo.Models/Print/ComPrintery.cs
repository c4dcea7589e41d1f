using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 商家服务
	/// </summary>
	[SugarTable("com_printery")]
	public class ComPrintery
	{
		/// <summary>
		/// Links a merchant to a print service, with the login that merchant uses for that service.
		/// The database assigns ComPtyId on insert. Enable is nullable, so a row may be neither
		/// enabled nor disabled.
		/// </summary>
		public ComPrintery()
		{

		}
		/// <summary>
		/// 编号
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "com_pty_id")]
		public int ComPtyId { get; set; }

		/// <summary>
		/// 商家编号
		/// </summary>
		[SugarColumn(ColumnName = "com_id")]
		public int ComId { get; set; }

		/// <summary>
		/// 服务编号
		/// </summary>
		[SugarColumn(ColumnName = "pty_id")]
		public int PtyId { get; set; }

		/// <summary>
		/// 服务名称
		/// </summary>
		[SugarColumn(ColumnName = "pty_name")]
		public string PtyName { get; set; }

		/// <summary>
		/// 是否启用
		/// </summary>
		[SugarColumn(ColumnName = "enable")]
		public bool? Enable { get; set; }

		/// <summary>
		/// 账号
		/// </summary>
		[SugarColumn(ColumnName = "user_name")]
		public string UserName { get; set; }

		/// <summary>
		/// 密码
		/// </summary>
		[SugarColumn(ColumnName = "password")]
		public string Password { get; set; }
	}
}
