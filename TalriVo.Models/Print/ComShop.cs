/*
 * Maps one row of the com_shop table through SqlSugar attributes, linking a shop to a merchant by
 * ComId and holding its name, type, code, token and expiry. The class has no logic; the ORM fills
 * and saves it by column name.
 */
using System;
using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// 商家店铺
	/// </summary>
	[SugarTable("com_shop")]
	public class ComShop
	{
		public ComShop()
		{

		}
		/// <summary>
		/// ShopId is a database identity key, so its value comes from the database on insert, not
		/// from the caller.
		/// </summary>
		[SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "shop_id")]
		public int ShopId { get; set; }

		[SugarColumn(ColumnName = "com_id")]
		public int ComId { get; set; }

		/// <summary>
		/// 商家账户名
		/// </summary>
		[SugarColumn(ColumnName = "com_name")]
		public string ComName { get; set; }

		/// <summary>
		/// 店铺名称
		/// </summary>
		[SugarColumn(ColumnName = "shop_name")]
		public string ShopName { get; set; }

		/// <summary>
		/// 店铺类型：1-微信订单
		/// </summary>
		[SugarColumn(ColumnName = "type")]
		public int? Type { get; set; }

		/// <summary>
		/// 校验码：type=1时存放商户号
		/// </summary>
		[SugarColumn(ColumnName = "code")]
		public string Code { get; set; }

		/// <summary>
		/// Token and Expire are stored side by side; this class does not compare them or check the
		/// expiry.
		/// </summary>
		[SugarColumn(ColumnName = "token")]
		public string Token { get; set; }

		[SugarColumn(ColumnName = "expire")]
		public DateTime? Expire { get; set; }

		/// <summary>
		/// AddTime is nullable, so a row may have no recorded add time.
		/// </summary>
		[SugarColumn(ColumnName = "add_time")]
		public DateTime? AddTime { get; set; }

		/// <summary>
		/// 拼多多店铺编号
		/// </summary>
		[SugarColumn(ColumnName = "pdd_shop_id")]
		public string PddShopId { get; set; }

		/// <summary>
		/// 拼多多店铺名称
		/// </summary>
		[SugarColumn(ColumnName = "pdd_shop_name")]
		public string PddShopName { get; set; }
	}
}
