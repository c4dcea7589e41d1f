/*
 * Row model for an order shown in a WPF grid, plus a converter that turns a numeric payment status
 * into display text. Every ShowOrder setter stores the value and then raises a property-changed
 * notification through ViewModelBase. Bound cells therefore update whenever code assigns a
 * property, even with an unchanged value. PaymentStatusConverter maps integers to an unpaid or
 * paid label and maps those labels back to integers.
 */
using System;
using alvivik.erp.printer_sysazo.File;
using alvivik.wpf.control.datagrid.MVVM;

namespace alvivik.erp.printer_sysazo.ViewModel
{
    /// <summary>
    /// Bindings are notified only when values go through the property setters; the constructor
    /// writes the backing fields directly, which raises nothing.
    /// </summary>
    public class ShowOrder : ViewModelBase
    {
        int _id;
        private string _file_name;
        private EOrderStatus _status;
        private decimal? _price;
        private decimal? _weight;
        private DateTime? _upload_time;
        private string _url;
        private string _order_no;
        private decimal? _express_fee;
        private decimal? _order_amount;
        private int? _payment_id;
        private int? _payment_status;
        private int? _printer_order_id;
        private string _error;

        public int id
        {
            get => _id;
            set
            {
                _id = value;
                this.RaisePropertyChanged(nameof(id));
            }
        }

        public string FileName
        {
            get => _file_name;
            set
            {
                _file_name = value;
                this.RaisePropertyChanged(nameof(FileName));
            }
        }

        public EOrderStatus status
        {
            get => _status;
            set
            {
                _status = value;
                this.RaisePropertyChanged(nameof(status));
            }
        }

        public decimal? price
        {
            get => _price;
            set
            {
                _price = value;
                this.RaisePropertyChanged(nameof(price));
            }
        }

        public decimal? weight
        {
            get => _weight;
            set
            {
                _weight = value;
                this.RaisePropertyChanged(nameof(weight));
            }
        }

        public DateTime? upload_time
        {
            get => _upload_time;
            set
            {
                _upload_time = value;
                this.RaisePropertyChanged(nameof(upload_time));
            }
        }

        public int? PrinterOrderId
        {
            get => _printer_order_id;
            set
            {
                _printer_order_id = value;
                this.RaisePropertyChanged(nameof(PrinterOrderId));
            }
        }

        public string url
        {
            get => _url;
            set
            {
                _url = value;
                this.RaisePropertyChanged(nameof(url));
            }
        }

        public string order_no
        {
            get => _order_no;
            set
            {
                _order_no = value;
                this.RaisePropertyChanged(nameof(order_no));
            }
        }

        public decimal? ExpressFee
        {
            get => _express_fee;
            set
            {
                _express_fee = value;
                this.RaisePropertyChanged(nameof(ExpressFee));
            }
        }

        public decimal? order_amount
        {
            get => _order_amount;
            set
            {
                _order_amount = value;
                this.RaisePropertyChanged(nameof(order_amount));
            }
        }

        public int? payment_id
        {
            get => _payment_id;
            set
            {
                _payment_id = value;
                this.RaisePropertyChanged(nameof(payment_id));
            }
        }

        public int? payment_status
        {
            get => _payment_status;
            set
            {
                _payment_status = value;
                this.RaisePropertyChanged(nameof(payment_status));
            }
        }

        public string error
        {
            get => _error;
            set
            {
                _error = value;
                this.RaisePropertyChanged(nameof(error));
            }
        }

        /// <summary>
        /// Nullable amounts and ids start at zero, not null, so a new row's payment status is 0 and
        /// shows the unpaid label through the converter. Strings start empty.
        /// </summary>
        public ShowOrder()
        {
            _id = 0;
            _file_name = string.Empty;
            _status = EOrderStatus.osNull;
            _price = 0;
            _weight = 0;
            _url = string.Empty;
            _order_no = string.Empty;
            _express_fee = 0;
            _order_amount = 0;
            _payment_id = 0;
            _payment_status = 0;
            _printer_order_id = 0;
            _error = string.Empty;
        }
    }

    /// <summary>
    /// Codes 0 and 1 share one label, so a 0 cannot be recovered on the way back.
    /// </summary>
    public class PaymentStatusConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null status, possible because payment_status is int?, yields no text.
            if (value==null)
            {
                return null;
            }
            else
            {
                // Unboxing requires the bound value to be a boxed int; any other type, such as a
                // long or a string, throws InvalidCastException.
                var intValue=(int)value;
                switch (intValue)
                {
                    case 0:
                        return "未付款";
                    case 1:
                        return "未付款";
                    case 2:
                        return "已付款";
                    // Unknown codes, for example 3, also produce null.
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Turns a label back into a code, and the unpaid label always becomes 1. For example, a
        /// row loaded with 0 shows the unpaid label, and writing that label back stores 1.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A null value casts to a null string and falls through to the default case; a
            // non-string value throws InvalidCastException.
            string stringValue = (string)value;
            switch (stringValue)
            {
                case "未付款":
                    return 1;
                case "已付款":
                    return 2;
                default:
                    return null;
            }
        }
    }
}
