using System;
using SqlSugar;

namespace TalriVo.Models.Print
{
	/// <summary>
	/// Merchant user account, scoped to ComId. The database assigns UserId on insert. RoleName and
	/// ComName are stored copies, so renaming a role or merchant does not change them here. Sex
	/// holds "0" or "1" as text. IsLock is 0 for unlocked and 1 for locked. The column name
	/// "moblie" must match the table.
	/// </summary>
	[SugarTable("sys_user")]
    public class SysUser
	{
		public SysUser()
		{

		}
       /// <summary>
       /// 编号
       /// </summary>
       [SugarColumn(IsPrimaryKey = true, IsIdentity = true, ColumnName = "user_id")]
        public int UserId { get; set; }

        /// <summary>
        /// 商家编号
        /// </summary>
        [SugarColumn(ColumnName = "com_id")]
        public int ComId { get; set; }

        /// <summary>
        /// 商家名称
        /// </summary>
        [SugarColumn(ColumnName = "com_name")]
        public string ComName { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [SugarColumn(ColumnName = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        [SugarColumn(ColumnName = "password")]
        public string Password { get; set; }

        /// <summary>
        /// 角色ID
        /// </summary>
        [SugarColumn(ColumnName = "role_id")]
        public int RoleId { get; set; }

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
        /// 性别(0,1)
        /// </summary>
        [SugarColumn(ColumnName = "sex")]
        public string Sex { get; set; }

        /// <summary>
        /// 头像(大图)
        /// </summary>
        [SugarColumn(ColumnName = "avatar")]
        public string Avatar { get; set; }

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
