/*
 * Login dialog that leaves the check to the OnLogin handler, which gets the user name and the
 * PasswordBox password; Register only raises OnRegister.
 */
using System;
using System.Windows;

namespace alvivik.wpf.control
{
    /// <summary>
    /// 登录窗口：OnLogin 返回 true 时 DialogResult 为 true
    /// </summary>
    public partial class UserLoginWindow : Window
    {
        public event Func<string, string, bool> OnLogin;
        public event Action OnRegister;

        public UserLoginWindow()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // With no handler, or when it returns false, the window stays open; with several
            // handlers, only the last one's result counts.
            if (OnLogin != null && OnLogin(tbUserName.Text, tbPassword.Password))
                this.DialogResult = true;
        }

        private void btnRegister_Click(object sender, RoutedEventArgs e)
        {
            OnRegister?.Invoke();
        }
    }
}
