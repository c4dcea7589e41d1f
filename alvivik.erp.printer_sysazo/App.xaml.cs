/*
 * Runs the startup sequence: it loads configuration, shows a modal login window, and builds the
 * main window only after a successful login. Cancelling the login, or any exception during
 * startup, shuts the application down. Login authenticates against the shop server and stores the
 * token and user on the shared SysConfig instance. It then loads the company's printery list and
 * logs each printery into the order platform.
 */
using alvivik.erp.bll;
using alvivik.erp.models;
using alvivik.erp.printer_sysazo.File;
using alvivik.erp.printer_sysazo.Page;
using alvivik.wpf.control;
using System;
using System.Collections.Generic;
using System.Windows;
using alvivik.utils;
using TalriVo.Models;
using TalriVo.Models.Print;

namespace alvivik.erp.printer_sysazo
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            try
            {
                // Explicit shutdown is needed while the login dialog is the only window; otherwise
                // closing that dialog could end the process before any main window exists.
                Application.Current.ShutdownMode = ShutdownMode.OnExplicitShutdown;
                SysConfig.instance.Init();

                GlobalData.Instance.SystemName = "印品店铺管理系统";
                UserLoginWindow loginWindow = new UserLoginWindow();
                loginWindow.OnLogin += OnLogin;
                loginWindow.OnRegister += OnRegister;

                if (loginWindow.ShowDialog() == true)
                {
                    // Menus and the window-load handler are registered here, after login has
                    // filled SysConfig.instance.user and before base.OnStartup continues normal
                    // startup.
                    MainWindowUtils.instance.Init();
                    base.OnStartup(e);
                    // Once the main window can exist, closing it ends the process.
                    Application.Current.ShutdownMode = ShutdownMode.OnMainWindowClose;
                }
                else
                {
                    Shutdown();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "错误", MessageBoxButton.OK, MessageBoxImage.Error);
                Shutdown();
            }
        }

        private void OnRegister()
        {
            RegisterWin winRegister = new RegisterWin();
            winRegister.ShowDialog();
        }

        /// <summary>
        /// The result depends only on whether a user record was fetched. An empty token skips the
        /// lookup, so user keeps its earlier value (null on a first attempt) and the result is
        /// false.
        /// </summary>
        private bool OnLogin(string username, string password)
        {
            var resMsg = string.Empty;

            var serverApi = new Shop(SysConfig.instance.url_server);
            SysConfig.instance.token = serverApi.Login(username, password, ref resMsg);
            if (SysConfig.instance.token != "")
            {
                SysConfig.instance.user = serverApi.UserInfo(SysConfig.instance.token);
                if (SysConfig.instance.user != null)
                {
                    var bll = new BllTemplate(SysConfig.instance.url_print);
                    // Printeries are filtered by the logged-in user's company. LoginPrintery then
                    // posts a login for each one, and HttpHelper.post later reads this same list.
                    SysConfig.instance.printeries = bll.GetList<ComPrintery>(new List<SelectWhere>()
                    {
                        new SelectWhere()
                        {
                            Field = "ComId",
                            Value = SysConfig.instance.user.ComId
                        }
                    });
                    SysConfig.instance.LoginPrintery();
                }
                if (SysConfig.instance.user == null) MessageBox.Show("获取用户信息失败！", "系统登录", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else MessageBox.Show(resMsg, "系统登录", MessageBoxButton.OK, MessageBoxImage.Error);

            return SysConfig.instance.user != null;
        }
    }
}
