using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///订单作业文件
	///</summary>
	[SugarTable("order_file")]
    public class OrderFile
	{
		/// <summary>
		/// One job file of an order; the database assigns OrderFileId on insert. Sort starts at 0
		/// for the first file. Status uses the same codes as Orders.OrderStatus, from 0 for waiting
		/// for review up to 8 for cancelled. PtyId stays null until a service is chosen.
		/// </summary>
		public OrderFile()
		{

		}
       /// <summary>
       /// 文件编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "order_file_id")]
        public int OrderFileId { get; set; }

        /// <summary>
        /// 文件顺序号，目前固定从0开始
        /// </summary>
        [SugarColumn(ColumnName = "sort")]
        public int Sort { get; set; }

        /// <summary>
        /// 关联订单编号（快印云）
        /// </summary>
        [SugarColumn(ColumnName = "order_id")]
        public int OrderId { get; set; }

        /// <summary>
        /// 商品编号
        /// </summary>
        [SugarColumn(ColumnName = "pdt_id")]
        public int PdtId { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        [SugarColumn(ColumnName = "pdt_name")]
        public string PdtName { get; set; }

        /// <summary>
        /// 状态：0-等待审核 1-已审核 2-审核不通过 3-打印完成 4-已制作完成 5-已发货 6-追发货物 7-顾客收货 8-订单取消，
        /// </summary>
        [SugarColumn(ColumnName = "status")]
        public int Status { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [SugarColumn(ColumnName = "path")]
        public string Path { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        [SugarColumn(ColumnName = "file_name")]
        public string FileName { get; set; }

        /// <summary>
        /// 报价单，如果用户通过Web方式打印该内容为打印机返回H5访问的URL，允许被查看和打印
        /// </summary>
        [SugarColumn(ColumnName = "price_sheet")]
        public string PriceSheet { get; set; }

        /// <summary>
        /// 服务编号
        /// </summary>
        [SugarColumn(ColumnName = "pty_id")]
        public int? PtyId { get; set; }

        /// <summary>
        /// 服务名称
        /// </summary>
        [SugarColumn(ColumnName = "pty_name")]
        public string PtyName { get; set; }
    }
}
