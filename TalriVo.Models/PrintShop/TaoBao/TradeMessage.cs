namespace TalriVo.Models.PrintShop.TaoBao
{
	/// <summary>
	/// 订单消息实体
	/// </summary>
	public class TradeMessage
	{
		/// <summary>
		/// 应用Key,1003解析到的appKey不可用时使用，也用于调用淘宝open接口时作为请求参数
		/// </summary>
		public string appkey { get; set; }

		/// <summary>
		/// 交易ID
		/// </summary>
		public string tid { get; set; }

		/// <summary>
		/// 卖家昵称
		/// </summary>
		public string sellerNick { get; set; }

	}
}
