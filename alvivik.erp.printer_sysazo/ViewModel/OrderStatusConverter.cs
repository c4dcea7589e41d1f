/*
 * Converts the order status enum to the Chinese status labels shown in the UI, and back. Both
 * directions use the same eight pairs, so a label changed in one switch must also change in the
 * other. Values outside these pairs convert to null.
 */
using System;
using System.Windows.Data;
using System.Globalization;
using alvivik.erp.printer_sysazo.File;

namespace alvivik.erp.printer_sysazo.ViewModel
{
    public class OrderStatusConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The direct cast requires the bound value to be an EOrderStatus; any other type
            // throws InvalidCastException.
            var v = (EOrderStatus)value;
            switch (v)
            {
                case EOrderStatus.osNull:
                    return "正在解析";
                case EOrderStatus.osPrice:
                    return "正在报价";
                case EOrderStatus.osAddress:
                    return "解析地址";
                case EOrderStatus.osUpload:
                    return "上传文件";
                case EOrderStatus.osOrder:
                    return "正在下单";
                case EOrderStatus.osNonPay:
                    return "待付款";
                case EOrderStatus.osComplete:
                    return "下单完成";
                case EOrderStatus.osError:
                    return "下单异常";
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null value matches no case and falls through to return null.
            var v = (string)value;
            switch (v)
            {
                case "正在解析":
                    return EOrderStatus.osNull;
                case "正在报价":
                    return EOrderStatus.osPrice;
                case "解析地址":
                    return EOrderStatus.osAddress;
                case "上传文件":
                    return EOrderStatus.osUpload;
                case "正在下单":
                    return EOrderStatus.osOrder;
                case "待付款":
                    return EOrderStatus.osNonPay;
                case "下单完成":
                    return EOrderStatus.osComplete;
                case "下单异常":
                    return EOrderStatus.osError;
            }
            return null;
        }
    }
}
