/*
 * Turns each file in the order folder into a print order. A pool task waits until the file can be
 * opened exclusively, saves an Orders record on the shop server, then gets a price, uploads the
 * file and places the order on the print platform. Before each step it saves the status to the
 * server, the home page and the log, and at the end it moves the file to the complete or error
 * folder. _inHand, guarded by _lock, keeps a path from being processed twice at once. Placed
 * orders go into _orders, where a one-minute timer pays those left unpaid past pay_delay_time.
 */
using alvivik.erp.bll;
using alvivik.erp.models;
using alvivik.erp.models.printer.Request;
using alvivik.erp.models.printer.Response;
using alvivik.erp.printer_sysazo.ViewModel;
using alvivik.utils;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using TalriVo.Models.Shop;

namespace alvivik.erp.printer_sysazo.File
{
    /// <summary>
    /// 订单文件处理：每个文件一条订单，报价、上传、下单，完成后移到完成目录，异常移到异常目录；
    /// 设置了付款延时，下单后超过延时仍未付款的订单自动付款
    /// </summary>
    public class FileManager
    {
        public static FileManager instance { get; private set; } = new();

        private readonly object _lock = new();
        /// <summary>
        /// Paths now in Process, compared case-insensitively so "A.pdf" and "a.pdf" count as one
        /// file; the finally in Process removes each path, so a file of the same name added later
        /// is processed again.
        /// </summary>
        private readonly HashSet<string> _inHand = new(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Orders placed since the program started, kept only in memory; only Process adds to it
        /// and AutoPayment and UpdatePayment read it, always under _lock because these run on
        /// different threads.
        /// </summary>
        private readonly List<Orders> _orders = new();
        private Timer _payTimer;

        /// <summary>
        /// 处理目录中已有的文件，(重新)开始自动付款
        /// </summary>
        public void Init()
        {
            _payTimer?.Dispose();
            // Init runs again when settings are saved, so the old timer is disposed first to keep
            // just one; a pay_delay_time of 0 or less leaves no timer and no automatic payment.
            // The first tick comes one minute after Init, then one each minute.
            _payTimer = SysConfig.instance.pay_delay_time > 0 ? new Timer(_ => AutoPayment(), null, TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1)) : null;
            // Files already in the folder are queued here; one the watcher has already started is
            // skipped by AddFile while it is still in hand.
            foreach (var filePath in Directory.GetFiles(SysConfig.instance.file_path))
                AddFile(filePath);
        }

        /// <summary>
        /// 新文件；已在处理中的文件不再处理
        /// </summary>
        public void AddFile(string filePath)
        {
            lock (_lock)
            {
                // HashSet.Add returns false for a path already present; the check and the add
                // happen under one lock, so the Init scan and a watcher event cannot both start
                // the same file.
                if (!_inHand.Add(filePath)) return;
            }
            // Processing runs on the thread pool, so the caller (the watcher thread or SetPage's
            // click) is not held up while WaitForFile sleeps.
            Task.Run(() => Process(filePath));
        }

        private void Process(string filePath)
        {
            // Built before the try so the catch can record the error on it even when saving fails.
            var order = new Orders()
            {
                CompanyId = SysConfig.instance.com_id,
                FileName = Path.GetFileName(filePath),
                FilePath = filePath,
                AddTime = DateTime.Now,
                OrderStatus = (int)EOrderStatus.osNull
            };
            try
            {
                // A file that disappears while waiting ends here with no record, no move and no
                // log; finally still frees the path.
                if (!WaitForFile(filePath)) return;
                // Add returns 0 on any server failure, which becomes an error below; SetStatus
                // then skips the server update because Id is not above 0.
                order.Id = new BllTemplate(SysConfig.instance.url_shop).Add(order);
                if (order.Id <= 0) throw new Exception("保存订单失败！");
                SetStatus(order, EOrderStatus.osNull);

                SetStatus(order, EOrderStatus.osPrice);
                // Post throws on any failed answer, so each failing step goes to the catch. Price
                // and weight reach the server with the next SetStatus, because SetStatus saves the
                // whole order.
                var price = Post(new order_price() { file_name = order.FileName, file_size = new FileInfo(filePath).Length });
                order.PrinterPrice = price.price;
                order.PrinterWeight = price.weight;

                SetStatus(order, EOrderStatus.osUpload);
                var upload = HttpHelper.upload(filePath);
                if (upload.status != EResponseStatus.Success) throw new Exception(upload.message);
                order.PrinterUploadPath = upload.value;
                order.PrinterUploadTime = DateTime.Now;

                SetStatus(order, EOrderStatus.osOrder);
                // Uses the upload path from the previous step and the express id from the
                // settings.
                var info = Post(new order_add() { file_name = order.FileName, upload_path = order.PrinterUploadPath, express_id = SysConfig.instance.express_id });
                order.PrinterOrderId = info.order_id;
                order.PrinterOrderNo = info.order_no;
                order.PrinterOrderUrl = info.url;
                order.PrinterExpressFee = info.express_fee;
                order.PrinterOrderAmount = info.order_amount;
                order.PrinterPaymentId = info.payment_id;
                order.PrinterPaymentStatus = info.payment_status;
                order.PrinterOrderTime = DateTime.Now;

                // PrinterOrderTime, set just above, is where AutoPayment starts counting the pay
                // delay; failed orders never enter _orders.
                lock (_lock) _orders.Add(order);
                SetStatus(order, EOrderStatus.osComplete);
                // A failed move is only logged inside MoveFile, so the completed order is not
                // turned into an error.
                MoveFile(filePath, SysConfig.instance.complete_path);
            }
            catch (Exception ex)
            {
                // The message is kept on the order, saved with it and appended to the log line by
                // SetStatus.
                order.PrinterError = ex.Message;
                SetStatus(order, EOrderStatus.osError);
                MoveFile(filePath, SysConfig.instance.error_path);
            }
            finally
            {
                lock (_lock) _inHand.Remove(filePath);
            }
        }

        /// <summary>
        /// 等到文件能打开（可能还在复制中）；文件没了返回 false
        /// </summary>
        private static bool WaitForFile(string filePath)
        {
            // Opening with FileShare.None fails with IOException while another process, such as a
            // copy in progress, still holds the file; this retries each second. Other exceptions,
            // such as access denied, go up to Process's catch.
            while (System.IO.File.Exists(filePath))
            {
                try
                {
                    using (System.IO.File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.None)) return true;
                }
                catch (IOException)
                {
                    Thread.Sleep(1000);
                }
            }
            return false;
        }

        private static order_info Post(object data)
        {
            var res = HttpHelper.post(data);
            if (res.status != EResponseStatus.Success) throw new Exception(res.message);
            // Only the first order of the answer is used. An empty list or a missing order_list
            // throws here as well, and that also ends in Process's catch.
            return res.order_list.orders[0];
        }

        /// <summary>
        /// 更新订单、首页和日志
        /// </summary>
        private static void SetStatus(Orders order, EOrderStatus status)
        {
            order.OrderStatus = (int)status;
            // Saves the whole order on the shop server once it has an Id; before that, only the
            // screen and the log are updated.
            if (order.Id > 0) new BllTemplate(SysConfig.instance.url_shop).Update(order);
            HomeViewModel.instance.UpdateOrder(order);
            var log = $"{order.FileName}：{new OrderStatusConverter().Convert(status, null, null, null)} {order.PrinterError}";
            LogHelper.WriteLog("订单", log);
            HomeViewModel.instance.AddLog(log);
        }

        private static void MoveFile(string filePath, string folder)
        {
            try
            {
                Directory.CreateDirectory(folder);
                // Creates the target folder if needed; overwrite true replaces a file of the same
                // name already there.
                System.IO.File.Move(filePath, Path.Combine(folder, Path.GetFileName(filePath)), true);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("订单", $"{filePath} 移动失败：{ex.Message}");
            }
        }

        /// <summary>
        /// 自动付款：下单超过 PayDelayTime 分钟仍未付款的订单
        /// </summary>
        private void AutoPayment()
        {
            List<Orders> due;
            // Due orders are copied under the lock and the HTTP calls run outside it, so Process
            // and UpdatePayment are not blocked by the network.
            lock (_lock)
                due = _orders.Where(o => o.PrinterPaymentStatus != 2 && o.PrinterOrderId.HasValue
                    && o.PrinterOrderTime.AddMinutes(SysConfig.instance.pay_delay_time) <= DateTime.Now).ToList();
            if (due.Count == 0) return;

            var ids = due.Select(o => o.PrinterOrderId.Value).ToList();
            // All due ids are paid in one request; on success, order_sync fetches their current
            // states and its answer replaces res. A failure in either step is logged and the
            // orders remain due for the next tick.
            var res = HttpHelper.post(new payment() { is_auto = true, orders = ids });
            if (res.status == EResponseStatus.Success) res = HttpHelper.post(new order_sync() { orders = ids });
            if (res.status != EResponseStatus.Success)
            {
                HomeViewModel.instance.AddLog($"自动付款失败：{res.message}");
                return;
            }
            var bll = new BllTemplate(SysConfig.instance.url_shop);
            // An order that sync still reports as unpaid stays due and is sent again on the next
            // tick.
            UpdatePayment(res.order_list.orders);
            foreach (var order in due)
            {
                if (order.PrinterPaymentStatus == 2) order.PrinterPaymentTime = DateTime.Now;
                bll.Update(order);
                HomeViewModel.instance.UpdateOrder(order);
            }
            // Counts the ids sent, not the ids reported paid.
            HomeViewModel.instance.AddLog($"自动付款：{ids.Count} 个订单");
        }

        /// <summary>
        /// 同步得到的付款状态记入本处的订单，已付款的订单不再付款
        /// </summary>
        public void UpdatePayment(List<order_info> orders)
        {
            // Matches by platform order id; answer items with no matching order in _orders are
            // ignored.
            lock (_lock)
            {
                foreach (var item in orders)
                {
                    foreach (var order in _orders.Where(o => o.PrinterOrderId == item.order_id))
                    {
                        order.PrinterPaymentId = item.payment_id;
                        order.PrinterPaymentStatus = item.payment_status;
                    }
                }
            }
        }
    }
}
