/*
 * Registration dialog that creates a new shop. It checks the form fields in a fixed order and
 * stops at the first failure, showing a warning and focusing that field. It then asks the print
 * service whether the company name, user name or mobile number is already taken. Finally it adds a
 * ComCompany and, using the id returned for it, a SysUser administrator tied to that company.
 * DialogResult becomes true only when both records were added, and both additions go through one
 * BllTemplate pointed at SysConfig.instance.url_print.
 */
using TalriVo.Models;
using TalriVo.Models.Print;
using System;
using System.Collections.Generic;
using System.Windows;
using alvivik.erp.bll;
using alvivik.erp.printer_sysazo;
using TalriVo.Util;
namespace alvivik.erp.printer_sysazo.Page
{
    /// <summary>
    /// RegisterWin.xaml 的交互逻辑
    /// </summary>
    public partial class RegisterWin : Window
    {
        public RegisterWin()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Each required-field check compares with an exactly empty string, so text made only
            // of spaces passes.
            if (tbMobile.Text == "")
            {
                MessageBox.Show("请输入手机号！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbMobile.Focus();
                return;
            }
            if (tbUserName.Text == "")
            {
                MessageBox.Show("请输入用户名！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbUserName.Focus();
                return;
            }
            if (tbPassword.Password == "")
            {
                MessageBox.Show("请输入密码！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbPassword.Focus();
                return;
            }
            // Length counts characters: a five-character password such as 12345 is refused, while
            // six characters are accepted.
            if (tbPassword.Password.Length < 6)
            {
                MessageBox.Show("密码长度最少是6位！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbPassword.Focus();
                return;
            }
            // Runs after the length check, so the confirmation is compared only against a password
            // already known to be long enough.
            if (tbPassword2.Password != tbPassword.Password)
            {
                MessageBox.Show("两次输入密码不一致！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbPassword2.Focus();
                return;
            }
            if (tbCompany.Text == "")
            {
                MessageBox.Show("请输入公司名称！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbCompany.Focus();
                return;
            }
            BllTemplate bllTemplate = new BllTemplate(SysConfig.instance.url_print);
            // Each Exists call passes a single SelectWhere holding a field name and a value. The
            // mobile-number check further down is made against ComCompany, not SysUser.
            bool fExist = bllTemplate.Exists<ComCompany>(new List<SelectWhere>() { new SelectWhere() { Field = "ComName", Value = tbCompany.Text } });
            if (fExist == true)
            {
                MessageBox.Show("公司名称已存在！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbCompany.Focus();
                return;
            }
            fExist = bllTemplate.Exists<SysUser>(new List<SelectWhere>() { new SelectWhere() { Field = "UserName", Value = tbUserName.Text } });
            if (fExist == true)
            {
                MessageBox.Show("用户名已存在！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbUserName.Focus();
                return;
            }
            fExist = bllTemplate.Exists<ComCompany>(new List<SelectWhere>() { new SelectWhere() { Field = "Mobile", Value = tbMobile.Text } });
            if (fExist == true)
            {
                MessageBox.Show("手机号已存在！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbMobile.Focus();
                return;
            }
            ComCompany comCompany = new ComCompany
            {
                ComName = tbCompany.Text,
                Mobile = tbMobile.Text,
                Level = 1,                      //默认免费版(作废)
                AddTime = DateTime.Now,
                ExpireTime = DateTime.Now.AddYears(1)
            };
            // Add's return value is taken as the new company id; zero or below means the insert
            // failed, and no user is created.
            comCompany.ComId = bllTemplate.Add<ComCompany>(comCompany);
            if (comCompany.ComId <= 0)
            {
                MessageBox.Show("注册失败！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbCompany.Focus();
            }
            else
            {
                SysUser sysUser = new SysUser()
                {
                    ComId = comCompany.ComId,
                    ComName = comCompany.ComName,
                    UserName = tbUserName.Text,          //登录账号
                    Moblie = tbMobile.Text,
                    RealName = "店铺管理员",
                    RoleId = 2,                         //默认店铺管理员角色
                    RoleName = "店铺管理员",
                    Password = DESEncrypt.Encrypt(tbPassword.Password),
                    AddTime = DateTime.Now
                };
                // The user's id likewise comes back from Add, and only a positive id counts as
                // success.
                sysUser.UserId = bllTemplate.Add<SysUser>(sysUser);
                if (sysUser.UserId <= 0)
                {
                    MessageBox.Show("注册失败！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Warning);
                    tbCompany.Focus();
                }
                else
                {
                    MessageBox.Show("注册成功！", "店铺注册", MessageBoxButton.OK, MessageBoxImage.Information);
                    this.DialogResult = true;
                }
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
