/*
 * Dialog that lets the current company authorize a printing supplier. On load it fills the
 * supplier picker from the print service. On OK it checks the picker and both credential fields,
 * then logs in to the supplier with those credentials. Only after a successful login does it save
 * a ComPrintery record linking that supplier to SysConfig.instance.com_id. DialogResult becomes
 * true only after the record is saved, so a caller using ShowDialog can tell whether anything
 * changed.
 */
using alvivik.erp.bll;
using alvivik.erp.models;
using alvivik.erp.models.printer;
using alvivik.erp.models.printer.Request;
using TalriVo.Models;
using TalriVo.Models.Print;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace alvivik.erp.printer_sysazo.Page
{
    /// <summary>
    /// Interaction logic for ComPrinteryAddWin.xaml
    /// </summary>
    public partial class ComPrinteryAddWin : Window
    {
        public List<PtsPrintery> Printeres;

        public ComPrinteryAddWin()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            BllTemplate bllTemplate = new BllTemplate(SysConfig.instance.url_print);
            // The list is requested with an empty condition list, so every PtsPrintery the print
            // service returns for that query becomes a picker item.
            tbPrintery.ItemsSource = bllTemplate.GetList<PtsPrintery>(new List<SelectWhere>(), "", 0, 1);
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (tbPrintery.SelectedValue == null)
            {
                MessageBox.Show("请选择要授权的供应商！", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbPrintery.Focus();
                return;
            }
            if (tbUserName.Text == "")
            {
                MessageBox.Show("请输入供应商网站的用户名！", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbUserName.Focus();
                return;
            }
            if (tbPassword.Password == "")
            {
                MessageBox.Show("请输入供应商网站的密码！", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbPassword.Focus();
                return;
            }
            // SelectedValue is cast back to PtsPrintery, so this relies on the picker's selected
            // value being the whole item and not one of its members. Otherwise printery is null
            // and reading PtyId below throws.
            var printery=tbPrintery.SelectedValue as PtsPrintery;
            //登录供应商网站
            user_login arg = new user_login();
            arg.user_name = tbUserName.Text;
            arg.password = tbPassword.Password;
            response_data response = HttpHelper.post(arg,"");
            // Any status other than Success skips the save entirely and shows the response's
            // message instead.
            if (response.status==EResponseStatus.Success)
            {
                //授权供应商
                BllTemplate bllTemplate = new BllTemplate(SysConfig.instance.url_print);
                // Add's numeric result counts as success only when it is above zero. The user name
                // and password are stored on the record exactly as typed.
                bool fRes = bllTemplate.Add<ComPrintery>(new ComPrintery()
                {
                    ComId = SysConfig.instance.com_id,
                    PtyId = printery.PtyId,
                    PtyName = printery.PtyName,
                    Enable = true,
                    UserName = tbUserName.Text,
                    Password = tbPassword.Password
                })>0;
                if (fRes==false)
                {
                    MessageBox.Show("授权供应商失败！", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Error);
                }
                else
                {
                    MessageBox.Show("授权供应商成功！", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Information);
                    this.DialogResult = true;
                }
            }
            else
            {
                MessageBox.Show($"授权供应商失败！错误：{response.message}", "授权供应商", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
