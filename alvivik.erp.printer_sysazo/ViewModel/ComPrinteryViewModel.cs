/*
 * Backs the supplier management page. It loads the company's printery records from the print
 * service, exposes them as a bindable list, and runs add, delete, enable and disable on the
 * selected record. It keeps SysConfig.instance.printeries in step, because HttpHelper and
 * LoginPrintery read that list. Add, enable and disable reload everything from the server; delete
 * removes the entry locally after the server delete succeeds.
 */
using alvivik.erp.bll;
using alvivik.wpf.control.datagrid.MVVM;
using Prism.Commands;
using TalriVo.Models;
using TalriVo.Models.Print;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using System.Windows;
using System.Windows.Controls;
using alvivik.erp.printer_sysazo.Page;

namespace alvivik.erp.printer_sysazo.ViewModel
{
    public class ComPrinteryViewModel : ViewModelBase
    {

        /// <summary>
        /// Replaced as a whole on every reload, so the setter raises a change notification for the
        /// binding.
        /// </summary>
        private ObservableCollection<ComPrintery> _printeres = new();
        public ObservableCollection<ComPrintery> printeres 
        {
            get { return _printeres; }
            set { _printeres = value; RaisePropertyChanged(nameof(printeres)); }
        }
        
        /// <summary>
        /// The selected row from the grid; null when nothing is selected, which every command
        /// checks first.
        /// </summary>
        private ComPrintery _current;
        public ComPrintery current 
        {
            get { return _current; }
            set { _current = value; RaisePropertyChanged(nameof(current)); }
        }

        public DelegateCommand AddCommand { get; private set; }
        public DelegateCommand DeleteCommand { get; private set; }
        public DelegateCommand EnableCommand { get; private set; }
        public DelegateCommand DisableCommand { get; private set; }

        public ComPrinteryViewModel()
        {
            // The list loads before the commands exist, so building this view model already makes
            // a server call.
            LoadPrintery();

            AddCommand = new DelegateCommand(OnAdd);
            DeleteCommand = new DelegateCommand(OnDelete);
            EnableCommand = new DelegateCommand(OnEnable);
            DisableCommand = new DelegateCommand(OnDisable);
        }

        private void LoadPrintery()
        {
            var bll = new BllTemplate(SysConfig.instance.url_print);
            // This overwrites the shared list that App.OnLogin filled. It uses com_id, which is 0
            // when no user is logged in.
            SysConfig.instance.printeries = bll.GetList<ComPrintery>(new System.Collections.Generic.List<SelectWhere>()
            {
                new SelectWhere()
                {
                    Field = "ComId",
                    Value = SysConfig.instance.com_id
                }
            });

            // A null result becomes an empty collection, so the grid shows no rows instead of
            // failing.
            this.printeres = new ObservableCollection<ComPrintery>(SysConfig.instance.printeries ?? new());
        }

        private void OnAdd()
        {
            var winPrinteryAdd = new ComPrinteryAddWin();
            // The list reloads only when the add dialog returns true.
            if (winPrinteryAdd.ShowDialog() == true)
                LoadPrintery();
        }
        private void OnDelete()
        {
            if (current == null)
            {
                MessageBox.Show("请选择要删除的供应商！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // Any answer other than OK cancels the delete.
            if (MessageBox.Show($"确定要删除供应商{current.PtyName}吗？", "供应商管理", MessageBoxButton.OKCancel, MessageBoxImage.Information) != MessageBoxResult.OK) return;
            var bll = new BllTemplate(SysConfig.instance.url_print);
            var result = bll.Delete<ComPrintery>(current.ComPtyId);
            if (result != (int)ErrorType.etSuccess)
            {
                MessageBox.Show("删除供应商失败！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // Removal is by reference, and it works in both lists because printeres was built from
            // the same objects held in SysConfig's list.
            SysConfig.instance.printeries.Remove(current);
            printeres.Remove(current);
            current = null;
        }
        private void OnEnable()
        {
            if (current == null)
            {
                MessageBox.Show("请选择要启用的供应商！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The flag is set locally before the server update. The reload that follows replaces
            // every object with server data, so a failed update does not stay in the list.
            current.Enable = true;
            var bll = new BllTemplate(SysConfig.instance.url_print);
            var result = bll.Update(current);
            if (result == (int)ErrorType.etSuccess)
                MessageBox.Show("启用成功！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Information);
            else MessageBox.Show("启用失败！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Information);
            LoadPrintery();
        }

        private void OnDisable()
        {
            if (current == null)
            {
                MessageBox.Show("请选择要停用的供应商！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            current.Enable = false;
            var bll = new BllTemplate(SysConfig.instance.url_print);
            var result = bll.Update(current);
            if (result == (int)ErrorType.etSuccess)
                MessageBox.Show("停用成功！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Information);
            else MessageBox.Show("停用失败！", "供应商管理", MessageBoxButton.OK, MessageBoxImage.Information);
            LoadPrintery();
        }
    }
}
