/*
 * Maps a row of sys_manager_role_value, which ties a role, given by RoleId, to a navigation entry
 * named by NavName, together with an action type.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	[SugarTable("sys_manager_role_value")]
    public class SysManagerRoleValue
	{
		public SysManagerRoleValue()
		{

		}
       /// <summary>
       /// 自增id
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 角色组ID
        /// </summary>
        [SugarColumn(ColumnName = "role_id")]
        public int? RoleId { get; set; }

        /// <summary>
        /// 导航名称
        /// </summary>
        [SugarColumn(ColumnName = "nav_name")]
        public string NavName { get; set; }

        /// <summary>
        /// ActionType is free text, and its format is set by the code that fills and reads it.
        /// </summary>
        [SugarColumn(ColumnName = "action_type")]
        public string ActionType { get; set; }
    }
}
