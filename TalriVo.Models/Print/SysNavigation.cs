/*
 * Maps a row of sys_navigation, a node in a navigation tree with the same route, sort, remark and
 * action-type columns as sys_access. Here the key column is id and ParentId is nullable.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	///<summary>
	///导航
	///</summary>
	[SugarTable("sys_navigation")]
    public class SysNavigation
	{
		public SysNavigation()
		{

		}
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// Unlike SysAccess.ParentId, this column is nullable, so code that builds the tree must
        /// treat both a null value and a parent id as possible.
        /// </summary>
        [SugarColumn(ColumnName = "parent_id")]
        public int? ParentId { get; set; }

        /// <summary>
        /// 权限名称
        /// </summary>
        [SugarColumn(ColumnName = "name")]
        public string Name { get; set; }

        [SugarColumn(ColumnName = "title")]
        public string Title { get; set; }

        /// <summary>
        /// 权限路由地址，如果带点可以理解成文件名（按钮按权限进行控制显示）
        /// </summary>
        [SugarColumn(ColumnName = "link_url")]
        public string LinkUrl { get; set; }

        /// <summary>
        /// SortId is nullable here as well, so sorting must allow for rows without a value.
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
    }
}
