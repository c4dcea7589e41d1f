/*
 * Settings page. Page_Loaded fills the boxes from SysConfig. btnSave_Click checks the input and
 * writes five appSettings keys into the program's own config file. It then reloads SysConfig
 * before it restarts the watcher and FileManager, since both read the new SysConfig values.
 */
using alvivik.erp.printer_sysazo.File;
using alvivik.wpf.control;
using System;
using System.Configuration;
using System.Windows;

namespace alvivik.erp.printer_sysazo.Page
{
    /// <summary>
    /// 系统设置：保存到程序的配置文件，重新读取 SysConfig，(重新)开始监控和处理订单文件
    /// </summary>
    public partial class SetPage : BasePage
    {
        public SetPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            tbFilePath.Text = SysConfig.instance.file_path;
            tbCompletePath.Text = SysConfig.instance.complete_path;
            tbErrorPath.Text = SysConfig.instance.error_path;
            tbExpressID.Text = SysConfig.instance.express_id.ToString();
            tbPayDelayTime.Text = SysConfig.instance.pay_delay_time.ToString();
        }

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // Only the order folder is required; empty complete or error folders are saved as
            // entered.
            if (tbFilePath.Text == "")
            {
                MessageBox.Show("请输入订单文件目录！", "系统设置", MessageBoxButton.OK, MessageBoxImage.Warning);
                tbFilePath.Focus();
                return;
            }
            // The parsed numbers are discarded, since this only checks the format; "-5" passes,
            // and a delay of 0 or less turns off automatic payment in FileManager.Init.
            if (!int.TryParse(tbExpressID.Text, out _) || !int.TryParse(tbPayDelayTime.Text, out _))
            {
                MessageBox.Show("快递编号和自动付款延时须是整数！", "系统设置", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            try
            {
                // ConfigurationUserLevel.None opens the application's own .exe.config, not a
                // per-user file.
                Configuration cfa = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                SetValue(cfa, "FilePath", tbFilePath.Text);
                SetValue(cfa, "CompletePath", tbCompletePath.Text);
                SetValue(cfa, "ErrorPath", tbErrorPath.Text);
                SetValue(cfa, "ExpressID", tbExpressID.Text);
                SetValue(cfa, "PayDelayTime", tbPayDelayTime.Text);
                cfa.Save(ConfigurationSaveMode.Modified);

                // Runs only after the save succeeds. If a restart step throws, the new settings
                // are already written and the error message is shown.
                SysConfig.instance.Init();
                FileWatcher.instance.Init();
                // Its folder scan skips files the earlier run still has in hand.
                FileManager.instance.Init();
                MessageBox.Show("保存成功！", "系统设置", MessageBoxButton.OK, MessageBoxImage.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show($"保存失败！错误：{ex.Message}", "系统设置", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private static void SetValue(Configuration cfa, string key, string value)
        {
            // Adds the key when the config file lacks it, so a config file without it still ends
            // up with every setting.
            if (cfa.AppSettings.Settings[key] == null) cfa.AppSettings.Settings.Add(key, value);
            else cfa.AppSettings.Settings[key].Value = value;
        }
    }
}
