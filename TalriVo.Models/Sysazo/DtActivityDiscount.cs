/*
 * Maps a row of dt_activity_discount, a discount campaign with a name, an integer Scale and an
 * optional time window. StartTime and EndTime are both nullable, so a campaign may have an open
 * start or end. The class does no checks on Scale or on the order of the two times.
 */
using System;
using SqlSugar;

namespace TalriVo.Models.Sysazo
{
	///<summary>
	///折扣活动
	///</summary>
	[SugarTable("dt_activity_discount")]
    public class DtActivityDiscount
	{
		public DtActivityDiscount()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 活动名称
        /// </summary>
        [SugarColumn(ColumnName = "name")]
        public string Name { get; set; }

        /// <summary>
        /// 折扣比例
        /// </summary>
        [SugarColumn(ColumnName = "scale")]
        public int? Scale { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        [SugarColumn(ColumnName = "start_time")]
        public DateTime? StartTime { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        [SugarColumn(ColumnName = "end_time")]
        public DateTime? EndTime { get; set; }
    }
}
