using System.Runtime.Serialization;

namespace TalriVo.Models.PrintShop.TaoBao
{
	/// <summary>
	/// 淘宝邮箱授权请求
	/// </summary>
	[DataContract()]
	public class YouYunData
	{
		/// <summary>
		/// 错误信息
		/// </summary>
		[DataMember()]
		public string error_msg { get; set; }

		/// <summary>
		/// 错误编号
		/// </summary>
		[DataMember()]
		public string error_code { get; set; }

		/// <summary>
		/// OK-成功
		/// ERROR-错误
		/// </summary>
		[DataMember()]
		public string state { get; set; }

		/// <summary>
		/// Token details returned with the state field; callers should read them only when state
		/// reports success.
		/// </summary>
		[DataMember()]
		public YouYunTokenData user { get; set; }
	}
}
