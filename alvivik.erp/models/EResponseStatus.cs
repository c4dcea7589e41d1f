/*
 * Status of a response_data; callers check only for Success, so every other value counts as
 * failure.
 */
namespace alvivik.erp.models
{
    /// <summary>
    /// 接口应答状态
    /// </summary>
    public enum EResponseStatus
    {
        Fail = 0,
        Success = 1,
        HttpExecption = -1
    }
}
