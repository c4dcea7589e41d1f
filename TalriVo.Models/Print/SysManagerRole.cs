/*
 * Maps a row of sys_manager_role, an admin role with an identity key, a name and a nullable
 * RoleType whose only documented values are 0 and 1. SqlSugar reads and writes it by column name.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	///<summary>
	///系统管理员角色表
	///</summary>
	[SugarTable("sys_manager_role")]
    public class SysManagerRole
	{
		public SysManagerRole()
		{

		}
       /// <summary>
       /// 自增id
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        [SugarColumn(ColumnName = "role_name")]
        public string RoleName { get; set; }

        /// <summary>
        /// 0，1.
        /// </summary>
        [SugarColumn(ColumnName = "role_type")]
        public int? RoleType { get; set; }
    }
}
