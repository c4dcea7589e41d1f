/*
 * Result codes in the shop server's answers: BllTemplate treats only etSuccess (200) as success,
 * and Request uses etSysError when the call itself fails.
 */
namespace TalriVo.Models
{
    /// <summary>
    /// 错误类型，值即 ResponseData.ErrorCode
    /// </summary>
    public enum ErrorType
    {
        etSuccess = 200,
        etApiError = -1,
        etDllError = -2,
        etModelError = -3,
        etDbError = -4,
        etSysError = -5,
        etDataNone = -6,
        etDataError = -7,
        etSqlError = -8
    }
}
