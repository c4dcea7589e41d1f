/*
 * Maps a row of sys_user_role_access, a join row granting one permission (AccessId) to one role
 * (RoleId). It has its own identity key rather than a key on the pair.
 */
using SqlSugar;

namespace TalriVo.Models.Print
{
	[SugarTable("sys_user_role_access")]
    public class SysUserRoleAccess
	{
		public SysUserRoleAccess()
		{

		}
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "role_access_id")]
        public int RoleAccessId { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        [SugarColumn(ColumnName = "role_id")]
        public int RoleId { get; set; }

        /// <summary>
        /// 权限编号
        /// </summary>
        [SugarColumn(ColumnName = "access_id")]
        public int AccessId { get; set; }
    }
}
