using System;
using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///订单
	///</summary>
	[SugarTable("orders")]
    public class Orders
	{
		/// <summary>
		/// One order row; the database assigns Id on insert. OrderStatus codes run from 0, waiting
		/// for review, to 8, cancelled. ShopType is 1, 2 or 3 as listed on the field. Most printer
		/// fields are nullable because they are filled only as the quote, upload and payment steps
		/// happen. PrinterParamPrice holds seven fees joined by '#', and stays empty until the
		/// quote has arrived. PrinterParamFile holds a file number, a price and a process joined by
		/// '#'. PrinterPaymentStatus uses 0 for waiting, 1 for paid and 2 for failed.
		/// PrinterPaymentTime and PrinterOrderTime are not nullable, so a new row needs values in
		/// both.
		/// </summary>
		public Orders()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 商家ID
        /// </summary>
        [SugarColumn(ColumnName = "company_id")]
        public int CompanyId { get; set; }

        /// <summary>
        /// 商城订单单号
        /// </summary>
        [SugarColumn(ColumnName = "order_no")]
        public string OrderNo { get; set; }

        /// <summary>
        /// 文件路径
        /// </summary>
        [SugarColumn(ColumnName = "file_path")]
        public string FilePath { get; set; }

        /// <summary>
        /// 文件名
        /// </summary>
        [SugarColumn(ColumnName = "file_name")]
        public string FileName { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        [SugarColumn(ColumnName = "add_time")]
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 收件人
        /// </summary>
        [SugarColumn(ColumnName = "accept_name")]
        public string AcceptName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [SugarColumn(ColumnName = "accept_mobile")]
        public string AcceptMobile { get; set; }

        /// <summary>
        /// 地区：省
        /// </summary>
        [SugarColumn(ColumnName = "accept_province")]
        public string AcceptProvince { get; set; }

        /// <summary>
        /// 地区：市
        /// </summary>
        [SugarColumn(ColumnName = "accept_city")]
        public string AcceptCity { get; set; }

        /// <summary>
        /// 地区：区
        /// </summary>
        [SugarColumn(ColumnName = "accept_area")]
        public string AcceptArea { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [SugarColumn(ColumnName = "accept_address")]
        public string AcceptAddress { get; set; }

        /// <summary>
        /// 商铺ID
        /// </summary>
        [SugarColumn(ColumnName = "shop_id")]
        public int? ShopId { get; set; }

        /// <summary>
        /// 商铺类型（1-旺旺、2-微信、3-拼多多）
        /// </summary>
        [SugarColumn(ColumnName = "shop_type")]
        public int? ShopType { get; set; }

        /// <summary>
        /// 商铺订单ID
        /// </summary>
        [SugarColumn(ColumnName = "shop_order_no")]
        public string ShopOrderNo { get; set; }

        /// <summary>
        /// 印刷厂
        /// </summary>
        [SugarColumn(ColumnName = "printer_id")]
        public int? PrinterId { get; set; }

        /// <summary>
        /// 订单状态；0-等待审核 1-已审核 2-审核不通过 3-打印完成 4-已制作完成 5-已发货 6-追发货物 7-顾客收货 8-订单取消,
        /// </summary>
        [SugarColumn(ColumnName = "order_status")]
        public int? OrderStatus { get; set; }

        /// <summary>
        /// 智能报价任务ID
        /// </summary>
        [SugarColumn(ColumnName = "printer_offer_id")]
        public int? PrinterOfferId { get; set; }

        /// <summary>
        /// 总金额
        /// </summary>
        [SugarColumn(ColumnName = "printer_price")]
        public decimal? PrinterPrice { get; set; }

        /// <summary>
        /// 总重量
        /// </summary>
        [SugarColumn(ColumnName = "printer_weight")]
        public decimal? PrinterWeight { get; set; }

        /// <summary>
        /// 总数量
        /// </summary>
        [SugarColumn(ColumnName = "printer_file_sum")]
        public int? PrinterFileSum { get; set; }

        /// <summary>
        /// 文件编号1#价格1#工艺
        /// </summary>
        [SugarColumn(ColumnName = "printer_param_file")]
        public string PrinterParamFile { get; set; }

        /// <summary>
        /// 打印费#输入费#包装费#封面费#胶装费#加固费#发货费-如果该字段为空表示报价还没到
        /// </summary>
        [SugarColumn(ColumnName = "printer_param_price")]
        public string PrinterParamPrice { get; set; }

        /// <summary>
        /// 发货时间
        /// </summary>
        [SugarColumn(ColumnName = "printer_delivery_time")]
        public string PrinterDeliveryTime { get; set; }

        /// <summary>
        /// 上传路径
        /// </summary>
        [SugarColumn(ColumnName = "printer_upload_path")]
        public string PrinterUploadPath { get; set; }

        /// <summary>
        /// 上传图片数量统计
        /// </summary>
        [SugarColumn(ColumnName = "printer_upload_size")]
        public int? PrinterUploadSize { get; set; }

        /// <summary>
        /// 上传时间
        /// </summary>
        [SugarColumn(ColumnName = "printer_upload_time")]
        public DateTime? PrinterUploadTime { get; set; }

        /// <summary>
        /// 拼图文件名
        /// </summary>
        [SugarColumn(ColumnName = "printer_order_url")]
        public string PrinterOrderUrl { get; set; }

        /// <summary>
        /// 打印机订单编号（ID-支付时获得、NO-等待制作）
        /// </summary>
        [SugarColumn(ColumnName = "printer_order_id")]
        public int? PrinterOrderId { get; set; }

        /// <summary>
        /// 打印机订单编号
        /// </summary>
        [SugarColumn(ColumnName = "printer_order_no")]
        public string PrinterOrderNo { get; set; }

        /// <summary>
        /// 物流费
        /// </summary>
        [SugarColumn(ColumnName = "printer_express_fee")]
        public decimal? PrinterExpressFee { get; set; }

        /// <summary>
        /// 支付订单ID
        /// </summary>
        [SugarColumn(ColumnName = "printer_payment_id")]
        public int? PrinterPaymentId { get; set; }

        /// <summary>
        /// 支付订单状态：0-等待支付 1-支付成功 2-支付失败
        /// </summary>
        [SugarColumn(ColumnName = "printer_payment_status")]
        public int? PrinterPaymentStatus { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        [SugarColumn(ColumnName = "printer_payment_time")]
        public DateTime PrinterPaymentTime { get; set; }

        /// <summary>
        /// 下单时间
        /// </summary>
        [SugarColumn(ColumnName = "printer_order_time")]
        public DateTime PrinterOrderTime { get; set; }

        /// <summary>
        /// 实付金额
        /// </summary>
        [SugarColumn(ColumnName = "printer_order_amount")]
        public decimal? PrinterOrderAmount { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        [SugarColumn(ColumnName = "printer_error")]
        public string PrinterError { get; set; }
    }
}
