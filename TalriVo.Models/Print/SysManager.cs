using System;
using SqlSugar;

namespace TalriVo.Models.Print
{
	///<summary>
	///系统管理员帐户
	///</summary>
	[SugarTable("sys_manager")]
    public class SysManager
	{
		/// <summary>
		/// Administrator account; the database assigns Id on insert. RoleName is stored next to
		/// RoleId, so renaming a role does not change it here. The column name "moblie" must stay
		/// spelled as the table has it. IsLock is 0 for unlocked and 1 for locked.
		/// </summary>
		public SysManager()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "id")]
        public int Id { get; set; }

        /// <summary>
        /// 登录帐户
        /// </summary>
        [SugarColumn(ColumnName = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 登录密码
        /// </summary>
        [SugarColumn(ColumnName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// 用户角色ID
        /// </summary>
        [SugarColumn(ColumnName = "role_id")]
        public int? RoleId { get; set; }

        /// <summary>
        /// 角色名称
        /// </summary>
        [SugarColumn(ColumnName = "role_name")]
        public string RoleName { get; set; }

        /// <summary>
        /// 真实姓名
        /// </summary>
        [SugarColumn(ColumnName = "real_name")]
        public string RealName { get; set; }

        /// <summary>
        /// 手机
        /// </summary>
        [SugarColumn(ColumnName = "moblie")]
        public string Moblie { get; set; }

        /// <summary>
        /// QQ
        /// </summary>
        [SugarColumn(ColumnName = "qq")]
        public string Qq { get; set; }

        /// <summary>
        /// 是否锁定：0->未锁定 1->已锁定
        /// </summary>
        [SugarColumn(ColumnName = "is_lock")]
        public int? IsLock { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        [SugarColumn(ColumnName = "add_time")]
        public DateTime? AddTime { get; set; }
    }
}
