/*
 * Steps of FileManager.Process, saved as the int value (osNull 0 to osError 7), so reordering
 * members changes the meaning of saved statuses.
 */
namespace alvivik.erp.printer_sysazo.File
{
    /// <summary>
    /// 订单处理状态（保存在 Orders.OrderStatus）
    /// </summary>
    public enum EOrderStatus
    {
        osNull,
        osPrice,
        osAddress,
        osUpload,
        osOrder,
        osNonPay,
        osComplete,
        osError
    }
}
