/*
 * Page for the company's supplier list, whose data and behavior come from a ComPrinteryViewModel
 * set as the DataContext when the page loads.
 */
using alvivik.erp.models;
using alvivik.erp.printer_sysazo.ViewModel;
using alvivik.wpf.control;
using TalriVo.Models.Print;
using System.Windows;
using System.Windows.Controls;

namespace alvivik.erp.printer_sysazo.Page
{
    /// <summary>
    /// Interaction logic for ComPrinteryPage.xaml
    /// </summary>
    public partial class ComPrinteryPage : BasePage
    {
        public ComPrinteryPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again each time the page is reattached to the visual tree, and each
            // time a fresh view model replaces the previous one, so state held by the old one is
            // not carried over.
            this.DataContext = new ComPrinteryViewModel();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnEnable_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btnDisable_Click(object sender, RoutedEventArgs e)
        {
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
        }
    }
}
