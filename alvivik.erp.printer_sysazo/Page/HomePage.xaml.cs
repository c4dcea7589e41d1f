/*
 * Home page that binds to the shared HomeViewModel.instance, hands that view model its grid, and
 * numbers the grid's rows.
 */
using alvivik.erp.printer_sysazo.ViewModel;
using alvivik.wpf.control;
using System.Windows;
using System.Windows.Controls;

namespace alvivik.erp.printer_sysazo.Page
{
    /// <summary>
    /// Interaction logic for HomePage.xaml
    /// </summary>
    public partial class HomePage : BasePage
    {
        public HomePage()
        {
            InitializeComponent();
        }

        private void BasePage_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = HomeViewModel.instance;
            // The singleton keeps a reference to this page's grid; another page instance loading
            // later overwrites it with its own.
            HomeViewModel.instance.data_grid = dataGrid;
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
    }
}
