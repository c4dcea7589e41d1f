/*
 * Prepares the main window shell after login. Init copies the user's names into GlobalData,
 * defines the side menu and subscribes to the static window-load event. On load, the handler keeps
 * the window, answers page requests by menu title, and either starts file watching and opens the
 * home page or, when no file path is configured, opens settings. Init needs
 * SysConfig.instance.user already set.
 */
using alvivik.erp.printer_sysazo.Page;
using alvivik.erp.printer_sysazo.File;
using System.Windows;
using alvivik.wpf.control;
using alvivik.wpf.control.Windows;
using System.Diagnostics;

namespace alvivik.erp.printer_sysazo
{
    public class MainWindowUtils
    {
        /// <summary>
        /// Single shared instance; App.OnStartup calls Init on it after a successful login.
        /// </summary>
        public static MainWindowUtils instance { get; private set; } = new();

        private MainWindowBase mainWindow { get; set; }

        public void Init()
        {
            GlobalData.Instance.UserName = SysConfig.instance.user.UserName;
            GlobalData.Instance.RealName = SysConfig.instance.user.RealName;
            GlobalData.Instance.RoleName = SysConfig.instance.user.RoleName;

            // Pages are chosen by title text, so each title here must match a case label in
            // MainWindow_OnGetPage exactly.
            GlobalData.Instance.MenuItems = new MenuInfo[]
            {
                new MenuInfo
                {
                    title = "首页",
                    id = "1",
                    icon = "/alvivik.wpf.control;component/Resources/tool_首页.png"
                },
                new MenuInfo
                {
                    title ="绑定拼多多",
                    id = "1",
                    icon = "/alvivik.wpf.control;component/Resources/tool_数据阅读hover.png"
                },
                new MenuInfo
                {
                    title ="绑定淘宝",
                    id = "1",
                    icon = "/alvivik.wpf.control;component/Resources/tool_数据阅读hover.png"
                },
                new MenuInfo
                {
                    title ="供应商管理",
                    id = "1",
                    icon = "/alvivik.wpf.control;component/Resources/tool_系统管理hover.png"
                },
                new MenuInfo
                {
                    title = "系统设置",
                    id = "1",
                    icon = "/alvivik.wpf.control;component/Resources/tool_系统管理hover.png"
                }
            };

            // The event is static, so every MainWindowBase that loads triggers the handler, and
            // each call to Init adds one more subscription.
            MainWindowBase.OnWindowLoad += MainWindow_OnWindowLoad;
        }

        private void MainWindow_OnWindowLoad(MainWindowBase sender)
        {
            mainWindow = sender;
            sender.OnGetPage += MainWindow_OnGetPage;

            // An empty file_path means no watch folder is set, so the file watcher and manager are
            // not started and the user is sent to settings instead.
            if (SysConfig.instance.file_path == "") mainWindow.NavigatePage(new SetPage());
            else
            {
                FileWatcher.instance.Init();
                FileManager.instance.Init();
                mainWindow.NavigatePage(new HomePage());
            }

        }

        /// <summary>
        /// Returns the page to show. It returns null for the two binding entries, which only open a
        /// browser or an input dialog, and for any unknown title.
        /// </summary>
        private BasePage MainWindow_OnGetPage(string title)
        {
            switch (title)
            {
                case "首页":
                    return new HomePage();
                case "系统设置":
                    return new SetPage();
                case "绑定拼多多":
                    Process.Start(new ProcessStartInfo($"https://pdd.printplatform.example/pdd.aspx?state=1002-{SysConfig.instance.com_id}") { UseShellExecute = true });
                    break;
                case "绑定淘宝":
                    InputWindow winTbInput = new InputWindow("旺旺名");
                    // The browser opens only when the input dialog is confirmed; the entered name
                    // and the company id go into the authorization query.
                    if (winTbInput.ShowDialog() == true)
                        Process.Start(new ProcessStartInfo($"https://s.52jisu.com/open/auth.jsp?appId=YOUR_APP_ID&state={winTbInput.Value}-{SysConfig.instance.com_id}&nick2={winTbInput.Value}") { UseShellExecute = true });
                    break;
                case "供应商管理":
                    return new ComPrinteryPage();
            }
            return null;
        }
    }
}
