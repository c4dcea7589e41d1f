/*
 * Dialog that asks for one value. OK stores the text in Value and sets DialogResult, which closes
 * the modal window; Value stays null when the dialog closes any other way.
 */
using System.Windows;

namespace alvivik.wpf.control
{
    /// <summary>
    /// 输入一个值
    /// </summary>
    public partial class InputWindow : Window
    {
        public string Value { get; private set; }

        public InputWindow(string title)
        {
            InitializeComponent();
            this.Title = title;
            tbTitle.Text = title;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            Value = tbValue.Text;
            this.DialogResult = true;
        }
    }
}
