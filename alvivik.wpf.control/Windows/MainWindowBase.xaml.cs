/*
 * Shell window. The static OnWindowLoad lets setup code subscribe before any window exists and
 * runs on each window's Loaded event. A menu click takes the button's MenuInfo and passes its
 * title to OnGetPage, and the page it returns replaces the content of pageHost.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace alvivik.wpf.control.Windows
{
    /// <summary>
    /// 主窗口：标题、用户、菜单和当前页面。菜单单击时由 OnGetPage 给出该菜单的页面
    /// </summary>
    public partial class MainWindowBase : Window
    {
        public static event Action<MainWindowBase> OnWindowLoad;
        public event Func<string, BasePage> OnGetPage;

        public MainWindowBase()
        {
            InitializeComponent();
            // 登录窗口是第一个窗口，主窗口要自己成为 MainWindow
            Application.Current.MainWindow = this;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            OnWindowLoad?.Invoke(this);
        }

        private void Menu_Click(object sender, RoutedEventArgs e)
        {
            var menu = (MenuInfo)((Button)sender).DataContext;
            // Pages are looked up by title, not id, so menus with the same title open the same
            // page.
            var page = OnGetPage?.Invoke(menu.title);
            // A null page, or no handler, leaves the current page shown.
            if (page != null) NavigatePage(page);
        }

        public void NavigatePage(BasePage page)
        {
            pageHost.Content = page;
        }
    }
}
