using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// Merchant user role; its key is text, given by the caller.
	/// </summary>
	[SugarTable("sys_user_role")]
    public class SysUserRole
	{
		public SysUserRole()
		{

		}
       /// <summary>
       /// Role key.
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, ColumnName = "role_id")]
        public string RoleId { get; set; }

        /// <summary>
        /// Role name.
        /// </summary>
        [SugarColumn(ColumnName = "role_name")]
        public string RoleName { get; set; }

        /// <summary>
        /// Role type code.
        /// </summary>
        [SugarColumn(ColumnName = "role_type")]
        public int? RoleType { get; set; }
    }
}
