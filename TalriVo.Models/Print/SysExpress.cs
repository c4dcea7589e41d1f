/*
 * Maps a row of sys_express, a courier entry keyed by a text ExpressId that is also marked as an
 * identity column, with a name, a code and a platform-specific courier id.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	///<summary>
	///快递
	///</summary>
	[SugarTable("sys_express")]
    public class SysExpress
	{
		public SysExpress()
		{

		}
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "express_id")]
        public string ExpressId { get; set; }

        [SugarColumn(ColumnName = "express_name")]
        public string ExpressName { get; set; }

        [SugarColumn(ColumnName = "express_code")]
        public string ExpressCode { get; set; }

        /// <summary>
        /// 拼多多平台快递编号
        /// </summary>
        [SugarColumn(ColumnName = "pdd_id")]
        public string PddId { get; set; }
    }
}
