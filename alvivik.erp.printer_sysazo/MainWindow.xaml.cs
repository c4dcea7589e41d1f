/*
 * Code-behind for the main window; it only loads the XAML-defined layout.
 */
using System.Windows;

namespace alvivik.erp.printer_sysazo
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
