/*
 * Maps a row of sys_access, one permission entry in a tree where ParentId points at another
 * AccessId and SortId gives an optional order among siblings. Each row carries a route in LinkUrl
 * and an action type string; the class is plain data for SqlSugar.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	///<summary>
	///权限
	///</summary>
	[SugarTable("sys_access")]
    public class SysAccess
	{
		public SysAccess()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "access_id")]
        public int AccessId { get; set; }

        /// <summary>
        /// 上一级权限
        /// </summary>
        [SugarColumn(ColumnName = "parent_id")]
        public int ParentId { get; set; }

        /// <summary>
        /// 权限名称
        /// </summary>
        [SugarColumn(ColumnName = "access_name")]
        public string AccessName { get; set; }

        /// <summary>
        /// Title is a separate column from AccessName, and both are stored as given.
        /// </summary>
        [SugarColumn(ColumnName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// 权限路由地址，如果带点可以理解成文件名（按钮按权限进行控制显示）
        /// </summary>
        [SugarColumn(ColumnName = "link_url")]
        public string LinkUrl { get; set; }

        /// <summary>
        /// SortId is nullable, so any ordering code must allow rows that have no sort value.
        /// </summary>
        [SugarColumn(ColumnName = "sort_id")]
        public int? SortId { get; set; }

        [SugarColumn(ColumnName = "remark")]
        public string Remark { get; set; }

        /// <summary>
        /// 操作类型：列表操作，只要前面有值就表示有权限
        /// </summary>
        [SugarColumn(ColumnName = "action_type")]
        public string ActionType { get; set; }

        [SugarColumn(ColumnName = "icon")]
        public string Icon { get; set; }
    }
}
