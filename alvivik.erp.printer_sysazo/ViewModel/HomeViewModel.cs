/*
 * Drives the home page. A shared instance holds the order rows, a capped log list and summary
 * counts. Other code pushes changes in through UpdateOrder and AddLog from any thread. The payment
 * command collects the selected finished orders and asks the order platform for a payment address,
 * which it opens in the browser. It then syncs those orders back, writes the payment status to the
 * shop database and to FileManager, and recomputes the totals. data_grid must be set before the
 * payment command runs.
 */
using Prism.Commands;
using System.Collections.ObjectModel;
using alvivik.wpf.control.datagrid.MVVM;
using TalriVo.Models.Shop;
using System;
using alvivik.erp.printer_sysazo.File;
using System.Windows;
using System.Windows.Controls;
using alvivik.erp.models.printer.Request;
using alvivik.erp.models;
using alvivik.erp.bll;
using System.Collections.Generic;
using System.Diagnostics;
using alvivik.erp.printer_sysazo.Page;
using alvivik.erp.models.printer.Response;
using System.Linq;

namespace alvivik.erp.printer_sysazo.ViewModel
{
    public class HomeViewModel : ViewModelBase
    {
        private ObservableCollection<ShowOrder> _files;
        /// <summary>
        /// Serializes AddLog callers so log lines are inserted one at a time.
        /// </summary>
        private readonly object _logLock = new();
        private ObservableCollection<string> _logs;
        public int _nonpayment_sum;
        public int _complete_sum;
        public decimal? _order_amount;
        public int _error_sum;

        /// <summary>
        /// Set by the page; OnPayment reads the selection directly from this grid.
        /// </summary>
        public DataGrid data_grid { get; set; }

        /// <summary>
        /// Shared instance, also reached from SysConfig.LoginPrintery and the file handling code.
        /// </summary>
        public static HomeViewModel instance { get; private set; } = new();
        public ObservableCollection<ShowOrder> files
        {
            get { return _files; }
            set { _files = value; RaisePropertyChanged(nameof(files)); }
        }

        public ObservableCollection<string> logs
        {
            get { return _logs; }
            set { _logs = value; RaisePropertyChanged(nameof(logs)); }
        }
        public int nonpayment_sum
        {
            get { return _nonpayment_sum; }
            set { _nonpayment_sum = value; RaisePropertyChanged(nameof(nonpayment_sum)); }
        }
        public int complete_sum
        {
            get { return _complete_sum; }
            set { _complete_sum = value; RaisePropertyChanged(nameof(complete_sum)); }
        }
        public decimal? order_amount
        {
            get { return _order_amount; }
            set { _order_amount = value; RaisePropertyChanged(nameof(order_amount)); }
        }
        public int error_sum
        {
            get { return _error_sum; }
            set { _error_sum = value; RaisePropertyChanged(nameof(error_sum)); }
        }

        public DelegateCommand PaymentCommand { get; private set; }

        public HomeViewModel()
        {
            files = new ObservableCollection<ShowOrder>();
            logs = new ObservableCollection<string>();
            PaymentCommand = new DelegateCommand(OnPayment);
        }

        private void OnPayment()
        {
            if(data_grid.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择要付款的订单！", "付款", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            var ids = new List<int>();
            foreach (var ro in data_grid.SelectedItems)
            {
                var selectOrder = ro as ShowOrder;
                // A payment_status of 2 counts as paid throughout this class. A single paid or
                // unfinished row rejects the whole selection.
                if (selectOrder.payment_status == 2)
                {
                    MessageBox.Show("选择的订单中存在已付款的订单！", "付款", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                if (selectOrder.status != EOrderStatus.osComplete)
                {
                    MessageBox.Show("选择的订单中存在异常或未完成的订单！", "付款", MessageBoxButton.OK, MessageBoxImage.Information);
                    return;
                }
                // Rows without a printer order id are skipped silently; for example, three
                // selected rows with one id missing send two ids.
                if (!selectOrder.PrinterOrderId.HasValue) continue;
                ids.Add(selectOrder.PrinterOrderId.Value);
            }
            var req = new payment()
            {
                is_auto = false,
                orders = ids
            };
            var res = HttpHelper.post(req);
            if(res.status != EResponseStatus.Success)
            {
                MessageBox.Show(res.message, "付款", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                // Only an absolute http or https address is handed to the shell.
                if (!Uri.TryCreate(res.value, UriKind.Absolute, out var payUri)
                    || (payUri.Scheme != Uri.UriSchemeHttp && payUri.Scheme != Uri.UriSchemeHttps))
                {
                    MessageBox.Show("付款地址无效！", "付款", MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = res.value });
                // The box waits until the user returns from the browser; the sync below runs
                // whichever button is pressed.
                MessageBox.Show("是否付款成功？", "付款", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                res = HttpHelper.post(new order_sync() { orders = ids });
                if(res.status == EResponseStatus.Success)
                {
                    var bll = new BllTemplate(SysConfig.instance.url_shop);
                    foreach (var item in res.order_list.orders)
                    {
                        // Returned orders are matched to rows by printer order id; orders with no
                        // matching row are skipped.
                        var file = files.FirstOrDefault(f => f.PrinterOrderId == item.order_id);
                        if (file == null) continue;

                        file.url = item.url;
                        file.PrinterOrderId = item.order_id;
                        file.order_no = item.order_no;
                        file.ExpressFee = item.express_fee;
                        file.order_amount = item.order_amount;
                        file.payment_id = item.payment_id;
                        file.payment_status = item.payment_status;
                        // The database order is written only when its payment status changed.
                        var o = bll.GetModel<Orders>(file.id);
                        if (o.PrinterPaymentStatus != item.payment_status)
                        {
                            o.PrinterPaymentStatus = item.payment_status;
                            // A paid order is marked complete, and the payment time is set to now.
                            if (file.payment_status == 2)
                            {
                                file.status = EOrderStatus.osComplete;
                                o.OrderStatus = (int)file.status;
                                o.PrinterPaymentTime = DateTime.Now;
                            }
                            bll.Update(o);
                        }
                    }
                    // FileManager gets the synced list after the rows are updated, and the totals
                    // are recomputed last.
                    FileManager.instance.UpdatePayment(res.order_list.orders);
                    UpdateTotal();
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread through Dispatcher.Invoke, so it can be called from background
        /// threads; the caller blocks until the update finishes.
        /// </summary>
        public void UpdateOrder(Orders file)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                // A row matches on file name when its id is 0 (not yet saved) or equals the
                // order's id. So a row added before the database insert is found by name and then
                // gets its id.
                var fileShow = files.FirstOrDefault(f => (f.id == 0 || f.id == file.Id) && f.FileName == file.FileName);
                if (fileShow == null)
                {                    
                    fileShow = new ShowOrder() { FileName = file.FileName };
                    files.Add(fileShow);
                }
                fileShow.id = file.Id;
                fileShow.status = (EOrderStatus)file.OrderStatus;
                fileShow.error = file.PrinterError;
                // Price and weight are copied only when a price is set, so a later update without
                // a price does not clear them.
                if (file.PrinterPrice != decimal.Zero)
                {
                    fileShow.price = file.PrinterPrice;
                    fileShow.weight = file.PrinterWeight;
                }

                if (file.PrinterUploadPath != "")
                {                    
                    fileShow.upload_time = file.PrinterUploadTime;
                }

                // Order-platform fields are copied only once a printer order id exists.
                if (file.PrinterOrderId != 0)
                {
                    fileShow.PrinterOrderId = file.PrinterOrderId;
                    fileShow.url = file.PrinterOrderUrl;
                    fileShow.order_no = file.PrinterOrderNo;
                    fileShow.ExpressFee = file.PrinterExpressFee;
                    fileShow.order_amount = file.PrinterOrderAmount;
                    fileShow.payment_id = file.PrinterPaymentId;
                    fileShow.payment_status = file.PrinterPaymentStatus;
                }

                UpdateTotal();
            });            
        }

        private void UpdateTotal()
        {
            // Example: rows paid+complete, unpaid+complete and unpaid+error give nonpayment 1,
            // complete 2 and error 1.
            nonpayment_sum = files.Count(f => f.payment_status != 2 && f.status != EOrderStatus.osError);
            complete_sum = files.Count(f => f.status == EOrderStatus.osComplete);
            order_amount = files.Sum(f => f.order_amount);
            error_sum = files.Count(f => f.status == EOrderStatus.osError);
        }

        public void AddLog(string log)
        {
            lock (_logLock)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    // The newest entry goes first. When an insert makes 101 entries, the one at
                    // index 100 (the oldest) is removed, so the list stays at 100.
                    logs.Insert(0, log);
                    if (logs.Count > 100) logs.RemoveAt(100);
                });
            }
        }
    }
}
