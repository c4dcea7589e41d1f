using System;
using System.Runtime.Serialization;

namespace TalriVo.Models.PrintShop.TaoBao
{
	/// <summary>
	/// 邮箱获取token
	/// </summary>
	[DataContract()]
	public class YouYunTokenData
	{
		/// <summary>
		/// token
		/// </summary>
		[DataMember()]
		public string access_token { get; set; }

		/// <summary>
		/// 实时过期时间
		/// </summary>
		[DataMember()]
		public DateTime expire_at { get; set; }

		/// <summary>
		/// token 有效期限
		/// </summary>
		[DataMember()]
		public DateTime deadline { get; set; }

		/// <summary>
		/// 店铺昵称
		/// </summary>
		[DataMember()]
		public string taobao_user_nick { get; set; }

		/// <summary>
		/// 淘宝id
		/// </summary>
		[DataMember()]
		public long taobao_user_id { get; set; }
	}
}
