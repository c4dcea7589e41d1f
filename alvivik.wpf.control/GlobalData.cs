/*
 * Shared data of the WPF shell. It holds a single GlobalData instance with the system name, the
 * user and the menu items. MainWindowBase reads MenuInfo from a menu button's DataContext and
 * looks up the page by its title. BasePage is the type that pages such as SetPage derive from.
 */
namespace alvivik.wpf.control
{
    /// <summary>
    /// 系统全局数据：系统名称、登录用户、菜单
    /// </summary>
    public class GlobalData
    {
        /// <summary>
        /// Created once and never replaced; pages and windows share it.
        /// </summary>
        public static GlobalData Instance { get; } = new GlobalData();

        public string SystemName { get; set; }
        public string UserName { get; set; }
        public string RealName { get; set; }
        public string RoleName { get; set; }
        public MenuInfo[] MenuItems { get; set; }
    }

    /// <summary>
    /// 菜单项
    /// </summary>
    public class MenuInfo
    {
        public string title { get; set; }
        public string id { get; set; }
        /// <summary>
        /// 图标（pack 路径）
        /// </summary>
        public string icon { get; set; }
    }

    /// <summary>
    /// 主窗口中显示的页面
    /// </summary>
    public class BasePage : System.Windows.Controls.UserControl
    {
    }
}
