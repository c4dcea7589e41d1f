using System;
using SqlSugar;

namespace TalriVo.Models.Shop
{
	///<summary>
	///客户
	///</summary>
	[SugarTable("clients")]
    public class Clients
	{
		/// <summary>
		/// Maps one customer row to the clients table. ClientId is an identity column, so the
		/// database assigns it on insert and any value set before the insert is ignored. ComId
		/// links the customer to a merchant. Source codes are 11 and 21; any other value is not
		/// described. UserId stays null until a system account is bought for the customer.
		/// </summary>
		public Clients()
		{

		}
       /// <summary>
       /// 客户编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "client_id")]
        public int ClientId { get; set; }

        /// <summary>
        /// 快印云打印平台商家编号
        /// </summary>
        [SugarColumn(ColumnName = "com_id")]
        public int ComId { get; set; }

        /// <summary>
        /// 客户昵称
        /// </summary>
        [SugarColumn(ColumnName = "client_name")]
        public string ClientName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        [SugarColumn(ColumnName = "real_name")]
        public string RealName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [SugarColumn(ColumnName = "mobile")]
        public string Mobile { get; set; }

        /// <summary>
        /// 公司
        /// </summary>
        [SugarColumn(ColumnName = "company")]
        public string Company { get; set; }

        /// <summary>
        /// 省份
        /// </summary>
        [SugarColumn(ColumnName = "province")]
        public string Province { get; set; }

        /// <summary>
        /// 城市
        /// </summary>
        [SugarColumn(ColumnName = "city")]
        public string City { get; set; }

        /// <summary>
        /// 区县
        /// </summary>
        [SugarColumn(ColumnName = "county")]
        public string County { get; set; }

        /// <summary>
        /// 详细地址
        /// </summary>
        [SugarColumn(ColumnName = "address")]
        public string Address { get; set; }

        /// <summary>
        /// 来源，目前11-拼多多 21-淘宝 
        /// </summary>
        [SugarColumn(ColumnName = "source")]
        public int Source { get; set; }

        /// <summary>
        /// 系统账户，需在快印云工作台上购买，用于子账户登录
        /// </summary>
        [SugarColumn(ColumnName = "user_id")]
        public int? UserId { get; set; }

        /// <summary>
        /// 系统账户名称
        /// </summary>
        [SugarColumn(ColumnName = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 建档时间
        /// </summary>
        [SugarColumn(ColumnName = "add_time")]
        public DateTime AddTime { get; set; }
    }
}
